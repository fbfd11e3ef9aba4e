using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Windows.Forms;
using RalveLia.Framework;
using Xunit;

// The test classes share Settings.Default, the user settings file and the program's statics, so
// they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalveLia.Tests
{
    /// <summary>
    /// Base of the tests that open the main window against the SOAP stand-in. Every test gets back
    /// the user settings, where the program saves its configuration and history, and the
    /// process-wide proxy and certificate check that the window sets.
    /// </summary>
    public abstract class MainWindowBase : IClassFixture<SoapService>, IDisposable
    {
        protected readonly SoapService m_service;
        private readonly Dictionary<string, object> m_settings = new Dictionary<string, object>();
        private readonly IWebProxy m_defaultProxy = WebRequest.DefaultWebProxy;
        private readonly RemoteCertificateValidationCallback m_certificateCheck = ServicePointManager.ServerCertificateValidationCallback;
        private readonly List<string> m_strayDialogs = new List<string>();

        protected MainWindowBase(SoapService service)
        {
            m_service = service;
            ProgramLog.Initialize();
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                m_settings[property.Name] = Settings.Default[property.Name];
            }
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, object> setting in m_settings)
            {
                Settings.Default[setting.Key] = setting.Value;
            }
            Settings.Default.Save();
            WebRequest.DefaultWebProxy = m_defaultProxy;
            ServicePointManager.ServerCertificateValidationCallback = m_certificateCheck;
            Assert.Empty(m_strayDialogs);
        }

        /// <summary>
        /// Opens the main window as the program does. A dialog that no answer takes within 20
        /// seconds is closed and fails the test, so that it cannot block the run.
        /// </summary>
        internal MainForm Open(CommandLineParameters parameters = null)
        {
            MainForm form = new MainForm();
            form.Controller.CommandLineParameters = parameters ?? new CommandLineParameters();
            Dictionary<Form, int> seconds = new Dictionary<Form, int>();
            Timer watch = new Timer();
            watch.Interval = 1000;
            watch.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    int shown;
                    seconds.TryGetValue(dialog, out shown);
                    seconds[dialog] = ++shown;
                    if (shown >= 20)
                    {
                        m_strayDialogs.Add(dialog.GetType().Name + " " + dialog.Text);
                        dialog.Close();
                    }
                }
            };
            watch.Start();
            form.Disposed += delegate { watch.Dispose(); };
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Loads the stand-in's WSDL and returns the node of one of its operations.
        /// </summary>
        internal TreeNode Load(MainForm form, string operation, bool secure = false)
        {
            form.Controller.LoadWsdl(m_service.WsdlUri(secure).AbsoluteUri);
            return Operation(form, operation);
        }

        /// <summary>
        /// The node of an operation of the stand-in's only port.
        /// </summary>
        internal static TreeNode Operation(MainForm form, string name)
        {
            return form.treeView.Nodes[0].Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == name);
        }

        /// <summary>
        /// Sends the operation with these values as the Send button does and returns the new
        /// transaction's node.
        /// </summary>
        internal static TreeNode Send(MainForm form, TreeNode operation, params string[] values)
        {
            form.treeView.SelectedNode = operation;
            values.CopyTo(((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values, 0);
            int count = operation.Nodes.Count;
            form.btnSendRequest.PerformClick();
            WaitFor(() => operation.Nodes.Count == count + 1);
            return operation.Nodes[count];
        }

        /// <summary>
        /// Lets the window handle what the worker threads hand it for a while.
        /// </summary>
        protected static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Lets the window handle what the worker threads hand it until the condition holds.
        /// </summary>
        protected static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }
    }
}
