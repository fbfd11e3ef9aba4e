/*
 * Designer-built user control that hosts a tab control with four pages. The form page holds header
 * and body object editors in a horizontal split, with a hidden SOAP fault form in the same area.
 * The formatted page places a headers strip above a syntax editor. The remaining pages hold a raw
 * rich text box and a web browser. The inner controls are exposed as fields for other classes to
 * fill and toggle. The header editor's panel starts collapsed and the fault form starts hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RalveLia.Resources;
using ActiproSoftware.SyntaxEditor;
using RalveLia.Controls;

namespace RalveLia
{
    class Tabs : BaseControl<TabsControlController>
    {
        internal TabPage formTab;
        internal TabPage formattedTab, rawTab, browserTab;

        internal RichTextBox txtRaw;
        internal WebBrowser webBrowser;
        private ImageList imageList1;
        public SyntaxEditor formattedControl;
        internal FormattedHeaders formattedHeaders;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private TableLayoutPanel formattedTableLayout;
        internal TabControl tabControl;
        internal SoapFaultForm soapFaultForm;
        internal ObjectEditor objectEditor;
        internal ObjectEditor soapHeaderEditor;
        internal SplitContainer soapHeaderMessageSplit;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Tabs()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization;
            // child controls are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tabs));
            this.formTab = new System.Windows.Forms.TabPage();
            this.soapHeaderMessageSplit = new System.Windows.Forms.SplitContainer();
            this.soapHeaderEditor = new RalveLia.ObjectEditor();
            this.objectEditor = new RalveLia.ObjectEditor();
            this.soapFaultForm = new RalveLia.Controls.SoapFaultForm();
            this.formattedTab = new System.Windows.Forms.TabPage();
            this.formattedTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.formattedControl = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.formattedHeaders = new RalveLia.FormattedHeaders();
            this.rawTab = new System.Windows.Forms.TabPage();
            this.txtRaw = new System.Windows.Forms.RichTextBox();
            this.browserTab = new System.Windows.Forms.TabPage();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.formTab.SuspendLayout();
            this.soapHeaderMessageSplit.Panel1.SuspendLayout();
            this.soapHeaderMessageSplit.Panel2.SuspendLayout();
            this.soapHeaderMessageSplit.SuspendLayout();
            this.formattedTab.SuspendLayout();
            this.formattedTableLayout.SuspendLayout();
            this.rawTab.SuspendLayout();
            this.browserTab.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // formTab
            // 
            this.formTab.Controls.Add(this.soapHeaderMessageSplit);
            this.formTab.Controls.Add(this.soapFaultForm);
            this.formTab.ImageIndex = 1;
            this.formTab.Location = new System.Drawing.Point(4, 23);
            this.formTab.Name = "formTab";
            this.formTab.Size = new System.Drawing.Size(268, 216);
            this.formTab.TabIndex = 1;
            this.formTab.Padding = new Padding(0, 3, 0, 0);
            this.formTab.Text = RalveLia.Resources.Strings.TabControlForm;
            this.formTab.UseVisualStyleBackColor = true;
            // 
            // soapHeaderMessageSplit
            // 
            this.soapHeaderMessageSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.soapHeaderMessageSplit.Location = new System.Drawing.Point(0, 0);
            this.soapHeaderMessageSplit.Name = "soapHeaderMessageSplit";
            this.soapHeaderMessageSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // soapHeaderMessageSplit.Panel1
            // 
            this.soapHeaderMessageSplit.Panel1.Controls.Add(this.soapHeaderEditor);
            this.soapHeaderMessageSplit.Panel1Collapsed = true;
            // 
            // soapHeaderMessageSplit.Panel2
            // 
            this.soapHeaderMessageSplit.Panel2.Controls.Add(this.objectEditor);
            this.soapHeaderMessageSplit.Size = new System.Drawing.Size(268, 216);
            this.soapHeaderMessageSplit.SplitterDistance = 119;
            this.soapHeaderMessageSplit.TabIndex = 2;
            // 
            // soapHeaderEditor
            // 
            this.soapHeaderEditor.AutoScroll = true;
            this.soapHeaderEditor.AutoSize = true;
            this.soapHeaderEditor.BackColor = SystemColors.Window;
            this.soapHeaderEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.soapHeaderEditor.Location = new System.Drawing.Point(0, 0);
            this.soapHeaderEditor.Name = "soapHeaderEditor";
            this.soapHeaderEditor.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.soapHeaderEditor.Parameters = null;
            this.soapHeaderEditor.ReadOnly = false;
            this.soapHeaderEditor.SelectedObject = null;
            this.soapHeaderEditor.Size = new System.Drawing.Size(268, 119);
            this.soapHeaderEditor.TabIndex = 0;
            this.soapHeaderEditor.ShowInheretedMembers = false;
            this.soapHeaderEditor.ReduceSecondLevelIndent = true;
            this.soapHeaderEditor.m_unboundCheckBox.Checked = true;
            this.soapHeaderEditor.m_unboundCheckBox.Visible = false;
            // objectEditor
            // 
            this.objectEditor.AutoScroll = true;
            this.objectEditor.AutoSize = true;
            this.objectEditor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.objectEditor.BackColor = SystemColors.Window;
            this.objectEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectEditor.Location = new System.Drawing.Point(0, 0);
            this.objectEditor.Name = "objectEditor";
            this.objectEditor.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.objectEditor.Parameters = null;
            this.objectEditor.ReadOnly = false;
            this.objectEditor.SelectedObject = null;
            this.objectEditor.Size = new System.Drawing.Size(268, 216);
            this.objectEditor.TabIndex = 0;
            this.objectEditor.ShowInheretedMembers = true; 
            this.objectEditor.ReduceSecondLevelIndent = false; 
            // 
            // soapFaultForm
            // 
            this.soapFaultForm.BackColor = SystemColors.Window;
            this.soapFaultForm.Code = "";
            this.soapFaultForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.soapFaultForm.Location = new System.Drawing.Point(0, 0);
            this.soapFaultForm.Message = "";
            this.soapFaultForm.Name = "soapFaultForm";
            this.soapFaultForm.ReadOnly = false;
            this.soapFaultForm.Size = new System.Drawing.Size(268, 216);
            this.soapFaultForm.TabIndex = 1;
            this.soapFaultForm.Visible = false;
            // 
            // formattedTab
            // 
            this.formattedTab.Controls.Add( this.formattedTableLayout);
            this.formattedTab.ImageIndex = 2;
            this.formattedTab.Location = new System.Drawing.Point(4, 23);
            this.formattedTab.Name = "formattedTab";
            this.formattedTab.Padding = new System.Windows.Forms.Padding(3);
            this.formattedTab.Size = new System.Drawing.Size(268, 216);
            this.formattedTab.TabIndex = 2;
            this.formattedTab.Text = RalveLia.Resources.Strings.TabControlFormatted;
            this.formattedTab.UseVisualStyleBackColor = true;
            // 
            // formattedTableLayout
            // 
            this.formattedTableLayout.BackColor = SystemColors.Window;
            this.formattedTableLayout.ColumnCount = 1;
            this.formattedTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.formattedTableLayout.Controls.Add(this.formattedControl, 0, 1);
            this.formattedTableLayout.Controls.Add(this.formattedHeaders, 0, 0);
            this.formattedTableLayout.Dock = DockStyle.Fill;
            this.formattedTableLayout.Location = new System.Drawing.Point(3, 3);
            this.formattedTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.formattedTableLayout.Name = "formattedTableLayout";
            this.formattedTableLayout.RowCount = 2;
            this.formattedTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.formattedTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.formattedTableLayout.Size = new System.Drawing.Size(262, 210);
            this.formattedTableLayout.TabIndex = 1;
            
            // formattedControl
            // 
            this.formattedControl.AutoScroll = true;

            this.formattedControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formattedControl.Document = document1;
            this.formattedControl.Location = new System.Drawing.Point(3, 34);
            this.formattedControl.MinimumSize = new System.Drawing.Size(30, 30);
            this.formattedControl.Name = "formattedControl";
            this.formattedControl.Size = new System.Drawing.Size(30, 30);
            this.formattedControl.TabIndex = 0;
            // 
            // formattedControl.Document
            // 
            this.formattedControl.Document.LineModificationMarkingEnabled = true;
            this.formattedControl.Document.Outlining.Mode = OutliningMode.Automatic;
            
            this.formattedControl.IndentType = IndentType.Smart;
            // 
            // formattedHeaders
            // 
            this.formattedHeaders.BorderStyle = BorderStyle.FixedSingle;
            this.formattedHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formattedHeaders.ForeColor = SystemColors.ControlText;
            this.formattedHeaders.Location = new System.Drawing.Point(3, 3);
            this.formattedHeaders.Name = "formattedHeaders";
            this.formattedHeaders.ReadOnly = false;
            this.formattedHeaders.Size = new System.Drawing.Size(256, 25);
            this.formattedHeaders.TabIndex = 0;
            // 
            // rawTab
            // 
            this.rawTab.Controls.Add(this.txtRaw);
            this.rawTab.ImageIndex = 6;
            this.rawTab.Location = new System.Drawing.Point(4, 23);
            this.rawTab.Name = "rawTab";
            this.rawTab.Padding = new System.Windows.Forms.Padding(3);
            this.rawTab.Size = new System.Drawing.Size(268, 216);
            this.rawTab.TabIndex = 3;
            this.rawTab.Text = RalveLia.Resources.Strings.TabControlRaw;
            this.rawTab.UseVisualStyleBackColor = true;
            // 
            // txtRaw
            // 
            this.txtRaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRaw.Location = new System.Drawing.Point(3, 3);
            this.txtRaw.Name = "txtRaw";
            this.txtRaw.Size = new System.Drawing.Size(262, 210);
            this.txtRaw.TabIndex = 0;
            this.txtRaw.Text = "";
            this.txtRaw.DetectUrls = false;
            // 
            // browserTab
            // 
            this.browserTab.Controls.Add(this.webBrowser);
            this.browserTab.ImageIndex = 3;
            this.browserTab.Location = new System.Drawing.Point(4, 23);
            this.browserTab.Name = "browserTab";
            this.browserTab.Padding = new System.Windows.Forms.Padding(3);
            this.browserTab.Size = new System.Drawing.Size(268, 216);
            this.browserTab.TabIndex = 4;
            this.browserTab.Text = RalveLia.Resources.Strings.TabControlBrowser;
            this.browserTab.UseVisualStyleBackColor = true;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(3, 3);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(262, 210);
            this.webBrowser.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "star.png");
            this.imageList1.Images.SetKeyName(1, "Web_WebConfig.png");
            this.imageList1.Images.SetKeyName(2, "Web_XML.png");
            this.imageList1.Images.SetKeyName(3, "rc_html.png");
            this.imageList1.Images.SetKeyName(4, "CustomRuleWizard48high.png");
            this.imageList1.Images.SetKeyName(5, "Parameter.png");
            this.imageList1.Images.SetKeyName(6, "UtilityText.png");
            this.imageList1.Images.SetKeyName(7, "customTest16.ico");
            this.imageList1.Images.SetKeyName(8, "AdvisoryTab.ico");
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Headers";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Headers";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Headers";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Headers";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.formTab);
            this.tabControl.Controls.Add(this.formattedTab);
            this.tabControl.Controls.Add(this.rawTab);
            this.tabControl.Controls.Add(this.browserTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.imageList1;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(276, 243);
            this.tabControl.TabIndex = 1;
            // 
            // Tabs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "Tabs";
            this.Size = new System.Drawing.Size(276, 243);
            this.formTab.ResumeLayout(false);
            this.soapHeaderMessageSplit.Panel1.ResumeLayout(false);
            this.soapHeaderMessageSplit.Panel1.PerformLayout();
            this.soapHeaderMessageSplit.Panel2.ResumeLayout(false);
            this.soapHeaderMessageSplit.Panel2.PerformLayout();
            this.soapHeaderMessageSplit.ResumeLayout(false);
            this.formattedTab.ResumeLayout(false);
            this.formattedTableLayout.ResumeLayout(false);
            this.rawTab.ResumeLayout(false);
            this.browserTab.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
