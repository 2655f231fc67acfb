using System;
using System.Runtime.InteropServices;
using Xunit.Runner.InProc.SystemConsole;

namespace PinSetup2.Tests
{
    static class Program
    {
        [DllImport("libc")]
        static extern void _exit(int status);

        /// <summary>
        /// Runs the tests like xunit's generated entry point, then leaves at once: Mono 6.8 can
        /// abort (exit code 134) while it shuts down the runner's exit watchdog thread.
        /// </summary>
        static int Main(string[] args)
        {
            int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Console.Out.Flush();
            Console.Error.Flush();
            _exit(result);
            return result;
        }
    }
}
