using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Web.Services.Description;
using System.Security.Cryptography.X509Certificates;
using RalveLia.Framework;
using System.Resources;
using System.Xml;
using System.Threading;
using RalveLia.Resources;
using System.Net.Security;
using System.Globalization;
using System.Diagnostics;

namespace RalveLia
{
    /// <summary>
    /// The MainForm controller
    /// </summary>
    internal class MainFormController : BaseFormController<MainForm>
    {
        /// <summary>
        /// Http protocol prefix
        /// </summary>
        private const string cHttp = "http://";

        /// <summary>
        /// Https protocol prefix
        /// </summary>
        private const string cHttps = "http://";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsHttp = "xmlns:http";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsSoap = "xmlns:soap";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsS = "xmlns:s";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsTns = "xmlns:tns";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsSoap12 = "xmlns:soap12";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsWsdl = "xmlns:wsdl";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsSoapenc = "xmlns:soapenc";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsTm = "xmlns:tm";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlnsMime = "xmlns:mime";

        /// <summary>
        /// String constant
        /// </summary>
        private const string cTargetNamespace = "targetNamespace";
        
        /// <summary>
        /// String constant
        /// </summary>
        private const string cXmlns = "xmlns";

        /// <summary>
        /// HTTP bad request error code
        /// </summary>
        private const string cHTTPBadRequest = "400";

        /// <summary>
        /// HTTP authentication failed error code
        /// </summary>
        private const string cHTTPAuthenticationFailedErrorCode = "401";

        /// <summary>
        /// The proxy authentication failed error code.
        /// </summary>
        private const string cProxyAuthenticationFailedErrorCode = "407";

        /// <summary>
        /// New line string constant
        /// </summary>
        private const string cNewLine = "\r\n";

        /// <summary>
        /// The number of items in WSDL history.
        /// </summary>
        private const int cNumberOfItemsInWSDLHistory = 10;

        /// <summary>
        /// The method tree.
        /// </summary>
        private MethodTree m_methodTree;

        /// <summary>
        /// Main form request tabs controller.
        /// </summary>
        private TabsControlController m_requestTabController;

        /// <summary>
        /// Main form response tabs controller.
        /// </summary>
        private TabsControlController m_responseTabController;

        /// <summary>
        /// Main form's proxy builder.
        /// </summary>
        private ProxyBuilder m_proxyBuilder;
        
        /// <summary>
        /// Main form's proxy assembly.
        /// </summary>
        private ProxyAssembly m_assembly;
        
        /// <summary>
        /// Main form's log form controller.
        /// </summary>
        private LogFormController m_logFormController; 

        /// <summary>
        /// Main form's web proxy.
        /// </summary>
        private IWebProxy m_webProxy;

        /// <summary>
        /// Main form's current transaction.
        /// </summary>
        private Transaction m_currentTransaction;
        
        /// <summary>
        /// Main form's HTTP config information.
        /// </summary>
        private CommunicationConfiguration m_communicationConfiguration;
        
        /// <summary>
        /// Main form's HTTP config information.
        /// </summary>
        private WSDLConfiguration m_wsdlConfiguration;

        /// <summary>
        /// Main form's HTTP config information.
        /// </summary>
        private SoapRequestConfiguration m_soapRequestConfiguration;

        /// <summary>
        /// The current proxy method.
        /// </summary>
        private ProxyMethod m_proxyMethod;

        /// <summary>
        /// The current form, which contains WSDL.
        /// </summary>
        private ViewWSDLControl m_wsdlForm = null;

        /// <summary>
        /// Flag indicating whether it is the first time,
        /// a WSDL is being loaded.
        /// </summary>
        private bool m_isFirstTimeLoad = true;

        /// <summary>
        /// The command line's parameters provided.
        /// </summary>
        private CommandLineParameters m_commandLineParameters;
        
        /// <summary>
        /// The assembly's hash code.
        /// </summary>
        private int m_assemblyHash = 0;

        /// <summary>
        /// The web service method's parameters.
        /// </summary>
        private ProxyMethodParameters m_parameters;

        /// <summary>
        /// The web service method's parameters copy.
        /// </summary>
        private ProxyMethodParameters m_parametersCopy;

        /// <summary>
        /// The web service method's headers.
        /// </summary>
        private ProxyMethodHeaders m_headers;

        /// <summary>
        /// The web service method's headers copy.
        /// </summary>
        private ProxyMethodHeaders m_headersCopy;

        /// <summary>
        /// The WSDL's file parameter
        /// </summary>
        private string m_wsdlFileParameter;

        /// <summary>
        /// The Culture
        /// </summary>
        private string m_culture;

        /// <summary>
        /// The WSDL's file content
        /// </summary>
        private string m_wsdl;

        /// <summary>
        /// The main form's current tab name.
        /// </summary>
        private string m_currentTabName;
        
        /// <summary>
        /// Flag indicating whether the certificate is verified.
        /// </summary>
        private bool m_isCertificateVerified;

        /// <summary>
        /// The hash of the certificate the user has accepted.
        /// </summary>
        private string m_verifiedCertificateHash;

        /// <summary>
        /// Flag indicating whether the wsdl load is to be ignored.
        /// </summary>
        private bool m_isIgnoreWsdlLoad;
        
        /// <summary>
        /// Flag indicating whether the load of wsdl was succesfull.
        /// </summary>
        private bool m_wsdlLoadResult;
        
        /// <summary>
        /// Flag indicating whether the sent transaction is existed.
        /// </summary>
        private bool m_isSendExistedTransaction;
        
        /// <summary>
        /// Flag indicating whether the user canceled the processing
        /// certificate or not.
        /// </summary>
        private bool m_isUserCanceledCertificate;

        /// <summary>
        /// Flag indicating whether we are adding new transaction.
        /// </summary>
        private bool m_isAddingTransaction;

        /// <summary>
        /// WSDLName property grid proxy used to represent definitions
        /// node XML attributes
        /// </summary>
        private WSDLNamePropertyGridProxy m_wsdlNamePropertyGridProxy;
        
        /// <summary>
        /// The WebBrowser control.
        /// </summary>
        private WebBrowser m_mainWebBrowser;

        /// <summary>
        /// The dialog box, that indicates that the request
        /// is in progress.
        /// </summary>
        private RequestProcessDialog m_requestProcessDialog;
        
        /// <summary>
        /// The WSDL's URI.
        /// </summary>
        private Uri m_wsdlUri;

        /// <summary>
        /// The thread that loads the WSDL.
        /// </summary>
        private Thread m_wsdlLoadThread;

        /// <summary>
        /// equals to m_wsdl.
        /// </summary>
        private string m_oldWsdl;

        /// <summary>
        /// The last sended node.
        /// </summary>
        private TreeNode m_sendedNode;

        /// <summary>
        /// The application's transaction history.
        /// </summary>
        private static TransactionHistory m_transactionHistory;
        
        /// <summary>
        /// Assigns the command line parameters.
        /// </summary>
        public CommandLineParameters CommandLineParameters
        {
            set
            {
                m_commandLineParameters = value;
            }
        }

        /// <summary>
        /// Assigns the WSDL file.
        /// </summary>
        public string WsdlFile
        {
            set
            {
                m_wsdlFileParameter = value;
            }
        }

        /// <summary>
        /// Assigns the culture.
        /// </summary>
        public string Culutre
        {
            set
            {
                m_culture = value;
            }
        }

        /// <summary>
        /// Gets the transaction history.
        /// </summary>
        public static TransactionHistory TransactionHistory
        {
            get
            {
                return m_transactionHistory;
            }
        }
        
        /// <summary>
        /// Returns method tree.
        /// </summary>
        internal MethodTree MethodTree
        {
            get
            {
                return m_methodTree;
            }
        }

        /// <summary>
        /// Initializes
        /// </summary>
        public override void Initialize()
        {
            // checking the server certificate.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);

            // filling the WSDL URL combo box with values from the history.
            string[] sHistory = Settings.Default.WSDLFileHistory.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            m_form.wsdlComboBox.Items.AddRange(sHistory);
            // creating the transaction history.
            m_transactionHistory = new TransactionHistory();

            // creating the method tree.
            m_methodTree = new MethodTree(m_form.treeView);

            // getting the main form's request tabs controller.
            m_requestTabController = m_form.requestTabs.Controller;

            // assigning the current tab name.
            m_currentTabName = m_requestTabController.Control.tabControl.SelectedTab.Name;

            // getting the main form's response tabs controller.
            m_responseTabController = m_form.responseTabs.Controller;

            // making the main form's response tab control not visible.
            m_responseTabController.Control.Visible = false;
            // making the main form's response tab control read only.
            m_responseTabController.ReadOnly = true;

            // making ignoring the WSDL to false.
            m_isIgnoreWsdlLoad = false;

            // enabling the HTTP settings button and the Settings menu item if the HTTP settings are not locked.
            m_form.toolStripButton_Configure.Enabled = !m_commandLineParameters.IsLockGui;
            m_form.optionsToolStripMenuItem.Enabled = !m_commandLineParameters.IsLockGui;

            // attaching events on the method tree.
            m_methodTree.SetObjectInfoEvent += new EventHandler<SetObjectInfoEventArgs>(SetObjectInfoEvent);
            m_methodTree.ShowElement += new EventHandler<TreeNodeElementEventArgs>(ShowTreeElement);
            
            // attaching event to the tree view nodes.
            m_methodTree.TreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeView_NodeMouseClick);

            // attaching the event, wehn the selected tab changes.
            m_requestTabController.Control.tabControl.Selecting += new TabControlCancelEventHandler(TabControl_Selecting);
        }

        /// <summary>
        /// A TabControl_Selecting event handler.
        /// </summary>
        /// <param name="sender">Event sender's object.</param>
        /// <param name="e">Event arguments</param>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Read-only tabs cannot hold edits, so only the current tab name is tracked.
            if (m_requestTabController.ReadOnly == true)
            {
                m_currentTabName = m_requestTabController.Control.tabControl.SelectedTab.Name;
                return;
            }

            // Switching to the form tab after editing the free text discards that text, so the
            // user is asked first and may cancel the switch.
            if (m_requestTabController.IsFreeEditDirty == true && // if the free text is edited.
                e.TabPage.Name.Equals(Strings.txtFormTab)) // and the selected tab is the form tab.
            {
                if (ShowDiscardChangesMessageBox() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    UpdateRawFormattedBrowserTabs();
                }
            }

            // if the form tab is being unselected, and it's edited.
            if (m_currentTabName.Equals(Strings.txtFormTab) &&
                (m_requestTabController.Control.objectEditor.IsDirty ||
                m_requestTabController.Control.soapHeaderEditor.IsDirty))
            {
                // update the rest two tabs up on the form tab.
                UpdateRawFormattedBrowserTabs();
            }

            // if the raw text is not changed. and the user switches the tabs,
            // then the raw text tab need to be updated from all others.
            if (m_currentTabName.Equals(Strings.txtRawTab) &&
                (e.TabPage.Name.Equals(Strings.txtBrowserTab) || e.TabPage.Name.Equals(Strings.txtFormattedTab)))
            {
                m_requestTabController.UpdateTabsFromRawTab();
            }

            // if the request and response is visible and the formatted textbox is selected.
            // and the last selected tab is the raw request tab.
            if (m_currentTabName.Equals(Strings.txtFormattedTab) &&
                (e.TabPage.Name.Equals(Strings.txtBrowserTab) || e.TabPage.Name.Equals(Strings.txtRawTab)))
            {
                m_requestTabController.UpdateTabsFromFormattedTab();
            }

            // The current tab name changes only when the switch goes ahead.
            if (!e.Cancel)
            {
                m_currentTabName = m_requestTabController.Control.tabControl.SelectedTab.Name;
            }
        }

        /// <summary>
        /// Shows the acceptation message box on edit, if user are about
        /// to discard his changes.
        /// </summary>
        /// <returns>The execution result.</returns>
        private DialogResult ShowDiscardChangesMessageBox()
        {
            return MessageBox.Show(m_form, Strings.msgAllChangesWillBeDiscarded, string.Empty, 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
        }
        
        /// <summary>
        /// Occurs then the user chooses to delete the selected transaction node, using the appropriate menu item.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void DeleteTransaction(object sender, TransactionEventArgs e)
        {
            DeleteTransaction(e.Transaction);
        }

        /// <summary>
        /// A ShowTreeElement event handler.
        /// </summary>
        /// <param name="sender">Event sender's object.</param>
        /// <param name="e">Event's arguments.</param>
        private void ShowTreeElement(object sender, TreeNodeElementEventArgs e)
        {
            ShowTreeElement(e);
        }

        /// <summary>
        /// A LogFormClosed event handler </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void LogFormClosed(object sender, EventArgs e)
        {
            m_logFormController = null;
        }

        /// <summary>
        /// A SetObjectInfo event handler.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void SetObjectInfoEvent(object sender, SetObjectInfoEventArgs e)
        {
            Form.propertyGrid.SelectedObject = e.Object;
        }

        /// <summary>
        /// Loads the WSDL.
        /// </summary>
        internal void WsdlComboBox_SelectedIndexChanged()
        {
            // With no WSDL loaded, no prompt is shown. The default button is No, so Enter keeps
            // the current document.
            if (m_isIgnoreWsdlLoad ||
                (m_wsdl != null &&
                MessageBox.Show(Strings.msgAllChangesWillBeDiscarded, "Warning", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) !=
                DialogResult.Yes))
            {
                return;
            }

            LoadWsdl();
        }
        
        /// <summary>
        /// Validates server certificate.
        /// </summary>
        /// <param name="sender">User interface element.</param>
        /// <param name="certificate">The certificate to validate.</param>
        /// <param name="chain">The X.509 certificate chain for the certificate.</param>
        /// <param name="sslPolicyErrors">One or more errors associated with the certificate.</param>
        /// <returns>True if it is not neccesary to take futher actions, false otherwise.</returns>
        internal bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }

            // A certificate the user already accepted passes without a new prompt, matched by its
            // hash. LoadWsdl clears both the flag and the hash, so each new WSDL load asks again.
            if (m_isCertificateVerified && certificate != null &&
                string.Equals(certificate.GetCertHashString(), m_verifiedCertificateHash, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // Reset before each prompt so that BuildAssembly's WebException handler sees only the
            // outcome of this prompt.
            m_isUserCanceledCertificate = false;

            ShowCertificateDialogDelegate showCertificateDialogDelegat =
                new ShowCertificateDialogDelegate(ShowCertificateDialog);

            // This callback runs on the thread that makes the request. Invoke shows the dialog on
            // the form's thread and blocks here until the user answers.
            bool accepted = (bool)m_form.Invoke(showCertificateDialogDelegat, new object[] { sslPolicyErrors });

            // Only the accepted certificate's hash is kept. A refusal, or a null certificate,
            // leaves nothing to match later.
            m_verifiedCertificateHash = (accepted && certificate != null) ? certificate.GetCertHashString() : null;

            return accepted;
        }
        
        /// <summary>
        /// A delegate to a method, that shows the certificate dialog.
        /// </summary>
        /// <param name="sslPolicyErrors">The SSL policy errors.</param>
        /// <returns>true if accepted.</returns>
        private bool ShowCertificateDialog(SslPolicyErrors sslPolicyErrors)
        {
            CertifiateDialog certificateDialog = new CertifiateDialog();

            certificateDialog.lblErrorMessage.Text = string.Empty;
            
            // making up the message for the certificate dialog.
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
                certificateDialog.lblErrorMessage.Text += string.Format("{0}{1}", Strings.txtRemoteCertificateChainErrors, cNewLine);
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.RemoteCertificateNameMismatch)
                certificateDialog.lblErrorMessage.Text += string.Format("{0}{1}", Strings.txtRemoteCertificateNameMismatch, cNewLine);
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable) == SslPolicyErrors.RemoteCertificateNotAvailable)
                certificateDialog.lblErrorMessage.Text += string.Format("{0}{1}", Strings.txtRemoteCertificateNotAvailable, cNewLine);
            
            certificateDialog.StartPosition = FormStartPosition.CenterParent;

            // pausing the timer.
            m_requestProcessDialog.timer.Stop();

            if (sslPolicyErrors == SslPolicyErrors.None || certificateDialog.ShowDialog(m_form) == DialogResult.OK)
            {
                m_isCertificateVerified = true;
                // The timer restarts only after acceptance. A refusal disposes the dialog instead.
                m_requestProcessDialog.timer.Start();

                return true;
            }

            // if the user cancels to accept certificate, close the
            // progress form.
            m_isCertificateVerified = false;
            m_isUserCanceledCertificate = true;
            m_requestProcessDialog.Dispose();

            return false;
        }
        
        /// <summary>
        /// Cancels request.
        /// </summary>
        internal void CancelRequest()
        {
            m_proxyMethod.Abort();
        }
        
        /// <summary>
        /// Shows HTTP config dialog form.
        /// </summary>
        internal void ShowConfigurationForm()
        {
            HTTPOptionsForm httpOptionsForm = new HTTPOptionsForm();
            
            httpOptionsForm.StartPosition = FormStartPosition.CenterParent;
           
            httpOptionsForm.ShowDialog(m_form);

            // Apply saves the values before Cancel closes the dialog, so they are read back
            // however it closes.
            GetHTTPConfigurationSettings();
        }

        /// <summary>
        /// Called when the main form is shown.
        /// </summary>
        internal void OnFormShown()
        {
            // Only a non-neutral culture is applied to the thread. A neutral name, or none at all,
            // leaves the current culture in place.
            if (m_culture != string.Empty && m_culture != null)
            {
                CultureInfo newCI = new CultureInfo(m_culture);

                if (!newCI.IsNeutralCulture)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = newCI;
                }
            }

            // A WSDL named on the command line is loaded right away. Otherwise the start page is
            // shown.
            if (!(m_commandLineParameters.WsdlFile == null ||
                m_commandLineParameters.WsdlFile.Equals(string.Empty)))
            {
                LoadWsdl(m_commandLineParameters.WsdlFile);
            }            
            else
            {
                // opening the default help file.
                ShowHtmlPage();
            }

            OnResize();
        }

        /// <summary>
        /// Discard all data if any exists.
        /// </summary>
        /// <returns>True if data discarded, otherwise false.</returns>
        internal bool DiscardAllData()
        {
            // Only a loaded, non-empty WSDL needs confirmation. Otherwise discarding always
            // succeeds.
            if (m_wsdl != null && m_wsdl.Length > 0)
            {
                if (MessageBox.Show(Strings.msgAllChangesWillBeDiscarded, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) ==
                    DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Closes the form.
        /// </summary>
        internal void Exit()
        {
            m_form.Close();
        }

        /// <summary>
        /// Validates if key is correct.
        /// </summary>
        /// <param name="host">the host name</param>
        /// <returns>always true</returns>
        private bool IsLicenseValid(string host)
        {
            return true;
        }

        /// <summary>
        /// Loads the WSDL into the controls.
        /// </summary> 
        internal void LoadWsdl()
        {
            LoadWsdl(m_form.wsdlComboBox.Text);
        }

        /// <summary>
        /// Adds prefix if user don't entered it in the WSDL URI box.
        /// </summary>
        private void AddHTTPPrefixIfNeeded()
        {
            // Changing the combo box text can trigger a WSDL load. The flag is raised while
            // editing and then restored to its earlier value, not simply cleared.
            bool isIgnoreWsdlLoadCache = m_isIgnoreWsdlLoad;
            // setting the IgnoreWsdLoad to true temporaly.
            m_isIgnoreWsdlLoad = true;
            // adding "http" prefix to the text.
            if (!m_form.wsdlComboBox.Text.Contains(":"))
                m_form.wsdlComboBox.Text = cHttp + m_form.wsdlComboBox.Text;
            // returning the IsIgnoreWsdlLoad to the normal value.
            m_isIgnoreWsdlLoad = isIgnoreWsdlLoadCache;
        }

        /// <summary>
        /// Loads the WSDL by URL address.
        /// </summary>
        /// <param name="wsdlUriStr">The WSDL URI.</param>
        internal void LoadWsdl(string wsdlUriStr)
        {
            // if IsIgnoreWsdlLoad is true don't the wsdl processing.
            if (m_isIgnoreWsdlLoad)
            {
                m_wsdlLoadResult = false;
                return;
            }
            // if the certificate was verified or not, that the next one certificate verification will happen
            // as the new WSDL is about to be loaded.
            m_isCertificateVerified = false;
            m_verifiedCertificateHash = null;

            // getting the WSDL URI.
            Uri wsdlUri;
            // Empty text or an unparsable URI ends the load before any dialog is shown.
            if (!GetWsdlUri(out wsdlUri, wsdlUriStr))
            {
                m_wsdlLoadResult = false;
                return;
            }

            m_wsdlUri = wsdlUri;

            // getting HTTP config settings.
            GetHTTPConfigurationSettings();

            SetupWsdlConnection(wsdlUri);

            // creating dialog box.
            m_requestProcessDialog = new RequestProcessDialog(false);
            // setting dialog position.
            m_requestProcessDialog.StartPosition = FormStartPosition.CenterParent;
            m_requestProcessDialog.Shown += new EventHandler(WsdlDialog_Shown);
            m_requestProcessDialog.Controller.CancelRequestEvent += new EventHandler(Controller_CancelRequestEvent);
            m_requestProcessDialog.Controller.Timeout = Settings.Default.CommunicationTimeout;
            // Modal. The load itself starts from the dialog's Shown event, so the dialog exists
            // before the worker uses it.
            m_requestProcessDialog.ShowDialog(m_form);
        }

        /// <summary>
        /// A CancelRequest event handler.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Events arguments.</param>
        private void Controller_CancelRequestEvent(object sender, EventArgs e)
        {
            // if the thread is running, them perform this actions.
            if (m_wsdlLoadThread.IsAlive)
            {
                // A thread that is still loading is aborted, also while it waits for the network
                // (Mono reports that wait as WaitSleepJoin, not Running). A finished thread is left.
                m_wsdlLoadThread.Abort();
                // Puts back the WSDL text from before the aborted load, so the discard-changes
                // prompts still reflect the last document that finished loading.
                m_wsdl = m_oldWsdl;
                CloseWsdlLoadDialog();
            }
        }

        /// <summary>
        /// A dialog's Shown event handler.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event's arguments object.</param>
        private void WsdlDialog_Shown(object sender, EventArgs e)
        {
            // Taken before the worker starts, because a load that is cancelled after it stored
            // its text must put back the text from before it.
            m_oldWsdl = m_wsdl;
            StartLoadWsdl();
        }

        /// <summary>
        /// Processing the WSDL.
        /// </summary>
        private void ProcessWsdl()
        {
            // After a failed first load, the start page is shown again so the right pane is not
            // left empty.
            if (!m_wsdlLoadResult)
            {
                CloseWsdlLoadDialog();

                if (m_isFirstTimeLoad)
                {
                    ShowHtmlPage();
                }

                return;
            }

            // creating the WSDLName property grid proxy using the
            // attributes from the 'definitions' node.
            GetDefinitionsNodeAttributes(m_wsdl, m_wsdlUri);
            // adding this item to the WSDL history.
            AddWSDLItemToHistory(m_wsdlUri.OriginalString);
            // creating the method tree.
            m_methodTree.CreateTree(m_assembly, m_wsdlUri, m_form, m_wsdlNamePropertyGridProxy);
            CloseWsdlLoadDialog();
            
            // A WSDL with no services still loads, but a warning is shown.
            if (m_assembly.ServiceDescription.Services.Count == 0)
                Program.ProcessExceptionByCode(ErrorCodes.cInputParsingError, Severity.Warning);

            m_isFirstTimeLoad = false;
            m_wsdlLoadResult = true;
        }

        /// <summary>
        /// Closes WSDL load dialog.
        /// </summary>
        private void CloseWsdlLoadDialog()
        {
            m_requestProcessDialog.Dispose();
            m_requestProcessDialog.Close();
        }

        /// <summary>
        /// Starts loading the WSDL in the different thread, because
        /// WSDL file can be large, and loading and parsing it 
        /// can take more time as user might wait.
        /// </summary>
        private void StartLoadWsdl()
        {
            // Runs on a worker thread, so every control change inside goes through m_form.Invoke.
            // The result is passed back through the fields m_wsdl and m_wsdlLoadResult.
            CallMethod callMethod = new CallMethod(() =>
                {
                    try
                    {
                        m_wsdlLoadResult = false;
                        
                        m_form.Invoke(new CallMethod(() =>
                        {
                            SetConnectionError(false);
                        })); 


                        // The text goes into m_wsdl only when the load succeeds, so a failed load
                        // keeps the WSDL from before it.
                        string wsdl;
                        if (!BuildAssembly(out wsdl))
                        {
                            m_form.Invoke(new CallMethod(() =>
                                {
                                    SetConnectionError(true);
                                })); 
                        }
                        else
                        {
                            m_wsdl = wsdl;
                            m_wsdlLoadResult = true;
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // if the thread is aborted, do not perform this actions.
                    }
                    
                    // processing the loaded WSDL on the form's thread.
                    m_form.Invoke(new CallMethod(() =>
                        {
                            // Hands the result to ProcessWsdl on the form's thread once the load
                            // finishes or fails.
                            ProcessWsdl processWsdl = ProcessWsdl;
                            m_form.Invoke(processWsdl);
                        }));
                });
            
            m_wsdlLoadThread = new Thread(new ThreadStart(callMethod));
            m_wsdlLoadThread.Start();
        }

        /// <summary>
        /// Gets (a name attribute) and (bind name space attributes)
        /// of the 'definitions' node.
        /// </summary>
        /// <param name="wsdl">The WSDL text.</param>
        /// <param name="wsdlUri">The WSDL URI.</param>
        private void GetDefinitionsNodeAttributes(string wsdl, Uri wsdlUri)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(wsdl);

            // Only the attributes of the 'definitions' element, the document element, are read.
            // A document without it leaves the property grid proxy unchanged.
            if (doc.DocumentElement == null || doc.DocumentElement.Attributes == null)
                return;

            string xmlns = string.Empty;
            string xmlnsHttp = string.Empty;
            string xmlnsSoap = string.Empty;
            string xmlnsS = string.Empty;
            string xmlnsTns = string.Empty;
            string xmlnsSoap12 = string.Empty;
            string xmlnsWsdl = string.Empty;
            string xmlnsSoapenc = string.Empty;
            string xmlnsTm = string.Empty;
            string xmlnsMime = string.Empty;
            string targetNamespace = string.Empty;

            foreach (XmlAttribute attribute in doc.DocumentElement.Attributes)
            {
                switch (attribute.Name)
                {
                    case cXmlns:
                        xmlns = attribute.Value;
                        break;
                    case cXmlnsHttp:
                        xmlnsHttp = attribute.Value;
                        break;
                    case cXmlnsMime:
                        xmlnsMime = attribute.Value;
                        break;
                    case cXmlnsS:
                        xmlnsS = attribute.Value;
                        break;
                    case cXmlnsSoap:
                        xmlnsSoap = attribute.Value;
                        break;
                    case cXmlnsSoap12:
                        xmlnsSoap12 = attribute.Value;
                        break;
                    case cXmlnsSoapenc:
                        xmlnsSoapenc = attribute.Value;
                        break;
                    case cXmlnsTm:
                        xmlnsTm = attribute.Value;
                        break;
                    case cXmlnsTns:
                        xmlnsTns = attribute.Value;
                        break;
                    case cXmlnsWsdl:
                        xmlnsWsdl = attribute.Value;
                        break;
                    case cTargetNamespace:
                        targetNamespace = attribute.Value;
                        break;
                    // Attributes other than the listed names are ignored. Names that are not
                    // present stay as empty strings.
                    default:
                        break;
                }
            }
            // creating the WSDLName property grid proxy from these attributes.
            m_wsdlNamePropertyGridProxy = new WSDLNamePropertyGridProxy(wsdlUri, xmlns, xmlnsHttp, xmlnsSoap,
                xmlnsS, xmlnsTns, xmlnsSoap12, xmlnsWsdl, xmlnsSoapenc, xmlnsTm, xmlnsMime, targetNamespace);
        }

        /// <summary>
        /// Fills the credentials form with the provided username, password and domain.
        /// </summary>
        /// <param name="networkCredential">Contains username, password and domain.</param>
        /// <param name="authenticationType">The authentication type we want to fill.</param>
        /// <param name="credentialsForm">The credentialsForm we are going to fill.</param>
        internal static void FillCredentialsForm(NetworkCredential networkCredential, AuthenticationType authenticationType, CredentialsForm credentialsForm)
        {
            credentialsForm.requestSettings.Controller.AuthenticationType = authenticationType;
            credentialsForm.requestSettings.Controller.UserName = networkCredential.UserName;
            credentialsForm.requestSettings.Controller.Password = networkCredential.Password;
            
            // Domain can be set only if the authentication type is NTLM.
            if (authenticationType == AuthenticationType.NTLM)
            {
                credentialsForm.requestSettings.Controller.Domain = networkCredential.Domain;
            }
        }
       
        /// <summary>
        /// Handles the double click on the node by the user.
        /// </summary>
        /// <param name="nodeTag">The current user's node tag.</param>
        internal void TreeNodeDoubleClick(NodeTag nodeTag)
        {
            if (nodeTag.Type != ElementType.Operation)
                return;

            SendRequest();
        }

        /// <summary>
        /// Sends request.
        /// </summary>
        internal void SendRequest()
        {
            // before sending the request, automatically trying to update raw and formatted tabs,
            // unless their text was edited: that text is sent as typed.
            if (!m_requestTabController.IsFreeEditDirty)
                UpdateRawFormattedBrowserTabs();

            // copying selected node.
            m_sendedNode = m_methodTree.SelectedNode;

            // The editable copies are cloned into m_parameters and m_headers. The transaction then
            // keeps a snapshot that later form edits do not change.
            CloneParameters();
            CloneHeaders();

            // if the headers has values, that set altered data from
            // the boud controls to the m_headersCopy's HeaderValues property array.
            if (m_proxyMethod.Headers.HeaderValues != null)
            {
                m_proxyMethod.Headers.SetHeaderValues();
            }

            // assigning the current's method parameters copy.
            m_methodTree.SetOperationData(m_parametersCopy);
            m_methodTree.SetOperationHeaders(m_headersCopy);
            
            m_isSendExistedTransaction = false;
            
            SetupSoapRequest();

            ShowRequestDialog();
        }

        /// <summary>
        /// Clones the m_headersCopy to the m_headers.
        /// </summary>
        private void CloneHeaders()
        {
            object clonedObj;
            ObjectInitializer.Clone(m_headersCopy, out clonedObj);
            m_headers = (ProxyMethodHeaders)clonedObj;
        }
        
        /// <summary>
        /// Clones the m_parametersCopy to the m_parameters.
        /// </summary>
        private void CloneParameters()
        {
            object clonedObj;
            ObjectInitializer.Clone(m_parametersCopy, out clonedObj);
            m_parameters = (ProxyMethodParameters)clonedObj;
        }

        /// <summary>
        /// True if the specified type is from System namespace.
        /// </summary>
        /// <param name="type">The type to check.</param>
        /// <returns>true if the specified type is from System namespace </returns>
        private bool IsSystemType(Type type)
        {
            // A substring test, so any namespace containing "System" matches, for example
            // "System.Xml".
            return type.Namespace.Contains(typeof(int).Namespace);
        }

        /// <summary>
        /// Sends the request using the data from the existed transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        internal void SendRequest(Transaction transaction)
        {
            m_sendedNode = m_methodTree.ClickedNode;
            m_currentTransaction = transaction;
            m_isSendExistedTransaction = true;
            // A resend uses the stored transaction's own parameters and headers, not the form's.
            m_parameters = transaction.Parameters;
            m_headers = transaction.Headers;

            SetupSoapRequest(transaction);

            ShowRequestDialog();
        }

        /// <summary>
        /// Shows the Request Dialog box.
        /// </summary>
        private void ShowRequestDialog()
        {
            // creating dialog box.
            m_requestProcessDialog = new RequestProcessDialog(false);
            // Cancelling from the dialog aborts the ProxyMethod. Its InvokeFinished then reports
            // RequestCanceled, which ends without a message.
            m_requestProcessDialog.Controller.CancelRequestEvent +=new EventHandler(CancelRequestEvent);
            m_requestProcessDialog.StartPosition = FormStartPosition.CenterParent;
            // The countdown shown uses the same timeout set on the request.
            m_requestProcessDialog.Controller.Timeout = m_communicationConfiguration.TimeoutSeconds;
            m_requestProcessDialog.Shown += new EventHandler(RequestProcessDialog_Shown);
            m_requestProcessDialog.ShowDialog(m_form);
        }

        /// <summary>
        /// A RequestProcessDialog_Shown event handler.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event's arguments object.</param>
        private void RequestProcessDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                if (m_isSendExistedTransaction)
                {
                    // A resend uses the saved raw HTTP headers and SOAP text exactly as they were
                    // sent.
                    m_proxyMethod.Invoke(m_currentTransaction.HttpRequestHeaders, m_currentTransaction.SoapRequestMessage);
                }
                else
                {
                    // we have to check, if either of tabs is modified:
                    // if so, get the raw message and send it.
                    if (m_requestTabController.IsFreeEditDirty == true)
                    {
                        string httpHeaders = string.Empty;
                        string soapMessage = string.Empty;

                        try
                        {
                            if (m_currentTabName.Equals(Strings.txtRawTab))
                            {
                                httpHeaders = m_requestTabController.RawHeaders;
                                soapMessage = m_requestTabController.RawSoapMessage;
                            }
                            else
                            {
                                httpHeaders = m_requestTabController.FormattedHeaders;
                                soapMessage = m_requestTabController.FormattedSoapMessage;
                            }
                        }
                        catch (Exception)
                        {
                            ShowError(ErrorCodes.cBadRequestError, Severity.Error);
                            return;
                        }

                        m_proxyMethod.Invoke(httpHeaders, soapMessage);
                    }
                    else
                        m_proxyMethod.Invoke(m_parameters.Values);
                }
            }
            catch (UriIsNullException)
            {
                ShowError(ErrorCodes.cBadUri, Severity.Error);
            }  
        }

        /// <summary>
        /// A CancelRequestEvent event handler.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event's arguments object.</param>
        private void CancelRequestEvent(object sender, EventArgs e)
        {
            CancelRequest();
        }

        /// <summary>
        /// Handles the end of the request.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">The invocation's result arguments.</param>
        private void ProxyMethod_InvokeFinished(object sender, ProxyMethodInvokeFinishedArgs e)
        {
            // A request that timed out leaves the progress dialog open: its countdown, which has
            // the same timeout, closes it and reports EC00105.
            if (e.WebException != null && e.WebException.Status == WebExceptionStatus.Timeout)
                return;

            // The progress dialog is closed on the form's thread before the result is examined.
            // Every branch below therefore runs with the dialog already gone.
            CloseRequestProcessDialog closeDelegate = new CloseRequestProcessDialog(m_requestProcessDialog.Controller.CloseDialog);
            m_form.Invoke(closeDelegate);

            AddTransactionDelegate addDelegate = new AddTransactionDelegate(AddTransaction);

            ShowCredentialsFormDelegate showCredentialsForm = new ShowCredentialsFormDelegate(ShowCredentialsForm);

            // in case of proxy has authentification required.
            if (e.WebException != null &&
                e.WebException.Status == WebExceptionStatus.RequestProhibitedByProxy)
            {
                // The arguments are (WSDL, SOAP request, proxy, load action): proxy credentials
                // are requested outside a WSDL load.
                m_form.Invoke(showCredentialsForm, false, false, true, false);
                return;
            }

            if (e.WebException != null &&
                e.WebException.Status == WebExceptionStatus.ProtocolError)
            {
                if (e.WebException.Response is HttpWebResponse && ((HttpWebResponse)e.WebException.Response).StatusCode == HttpStatusCode.NotFound)
                    ShowError(ErrorCodes.cCommunicationError, Severity.Error);
                else if (e.WebException.Response is HttpWebResponse && ((HttpWebResponse)e.WebException.Response).StatusCode == HttpStatusCode.Unauthorized)
                {
                    // A 401 from the service asks for SOAP request credentials, which are then
                    // resent through SendRequest.
                    m_form.Invoke(showCredentialsForm, false, true, false, false);
                    return;
                }
                else if (e.WebException.Response is HttpWebResponse && ((HttpWebResponse)e.WebException.Response).StatusCode == HttpStatusCode.BadRequest)
                    ShowError(ErrorCodes.cBadRequestError, Severity.Error);
                else
                    ShowError(ErrorCodes.cCommunicationError, Severity.Error);
            }
            else
            {
                // A request the user aborted through CancelRequest ends here without any message.
                if (e.WebException != null && e.WebException.Status == WebExceptionStatus.RequestCanceled)
                    return;

                // Any other transport failure is only a warning. A malformed SOAP reply is checked
                // next, and only a reply with neither is stored as a transaction.
                if (e.WebException != null && e.WebException.Status != WebExceptionStatus.Success)
                    ShowError(ErrorCodes.cUnableToConnectToServerError, Severity.Warning);
                else if (e.SoapExceptionStatus == SoapExceptionStatus.Malformed)
                    ShowError(ErrorCodes.cMalformedSOAPResponse, Severity.Warning);
                else
                {
                    m_form.Invoke(addDelegate, e.Result, e.SoapExceptionStatus);
                }
            }
        }

        /// <summary>
        /// Shows the specified error.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="severity">The error severity.</param>
        private void ShowError(string errorCode, Severity severity)
        {
            // Cancels through the progress dialog's controller on the form's thread before the
            // error is reported.
            m_form.Invoke(new CallMethod(() =>
                {
                    m_requestProcessDialog.Controller.CancelRequest();
                })); 

            Program.ProcessExceptionByCode(errorCode, severity);
        }

        /// <summary>
        /// Shows open file dialog, and browses file.
        /// </summary>
        internal void BrowseFile()
        {
            m_form.openWSDLFileDialog = new OpenFileDialog();
            m_form.openWSDLFileDialog.Filter = Strings.txtOpenWSDLFileDialogFilter;

            if (m_form.openWSDLFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = m_form.openWSDLFileDialog.FileName;
                
                m_form.wsdlComboBox.Text = fileName;
            }
        }

        /// <summary>
        /// OnBeforeSelect event handler.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        internal void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Prompts only when free text was edited in the raw or formatted tab. It is skipped
            // while AddTransaction selects the new node itself.
            if ((m_currentTabName.Equals(Strings.txtFormattedTab) ||
                m_currentTabName.Equals(Strings.txtRawTab)) &&
                m_requestTabController.IsFreeEditDirty && 
                !m_isAddingTransaction)
            {
                DialogResult result = ShowDiscardChangesMessageBox();
                
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
        
        /// <summary>
        /// OnAfterSelect event handler.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        internal void OnAfterSelect(TreeViewEventArgs e)
        {
            m_methodTree.OnAfterSelect(e);
        }

        /// <summary>
        /// Opens form with all log messages.
        /// </summary>
        internal void ShowLogForm()
        {
            LogForm logForm = new LogForm();
            logForm.StartPosition = FormStartPosition.CenterParent;
            m_logFormController = logForm.Controller;
            m_logFormController.LogFormClosed += new EventHandler(LogFormClosed);
            m_logFormController.DeleteTransaction += new EventHandler<TransactionEventArgs>(DeleteTransaction);
            logForm.ShowDialog(m_form);
        }

        /// <summary>
        /// A TreeView NodeClick event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clicking any node hides the error label left from an earlier failure.
            m_form.lblError.Visible = false;
        }
        
        /// <summary>
        /// Send request menu item function.
        /// </summary>
        internal void SendSelectedTransaction()
        {
            SendRequest(m_methodTree.GetCurrentTransaction());
        }

        /// <summary>
        /// Delete menu item function.
        /// </summary>
        internal void DeleteSelectedTransaction(TreeNode node)
        {
            // Removes the node only. The transaction history object is not touched here.
            m_methodTree.RemoveCurrentTransactionNode(node);
        }

        /// <summary>
        /// Edit menu item function.
        /// </summary>
        internal void EditSelectedTransaction()
        {            
            // getting the transaction.
            Transaction transaction = m_methodTree.GetCurrentTransaction();
                     
            // we are about to remove selected transaction node, therefore we need to set
            // the selected node as the parent node and load operation.
            m_methodTree.SelectedNode = m_methodTree.ClickedNode.Parent;

            // loading the transaction.
            m_parametersCopy = m_requestTabController.LoadTransaction(transaction, out m_headersCopy);
            // setting form object.
            SetFormObject(m_parametersCopy, true, (NodeTag)m_methodTree.SelectedNode.Tag);

            // if the headers can be used, that set them.
            if (m_headersCopy != null && m_headersCopy.HeaderValues != null)
            {
                m_requestTabController.SoapHeadersObject = m_headersCopy.HeaderValues;
                m_requestTabController.Control.soapHeaderEditor.CreateControls();
            }                        
        }

        /// <summary>
        /// Performe selected operation menu item function.
        /// </summary>
        internal void PerformSelectedOperation()
        {
            SendRequest();
        }

        /// <summary>
        /// Shows certificate accept dialog.
        /// </summary>
        private void ShowCertificateAcceptDialog()
        {
        } 

        /// <summary>
        /// Updates the raw message tab with the contents from the form tab after the form
        /// tab is modified.
        /// </summary>
        private void UpdateRawFormattedBrowserTabs()
        {
            string newHttpHeader;
            string newSoapMessage;

            // Check if any of the parameters are read-only or modified somehow 
            ProxyMethodParameters newParameters = (ProxyMethodParameters)m_requestTabController.FormObject;

            if (!GetRawDataForSpecifiedParameters(newParameters.Values, out newHttpHeader, out newSoapMessage))
            {
                return;
            }
            
            // updating the message with the new values.
            m_requestTabController.Headers = newHttpHeader;
            m_requestTabController.SoapMessage = newSoapMessage;

            // assigning the newly casted request to the current tag.
            m_requestTabController.Control.Tag = ElementType.Operation;

            // updating the message browser.
            m_requestTabController.BrowserText = newSoapMessage;
        }

        /// <summary>
        /// Gets raw http headers, and soap message for the specified binding parameters.
        /// </summary>
        /// <param name="newParameters">parameters.</param>
        /// <param name="headers">The HTTP headers.</param>
        /// <param name="soapMessage">The soap message</param>
        /// <returns>True if succeseed, otherwise false.</returns>
        private bool GetRawDataForSpecifiedParameters(object[] newParameters, out string headers, out string soapMessage)
        {
            headers = string.Empty;
            soapMessage = string.Empty;

            try
            {
                try
                {
                    this.Form.Cursor = Cursors.WaitCursor;
                    
                    m_proxyMethod.GetRawDataForSpecifiedParameters(newParameters, out headers, out soapMessage);

                    // A null message is turned into a WebException so that it leaves through the
                    // same false return as a transport failure.
                    if (soapMessage == null)
                    {
                        throw new WebException("soapMessage is empty", WebExceptionStatus.ProtocolError);
                    }
                }
                catch (WebException)
                {
                    return false;
                }
                catch (InvalidOperationException ex)
                {
                    // The inner exception usually holds the reason, so both messages are shown on
                    // separate lines.
                    if (ex.InnerException != null)
                    {
                        Program.ProcessException(string.Format("{0}{1}{2}", ex.Message, cNewLine, ex.InnerException.Message), Severity.Error);
                    }
                    else
                    {
                        Program.ProcessException(ex.Message, Severity.Error);
                    }

                    return false;
                }
            }
            finally
            {
                // The cursor is restored on every path, including the early returns.
                this.Form.Cursor = Cursors.Default;
            }

            return true;
        }
        
        /// <summary>
        /// Removes the transaction.
        /// </summary>
        private void DeleteTransaction(Transaction transaction)
        {            
            m_methodTree.RemoveTransactionNode(transaction.ID);
        }

        /// <summary>
        /// Sets the state of the soap request using the data from the transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        private void SetupSoapRequest(Transaction transaction)
        {
            m_proxyMethod = m_assembly.GetMethod(transaction.OperationName, transaction.BindingName);
            
            SetupSoapRequestConnection();
        }

        /// <summary>
        /// Sets the state of the soap request.
        /// </summary>
        private void SetupSoapRequest()
        {
            m_proxyMethod = m_assembly.GetMethod(m_methodTree.CurrentMethodName, m_methodTree.CurrentMethodBindingType);

            SetupSoapRequestConnection();
        }

        /// <summary>
        /// Sets the connection settings for the soap request.
        /// </summary>
        private void SetupSoapRequestConnection()
        {
            // The ProxyMethod is fetched again from the same assembly for every send. The flag
            // keeps the handler from being attached twice, which would add each transaction twice.
            if (!m_proxyMethod.InvokeFinishedHandlerAttached)
                m_proxyMethod.InvokeFinished += new EventHandler<ProxyMethodInvokeFinishedArgs>(ProxyMethod_InvokeFinished);
            
            m_proxyMethod.WebProxy = m_webProxy;
            m_proxyMethod.Timeout = m_communicationConfiguration.TimeoutMilliSeconds;

            // With platform authentication on, the WSDL credentials are used when the request
            // shares its configuration. Otherwise the request's own credentials are used.
            if (m_wsdlConfiguration.IsUsePlatformAuthentication)
            {
                if (m_wsdlConfiguration.IsUseSameConfigurationForRequests)
                    m_proxyMethod.Credentials = m_wsdlConfiguration.NetworkCredential;
                else
                    m_proxyMethod.Credentials = m_soapRequestConfiguration.NetworkCredential;

            }
            else if (m_soapRequestConfiguration.NetworkCredential.UserName != ""
                && m_soapRequestConfiguration.NetworkCredential.Password != "")
            {
                m_proxyMethod.Credentials = m_soapRequestConfiguration.NetworkCredential;
            }

            // Called last, so credentials given on the command line replace any chosen from the
            // configuration.
            SetupSoapRequestConnectionFromCommandLineParameters();
        }

        /// <summary>
        /// Sets the connection settings for the soap request, using the command line parameters.
        /// This function should always be after SetupSoapRequestConnection()
        /// </summary>
        private void SetupSoapRequestConnectionFromCommandLineParameters()
        {
            if (!m_commandLineParameters.IsUseSoapAuthentication)
                return;

            if (m_commandLineParameters.IsSoapAuthDomainExists)
            {
                m_proxyMethod.Credentials = new NetworkCredential(m_commandLineParameters.SoapAuthUserName,
                    m_commandLineParameters.SoapAuthPassword, m_commandLineParameters.SoapAuthDomain);
            }
            else
            {
                m_proxyMethod.Credentials = new NetworkCredential(m_commandLineParameters.SoapAuthUserName,
                   m_commandLineParameters.SoapAuthPassword);
            }
        }
        
        /// <summary>
        /// Build proxy assembly form WSDL.
        /// </summary>
        /// <param name="wsdl">Contents of the WSDL file on successful build,
        /// null on failure.</param>
        /// <returns>True on success, false on failure.</returns>
        private bool BuildAssembly(out string wsdl)
        {
            wsdl = string.Empty;
            
            try
            {
                m_assembly = m_proxyBuilder.BuildAssembly(out wsdl);
                // assigning the assembly to the tabs.              
                m_requestTabController.ProxyAssembly = m_assembly.CompiledProxyAssembly;
                m_responseTabController.ProxyAssembly = m_assembly.CompiledProxyAssembly;
            }
            catch (WebException ex)
            {
                // The user refused the certificate, and ShowCertificateDialog has already disposed
                // the progress dialog, so no error is shown.
                if (m_isUserCanceledCertificate)
                {
                    return false;
                }

                // A 401 asks for the WSDL credentials. ShowCredentials always yields false,
                // because after the user answers, SaveNewCredentials starts a fresh LoadWsdl
                // itself.
                if (ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.Unauthorized)
                {
                    return ShowCredentials(true, false, false, true);
                }

                // A proxy authentication failure is recognised by the "407" text in the exception
                // message, not by a status code.
                if (ex.Message.IndexOf(cProxyAuthenticationFailedErrorCode) >= 0)
                {
                    return ShowCredentials(false, false, true, true);
                }

                if (ex.Status == WebExceptionStatus.Timeout)
                    ShowWsdlError(ErrorCodes.cCommunicationTimeoutExpired, Severity.Error);
                else
                    ShowWsdlError(ErrorCodes.cInputHTTPError, Severity.Warning, ex);
                
                return false;
            }
            catch (InvalidOperationException ex)
            {
                ShowWsdlError(ErrorCodes.cInputParsingError, Severity.Warning, ex);

                return false;
            }
            catch (FileNotFoundException ex)
            {
                ShowWsdlError(ErrorCodes.cInputFileReadingError, Severity.Error, ex);

                return false;
            }
            catch (FieldAccessException ex)
            {
                ShowWsdlError(ErrorCodes.cInputFileReadingError, Severity.Error, ex);

                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                ShowWsdlError(ErrorCodes.cInputFileReadingError, Severity.Warning, ex);

                return false;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception ex)
            {
                ShowWsdlError(ErrorCodes.cInputParsingError, Severity.Warning, ex);

                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Shows the specified error.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="severity">The error severity.</param>
        private void ShowWsdlError(string errorCode, Severity severity)
        {
            ShowWsdlError(errorCode, severity, null);
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="severity">The error severity.</param>
        /// <param name="e">The exception.</param>
        private void ShowWsdlError(string errorCode, Severity severity, Exception e)
        {
            // The load dialog belongs to the form's thread, so it is closed there before the error
            // is reported.
            m_form.Invoke(new CallMethod(() =>
                {
                    CloseWsdlLoadDialog();
                })); 

            Program.ProcessExceptionByCode(errorCode, severity, e);
        }

        /// <summary>
        /// Shows credentials form, and assignes new credentials
        /// to the correspondent settings, and sets up connection.
        /// </summary>
        /// <param name="isWsdlCredentials">Specifies whether WSDL credentials are requested.</param>
        /// <param name="isSoapRequestCredentials">Specifies whether soap request credentials are requested.</param>
        /// <param name="isProxyCredentials">Specifies whether proxy credentials are requested.</param>
        /// <param name="isLoadWsdlAction">Specifies whether it is a load wsdl action.</param>
        /// <returns>The credentials form's result.</returns>
        private bool ShowCredentials(bool isWsdlCredentials, bool isSoapRequestCredentials, bool isProxyCredentials, bool isLoadWsdlAction)
        {
            bool result = false;

            // The worker blocks until the form thread has closed the progress dialog and the
            // credentials form has returned. The result comes out through the captured variable.
            m_form.Invoke(new CallMethod(() =>
            {
                CloseWsdlLoadDialog();
                result = ShowCredentialsForm(isWsdlCredentials, isSoapRequestCredentials,
                    isProxyCredentials, isLoadWsdlAction);
            }));
            
            return result;   
        }

        /// <summary>
        /// Shows the credentials form.
        /// </summary>
        /// <param name="isWsdlCredentials">A boolean flag specifying
        /// whether the user entered the WSDL credentials.</param>
        /// <param name="isSoapRequestCredentials">A boolean flag specifying
        /// whether the user entered the soap request credentials.</param>
        /// <param name="isProxyCredentials">A boolean flag specifying
        /// whether the user entered the proxy credentials.</param>
        /// <param name="isLoadWsdlAction">A boolean flag specifying whether it is
        /// a load wsdl action or not.</param>
        /// <returns>Returns true if the user entered the proper information,
        /// otherwise returns false.</returns>
        private bool ShowCredentialsForm(bool isWsdlCredentials, bool isSoapRequestCredentials,
                    bool isProxyCredentials, bool isLoadWsdlAction)
        {
            CredentialsForm credentialsForm;

            // Fills the credentials form with the required data to be showed.
            credentialsForm = FillFormWithOldCredentials(isWsdlCredentials,
                                                         isSoapRequestCredentials,
                                                         isProxyCredentials);
            
            credentialsForm.StartPosition = FormStartPosition.CenterParent;

            if (credentialsForm.ShowDialog(m_form) == DialogResult.OK)
            {
                NetworkCredential networkCredential = new NetworkCredential();
                AuthenticationType authenticationType = AuthenticationType.Basic;

                networkCredential.UserName = credentialsForm.requestSettings.Controller.UserName;
                networkCredential.Password = credentialsForm.requestSettings.Controller.Password;
                authenticationType = credentialsForm.requestSettings.Controller.AuthenticationType;

                if (authenticationType == AuthenticationType.NTLM)
                {
                    networkCredential.Domain = credentialsForm.requestSettings.Controller.Domain;
                }

                return SaveNewCredentials(isWsdlCredentials, 
                                    isSoapRequestCredentials, isProxyCredentials, isLoadWsdlAction, 
                                    networkCredential, authenticationType);
            }

            return false;
        }

        /// <summary>
        /// Saves the new credentials.
        /// </summary>
        /// <param name="isWsdlCredentials">A boolean flag specifying
        /// whether the user entered the WSDL credentials.</param>
        /// <param name="isSoapRequestCredentials">A boolean flag specifying
        /// whether the user entered the soap request credentials.</param>
        /// <param name="isProxyCredentials">A boolean flag specifying
        /// whether the user entered the proxy credentials.</param>
        /// <param name="isLoadWsdlAction">A boolean flag specifying whether it is
        /// a load wsdl action or not.</param>
        /// <param name="networkCredential">Contains username, password and domain.</param>
        /// <param name="authenticationType">The authentication type we want to fill.</param>
        /// <returns>Always should return false, because it's 
        /// the loading WSDL document or soap request fail function's result.</returns>
        private bool SaveNewCredentials(bool isWsdlCredentials,
            bool isSoapRequestCredentials, bool isProxyCredentials, bool isLoadWsdlAction,
            NetworkCredential networkCredential, AuthenticationType authenticationType)
        {
            // Here we save the new credentials into the required configurations after
            // the user has succesfully entered the required data.
            if (isWsdlCredentials)
            {
                // Entering WSDL credentials also turns on platform authentication, and the change
                // is saved to the settings file.
                m_wsdlConfiguration.IsUsePlatformAuthentication = true;
                m_wsdlConfiguration.NetworkCredential = networkCredential;
                m_wsdlConfiguration.AuthenticationType = authenticationType;

                m_wsdlConfiguration.SaveDataToSettingsFile();
            }
            else if (isSoapRequestCredentials)
            {
                // Request credentials entered here stop the request from sharing the WSDL
                // configuration.
                m_wsdlConfiguration.IsUseSameConfigurationForRequests = false;
                m_soapRequestConfiguration.NetworkCredential = networkCredential;
                m_soapRequestConfiguration.AuthenticationType = authenticationType;

                m_soapRequestConfiguration.SaveDataToSettingsFile();
            }
            else if (isProxyCredentials)
            {
                // Proxy credentials are switched on and saved, so SetupConnection below applies
                // them.
                m_communicationConfiguration.IsUseProxyServerAuthenticationCredentials = true;
                m_communicationConfiguration.NetworkCredential = networkCredential;
                m_communicationConfiguration.AuthenticationType = authenticationType;

                m_communicationConfiguration.SaveDataToSettingsFile();
            }

            // We should setup the connection so we get the new credentials we entered.
            SetupConnection();
            CloseWsdlLoadDialog();

            // If we came from the load wsdl action, we should send load wsdl request again.
            if (isLoadWsdlAction)
            {
                // Starts a new load, and with it a new modal progress dialog, from within the form
                // thread's Invoke. The outer load still reports failure.
                LoadWsdl(m_wsdlUri.OriginalString);
            }
            else
            {
                // If it is not a load wsdl action, the current transaction is always null,
                // so we should send the soap request from the main form.
                SendRequest();
            }

            // return false, because it's load wsdl or soap request 
            // fails function's result.
            return false;
        }

        /// <summary>
        /// Fills the credentials form.
        /// </summary>
        /// <param name="isWsdlCredentials">A boolean flag specifying
        /// whether the user entered the WSDL credentials.</param>
        /// <param name="isSoapRequestCredentials">A boolean flag specifying
        /// whether the user entered the soap request credentials.</param>
        /// <param name="isProxyCredentials">A boolean flag specifying
        /// whether the user entered the proxy credentials.</param>
        private CredentialsForm FillFormWithOldCredentials(bool isWsdlCredentials, bool isSoapRequestCredentials,
            bool isProxyCredentials)
        {
            CredentialsForm credentialsForm = new CredentialsForm();

            // Depending what crendentials the user were asked to enter, the form with these
            // crendentials should be filled.
            if (isWsdlCredentials)
            {
                FillCredentialsForm(m_wsdlConfiguration.NetworkCredential,
                                    m_wsdlConfiguration.AuthenticationType,
                                    credentialsForm);
                credentialsForm.ErrorMessage = Strings.EC00201;
            }
            else if (isSoapRequestCredentials)
            {
                FillCredentialsForm(m_soapRequestConfiguration.NetworkCredential,
                                    m_soapRequestConfiguration.AuthenticationType,
                                    credentialsForm);
                credentialsForm.ErrorMessage = Strings.EC00203;
            }
            else if (isProxyCredentials)
            {
                FillCredentialsForm(m_communicationConfiguration.NetworkCredential,
                                    m_communicationConfiguration.AuthenticationType,
                                    credentialsForm);
                credentialsForm.ErrorMessage = Strings.EC00202;
            }

            return credentialsForm;
        }

        /// <summary>
        /// Sets up connection.
        /// </summary>
        /// <param name="wsdlUri">The WSDL URI.</param>
        private void SetupWsdlConnection(Uri wsdlUri)
        {
            m_proxyBuilder = new ProxyBuilder(wsdlUri);

            // Only the UseIE setting turns this on. Custom and NoProxy rely on WebProxy alone.
            m_proxyBuilder.IsUseIESettings = m_communicationConfiguration.ProxySettings == ProxySettings.UseIE;
            m_proxyBuilder.WebProxy = m_webProxy;
            m_proxyBuilder.Timeout = m_communicationConfiguration.TimeoutMilliSeconds;

            if (m_wsdlConfiguration.IsUsePlatformAuthentication)
                m_proxyBuilder.WsdlCredentials = m_wsdlConfiguration.NetworkCredential;

            // Called last, so command-line WSDL credentials replace the configured ones.
            SetupWsdlConnectionFromCommandLineParameters();
        }

        /// <summary>
        /// Sets up the WSDL connection from the command line's parameters.
        /// This function should always be after SetupWsdlConnection().
        /// </summary>
        private void SetupWsdlConnectionFromCommandLineParameters()
        {
            if (!m_commandLineParameters.IsUseWsdlAuthentication)
                return;

            if (m_commandLineParameters.IsWsdlAuthDomainExists)
            {
                m_proxyBuilder.WsdlCredentials = new NetworkCredential(m_commandLineParameters.WsdlAuthUserName,
                    m_commandLineParameters.WsdlAuthPassword, m_commandLineParameters.WsdlAuthDomain);
            }
            else
            {
                m_proxyBuilder.WsdlCredentials = new NetworkCredential(m_commandLineParameters.WsdlAuthUserName,
                   m_commandLineParameters.WsdlAuthPassword);
            }
        }

        /// <summary>
        /// Gets the service's descreiption from the WSDL string content.
        /// </summary>
        /// <param name="wsdl">The WSDL content.</param>
        /// <param name="serviceDescription">The service description.</param>
        /// <returns>True if success, false otherwise.</returns>
        private bool GetServiceDescription(string wsdl, out ServiceDescription serviceDescription)
        {
            serviceDescription = null;
            XmlTextReader xmlReader = null;

            try
            {
                StringReader sr = new StringReader(m_assembly.Wsdl);
                xmlReader = new XmlTextReader(sr);

                serviceDescription = ServiceDescription.Read(xmlReader);
            }
            catch
            {
                return false;
            }
            finally
            {
                xmlReader.Close();
            }

            return true;
        }

        /// <summary>
        /// Gets the WSDL's URI.
        /// </summary>
        /// <param name="wsdlUri">WSDL Uri</param>
        /// <param name="wsdlUristr">the string that contains the wsdl uri.</param>
        /// <returns>True if succeseed, false otherwise.</returns>
        private bool GetWsdlUri(out Uri wsdlUri, string wsdlUristr)
        {
            wsdlUri = null;

            if (wsdlUristr.Equals(string.Empty))
                return false;
           
            try
            {
                wsdlUri = new Uri(wsdlUristr);
            }
            catch (UriFormatException)
            {
                Program.ProcessExceptionByCode(ErrorCodes.cInvalidUriFormat, Severity.Warning);

                return false;
            }
            catch (Exception)
            {
                Program.ProcessExceptionByCode(ErrorCodes.cInputParsingError, Severity.Warning);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets HTTP configuration settings.
        /// </summary>
        private void GetHTTPConfigurationSettings()
        {
            // New configuration objects are created on every call, so settings saved in the
            // options dialog take effect.
            m_communicationConfiguration = new CommunicationConfiguration();
            m_wsdlConfiguration = new WSDLConfiguration();
            m_soapRequestConfiguration = new SoapRequestConfiguration();

            SetupConnection();
        }
        
        /// <summary>
        /// Sets up HTTP proxy and connection.
        /// </summary>
        private void SetupConnection()
        {
            // Order matters: command-line proxy settings replace those from the configuration
            // file.
            SetupConnectionFromConfigurationFile();
            SetupConnectionFromCommandLineParameters();
        }

        /// <summary>
        /// Sets the connection values from the command line
        /// </summary>
        private void SetupConnectionFromCommandLineParameters()
        {
            // Updating the settings if there are the proxy parameters entered in the command line.
            if (m_commandLineParameters.IsUseProxy)
            {
                m_webProxy = new WebProxy(m_commandLineParameters.HttpProxy, m_commandLineParameters.HttpProxyPort);
                // Also replaces the process-wide default proxy, so every WebRequest without its
                // own proxy uses it.
                WebRequest.DefaultWebProxy = m_webProxy;
            }

            // If no proxy authentication is provided, we are done.
            if (!m_commandLineParameters.IsUseProxyAuthentication)
            {
                return;
            }

            // If the domain was passed in the command line, we will use it.
            // Otherwise, we will skip the domain.
            if (m_commandLineParameters.IsHttpProxyDomainExists)
            {
                // Proxy credentials alone turn the command-line proxy on (IsUseProxy), so they
                // always go onto the proxy made above.
                m_webProxy.Credentials = new NetworkCredential(m_commandLineParameters.HttpProxyUserName,
                    m_commandLineParameters.HttpProxyPassword, m_commandLineParameters.HttpProxyDomain);
            }
            else
            {
                m_webProxy.Credentials = new NetworkCredential(m_commandLineParameters.HttpProxyUserName,
                    m_commandLineParameters.HttpProxyPassword);
            }
        }

        /// <summary>
        /// Sets the connection values from the configuration file.
        /// </summary>
        private void SetupConnectionFromConfigurationFile()
        {
            // assigning web proxy settings.
            if (m_communicationConfiguration.ProxySettings == ProxySettings.Custom)
            {
                m_webProxy = new WebProxy(m_communicationConfiguration.ProxyAddress,
                    m_communicationConfiguration.ProxyPort);
                
                WebRequest.DefaultWebProxy = m_webProxy;

                // this setting informs, that the entered out proxy authentication credentials
                // may be used.
                if (m_communicationConfiguration.IsUseProxyServerAuthenticationCredentials)
                {
                    m_webProxy.Credentials = m_communicationConfiguration.NetworkCredential;
                }
            }
            else if (m_communicationConfiguration.ProxySettings == ProxySettings.NoProxy)
            {
                // Clearing the global default as well means requests go direct, not through a
                // proxy left over from an earlier Custom setting.
                WebRequest.DefaultWebProxy = null;
                m_webProxy = null;
            }
            else
            {
                //  setting default web proxy.
                m_webProxy = WebRequest.GetSystemWebProxy();

                if (m_communicationConfiguration.IsUseProxyServerAuthenticationCredentials)
                {
                    m_webProxy.Credentials = m_communicationConfiguration.NetworkCredential;
                }
            }
        }
        
        /// <summary>
        /// Gets service description from the URL.
        /// </summary>
        /// <param name="url">The URL of the web service.</param>
        /// <param name="serviceDescription">The service description.</param>
        /// <returns>True if suceed, false otherwise.</returns>
        private bool GetServiceDescriptionFromUrl(string url, out ServiceDescription serviceDescription)
        {
            XmlTextReader xmlReader = new XmlTextReader(url);
            serviceDescription = null;

            try
            {
                serviceDescription = ServiceDescription.Read(xmlReader);
            }
            catch (Exception ex)
            {
                if (ex.InnerException.GetType().Equals(typeof(WebException)))
                    Program.ProcessExceptionByCode(ErrorCodes.cInputHTTPError, Severity.Warning); 
                else
                    Program.ProcessExceptionByCode(ErrorCodes.cInputParsingError, Severity.Warning);
                
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Gets service description from file.
        /// </summary>
        /// <param name="fileName">The file name of the web service.</param>
        /// <param name="serviceDescription">The service description.</param>
        /// <returns>True if suceed, false otherwise.</returns>
        private bool GetServiceDescriptionFromFile(string fileName, out ServiceDescription serviceDescription)
        {
            serviceDescription = null;

            try
            {
                serviceDescription = ServiceDescription.Read(fileName, true);
            }
            catch (Exception ex)
            {
                if (ex.GetType().Equals(typeof(FileNotFoundException)) || ex.GetType().Equals(typeof(UnauthorizedAccessException)))
                    Program.ProcessExceptionByCode(ErrorCodes.cInputFileReadingError, Severity.Warning); 
                else
                    Program.ProcessExceptionByCode(ErrorCodes.cInputParsingError, Severity.Warning);
                
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Display an error message.
        /// </summary>
        /// <param name="error">Error message.</param>
        private void ShowError(string error)
        {
            MessageBox.Show(error, Strings.txtError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        /// <summary>
        /// Adds item to WSDL combo box control, and saves WSDL hostory into settings.
        /// </summary>
        /// <param name="urlOrFile">URL or filename to add.</param>
        private void AddWSDLItemToHistory(string urlOrFile)
        {
            // Editing the combo box items and text must not start another load, so loads are
            // suppressed until the previous flag value is restored.
            bool isIgnoreWsdlLoadCache = m_isIgnoreWsdlLoad;
            // setting the IgnoreWsdLoad to true temporaly.
            m_isIgnoreWsdlLoad = true;

            // A duplicate is removed first, so the entry moves to the top instead of appearing
            // twice.
            if (m_form.wsdlComboBox.Items.Contains(urlOrFile))
                m_form.wsdlComboBox.Items.Remove(urlOrFile);

            // removing and inserting the current item into the wsdl combo box.
            if (m_form.wsdlComboBox.Items.Count == cNumberOfItemsInWSDLHistory)
                m_form.wsdlComboBox.Items.RemoveAt(cNumberOfItemsInWSDLHistory - 1);

            m_form.wsdlComboBox.Items.Insert(0, urlOrFile);
            
            m_form.wsdlComboBox.Text = urlOrFile;

            // Saving the items to the setting file.
            SaveWsdlFileHistory();

            // returning the IsIgnoreWsdlLoad to the normal value.
            m_isIgnoreWsdlLoad = isIgnoreWsdlLoadCache;
        }

        /// <summary>
        /// Saves the WSDL file history to the settings file.
        /// </summary>
        private void SaveWsdlFileHistory()
        {
            int itemsCount = m_form.wsdlComboBox.Items.Count;

            string wsdlHistory = "";
            // Joined with ';' to match the split in Initialize. Entries therefore round-trip only
            // if they contain no ';'.
            for (int i = 0; i < itemsCount; i++)
            {
                if (i != 0)
                    wsdlHistory += ";";

                wsdlHistory += (string)m_form.wsdlComboBox.Items[i];
            }

            Settings.Default.WSDLFileHistory = wsdlHistory;
            Settings.Default.Save();
        }
        
        /// <summary>
        /// Fills request response from the transaction.
        /// </summary>
        /// <param name="transaction">The transaction to be used as input to fill the response.</param>
        private void FillRequestResponse(Transaction transaction)
        {
            // sets the object as raw for editing (string format).
            m_requestTabController.BrowserText = transaction.SoapRequestMessage;            
            m_requestTabController.SoapMessage = transaction.SoapRequestMessage;
            m_requestTabController.Headers = transaction.HttpRequestHeaders;

            // filling the binding controls as well.
            SetFormObject(transaction.Parameters, true, (NodeTag)m_methodTree.SelectedNode.Tag);

            // if the headers can be used, that set them.
            if (transaction.Headers != null && transaction.Headers.HeaderValues != null && !transaction.Headers.IsEmpty)
            {
                m_requestTabController.SoapHeadersObject = transaction.Headers.HeaderValues;
                m_requestTabController.Control.soapHeaderEditor.CreateControls();
            }

            // saving the existing response cedentials        
            m_responseTabController.BrowserText = transaction.SoapResponseMessage;
            m_responseTabController.SoapMessage = transaction.SoapResponseMessage;
            m_responseTabController.Headers = transaction.HttpResponseHeaders;

            // A fault reply is shown as a fault message instead of in the object editor.
            if (transaction.SoapStatus != SoapExceptionStatus.Fault)
            {
                m_responseTabController.FormObject = transaction.ResponseObject;
                m_responseTabController.Control.objectEditor.CreateControls();
            }
            else
            {
                m_responseTabController.ShowFaultMessage(transaction.ResponseObject);
            }
        }

        /// <summary>
        /// Sets form object to the object tab, and forces binding controls recreation.
        /// </summary>
        /// <param name="parameters">Parameters object.</param>
        private void SetFormObject(ProxyMethodParameters parameters, bool checkedState, NodeTag tag)
        {
            m_requestTabController.FormObject = parameters;
            m_requestTabController.Control.objectEditor.NodeTag = tag;
            // Cleared so that CreateControls rebuilds the editor for the new object, not the old
            // one.
            m_requestTabController.Control.objectEditor.IsControlCreated = false;
            
            // When the checkbox already has the wanted state, setting it again would change
            // nothing, so the controls are rebuilt directly. Otherwise the rebuild is left to the
            // checkbox change.
            if (m_requestTabController.Control.objectEditor.m_unboundCheckBox.Checked == checkedState)
                m_requestTabController.Control.objectEditor.CreateControls();
            else
                m_requestTabController.Control.objectEditor.m_unboundCheckBox.Checked = checkedState;
        }

        /// <summary>
        /// Adds transaction to the method tree, and shows it.
        /// </summary>
        /// <param name="result">The method's result</param>
        /// <param name="soapStatus">If the SOAP exception occurs, it indicated the SOAP status.</param>
        private void AddTransaction(ProxyMethodResult result, 
            SoapExceptionStatus soapStatus)
        {
            // assigning variable.
            m_isAddingTransaction = true;

            try
            {
                //Adding new transaction node into the tree. The node is set selected.
                Transaction transaction = m_methodTree.AddTransaction(m_proxyMethod.Name, m_requestTabController.TransactionEditMode, m_sendedNode);

                // setting the transaction's data.
                transaction.SetProxyMethodResult(result);

                // The snapshots cloned in SendRequest, or the transaction's own data on a resend.
                transaction.Parameters = m_parameters;
                transaction.Headers = m_headers;

                // if soap is malformed, show form tab.
                if (soapStatus == SoapExceptionStatus.Malformed)
                    transaction.IsSoapMalformed = true;

                transaction.SoapStatus = soapStatus;

                // loading (refilling) data into the controls.
                ShowTransaction(transaction);

                if (m_logFormController != null)
                {
                    m_logFormController.ShowNewTransaction();
                }
            }
            catch (Exception)
            {
                // Request done, but fault returned or no response returned.
                Program.ProcessExceptionByCode(ErrorCodes.cAddTransactionError, Severity.Error);
            }
            
            // assigning variable.
            m_isAddingTransaction = false;
        }

        /// <summary>
        /// Loads an operation using the operation name and binding type.
        /// </summary>
        /// <param name="operationName">Name of the operation.</param>
        /// <param name="bindingType">Binding type.</param>
        private void ShowOperation(string operationName, string bindingType, ProxyMethodParameters proxyMethodParameters
            , ProxyMethodHeaders proxyMethodHeaders)
        {
            m_form.btnDeleteTransaction.Visible = false;
            m_requestTabController.ReadOnly = false;
            m_responseTabController.Control.Visible = false;
            m_form.btnSendRequest.Visible = true;

            m_proxyMethod = m_assembly.GetMethod(operationName, bindingType);

            // if there's no operation data stored for current node, use newly constructed one.
            if (proxyMethodParameters == null)
            {
                // A node with no stored data gets fresh parameters, which are stored on the node
                // so that edits survive reselection.
                m_parametersCopy = m_proxyMethod.GetParameters();
                m_methodTree.SetOperationData(m_parametersCopy);
            }
            else
                m_parametersCopy = proxyMethodParameters;

            if (proxyMethodHeaders == null)
            {
                // Headers follow the same rule as parameters: fresh from the method and stored on
                // the node when none are stored.
                m_headersCopy = m_proxyMethod.Headers;
                m_methodTree.SetOperationHeaders(m_headersCopy);
            }
            else
                m_headersCopy = proxyMethodHeaders;

            // setting form object.
            SetFormObject(m_parametersCopy, ((NodeTag)m_methodTree.SelectedNode.Tag).IsUnbound == false,
                (NodeTag)m_methodTree.SelectedNode.Tag);

            // Header editors are built only when header values exist and are not empty.
            if (m_headersCopy.HeaderValues != null && !m_headersCopy.IsEmpty)
            {
                m_requestTabController.SoapHeadersObject = m_headersCopy.HeaderValues;
                m_requestTabController.Control.soapHeaderEditor.CreateControls();
            }

            UpdateRawFormattedBrowserTabs();
        }

        /// <summary>
        /// Shows transaction.
        /// </summary>
        /// <param name="transaction">Transaction to load.</param>
        private void ShowTransaction(Transaction transaction)
        {
            // disabling the form tab, if the SOAP message is malformed, and the response 
            // tab is selected.
            m_responseTabController.FormTabEnabled = !transaction.IsSoapMalformed;

            m_form.btnDeleteTransaction.Visible = true;
            m_form.btnSendRequest.Visible = false;
            m_requestTabController.Control.Tag = ElementType.Transaction;
            m_responseTabController.Control.Visible = true;
            m_form.lblError.Visible = false;

            m_requestTabController.ReadOnly = true;
            m_responseTabController.ReadOnly = true;

            FillRequestResponse(transaction);
        }
        
        /// <summary>
        /// Shows the element in according to the specified element event arguments.
        /// </summary>
        /// <param name="e">The element event arguments.</param>
        private void ShowTreeElement(TreeNodeElementEventArgs e)
        {
            if (e.NodeType == ElementType.Transaction)
            {
                SetHidedElementsVisibility(true, false);

                ShowTransaction(e.Transaction);
            }
            else if (e.NodeType == ElementType.Operation)
            {
                SetHidedElementsVisibility(false, true);

                ShowOperation(e.OperationName, e.BindingType, e.ProxyMethodParameters, e.ProxyMethodHeaders);
            }
            else
            {
                SetHidedElementsVisibility(false, false, true);

                ShowWsdl();
            }
        }
        
        /// <summary>
        /// Shows the WSDL.
        /// </summary>
        private void ShowWsdl()
        {
            // The view is reused while it exists. After the dispose in SetHidedElementsVisibility
            // it is recreated, and the assembly hash is recorded again.
            if (m_wsdlForm == null || m_wsdlForm.IsDisposed)
            {
                m_wsdlForm = new ViewWSDLControl();

                m_wsdlForm.SuspendLayout();
                m_form.splitContainer.Panel2.SuspendLayout();

                m_form.splitContainer.Panel2.Controls.Add(m_wsdlForm);
                m_wsdlForm.Dock = DockStyle.Fill;
                m_wsdlForm.Controller.LoadText(m_assembly.Wsdl, m_assembly.Encoding);
                // Recorded so SetHidedElementsVisibility can tell when the view shows an outdated
                // assembly.
                m_assemblyHash = m_assembly.GetHashCode();

                m_wsdlForm.ResumeLayout(false);
                m_form.splitContainer.Panel2.ResumeLayout(false);
            }

            m_wsdlForm.Visible = true;
            m_wsdlForm.BringToFront();
        }
        
        /// <summary>
        /// Sets visibility of the hided elements.
        /// </summary>
        /// <param name="deleteTransaction">Delete transaction button visibility.</param>
        /// <param name="sendRequest">Send request button visibility.</param>
        private void SetHidedElementsVisibility(bool deleteTransaction, bool sendRequest)
        {
            // A different hash means a new assembly was built since the WSDL view was filled.
            // Disposing the view makes ShowWsdl rebuild it from the new text.
            if (m_assembly.GetHashCode() != m_assemblyHash)
            {
                if (m_mainWebBrowser != null)
                {
                    m_mainWebBrowser.Dispose();
                }

                if (m_wsdlForm != null)
                {
                    m_wsdlForm.Dispose();
                }
            }

            if (m_wsdlForm != null)
                m_wsdlForm.Visible = false;
            
            m_form.btnDeleteTransaction.Visible = deleteTransaction;
            m_form.btnSendRequest.Visible = sendRequest;

            if (deleteTransaction || sendRequest)
            {
                m_form.splitContainerRequestResponse.Visible = true;
                m_form.splitContainerRequestResponse.BringToFront();
            }
        }

        /// <summary>
        /// Sets visibility of the hided elements.
        /// </summary>
        /// <param name="deleteTransaction">Delete transaction button visibility.</param>
        /// <param name="sendRequest">Send request button visibility.</param>
        /// <param name="viewWSDL">Whether the WSDL view stays visible.</param>
        private void SetHidedElementsVisibility(bool deleteTransaction, bool sendRequest,
            bool viewWSDL)
        {
            // Same rebuild check as the two-argument overload. Here the WSDL view stays visible
            // when viewWSDL is true.
            if (m_assembly.GetHashCode() != m_assemblyHash)
            {
                if (m_mainWebBrowser != null)
                {
                    m_mainWebBrowser.Dispose();
                }

                if (m_wsdlForm != null)
                {
                    m_wsdlForm.Dispose();
                }
            }

            if (m_wsdlForm != null && !viewWSDL)
                m_wsdlForm.Visible = false;

            m_form.btnDeleteTransaction.Visible = deleteTransaction;
            m_form.btnSendRequest.Visible = sendRequest;

            if (deleteTransaction || sendRequest)
                m_form.splitContainerRequestResponse.Visible = true;
        }

        /// <summary>
        /// Shows HTML web page.
        /// </summary>
        private void ShowHtmlPage()
        {
            m_mainWebBrowser = new WebBrowser();

            m_form.splitContainer.Panel2.Controls.Add(m_mainWebBrowser);
            string filePath = Path.Combine(Application.StartupPath, 
                Settings.Default.DefaultHtmlFilePath);
            
            // The local start page is shown without script error popups.
            m_mainWebBrowser.ScriptErrorsSuppressed = true;
            m_mainWebBrowser.Navigate(filePath);
            m_mainWebBrowser.Dock = DockStyle.Fill;
            m_mainWebBrowser.BringToFront();
        }

        /// <summary>
        /// Updates combo box width, if the form is resized.
        /// </summary>
        internal void OnResize()
        {
            m_form.toolStripMain.Width = m_form.Width;

            // The combo box takes what remains of the toolbar. For example, 800 wide minus
            // 60+30+30+30+6+6 for the fixed items, minus 8 items × 4 margin, gives 606.
            int width = m_form.toolStripMain.Width -
                m_form.lblWsdlUrl.Width -
                m_form.toolStripButton_Go.Width -
                m_form.toolStripButton_Browse.Width -
                m_form.toolStripButton_Configure.Width -
                m_form.toolStripSeparator2.Width -
                m_form.toolStripSeparator1.Width -
                m_form.toolStripMain.Items.Count * (m_form.toolStripMain.GripMargin.Left + m_form.toolStripMain.GripMargin.Right);
            m_form.wsdlComboBox.Width = width;
        }

        /// <summary>
        /// Shows the about dialog.
        /// </summary>
        internal void ShowAboutDialog()
        {
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// Opens a help, using the default help file.
        /// </summary>
        internal static void OpenHelp()
        {
            Process process = new Process();
            ProcessStartInfo processInfo = new ProcessStartInfo();

            processInfo.FileName = Path.Combine(Application.StartupPath, 
                Settings.Default.HelpFileName);

            process.StartInfo = processInfo;

            process.Start();
        }

        /// <summary>
        /// Saves the WSDL to the file system.
        /// </summary>
        internal void SaveWsdl()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = Strings.txtSaveWsdlDialogFileFilter;
            
            if (saveFileDialog.ShowDialog(m_form) == DialogResult.OK)
            {
                try
                {
                    File.WriteAllText(saveFileDialog.FileName, m_wsdl);
                }
                catch (Exception)
                {
                    Program.ProcessExceptionByCode(ErrorCodes.cOutputFileWriteError, Severity.Warning);
                }
            }
        }

        /// <summary>
        /// Resets the request back to newly initialized state.
        /// </summary>
        internal void ResetRequest()
        {
            NodeTag nodetag = (NodeTag)m_methodTree.ClickedNode.Tag;
            // Only operation nodes can be reset. Other nodes are left untouched.
            if (!(nodetag.Object is Operation))
            {
                // modification is allowed only for operations.
                return;
            }
            
            Operation operation = (Operation)nodetag.Object;
            // The node on screen is rebuilt and shown again. Another node only gets fresh
            // parameters on its tag, shown the next time it is selected.
            if (m_methodTree.SelectedNode.Equals(m_methodTree.ClickedNode))
            {
                // if it's the selected node, discard all modified data!
                m_proxyMethod = m_assembly.GetMethod(operation.Name, m_methodTree.CurrentMethodBindingType);

                // getting (newly initialized) parameters and headers.
                m_parametersCopy = m_proxyMethod.GetParameters();
                m_headersCopy = m_proxyMethod.Headers;

                // display them (and update form cache)
                ShowOperation(operation.Name, m_methodTree.CurrentMethodBindingType, m_parametersCopy, m_headersCopy);

                // restore (new) parameters in tag.
                nodetag.ProxyMethodParameters = m_parametersCopy; 
            }
            else
            {
                // if it's not selected, don't display anything. just clear data
                // silently.
                ProxyMethod proxyMethod = m_assembly.GetMethod(operation.Name, m_methodTree.CurrentMethodBindingType);

                // getting (newly initialized) parameters and headers.
                ProxyMethodParameters newParameters = proxyMethod.GetParameters();

                // restore (new) parameters in tag.
                nodetag.ProxyMethodParameters = newParameters; 
            }
        }
        
        /// <summary>
        /// Sets the connection panel.
        /// </summary>
        /// <param name="isError">True if the error has occured, false otherwise.</param>
        internal void SetConnectionError(bool isError)
        {
            if (isError)
            {
                // On a connection error, the response tabs are hidden and the error label is shown
                // in their place.
                m_form.responseTabs.Visible = false;                
                m_form.lblError.Visible = true;
            }
            else
            {
                m_form.responseTabs.Visible = true;
                m_form.lblError.Visible = false;
            }
        }        
    }
}
