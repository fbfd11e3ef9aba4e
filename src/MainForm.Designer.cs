namespace RalveLia
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveWsdlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.lblWsdlUrl = new System.Windows.Forms.ToolStripLabel();
            this.wsdlComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Go = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Browse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Configure = new System.Windows.Forms.ToolStripButton();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainerTree = new System.Windows.Forms.SplitContainer();
            this.treeView = new RalveLia.Controls.RalveLiaTreeView();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.splitContainerRequestResponse = new System.Windows.Forms.SplitContainer();
            this.requestTabs = new RalveLia.Tabs();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnSendRequest = new System.Windows.Forms.Button();
            this.btnDeleteTransaction = new System.Windows.Forms.Button();
            this.responseTabs = new RalveLia.Tabs();
            this.lblError = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.operationContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendOperationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendTransactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTransactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTransactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWSDLFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.splitContainerTree.Panel1.SuspendLayout();
            this.splitContainerTree.Panel2.SuspendLayout();
            this.splitContainerTree.SuspendLayout();
            this.splitContainerRequestResponse.Panel1.SuspendLayout();
            this.splitContainerRequestResponse.Panel2.SuspendLayout();
            this.splitContainerRequestResponse.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.operationContextMenu.SuspendLayout();
            this.transactionContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpMenuToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(900, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveWsdlToolStripMenuItem,
            this.fileToolStripSeparator,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveWsdlToolStripMenuItem
            // 
            this.saveWsdlToolStripMenuItem.Name = "saveWsdlToolStripMenuItem";
            this.saveWsdlToolStripMenuItem.Text = "&Save WSDL...";
            this.saveWsdlToolStripMenuItem.Click += new System.EventHandler(this.SaveWsdlToolStripMenuItem_Click);
            // 
            // fileToolStripSeparator
            // 
            this.fileToolStripSeparator.Name = "fileToolStripSeparator";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.transactionLogToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.ShowConfigurationForm_Click);
            // 
            // transactionLogToolStripMenuItem
            // 
            this.transactionLogToolStripMenuItem.Name = "transactionLogToolStripMenuItem";
            this.transactionLogToolStripMenuItem.Text = "Transaction &Log...";
            this.transactionLogToolStripMenuItem.Click += new System.EventHandler(this.TransactionLogToolStripMenuItem_Click);
            // 
            // helpMenuToolStripMenuItem
            // 
            this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpMenuToolStripMenuItem.Name = "helpMenuToolStripMenuItem";
            this.helpMenuToolStripMenuItem.Text = "&Help";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.HelpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblWsdlUrl,
            this.wsdlComboBox,
            this.toolStripSeparator1,
            this.toolStripButton_Go,
            this.toolStripButton_Browse,
            this.toolStripSeparator2,
            this.toolStripButton_Configure});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(900, 25);
            this.toolStripMain.TabIndex = 1;
            // 
            // lblWsdlUrl
            // 
            this.lblWsdlUrl.Name = "lblWsdlUrl";
            this.lblWsdlUrl.Size = new System.Drawing.Size(40, 22);
            this.lblWsdlUrl.Text = "WSDL:";
            // 
            // wsdlComboBox
            // 
            this.wsdlComboBox.AutoSize = false;
            this.wsdlComboBox.Name = "wsdlComboBox";
            this.wsdlComboBox.Size = new System.Drawing.Size(400, 25);
            this.wsdlComboBox.SelectedIndexChanged += new System.EventHandler(this.WsdlComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Go
            // 
            this.toolStripButton_Go.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Go.Name = "toolStripButton_Go";
            this.toolStripButton_Go.Size = new System.Drawing.Size(30, 22);
            this.toolStripButton_Go.Text = "Go";
            this.toolStripButton_Go.Click += new System.EventHandler(this.ToolStripButton_Go_Click);
            // 
            // toolStripButton_Browse
            // 
            this.toolStripButton_Browse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Browse.Name = "toolStripButton_Browse";
            this.toolStripButton_Browse.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_Browse.Text = "Browse...";
            this.toolStripButton_Browse.Click += new System.EventHandler(this.ToolStripButton_Browse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Configure
            // 
            this.toolStripButton_Configure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Configure.Name = "toolStripButton_Configure";
            this.toolStripButton_Configure.Size = new System.Drawing.Size(70, 22);
            this.toolStripButton_Configure.Text = "Configure...";
            this.toolStripButton_Configure.Click += new System.EventHandler(this.ShowConfigurationForm_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 49);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.splitContainerTree);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.splitContainerRequestResponse);
            this.splitContainer.Size = new System.Drawing.Size(900, 551);
            this.splitContainer.SplitterDistance = 260;
            this.splitContainer.TabIndex = 2;
            // 
            // splitContainerTree
            // 
            this.splitContainerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTree.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTree.Name = "splitContainerTree";
            this.splitContainerTree.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTree.Panel1
            // 
            this.splitContainerTree.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainerTree.Panel2
            // 
            this.splitContainerTree.Panel2.Controls.Add(this.propertyGrid);
            this.splitContainerTree.Size = new System.Drawing.Size(260, 551);
            this.splitContainerTree.SplitterDistance = 330;
            this.splitContainerTree.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(260, 330);
            this.treeView.TabIndex = 0;
            this.treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeSelect);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseClick);
            this.treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDoubleClick);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(260, 217);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // splitContainerRequestResponse
            // 
            this.splitContainerRequestResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRequestResponse.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRequestResponse.Name = "splitContainerRequestResponse";
            this.splitContainerRequestResponse.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerRequestResponse.Panel1
            // 
            this.splitContainerRequestResponse.Panel1.Controls.Add(this.requestTabs);
            this.splitContainerRequestResponse.Panel1.Controls.Add(this.panelButtons);
            // 
            // splitContainerRequestResponse.Panel2
            // 
            this.splitContainerRequestResponse.Panel2.Controls.Add(this.responseTabs);
            this.splitContainerRequestResponse.Panel2.Controls.Add(this.lblError);
            this.splitContainerRequestResponse.Size = new System.Drawing.Size(636, 551);
            this.splitContainerRequestResponse.SplitterDistance = 290;
            this.splitContainerRequestResponse.TabIndex = 0;
            this.splitContainerRequestResponse.Visible = false;
            // 
            // requestTabs
            // 
            this.requestTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requestTabs.Location = new System.Drawing.Point(0, 0);
            this.requestTabs.Name = "requestTabs";
            this.requestTabs.Size = new System.Drawing.Size(636, 259);
            this.requestTabs.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnSendRequest);
            this.panelButtons.Controls.Add(this.btnDeleteTransaction);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 259);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(636, 31);
            this.panelButtons.TabIndex = 1;
            // 
            // btnSendRequest
            // 
            this.btnSendRequest.Location = new System.Drawing.Point(4, 4);
            this.btnSendRequest.Name = "btnSendRequest";
            this.btnSendRequest.Size = new System.Drawing.Size(110, 23);
            this.btnSendRequest.TabIndex = 0;
            this.btnSendRequest.Text = "Send";
            this.btnSendRequest.UseVisualStyleBackColor = true;
            this.btnSendRequest.Click += new System.EventHandler(this.BtnSendRequest_Click);
            // 
            // btnDeleteTransaction
            // 
            this.btnDeleteTransaction.Location = new System.Drawing.Point(4, 4);
            this.btnDeleteTransaction.Name = "btnDeleteTransaction";
            this.btnDeleteTransaction.Size = new System.Drawing.Size(110, 23);
            this.btnDeleteTransaction.TabIndex = 1;
            this.btnDeleteTransaction.Text = "Delete";
            this.btnDeleteTransaction.UseVisualStyleBackColor = true;
            this.btnDeleteTransaction.Visible = false;
            this.btnDeleteTransaction.Click += new System.EventHandler(this.DeleteTransaction_Click);
            // 
            // responseTabs
            // 
            this.responseTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.responseTabs.Location = new System.Drawing.Point(0, 0);
            this.responseTabs.Name = "responseTabs";
            this.responseTabs.Size = new System.Drawing.Size(636, 257);
            this.responseTabs.TabIndex = 0;
            // 
            // lblError
            // 
            this.lblError.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(0, 0);
            this.lblError.Name = "lblError";
            this.lblError.Padding = new System.Windows.Forms.Padding(4);
            this.lblError.Size = new System.Drawing.Size(636, 40);
            this.lblError.TabIndex = 1;
            this.lblError.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // operationContextMenu
            // 
            this.operationContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendOperationToolStripMenuItem,
            this.resetToolStripMenuItem});
            this.operationContextMenu.Name = "operationContextMenu";
            // 
            // sendOperationToolStripMenuItem
            // 
            this.sendOperationToolStripMenuItem.Name = "sendOperationToolStripMenuItem";
            this.sendOperationToolStripMenuItem.Text = "Send";
            this.sendOperationToolStripMenuItem.Click += new System.EventHandler(this.SendOperationToolStripMenuItem_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.ResetToolStripMenuItem_Click);
            // 
            // transactionContextMenu
            // 
            this.transactionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendTransactionToolStripMenuItem,
            this.editTransactionToolStripMenuItem,
            this.deleteTransactionToolStripMenuItem});
            this.transactionContextMenu.Name = "transactionContextMenu";
            // 
            // sendTransactionToolStripMenuItem
            // 
            this.sendTransactionToolStripMenuItem.Name = "sendTransactionToolStripMenuItem";
            this.sendTransactionToolStripMenuItem.Text = "Send";
            this.sendTransactionToolStripMenuItem.Click += new System.EventHandler(this.SendTransactionToolStripMenuItem_Click);
            // 
            // editTransactionToolStripMenuItem
            // 
            this.editTransactionToolStripMenuItem.Name = "editTransactionToolStripMenuItem";
            this.editTransactionToolStripMenuItem.Text = "Edit";
            this.editTransactionToolStripMenuItem.Click += new System.EventHandler(this.EditTransactionToolStripMenuItem_Click);
            // 
            // deleteTransactionToolStripMenuItem
            // 
            this.deleteTransactionToolStripMenuItem.Name = "deleteTransactionToolStripMenuItem";
            this.deleteTransactionToolStripMenuItem.Text = "Delete";
            this.deleteTransactionToolStripMenuItem.Click += new System.EventHandler(this.DeleteTransaction_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RalveLia";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.splitContainerTree.Panel1.ResumeLayout(false);
            this.splitContainerTree.Panel2.ResumeLayout(false);
            this.splitContainerTree.ResumeLayout(false);
            this.splitContainerRequestResponse.Panel1.ResumeLayout(false);
            this.splitContainerRequestResponse.Panel2.ResumeLayout(false);
            this.splitContainerRequestResponse.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.operationContextMenu.ResumeLayout(false);
            this.transactionContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveWsdlToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transactionLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        internal System.Windows.Forms.ToolStrip toolStripMain;
        internal System.Windows.Forms.ToolStripLabel lblWsdlUrl;
        internal System.Windows.Forms.ToolStripComboBox wsdlComboBox;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton toolStripButton_Go;
        internal System.Windows.Forms.ToolStripButton toolStripButton_Browse;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton toolStripButton_Configure;
        internal System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.SplitContainer splitContainerTree;
        internal RalveLia.Controls.RalveLiaTreeView treeView;
        internal System.Windows.Forms.PropertyGrid propertyGrid;
        internal System.Windows.Forms.SplitContainer splitContainerRequestResponse;
        internal RalveLia.Tabs requestTabs;
        private System.Windows.Forms.Panel panelButtons;
        internal System.Windows.Forms.Button btnSendRequest;
        internal System.Windows.Forms.Button btnDeleteTransaction;
        internal RalveLia.Tabs responseTabs;
        internal System.Windows.Forms.Label lblError;
        private System.Windows.Forms.ImageList imageList1;
        internal System.Windows.Forms.ContextMenuStrip operationContextMenu;
        private System.Windows.Forms.ToolStripMenuItem sendOperationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        internal System.Windows.Forms.ContextMenuStrip transactionContextMenu;
        private System.Windows.Forms.ToolStripMenuItem sendTransactionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTransactionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTransactionToolStripMenuItem;
        internal System.Windows.Forms.OpenFileDialog openWSDLFileDialog;
    }
}
