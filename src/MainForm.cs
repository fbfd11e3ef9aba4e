using System;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// The main window: WSDL toolbar, method tree, property grid, and the request and response
    /// tabs. Every user action is handed to the MainFormController.
    /// </summary>
    internal partial class MainForm : BaseForm<MainFormController>
    {
        /// <summary>
        /// True when the program was started with command-line arguments.
        /// </summary>
        private bool m_openedWithArguments;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets whether the program was started with command-line arguments.
        /// </summary>
        public bool OpenedWithArguments
        {
            get { return m_openedWithArguments; }
            set { m_openedWithArguments = value; }
        }

        #region Event handlers

        private void MainForm_Shown(object sender, EventArgs e)
        {
            m_controller.OnFormShown();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            m_controller.OnResize();
        }

        private void WsdlComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_controller.WsdlComboBox_SelectedIndexChanged();
        }

        private void ToolStripButton_Go_Click(object sender, EventArgs e)
        {
            LoadWsdl();
        }

        private void ToolStripButton_Browse_Click(object sender, EventArgs e)
        {
            m_controller.BrowseFile();
        }

        private void ShowConfigurationForm_Click(object sender, EventArgs e)
        {
            m_controller.ShowConfigurationForm();
        }

        private void TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            m_controller.OnBeforeSelect(e);
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_controller.OnAfterSelect(e);
        }

        /// <summary>
        /// A right click selects its node first, because the context menus act on the selected
        /// node.
        /// </summary>
        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                treeView.SelectedNode = e.Node;
        }

        /// <summary>
        /// The tree swallows its own node double click, so the control's double click is used.
        /// </summary>
        private void TreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode node = treeView.GetNodeAt(e.Location);
            if (node != null && node == treeView.SelectedNode && node.Tag is NodeTag)
                m_controller.TreeNodeDoubleClick((NodeTag)node.Tag);
        }

        private void BtnSendRequest_Click(object sender, EventArgs e)
        {
            m_controller.SendRequest();
        }

        private void DeleteTransaction_Click(object sender, EventArgs e)
        {
            m_controller.DeleteSelectedTransaction(treeView.SelectedNode);
        }

        private void SendOperationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_controller.PerformSelectedOperation();
        }

        private void ResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_controller.ResetRequest();
        }

        private void SendTransactionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_controller.SendSelectedTransaction();
        }

        private void EditTransactionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_controller.EditSelectedTransaction();
        }

        private void SaveWsdlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_controller.SaveWsdl();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_controller.Exit();
        }

        private void TransactionLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_controller.ShowLogForm();
        }

        private void HelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainFormController.OpenHelp();
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_controller.ShowAboutDialog();
        }

        #endregion

        /// <summary>
        /// Loads the WSDL in the box once the user agrees to drop the loaded one.
        /// </summary>
        private void LoadWsdl()
        {
            if (m_controller.DiscardAllData())
                m_controller.LoadWsdl();
        }
    }
}
