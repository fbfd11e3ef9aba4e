/*
 * Tests of the command line. One test parses an argument list in the test process and checks which
 * options take effect. The other starts the program as its own process under mono with an odd
 * argument list. It then polls the log.txt beside the tests until the program logs that it
 * started, checks the warning text, and checks that the process is still running before it kills
 * it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace RalveLia.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// An unknown option is skipped with its value, and only "true" locks the GUI.
        /// </summary>
        [Fact]
        public void ReadsOptionsAndSkipsUnknownOnes()
        {
            CommandLineParameters parameters = new CommandLineParameters();
            // Arguments are read in name/value pairs, so "--unknown" takes "x" with it and the
            // next name still falls on a name position; setting the proxy port also turns proxy
            // use on, as the next assert expects.
            Assert.True(parameters.ParseParametersString(new[] { "--unknown", "x", "--http-proxy-port", "3128", "--lock-gui", "yes" }));
            Assert.True(parameters.IsUseProxy);
            Assert.Equal(3128, parameters.HttpProxyPort);
            Assert.False(parameters.IsLockGui);
        }

        /// <summary>
        /// An odd number of arguments is refused; the program logs the warning's text and opens.
        /// </summary>
        [Fact]
        public void StartsWithAnOddCommandLineAndLogsTheWarning()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            string log = Path.Combine(directory, "log.txt");
            // An earlier run's log is removed first, so only this run's lines can end the wait
            // below.
            File.Delete(log);
            // The parser refuses this same argument list in the test process, so the warning
            // looked for below comes from that refusal.
            Assert.False(new CommandLineParameters().ParseParametersString(new[] { "--wsdl" }));

            using (Process program = Process.Start(new ProcessStartInfo("mono", "RalveLia.exe --wsdl")
                { WorkingDirectory = directory, UseShellExecute = false }))
            {
                try
                {
                    string expected = "RalveLia.exe Warning: 0 : The command line is not valid: every option needs a value.";
                    string text = string.Empty;
                    // At most 200 polls of 100 ms each, so the program gets up to 20 seconds to
                    // log its start.
                    for (int i = 0; i < 200 && !text.Contains("Program started"); i++)
                    {
                        Thread.Sleep(100);
                        // The log may not exist yet; ReadShared opens it with ReadWrite sharing so
                        // the read can still succeed while the program has it open for writing.
                        text = File.Exists(log) ? ReadShared(log) : string.Empty;
                    }
                    Assert.Contains(expected, text);
                    Assert.Contains("Program started", text);
                    // The refused command line only warns; the program keeps running after it.
                    Assert.False(program.HasExited);
                }
                finally
                {
                    // Killing in finally ends the program even when an assert above fails.
                    program.Kill();
                }
            }
        }

        private static string ReadShared(string path)
        {
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
