/*
 * Checks whether the SystemFamily value reported by WMI's Win32_ComputerSystem class contains the
 * one command-line argument, ignoring case, and returns 0 on a match or 1 otherwise. Main checks
 * the argument count first and calls the local function _SOP, which prints usage and exits with
 * code 1. Otherwise it reads each instance and stops at the first family that lacks the string.
 */
using System;
using System.Management;
using System.Reflection;

namespace SystemFamilyDetection_Console
{
    internal class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                // _SOP ends the process with exit code 1, so a missing argument reports failure
                // and the return below is never reached.
                _SOP();
                return 1;
            }

            int _status = 0;
            if (args.Length == 1)
            {
                using (var searcher = new ManagementClass(@"\\.\ROOT\cimv2:Win32_ComputerSystem"))
                {
                    foreach (var queryObj in searcher.GetInstances())
                    {
                        // Interpolation turns a null property into an empty string, so the ToUpper
                        // call below cannot throw on it.
                        string _sys = $"{queryObj["SystemFamily"]}";
                        // Upper-casing both sides makes the containment test case-insensitive; for
                        // example "abc" matches family "XABCY" at index 1.
                        if (_sys.ToUpper().IndexOf(args[0].ToUpper()) < 0)
                        {
                            Console.Error.WriteLine("Cannot find " + args[0] + " in " + _sys);
                            // The break leaves remaining instances unchecked, and this status
                            // becomes the exit code.
                            _status = 1;
                            break;

                        }

                        Console.WriteLine("Found " + args[0] + " in " + _sys);
                    }
                }

            }
            else
            {
                Console.WriteLine("Wrong input, Please reduce parameters or check SOP.");
                // This path also exits with code 1 from _SOP.
                _SOP();
                Environment.Exit(1);
            }

            return _status;

            void _SOP()
            {
                Console.WriteLine("");
                Console.WriteLine("Ixtelin System Detecter - Console version v" +
                                  Assembly.GetExecutingAssembly().GetName().Version);
                Console.WriteLine("===============================================================");
                Console.WriteLine("SOP:");
                Console.WriteLine("xxxxxx.exe YYYYYYYY");
                Console.WriteLine("YYYYYYYY can be any string and any length you want to compare in SystemFamily.");
                Environment.Exit(1);
            }
        }
    }
}
