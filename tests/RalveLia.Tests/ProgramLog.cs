using System;
using System.IO;
using System.Reflection;

namespace RalveLia.Tests
{
    /// <summary>
    /// Sets up the program's error texts and log as its start does, for tests that reach an
    /// error report. The program's folder is then the test runner's, shared by every run on the
    /// machine, so the log goes beside the tests instead.
    /// </summary>
    internal static class ProgramLog
    {
        /// <summary>
        /// The log of the program run inside the tests; the one started as its own process logs
        /// into log.txt beside the tests.
        /// </summary>
        internal static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.in-process.txt");

        private static bool s_initialized;

        internal static void Initialize()
        {
            if (s_initialized)
                return;
            string logFile = Settings.Default.logFile;
            Settings.Default.logFile = FileName;
            typeof(Program).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Settings.Default.logFile = logFile;
            s_initialized = true;
        }

        /// <summary>
        /// What the log got after it was the given length.
        /// </summary>
        internal static string ReadFrom(long length)
        {
            using (FileStream stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(length, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }
    }
}
