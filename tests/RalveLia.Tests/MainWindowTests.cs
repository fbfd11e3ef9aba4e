using System.Linq;
using System.Windows.Forms;
using RalveLia.Framework;
using Xunit;

namespace RalveLia.Tests
{
    /// <summary>
    /// The main window's jobs through its controller, as its handlers drive it, against the SOAP
    /// stand-in.
    /// </summary>
    public class MainWindowTests : MainWindowBase
    {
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
                form.toolStripButton_Go.PerformClick();

                TreeNode root = form.treeView.Nodes.Cast<TreeNode>().Single();
                // Only the SOAP 1.1 port is shown.
                TreeNode port = root.Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>().Single();
                Assert.Equal(@"calculator\Calculator\CalculatorSoap", port.FullPath);
                Assert.Equal(new[] { "Add", "Divide", "ProcessItems", "Wait" }, port.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.IsType<WSDLNamePropertyGridProxy>(form.propertyGrid.SelectedObject);
                Assert.Equal(uri, form.wsdlComboBox.Items[0]);
                Settings.Default.Reload();
                Assert.StartsWith(uri, Settings.Default.WSDLFileHistory);
            }
        }

        [Fact]
        public void SendsARequestAndShowsItsTransaction()
        {
            using (MainForm form = Open())
            {
                TreeNode add = Load(form, "Add");
                TreeNode transaction = Send(form, add, "2", "3");
                Assert.Equal("Add[1]", add.Text);
                Assert.True(add.NodeFont.Bold);
                Assert.Equal("Transaction 1", transaction.Text);
                Assert.Same(transaction, form.treeView.SelectedNode);
                Assert.True(form.requestTabs.Controller.ReadOnly);
                Assert.Contains("<AddResult>5</AddResult>", form.responseTabs.Controller.RawSoapMessage);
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
                form.requestTabs.txtRaw.Text = form.requestTabs.txtRaw.Text.Replace("<b>0</b>", "<b>7</b>");
                form.btnSendRequest.PerformClick();
                WaitFor(() => add.Nodes.Count == 1);
                Assert.Contains("<AddResult>7</AddResult>", form.responseTabs.Controller.RawSoapMessage);

                form.Controller.SendSelectedTransaction();
                WaitFor(() => add.Nodes.Count == 2);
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
                form.btnDeleteTransaction.PerformClick();
                Assert.Equal("Add[1]", add.Text);
                Assert.Same(first, form.treeView.SelectedNode);
                form.btnDeleteTransaction.PerformClick();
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
                form.Controller.EditSelectedTransaction();
                Assert.Same(add, form.treeView.SelectedNode);
                Assert.Equal(new object[] { "2", "3" }, ((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values);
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
                    Assert.Equal("1 Calculator Add", Row(list.Items[0]));
                    form.Controller.SendSelectedTransaction();
                    WaitFor(() => list.Items.Count == 2);

                    list.Items[0].Selected = true;
                    log.btnDelete.PerformClick();
                    Assert.Equal("2 Calculator Add", Row(list.Items.Cast<ListViewItem>().Single()));
                    log.CancelButton.PerformClick();
                }, form.Controller.ShowLogForm);

                Assert.Equal("Add[1]", add.Text);
                Assert.Equal("Transaction 2", add.Nodes[0].Text);
            }
        }

        private static string Row(ListViewItem item)
        {
            return item.SubItems[0].Text + " " + item.SubItems[2].Text + " " + item.SubItems[3].Text;
        }
    }
}
