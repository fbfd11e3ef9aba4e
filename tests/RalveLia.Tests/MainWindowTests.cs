using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalveLia.Framework;
using Xunit;

namespace RalveLia.Tests
{
    /// <summary>
    /// The main window's jobs through its controller, against the SOAP stand-in.
    /// </summary>
    public class MainWindowTests : IClassFixture<SoapService>
    {
        private readonly SoapService m_service;

        public MainWindowTests(SoapService service)
        {
            m_service = service;
            ProgramLog.Initialize();
        }

        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == text)
                    return node;
                TreeNode found = Find(node.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Lets the window handle what the worker threads hand it until the condition holds.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        private static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Controller.CommandLineParameters = new CommandLineParameters();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void LoadsTheTreeAndKeepsTransactions()
        {
            using (MainForm form = Open())
            {
                form.Controller.LoadWsdl(m_service.WsdlUri().AbsoluteUri);

                TreeNode root = form.treeView.Nodes[0];
                Assert.Equal("calculator", root.Text);
                TreeNode service = root.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Calculator", service.Text);
                // Only the SOAP 1.1 port is shown.
                TreeNode port = service.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("CalculatorSoap", port.Text);
                Assert.Equal(new[] { "Add", "Divide", "ProcessItems", "Wait" }, port.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.IsType<WSDLNamePropertyGridProxy>(form.propertyGrid.SelectedObject);
                Assert.Equal(m_service.WsdlUri().AbsoluteUri, form.wsdlComboBox.Items[0]);

                TreeNode add = Find(port.Nodes, "Add");
                form.treeView.SelectedNode = add;
                ProxyMethodParameters parameters = (ProxyMethodParameters)form.requestTabs.Controller.FormObject;
                parameters.Values[0] = "2";
                parameters.Values[1] = "3";
                form.Controller.SendRequest();

                WaitFor(() => add.Nodes.Count == 1);
                Assert.Equal("Add[1]", add.Text);
                Assert.True(add.NodeFont.Bold);
                Assert.Equal("Transaction 1", add.Nodes[0].Text);
                Assert.Same(add.Nodes[0], form.treeView.SelectedNode);
                Assert.Contains("<AddResult>5</AddResult>", form.responseTabs.Controller.RawSoapMessage);

                // A transaction's Send resends its saved text.
                form.Controller.SendSelectedTransaction();
                WaitFor(() => add.Nodes.Count == 2);
                Assert.Equal("Add[2]", add.Text);
                Assert.Equal("Transaction 2", add.Nodes[1].Text);

                form.Controller.DeleteSelectedTransaction(form.treeView.SelectedNode);
                Assert.Equal("Add[1]", add.Text);
                Transaction first = (Transaction)((NodeTag)add.Nodes[0].Tag).Object;
                form.treeView.SelectedNode = add.Nodes[0];
                form.Controller.EditSelectedTransaction();
                Assert.Same(add, form.treeView.SelectedNode);
                Assert.Equal(new object[] { "2", "3" }, ((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values);

                // Reset gives the operation fresh values.
                form.Controller.ResetRequest();
                Assert.Equal(new object[] { "0", "0" }, ((ProxyMethodParameters)form.requestTabs.Controller.FormObject).Values);

                // Raw text edited by hand is sent as typed.
                form.requestTabs.tabControl.SelectedTab = form.requestTabs.rawTab;
                form.requestTabs.txtRaw.Text = form.requestTabs.txtRaw.Text.Replace("<b>0</b>", "<b>7</b>");
                form.Controller.SendRequest();
                WaitFor(() => add.Nodes.Count == 2);
                Assert.Contains("<AddResult>7</AddResult>", form.responseTabs.Controller.RawSoapMessage);
                form.Controller.DeleteSelectedTransaction(form.treeView.SelectedNode);

                // Removing a transaction by its number (the log dialog's delete) fixes the count.
                MainFormController.TransactionHistory.Remove(first);
                form.Controller.MethodTree.RemoveTransactionNode(first.ID);
                Assert.Equal("Add", add.Text);
                Assert.False(add.NodeFont.Bold);
            }
        }
    }
}
