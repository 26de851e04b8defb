/*
 * Runs another program in a given working directory, passes on any further arguments, waits for it
 * to finish and returns its exit code; fewer than two arguments, or any exception while launching
 * or waiting, yields -1.
 */
namespace BeldaZa
{
    class Program
    {
        static int Main(string[] args)
        {
            try
            {
                if (args.Length >= 2)
                {
                    var proc = new System.Diagnostics.Process();
                    proc.StartInfo = new System.Diagnostics.ProcessStartInfo();
                    proc.StartInfo.WorkingDirectory = args[0];
                    proc.StartInfo.FileName = args[1];
                    if (args.Length >= 3)
                    {
                        // i counts from 1, so i >= 3 selects args[2] onward, skipping the
                        // directory and program name.
                        int i = 0;
                        foreach (var item in args)
                        {
                            i++;
                            if (i >= 3)
                            {
                                // Extra arguments are handed on one by one, as given, spaces and quotes
                                // included.
                                proc.StartInfo.ArgumentList.Add(item);
                            }
                        }
                    }
                    proc.Start();
                    System.Threading.Tasks.Task.Run(() => 
                    {
                        proc.WaitForExit();
                    }).Wait();
                    // This is read only after waiting, since ExitCode throws while the process is
                    // still running.
                    return proc.ExitCode;
                }
            }
            catch { }
            return -1;
        }
    }
}
