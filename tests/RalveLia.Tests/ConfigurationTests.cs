using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RalveLia.Framework;
using RalveLia.Resources;
using Xunit;

namespace RalveLia.Tests
{
    /// <summary>
    /// The connection's configuration as the main window takes it: the configuration dialog, the
    /// credentials asked for on demand, the certificate check and the command line.
    /// </summary>
    public class ConfigurationTests : MainWindowBase
    {
        public ConfigurationTests(SoapService service) : base(service)
        {
        }

        /// <summary>
        /// Apply saves the values and Cancel drops the later edits; the values saved by OK are
        /// used by the next load and send.
        /// </summary>
        [Fact]
        public void TheDialogKeepsItsValuesForTheNextLoadAndSend()
        {
            using (MainForm form = Open())
            {
                Dialogs.Answer<HTTPOptionsForm>(dialog =>
                {
                    dialog.textBoxTimeOut.Text = "42";
                    Dialogs.Click(dialog, "buttonApply");
                    dialog.textBoxTimeOut.Text = "43";
                    dialog.CancelButton.PerformClick();
                }, form.toolStripButton_Configure.PerformClick);
                Settings.Default.Reload();
                Assert.Equal(42, Settings.Default.CommunicationTimeout);

                Dialogs.Answer<HTTPOptionsForm>(dialog =>
                {
                    dialog.checkBoxUsePlatformAuthentication.Checked = true;
                    dialog.connectionSettings.Controller.UserName = "user";
                    dialog.connectionSettings.Controller.Password = "pass";
                    dialog.checkBoxUseSameConfigurationForRequest.Checked = true;
                    dialog.AcceptButton.PerformClick();
                }, form.toolStripButton_Configure.PerformClick);
                Send(form, Load(form, "Add", true), "2", "3");
                Assert.Contains("<AddResult>5</AddResult>", form.responseTabs.Controller.RawSoapMessage);
            }
        }

        /// <summary>
        /// Values applied before Cancel are used by the next send.
        /// </summary>
        [Fact]
        public void AppliedValuesAreUsedAfterCancel()
        {
            using (MainForm form = Open())
            {
                TreeNode wait = Load(form, "Wait");
                Dialogs.Answer<HTTPOptionsForm>(dialog =>
                {
                    dialog.textBoxTimeOut.Text = "1";
                    Dialogs.Click(dialog, "buttonApply");
                    dialog.CancelButton.PerformClick();
                }, form.toolStripButton_Configure.PerformClick);
                form.treeView.SelectedNode = wait;
                ((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values[0] = "3";
                long logLength = new FileInfo(ProgramLog.FileName).Length;
                form.btnSendRequest.PerformClick();
                Assert.Contains(Strings.EC00105, ProgramLog.ReadFrom(logLength));
                Assert.Empty(wait.Nodes);
            }
        }

        [Fact]
        public void TheDialogRefusesAnEmptyUserName()
        {
            using (MainForm form = Open())
            {
                Dialogs.Answer<HTTPOptionsForm>(dialog =>
                {
                    dialog.checkBoxUsePlatformAuthentication.Checked = true;
                    dialog.connectionSettings.Controller.Password = "pass";
                    Dialogs.Answer<Form>(box =>
                    {
                        Assert.Equal(Strings.msgInvalidUserName, Dialogs.MessageText(box));
                        box.AcceptButton.PerformClick();
                    }, dialog.AcceptButton.PerformClick);
                    Assert.True(dialog.Visible);
                    dialog.CancelButton.PerformClick();
                }, form.toolStripButton_Configure.PerformClick);
                Settings.Default.Reload();
                Assert.False(Settings.Default.WSDLConfigurationUsePlatformAuthentication);
            }
        }

        /// <summary>
        /// A 401 asks for the credentials of the load, then of the send, and each goes through with
        /// them.
        /// </summary>
        [Fact]
        public void AsksForCredentialsOnA401AndRetries()
        {
            using (MainForm form = Open())
            {
                Dialogs.Answer<CredentialsForm>(credentials => Give(credentials, Strings.EC00201),
                    () => Load(form, "Add", true));
                // The user's next click comes once the window has handled what the load left
                // queued.
                Pump(500);
                TreeNode add = Operation(form, "Add");
                Dialogs.Answer<CredentialsForm>(credentials => Give(credentials, Strings.EC00203),
                    () => Send(form, add, "2", "3"));
                Assert.Contains("<AddResult>5</AddResult>", form.responseTabs.Controller.RawSoapMessage);
            }
        }

        /// <summary>
        /// The command line's WSDL is loaded at the start with its credentials, the request gets
        /// its own, the configuration is locked, and other hosts are reached through its proxy
        /// (Mono never uses one for the stand-in's loopback address).
        /// </summary>
        [Fact]
        public void TheCommandLineLoadsAtStartWithItsCredentialsAndProxy()
        {
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            CommandLineParameters parameters = new CommandLineParameters();
            parameters.ParseParametersString(new[] { "--wsdl", m_service.WsdlUri(true).AbsoluteUri, "--lock-gui", "true",
                "--wsdl-auth-username", "user", "--wsdl-auth-password", "pass", "--soap-auth-username", "user",
                "--soap-auth-password", "pass", "--http-proxy", "127.0.0.1", "--http-proxy-port", ((IPEndPoint)proxy.LocalEndpoint).Port.ToString() });
            using (MainForm form = Open(parameters))
            {
                Assert.False(form.toolStripButton_Configure.Enabled || form.optionsToolStripMenuItem.Enabled);
                Send(form, Operation(form, "Add"), "2", "3");
                Assert.Contains("<AddResult>5</AddResult>", form.responseTabs.Controller.RawSoapMessage);

                string requestLine = null;
                ManualResetEvent received = new ManualResetEvent(false);
                proxy.BeginAcceptTcpClient(accepted =>
                {
                    try
                    {
                        using (TcpClient client = proxy.EndAcceptTcpClient(accepted))
                        {
                            requestLine = new StreamReader(client.GetStream(), Encoding.ASCII).ReadLine();
                        }
                        received.Set();
                    }
                    catch (Exception)
                    {
                        // Nothing came before the proxy was stopped.
                    }
                }, null);
                form.Controller.LoadWsdl("http://calculator.test/calculator?wsdl");
                Assert.True(received.WaitOne(5000));
                Assert.Equal("GET http://calculator.test/calculator?wsdl HTTP/1.1", requestLine);
            }
            proxy.Stop();
        }

        /// <summary>
        /// A certificate that fails its check is shown with its errors; refusing it stops the
        /// load, accepting it lets the load go on.
        /// </summary>
        [Fact]
        public void AsksWhetherToAcceptACertificateThatFailsItsCheck()
        {
            using (HttpsWsdl https = new HttpsWsdl(m_service.WsdlUri()))
            using (MainForm form = Open())
            {
                Dialogs.Answer<CertifiateDialog>(dialog =>
                {
                    Assert.Contains(Strings.txtRemoteCertificateChainErrors, dialog.lblErrorMessage.Text);
                    Dialogs.Click(dialog, "buttonRefuse");
                }, () => form.Controller.LoadWsdl(https.Uri));
                // The user's next load comes once the window has handled what the refused one
                // left queued.
                Pump(500);
                Assert.Empty(form.treeView.Nodes);

                Dialogs.Answer<CertifiateDialog>(dialog => Dialogs.Click(dialog, "buttonAccept"),
                    () => form.Controller.LoadWsdl(https.Uri));
                Assert.Equal("calculator", form.treeView.Nodes[0].Text);
            }
        }

        [Fact]
        public void ValidateReportsEachMissingField()
        {
            using (ConnectionSettings connectionSettings = new ConnectionSettings())
            {
                ConnectionSettingsController controller = connectionSettings.Controller;
                controller.UserName = "u";
                Assert.False(controller.Validate());
                Assert.Equal(Strings.msgEnterPassword, controller.ValidationError);

                controller.Password = "p";
                controller.AuthenticationType = AuthenticationType.NTLM;
                Assert.False(controller.Validate());
                Assert.Equal(Strings.msgInvalidDomain, controller.ValidationError);

                controller.UserName = "";
                controller.Enabled = false;
                Assert.True(controller.Validate());
            }
        }

        /// <summary>
        /// Checks the credentials dialog's message, gives the stand-in's credentials and clicks OK.
        /// </summary>
        private static void Give(CredentialsForm credentials, string message)
        {
            Assert.Equal(message, credentials.ErrorMessage);
            credentials.requestSettings.Controller.UserName = "user";
            credentials.requestSettings.Controller.Password = "pass";
            credentials.AcceptButton.PerformClick();
        }
    }
}
