namespace RalveLia
{
    /// <summary>
    /// Shows the loaded WSDL text in a browser.
    /// </summary>
    internal class ViewWSDLControl : BaseControl<ViewWSDLControlController>
    {
        internal System.Windows.Forms.WebBrowser xml;

        public ViewWSDLControl()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xml = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // xml
            // 
            this.xml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xml.Location = new System.Drawing.Point(0, 0);
            this.xml.MinimumSize = new System.Drawing.Size(20, 20);
            this.xml.Name = "xml";
            this.xml.Size = new System.Drawing.Size(400, 300);
            this.xml.TabIndex = 0;
            // 
            // ViewWSDLControl
            // 
            this.Controls.Add(this.xml);
            this.Name = "ViewWSDLControl";
            this.Size = new System.Drawing.Size(400, 300);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
