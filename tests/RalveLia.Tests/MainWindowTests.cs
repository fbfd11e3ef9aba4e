/*
 * Opens the main window through MainWindowBase.Open and drives it as a user does, by clicking its
 * buttons, setting tree selections and calling its controller, against the SOAP service fixture.
 * The tests then check the tree, the property grid, the request and response tabs, the saved WSDL
 * history and the program log. Any call that opens a modal dialog runs inside Dialogs.Answer or
 * Dialogs.ChooseFile, which answer that dialog from inside its own message loop. Results that
 * worker threads deliver are awaited with WaitFor or Pump, both of which pump the message loop.
 * Log checks read only the text written after a file length taken beforehand, so earlier tests'
 * entries cannot match.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using RalveLia.Framework;
using RalveLia.Resources;
using Xunit;

namespace RalveLia.Tests
{
    /// <summary>
    /// The main window's jobs through its controller, as its handlers drive it, against the SOAP
    /// stand-in.
    /// </summary>
    public class MainWindowTests : MainWindowBase
    {
        /// <summary>
        /// xUnit passes in the class fixture, and the base snapshots the user settings so that
        /// Dispose can put them back after each test.
        /// </summary>
        public MainWindowTests(SoapService service) : base(service)
        {
        }

        [Fact]
        public void LoadsTheWsdlIntoTheTreeAndTheHistory()
        {
            using (MainForm form = Open())
            {
                string uri = m_service.WsdlUri().AbsoluteUri;
                form.wsdlComboBox.Text = uri;
                // The assertions follow the click directly, so this test relies on the load having
                // finished by the time PerformClick returns.
                form.toolStripButton_Go.PerformClick();

                // Single also proves that one load adds exactly one root node.
                TreeNode root = form.treeView.Nodes.Cast<TreeNode>().Single();
                // Only the SOAP 1.1 port is shown.
                TreeNode port = root.Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>().Single();
                // FullPath joins the node texts with the tree's path separator, giving the file
                // name, the service and the port.
                Assert.Equal(@"calculator\Calculator\CalculatorSoap", port.FullPath);
                // Assert.Equal compares the sequences item by item, so the operations must also
                // appear in this order.
                Assert.Equal(new[] { "Add", "Divide", "ProcessItems", "Wait" }, port.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.IsType<WSDLNamePropertyGridProxy>(form.propertyGrid.SelectedObject);
                // The address just loaded is at index 0 of the box's list.
                Assert.Equal(uri, form.wsdlComboBox.Items[0]);
                // Reload rereads the settings from the user file, so this checks what was saved
                // and not just the value in memory.
                Settings.Default.Reload();
                Assert.StartsWith(uri, Settings.Default.WSDLFileHistory);
            }
        }

        /// <summary>
        /// The property grid reads the definitions element, also of a WSDL without an XML
        /// declaration, and shows the namespaces that a service declares.
        /// </summary>
        [Fact]
        public void ShowsTheDefinitionsOfAWsdlWithoutDeclaration()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "undeclared.wsdl");
            string wsdl = new WebClient().DownloadString(m_service.WsdlUri());
            // Cutting at the definitions element drops the XML declaration. The Replace gives the
            // service element a namespace declaration of its own, which the Namespaces property
            // must show.
            File.WriteAllText(file, wsdl.Substring(wsdl.IndexOf("<wsdl:definitions"))
                .Replace("<wsdl:service name=\"Calculator\">", "<wsdl:service name=\"Calculator\" xmlns:ext=\"urn:ext\">"));
            using (MainForm form = Open())
            {
                // LoadWsdl takes a local file path as well as an address.
                form.Controller.LoadWsdl(file);
                WSDLNamePropertyGridProxy definitions = (WSDLNamePropertyGridProxy)form.propertyGrid.SelectedObject;
                // FullPath is compared with the file's URI form, not with the plain path.
                Assert.Equal(new Uri(file).AbsoluteUri, definitions.FullPath);
                Assert.Equal("http://ralvelia.test/calculator/", definitions.TargetNamespace);
                // Nodes[0].Nodes[0] is the service node under the root.
                form.treeView.SelectedNode = form.treeView.Nodes[0].Nodes[0];
                Assert.Equal("xmlns:ext=\"urn:ext\"", ((ServicePropertyGridProxy)form.propertyGrid.SelectedObject).Namespaces);
            }
        }

        /// <summary>
        /// A load that fails leaves the loaded WSDL in place, so Save still writes it.
        /// </summary>
        [Fact]
        public void AFailedLoadKeepsTheLoadedWsdl()
        {
            using (MainForm form = Open())
            {
                Load(form, "Add");
                // The length is taken before the failing load, so ReadFrom sees only what that
                // load writes.
                long logLength = new FileInfo(ProgramLog.FileName).Length;
                form.Controller.LoadWsdl("/nonexistent/calculator.wsdl");
                // The failure is reported asynchronously, so the test waits until the EC00102 text
                // reaches the log.
                WaitFor(() => ProgramLog.ReadFrom(logLength).Contains(Strings.EC00102));

                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kept.wsdl");
                // Deleting the file first means a copy left by an earlier run cannot pass the
                // check.
                File.Delete(file);
                Dialogs.ChooseFile(file, form.Controller.SaveWsdl);
                // The saved file must match a fresh download, which proves that the earlier WSDL
                // was kept and the failed path was ignored.
                Assert.Equal(new WebClient().DownloadString(m_service.WsdlUri()), File.ReadAllText(file));
            }
        }

        [Fact]
        public void AnEmptyHistoryGivesNoBlankEntry()
        {
            // The history is set before Open because the window fills its box from it when it
            // opens.
            Settings.Default.WSDLFileHistory = string.Empty;
            using (MainForm form = Open())
            {
                Assert.Empty(form.wsdlComboBox.Items);
                Load(form, "Add");
                // After the load, the history holds just the one address, with no separator before
                // or after it.
                Assert.Equal(m_service.WsdlUri().AbsoluteUri, Settings.Default.WSDLFileHistory);
            }
        }

        /// <summary>
        /// Loading an address that a full history holds moves it to the top and keeps ten
        /// entries.
        /// </summary>
        [Fact]
        public void AFullHistoryKeepsTenEntriesOnAReload()
        {
            string uri = m_service.WsdlUri().AbsoluteUri;
            // The loaded address sits fifth in a history that already holds ten entries.
            Settings.Default.WSDLFileHistory = "a;b;c;d;" + uri + ";e;f;g;h;i";
            using (MainForm form = Open())
            {
                Load(form, "Add");
                // Moving the existing entry to the top removes its old copy, so i is kept and the
                // list stays at ten instead of dropping its last entry.
                Assert.Equal(new[] { uri, "a", "b", "c", "d", "e", "f", "g", "h", "i" }, form.wsdlComboBox.Items.Cast<string>());
            }
        }

        [Fact]
        public void CancelStopsALoadThatWaits()
        {
            // The listener accepts connections but never answers them, so the load waits until it
            // is cancelled.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            long logLength = new FileInfo(ProgramLog.FileName).Length;
            using (MainForm form = Open())
            {
                // Port 0 let the system pick the port, which is read back from LocalEndpoint.
                string uri = string.Format("http://127.0.0.1:{0}/calculator?wsdl", ((IPEndPoint)silent.LocalEndpoint).Port);
                Dialogs.Answer<RequestProcessDialog>(progress =>
                {
                    // Answer waits four 100 ms ticks before it answers, so the elapsed time still
                    // shows under one second.
                    Assert.StartsWith("0 ", progress.lblTimeElapsed.Text);
                    Dialogs.Click(progress, "btnCancel");
                }, () => form.Controller.LoadWsdl(uri));

                // The connection then fails, which a load still running would report.
                silent.Stop();
                // Pumping for a second gives a load that kept running the time to add nodes or
                // write to the log.
                Pump(1000);
                Assert.Empty(form.treeView.Nodes);
                Assert.Equal(string.Empty, ProgramLog.ReadFrom(logLength));
            }
        }

        [Fact]
        public void BrowsePutsTheChosenFileIntoTheWsdlBox()
        {
            using (MainForm form = Open())
            {
                // An existing file in the output folder is chosen from the dialog.
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SoapService.exe");
                Dialogs.ChooseFile(file, form.toolStripButton_Browse.PerformClick);
                // The box receives the full path exactly as it was typed into the dialog.
                Assert.Equal(file, form.wsdlComboBox.Text);
            }
        }

        [Fact]
        public void ShowsTheWsdlAndTheDetailsOfItsNodes()
        {
            using (MainForm form = Open())
            {
                // Load returns the Add node. Its parent is the port, and the port's parent is the
                // service.
                TreeNode port = Load(form, "Add").Parent;
                form.treeView.SelectedNode = port.Parent;
                Assert.Equal("Calculator", ((ServicePropertyGridProxy)form.propertyGrid.SelectedObject).Name);
                form.treeView.SelectedNode = port;
                Assert.Equal("CalculatorSoap", ((PortPropertyGridProxy)form.propertyGrid.SelectedObject).Name);

                // Mono's browser has no engine; the text it is given waits in its file.
                ViewWSDLControl view = (ViewWSDLControl)form.splitContainer.Panel2.Controls[0];
                Assert.True(view.Visible);
                // The path is read from a private field by reflection, so renaming that field
                // makes GetField return null and the test fail at run time.
                string file = (string)typeof(ViewWSDLControlController).GetField("m_tempFileName",
                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view.Controller);
                Assert.Equal(new WebClient().DownloadString(m_service.WsdlUri()), File.ReadAllText(file));
            }
        }

        [Fact]
        public void ComposesARequestInTheFormThatTheRawTabShows()
        {
            using (MainForm form = Open())
            {
                // Selecting the operation fills the request tabs with its parameters.
                form.treeView.SelectedNode = Load(form, "Add");
                TableLayoutPanel[] rows = form.requestTabs.objectEditor.Controls.OfType<TableLayoutPanel>().ToArray();
                // Each parameter row holds its name label and its type label, followed by the
                // value editor at index 2.
                Assert.Equal(new[] { "a (int)", "b (int)" }, rows.Select(row => row.Controls[0].Text + " " + row.Controls[1].Text));
                ((NumericUpDown)rows[0].Controls[2]).Value = 2;
                ((NumericUpDown)rows[1].Controls[2]).Value = 3;
                // Switching to the raw tab renders the request from the values set in the form.
                form.requestTabs.tabControl.SelectedTab = form.requestTabs.rawTab;
                // The header lines end in a bare \n, and a blank line separates them from the XML
                // body.
                Assert.StartsWith("POST /calculator HTTP/1.1\n", form.requestTabs.txtRaw.Text);
                Assert.Contains("\n\n<?xml", form.requestTabs.txtRaw.Text);
                Assert.Contains("<a>2</a>", form.requestTabs.txtRaw.Text);
                Assert.Contains("<b>3</b>", form.requestTabs.txtRaw.Text);

                // With type enforcement off, the editor still hands back the values it edits.
                form.requestTabs.objectEditor.m_unboundCheckBox.Checked = false;
                // Assert.Same checks reference identity, so the editor works on the Values array
                // itself and not on a copy.
                Assert.Same(((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values, form.requestTabs.objectEditor.SelectedObject);

                // An operation with a SOAP header gets the header editor.
                form.treeView.SelectedNode = Operation(form, "ProcessItems");
                // The header editor sits in Panel1, so a panel that is not collapsed means the
                // editor is shown.
                Assert.False(form.requestTabs.soapHeaderMessageSplit.Panel1Collapsed);
            }
        }

        [Fact]
        public void SendsARequestAndShowsItsTransaction()
        {
            using (MainForm form = Open())
            {
                TreeNode add = Load(form, "Add");
                TreeNode transaction = Send(form, add, "2", "3");
                // The operation node shows its transaction count in brackets.
                Assert.Equal("Add[1]", add.Text);
                Assert.True(add.NodeFont.Bold);
                Assert.Equal("Transaction 1", transaction.Text);
                Assert.Same(transaction, form.treeView.SelectedNode);
                // A sent transaction's request is shown read-only.
                Assert.True(form.requestTabs.Controller.ReadOnly);
                // The service answers 2 + 3 with 5.
                Assert.Contains("<AddResult>5</AddResult>", form.responseTabs.Controller.RawSoapMessage);
            }
        }

        [Fact]
        public void ShowsAFaultInTheFaultPanel()
        {
            using (MainForm form = Open())
            {
                // Dividing 1 by 0 makes the service return a SOAP fault.
                Send(form, Load(form, "Divide"), "1", "0");
                Assert.True(form.responseTabs.soapFaultForm.Visible);
                Assert.Equal("Client", form.responseTabs.soapFaultForm.Code);
                Assert.Equal("Division by zero", form.responseTabs.soapFaultForm.Message);
            }
        }

        /// <summary>
        /// Raw text edited by hand is sent as typed, and a resend sends that saved text again.
        /// </summary>
        [Fact]
        public void ResendsATransactionsSavedText()
        {
            using (MainForm form = Open())
            {
                TreeNode add = Load(form, "Add");
                form.treeView.SelectedNode = add;
                form.requestTabs.tabControl.SelectedTab = form.requestTabs.rawTab;
                // Both values start at 0, so the edited raw text asks for 0 + 7, and the reply
                // must be 7.
                form.requestTabs.txtRaw.Text = form.requestTabs.txtRaw.Text.Replace("<b>0</b>", "<b>7</b>");
                form.btnSendRequest.PerformClick();
                WaitFor(() => add.Nodes.Count == 1);
                Assert.Contains("<AddResult>7</AddResult>", form.responseTabs.Controller.RawSoapMessage);

                // The send left the new transaction selected, so this resends that transaction.
                form.Controller.SendSelectedTransaction();
                WaitFor(() => add.Nodes.Count == 2);
                // The count goes up to 2, and the new second node becomes the selection.
                Assert.Equal("Add[2]", add.Text);
                Assert.Same(add.Nodes[1], form.treeView.SelectedNode);
                Assert.Contains("<AddResult>7</AddResult>", form.responseTabs.Controller.RawSoapMessage);
            }
        }

        [Fact]
        public void DeletesTransactionsAndFixesTheCount()
        {
            using (MainForm form = Open())
            {
                TreeNode add = Load(form, "Add");
                TreeNode first = Send(form, add, "2", "3");
                Send(form, add, "4", "5");
                // The second transaction is selected after its send, so it is deleted first and
                // the selection moves back to the first.
                form.btnDeleteTransaction.PerformClick();
                Assert.Equal("Add[1]", add.Text);
                Assert.Same(first, form.treeView.SelectedNode);
                form.btnDeleteTransaction.PerformClick();
                // With no transactions left, the brackets disappear from the operation's text.
                Assert.Equal("Add", add.Text);
                Assert.Empty(add.Nodes);
            }
        }

        [Fact]
        public void EditLoadsATransactionsValuesIntoTheEditor()
        {
            using (MainForm form = Open())
            {
                TreeNode add = Load(form, "Add");
                TreeNode transaction = Send(form, add, "2", "3");
                Send(form, add, "8", "9");
                form.treeView.SelectedNode = transaction;
                // Editing a transaction reselects its operation and copies that transaction's
                // values, not the later ones, into the editor.
                form.Controller.EditSelectedTransaction();
                Assert.Same(add, form.treeView.SelectedNode);
                // The values come back as the strings that were sent.
                Assert.Equal(new object[] { "2", "3" }, ((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values);
            }
        }

        /// <summary>
        /// Add gives an array that a transaction left empty its first item, with type enforcement
        /// on.
        /// </summary>
        [Fact]
        public void AddGivesAnArrayLeftEmptyItsFirstItem()
        {
            using (MainForm form = Open())
            {
                TreeNode processItems = Load(form, "ProcessItems");
                form.treeView.SelectedNode = processItems;
                ((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values[0] = null;
                form.btnSendRequest.PerformClick();
                WaitFor(() => processItems.Nodes.Count == 1);

                form.Controller.EditSelectedTransaction();
                // Edit turns type enforcement back on for this transaction.
                Assert.True(form.requestTabs.objectEditor.m_unboundCheckBox.Checked);
                form.requestTabs.objectEditor.Controls.OfType<TableLayoutPanel>().SelectMany(row => row.Controls.OfType<Button>())
                    .Single(button => button.Text == Strings.btnAdd).PerformClick();
                // Clicking Add on the row turns the null array into an array holding one item.
                Assert.Single((Array)((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values[0]);
            }
        }

        /// <summary>
        /// Edit of a transaction sent from edited raw text shows that text, not one rebuilt from
        /// the form.
        /// </summary>
        [Fact]
        public void EditShowsTheRawTextThatWasSent()
        {
            using (MainForm form = Open())
            {
                TreeNode divide = Load(form, "Divide");
                form.treeView.SelectedNode = divide;
                form.requestTabs.tabControl.SelectedTab = form.requestTabs.rawTab;
                // The defaults are 0, so both raw values are edited to 84 and 4.
                form.requestTabs.txtRaw.Text = form.requestTabs.txtRaw.Text.Replace("<a>0</a>", "<a>84</a>").Replace("<b>0</b>", "<b>4</b>");
                form.btnSendRequest.PerformClick();
                WaitFor(() => divide.Nodes.Count == 1);
                // The form tab is selected first, so the next check shows that Edit itself
                // switches back to the raw tab.
                form.requestTabs.tabControl.SelectedTab = form.requestTabs.formTab;

                form.Controller.EditSelectedTransaction();
                Assert.Same(form.requestTabs.rawTab, form.requestTabs.tabControl.SelectedTab);
                Assert.Contains("<a>84</a>", form.requestTabs.txtRaw.Text);
                Assert.Contains("<b>4</b>", form.requestTabs.txtRaw.Text);
            }
        }

        /// <summary>
        /// A send that times out reports only the progress dialog's EC00105, also when the
        /// request's own timeout comes before the dialog's countdown.
        /// </summary>
        [Fact]
        public void ATimedOutSendReportsOnlyTheTimeout()
        {
            using (MainForm form = Open())
            {
                TreeNode wait = Load(form, "Wait");
                Dialogs.Answer<HTTPOptionsForm>(dialog =>
                {
                    // The options dialog sets the request timeout that the next send uses.
                    dialog.textBoxTimeOut.Text = "1";
                    dialog.AcceptButton.PerformClick();
                }, form.toolStripButton_Configure.PerformClick);
                form.treeView.SelectedNode = wait;
                ((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values[0] = "3";
                long logLength = new FileInfo(ProgramLog.FileName).Length;

                // The countdown is slowed, so the request's timeout comes first.
                Dialogs.Answer<RequestProcessDialog>(progress => progress.timer.Interval = 1500,
                    form.btnSendRequest.PerformClick);
                Pump(500);
                string log = ProgramLog.ReadFrom(logLength);
                Assert.Contains(Strings.EC00105, log);
                // EC00115 must not be logged as well, so only one error is reported for the
                // timeout.
                Assert.DoesNotContain(Strings.EC00115, log);
                // A send that times out adds no transaction node.
                Assert.Empty(wait.Nodes);
            }
        }

        [Fact]
        public void ResetGivesTheOperationFreshValues()
        {
            using (MainForm form = Open())
            {
                form.treeView.SelectedNode = Load(form, "Add");
                ProxyMethodParameters parameters = (ProxyMethodParameters)form.requestTabs.Controller.FormObject;
                parameters.Values[0] = "2";
                parameters.Values[1] = "3";
                form.Controller.ResetRequest();
                // FormObject is read again after the reset, and both values are back at their
                // defaults.
                Assert.Equal(new object[] { "0", "0" }, ((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values);
            }
        }

        /// <summary>
        /// The log lists the session's transactions, takes the ones added while it is open, and
        /// deleting one there removes its node.
        /// </summary>
        [Fact]
        public void TheLogListsTransactionsAndDeletesThem()
        {
            using (MainForm form = Open())
            {
                TreeNode add = Load(form, "Add");
                Send(form, add, "2", "3");
                Dialogs.Answer<LogForm>(log =>
                {
                    ListView list = log.listViewTransactions;
                    // Row joins columns 0, 2 and 3: the number, the service and the operation.
                    Assert.Equal("1 Calculator Add", Row(list.Items[0]));
                    // This send runs while the log dialog is open, and WaitFor pumps the dialog's
                    // message loop until the new row shows.
                    form.Controller.SendSelectedTransaction();
                    WaitFor(() => list.Items.Count == 2);

                    list.Items[0].Selected = true;
                    // Deleting the first row removes transaction 1, which leaves only transaction
                    // 2.
                    log.btnDelete.PerformClick();
                    Assert.Equal("2 Calculator Add", Row(list.Items.Cast<ListViewItem>().Single()));
                    log.CancelButton.PerformClick();
                }, form.Controller.ShowLogForm);

                // Closing the log leaves the tree with one node, Transaction 2, and the count
                // shows 1.
                Assert.Equal("Add[1]", add.Text);
                Assert.Equal("Transaction 2", add.Nodes[0].Text);
            }
        }

        [Fact]
        public void SavesTheLoadedWsdl()
        {
            using (MainForm form = Open())
            {
                Load(form, "Add");
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "saved.wsdl");
                // Deleting the file first means a copy from an earlier run cannot pass the check.
                File.Delete(file);
                Dialogs.ChooseFile(file, form.Controller.SaveWsdl);
                Assert.Equal(new WebClient().DownloadString(m_service.WsdlUri()), File.ReadAllText(file));
            }
        }

        [Fact]
        public void ShowsTheAboutBoxAndExits()
        {
            using (MainForm form = Open())
            {
                Dialogs.Answer<AboutBox>(about =>
                {
                    Assert.Equal("About RalveLia", about.Text);
                    about.AcceptButton.PerformClick();
                }, form.Controller.ShowAboutDialog);
                // Exit hides the window, which the check below confirms through Visible.
                form.Controller.Exit();
                Assert.False(form.Visible);
            }
        }

        /// <summary>
        /// An error shows in a message box and in the window's error label, and goes into the
        /// log; the window reports through Program as the program's start sets it.
        /// </summary>
        [Fact]
        public void ShowsAnErrorAndLogsIt()
        {
            // Starting and then stopping the listener leaves a port that nothing listens on, so
            // the connection is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            closed.Stop();
            string uri = string.Format("http://127.0.0.1:{0}/calculator?wsdl", ((IPEndPoint)closed.LocalEndpoint).Port);
            // Program reports errors through this private static field, which the test sets to the
            // open window by reflection.
            FieldInfo mainForm = typeof(Program).GetField("m_mainForm", BindingFlags.NonPublic | BindingFlags.Static);
            long logLength = new FileInfo(ProgramLog.FileName).Length;
            using (MainForm form = Open())
            {
                mainForm.SetValue(null, form);
                try
                {
                    string message = null;
                    // With Form as the type, Answer matches only the internal forms of the Windows
                    // Forms assembly, which here is the message box.
                    Dialogs.Answer<Form>(box =>
                    {
                        message = Dialogs.MessageText(box);
                        box.AcceptButton.PerformClick();
                    }, () =>
                    {
                        form.Controller.LoadWsdl(uri);
                        // WaitFor inside the call pumps messages while the load fails, until the
                        // error label shows EC00103.
                        WaitFor(() => form.lblError.Text == Strings.EC00103);
                    });
                    // The box shows the message, a blank line, and then the exception details.
                    Assert.StartsWith(Strings.EC00103 + Environment.NewLine + Environment.NewLine + "Detailed Exception:", message);
                    // The log line carries the level and event id before the message, as in
                    // Warning: 0 : EC00103.
                    WaitFor(() => ProgramLog.ReadFrom(logLength).Contains("Warning: 0 : " + Strings.EC00103));
                }
                finally
                {
                    // Clearing the field in finally stops later tests from reporting through this
                    // window once it is disposed.
                    mainForm.SetValue(null, null);
                }
            }
        }

        /// <summary>
        /// Column 1 is skipped, so the row text stays the same whatever that column holds.
        /// </summary>
        private static string Row(ListViewItem item)
        {
            return item.SubItems[0].Text + " " + item.SubItems[2].Text + " " + item.SubItems[3].Text;
        }
    }
}
