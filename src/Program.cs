/*
 * Application entry point and the shared channel other classes use to report errors. Main sets up
 * localization, a string resource manager and a file trace listener before parsing arguments, so
 * that a parse failure can already be looked up and logged. It then creates the main form and runs
 * it, and closes the log file on exit. ProcessException and ProcessExceptionByCode show a message
 * box and set the error label on the main form's thread, then write the message to Trace at its
 * severity. Error codes become localized text through the resource manager and the culture
 * captured at startup.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Text;

namespace RalveLia
{
    /// <summary>
    /// Main class of Web Services Explorer
    /// </summary>
    static class Program
    {
        #region Variables
        /// <summary>
        /// Log file shared with the trace listener and closed in Main's finally; it stays null if
        /// opening failed.
        /// </summary>
        private static Stream m_logFile;
        private static ResourceManager m_resourceManager;
        /// <summary>
        /// Captured once after localization, so later changes to the thread culture do not affect
        /// error-code lookups.
        /// </summary>
        private static CultureInfo m_cultureInfo;
        /// <summary>
        /// Null until Main creates it; while null, ProcessException skips the UI part and only
        /// logs.
        /// </summary>
        private static MainForm m_mainForm;
        #endregion

        #region Private Methods

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Each trace write reaches the log file immediately.
            Trace.AutoFlush = true;
            
            // Must run first because ProcessExceptionByCode below needs m_resourceManager.
            Initialize();

            CommandLineParameters commandLineParamters = new CommandLineParameters();
            // Check the parameters
            if (!commandLineParamters.ParseParametersString(args))                 
                ProcessExceptionByCode(ErrorCodes.cCommandLineParametersError, Severity.Warning);
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            m_mainForm = new MainForm();
            m_mainForm.OpenedWithArguments = args.Length > 0;
            m_mainForm.Controller.CommandLineParameters = commandLineParamters;
            m_mainForm.Controller.Culutre = commandLineParamters.Culture;

            try
            {
                LogMessage("Program started", Severity.Info);
                // Blocks until the main form closes; an exception thrown out of Run is shown and
                // logged with its stack trace below.
                Application.Run(m_mainForm);
            }
            catch (Exception exc)
            {
                ShowExceptionMessage(exc.Message, Severity.Error);
                LogMessage(String.Format("{0}\r\n{1}", exc.Message, exc.StackTrace),
                    Severity.Error);
            }
            finally
            {
                LogMessage("Program closed", Severity.Info);
                // Null when CreateTraceListener could not open the file.
                if( m_logFile !=null)
                    m_logFile.Close();
            }
        }

        /// <summary>
        /// Method for initialization of private class variables
        /// </summary>
        private static void Initialize()
        {
            // A localization failure is logged once the log is open, and startup goes on with the
            // thread's current culture.
            String exceptionMessage = String.Empty;
            try
            {
                Localize.Instance.Initialize();
            }
            catch (Exception exc)
            {
                exceptionMessage = "Can't get the current culture from registry. Using default calture.\r\n";
                exceptionMessage += "exception.Message: " + exc.Message + "\r\n";
                exceptionMessage += "exception.Source: " + exc.Source + "\r\n";
                exceptionMessage += "exception.StackTrace: " + exc.StackTrace;                
            }
            
            m_resourceManager = new ResourceManager("RalveLia.Resources.Strings", 
                Assembly.GetExecutingAssembly());
            m_cultureInfo = Thread.CurrentThread.CurrentCulture;
            // Created after the resource manager because a failure to open the log calls
            // ProcessExceptionByCode, which reads m_resourceManager.
            CreateTraceListener();
            if (exceptionMessage.Length > 0)
                LogMessage(exceptionMessage, Severity.Warning);
        }

        /// <summary>
        /// Log message and show exception 
        /// </summary>
        /// <param name="errorMessage">Error message</param>
        /// <param name="severity">Severity</param>        
        internal static void ProcessException(string errorMessage, Severity severity)
        {
            ProcessException(errorMessage, severity, null);
        }

        /// <summary>
        /// Log message and show exception 
        /// </summary>
        /// <param name="errorMessage">Error message</param>
        /// <param name="severity">Severity</param>
        /// <param name="e">Exception. May be NULL.</param>
        internal static void ProcessException(string errorMessage, Severity severity, Exception e)
        {
            // Invoke runs the delegate synchronously on the form's UI thread, so worker threads
            // can report errors. The message box is modal, so the error label changes only after
            // it is dismissed, and the caller blocks until then.
            if (m_mainForm != null)
                m_mainForm.Invoke((CallMethod)delegate
                                                  {
                                                      m_mainForm.Invoke(new ShowExceptionMessageDelegate(ShowExceptionMessage), 
                                                          new object[] { errorMessage, severity, e });
                                                      m_mainForm.lblError.Text = errorMessage;
                                                  });
            // Logging happens whether or not a form exists, and after any message box has closed.
            LogMessage(errorMessage, severity, e);
        }

        /// <summary>
        /// Log message and show exception 
        /// </summary>
        /// <param name="exceptionCode">Text exception code from resource file</param>
        /// <param name="severity">Severity</param>        
        internal static void ProcessExceptionByCode(string exceptionCode, Severity severity)
        {
            String exceptionMessage = GetExceptionMessageByCode(exceptionCode);
            ProcessException(exceptionMessage, severity);
        }

        /// <summary>
        /// Log message and show exception 
        /// </summary>
        /// <param name="exceptionCode">Text exception code from resource file</param>
        /// <param name="severity">Severity</param>
        /// <param name="e">Exception. May be NULL.</param>
        internal static void ProcessExceptionByCode(string exceptionCode, Severity severity, 
            Exception e)
        {
            String exceptionMessage = GetExceptionMessageByCode(exceptionCode);
            ProcessException(exceptionMessage, severity, e);
        }

        /// <summary>
        /// Create trace listener which will write all outpput to file
        /// </summary>
        private static void CreateTraceListener()
        {
            try
            {
                // The log file name comes from settings and is resolved against the executable's
                // folder.
                String logPath = Path.Combine(Application.StartupPath, Settings.Default.logFile);
                // Opened for appending, with FileShare.ReadWrite so the log can be read while the
                // program writes to it.
                m_logFile = File.Open(logPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            }
            catch (Exception)
            {
                // The form does not exist yet and no file listener has been added, so this error
                // goes only to Trace's other listeners.
                ProcessExceptionByCode(ErrorCodes.cLogFileError, Severity.Error);
            }
            
            if (m_logFile != null)
            {
                TextWriterTraceListener traceListener = new TextWriterTraceListener(m_logFile);
                // Show current date/time with each message, but no PID and TID
                traceListener.TraceOutputOptions = TraceOptions.DateTime;
                Trace.Listeners.Add(traceListener);                
            }
        }

        /// <summary>
        /// Get exceprion message by code
        /// </summary>
        /// <param name="exceptionCode">Exception code</param>
        /// <returns>Exception message</returns>
        internal static string GetExceptionMessageByCode(string exceptionCode)
        {
            // ResourceManager.GetString returns null for a code that is not in the resources.
            return m_resourceManager.GetString(exceptionCode, m_cultureInfo);
        }

        /// <summary>
        /// Shows exception message 
        /// </summary>
        /// <param name="exceptionMessage">Exception message</param>
        /// <param name="severity">Severity</param>
        private static void ShowExceptionMessage(String exceptionMessage, Severity severity)
        {
            ShowExceptionMessage(exceptionMessage, severity, null);
        }

        /// <summary>
        /// Shows exception message 
        /// </summary>
        /// <param name="exceptionMessage">Exception message</param>
        /// <param name="severity">Severity</param>        
        /// <param name="e">Exception. May be NULL.</param>
        private static void ShowExceptionMessage(string exceptionMessage, 
            Severity severity, Exception e)
        {
            MessageBoxIcon icon;
            switch (severity)
            {
                case Severity.Warning: 
                    icon = MessageBoxIcon.Exclamation;
                    break;
                case Severity.Error: 
                    icon = MessageBoxIcon.Error;
                    break;
                case Severity.Info: 
                    icon = MessageBoxIcon.Information;
                    break;
                default:
                    icon = MessageBoxIcon.None;
                    break;
            }
            if (e != null)
            {
                StringBuilder sb = new StringBuilder(exceptionMessage);
                // With an outer exception "A" whose inner exception is "B", the text becomes the
                // message, a blank line, "Detailed Exception:", then "A" and "B" on separate
                // lines.
                sb.Append(Environment.NewLine + Environment.NewLine + "Detailed Exception:" + Environment.NewLine);
                sb.Append(e.Message);                
                while (e.InnerException != null)
                {
                    e = e.InnerException;
                    sb.Append(Environment.NewLine);
                    sb.Append(e.Message);
                }
                exceptionMessage = sb.ToString(); 
            }            
            // No box is shown once the main form has been disposed.
            if (!m_mainForm.IsDisposed)		
                MessageBox.Show(m_mainForm, exceptionMessage, Resources.Strings.txtErrorOccurred,
                    MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Builds the same detail text as ShowExceptionMessage, with a single line break before the
        /// header; used only for log entries.
        /// </summary>
        private static string getDetailedException(string exceptionMessage, Exception e)
        {
            if (e != null)
            {                
                StringBuilder sb = new StringBuilder(exceptionMessage);
                sb.Append(Environment.NewLine + "Detailed Exception:" + Environment.NewLine);
                sb.Append(e.Message);
                while (e.InnerException != null)
                {
                    e = e.InnerException;
                    sb.Append(Environment.NewLine);
                    sb.Append(e.Message);
                }
                return sb.ToString();
            }
            return exceptionMessage;
        }

        private static void LogMessage(string message, Severity severity)
        {
            LogMessage(message, severity, null);
        }


        private static void LogMessage(string message, Severity severity, Exception e)
        {
            String exceptionMessage = message;
            if (e != null)
            {
                exceptionMessage = getDetailedException(message, e);
            }

            // Unknown severities are written with Trace.WriteLine, without a severity-specific
            // trace call.
            switch (severity)
            {
                case Severity.Warning:
                    Trace.TraceWarning(exceptionMessage);
                    break;
                case Severity.Error:
                    Trace.TraceError(exceptionMessage);
                    break;
                case Severity.Info:
                    Trace.TraceInformation(exceptionMessage);
                    break;
                default:
                    Trace.WriteLine(exceptionMessage);
                    break;
            }            
            Trace.Flush();
        }
        #endregion Methods
    }
}
