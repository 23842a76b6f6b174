/*
 * Starts a fixed updater executable in a visible window, waits for it to finish, then ends this
 * process.
 */
using System;

namespace IxtelinStart
{
    internal class Program
    {
        static void Main(string[] args)
        {
            ExecCMD("visible", @"C:\Program Files (x86)\Ixtelin\Update Tool\Ixtelin Updater.exe", "");
                        
        }
        private static void ExecCMD(string _flag_visible, string _filename, string _Argument)
        {
            var process = new System.Diagnostics.Process();
            // The comparison is exact and case-sensitive, so any other flag value hides the
            // window.
            if (_flag_visible=="visible") process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            else process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            process.StartInfo.FileName = _filename; //Required.  
            process.StartInfo.Arguments = _Argument; //Optional.  
            process.Start();
            // Blocks until the started program exits.
            process.WaitForExit();
            process.Close();

            // Exits with this process's own exit code, not the child's.
            Environment.Exit(Environment.ExitCode);
        }
    }
}
