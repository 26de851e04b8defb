/*
 * Tests run the program's Main in-process and check that it starts a file in a folder with the
 * remaining arguments and returns that exit code or -1.
 */
namespace BeldaZa.Tests
{
    public class ProgramTests
    {
        // Calls the program's entry point, Main, as a user's command line would.
        static int Run(params string[] args)
        {
            // Args is wrapped in an object array so it binds as Main's single string[] parameter.
            return (int)System.Reflection.Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { args });
        }

        [Xunit.Fact]
        public void StartsFileInFolderWithArgumentsAndReturnsItsExitCode()
        {
            var folder = System.IO.Directory.CreateTempSubdirectory().FullName;
            // The script logs its working directory and bracketed arguments, then exits 7.
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "s.sh"), "pwd > out\nprintf \"[%s]\" \"$@\" >> out\nexit 7\n");
            Xunit.Assert.Equal(7, Run(folder, "sh", "s.sh", "a b", "\"c\""));
            // Spaces stay inside one argument and literal quotes pass through unchanged.
            Xunit.Assert.Equal(folder + "\n[a b][\"c\"]", System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "out")));
        }

        [Xunit.Fact]
        public void ReturnsMinusOneWithOneArgumentOrAMissingFile()
        {
            Xunit.Assert.Equal(-1, Run("."));
            Xunit.Assert.Equal(-1, Run(".", "no-such-file"));
        }
    }
}
