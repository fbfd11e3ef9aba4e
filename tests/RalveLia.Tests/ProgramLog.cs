using System.Reflection;

namespace RalveLia.Tests
{
    /// <summary>
    /// Sets up the program's error texts and log as its start does, for tests that reach an
    /// error report.
    /// </summary>
    internal static class ProgramLog
    {
        private static bool s_initialized;

        internal static void Initialize()
        {
            if (s_initialized)
                return;
            typeof(Program).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            s_initialized = true;
        }
    }
}
