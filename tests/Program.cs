using System;
using Xunit.Runner.InProc.SystemConsole;

namespace XIOCard.Tests
{
    /// <summary>
    /// The runner's entry point, left by Environment.Exit: on a plain return Mono aborts the
    /// runner's last thread-pool thread and at times crashes there after all tests have passed.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            Environment.Exit(ConsoleRunner.Run(args).GetAwaiter().GetResult());
        }
    }
}
