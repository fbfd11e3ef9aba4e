using System;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// Editor of the HTTP headers shown above the formatted SOAP message. It grows with the
    /// number of header lines.
    /// </summary>
    internal class FormattedHeaders : UserControl
    {
        private TextBox txtHeaders;

        public FormattedHeaders()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The header text with "\n" line ends, read back exactly as set or typed.
        /// </summary>
        public string Headers
        {
            get { return txtHeaders.Text.Replace("\r\n", "\n"); }
            set { txtHeaders.Text = value == null ? null : value.Replace("\r\n", "\n").Replace("\n", Environment.NewLine); }
        }

        /// <summary>
        /// True to block edits.
        /// </summary>
        public bool ReadOnly
        {
            get { return txtHeaders.ReadOnly; }
            set { txtHeaders.ReadOnly = value; }
        }

        /// <summary>
        /// Fits the height to the header lines.
        /// </summary>
        private void TxtHeaders_TextChanged(object sender, EventArgs e)
        {
            int lines = Math.Max(1, txtHeaders.Lines.Length);
            Height = lines * txtHeaders.Font.Height + 8;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtHeaders = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtHeaders
            // 
            this.txtHeaders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHeaders.Location = new System.Drawing.Point(0, 0);
            this.txtHeaders.Multiline = true;
            this.txtHeaders.Name = "txtHeaders";
            this.txtHeaders.Size = new System.Drawing.Size(256, 25);
            this.txtHeaders.TabIndex = 0;
            this.txtHeaders.WordWrap = false;
            this.txtHeaders.TextChanged += new System.EventHandler(this.TxtHeaders_TextChanged);
            // 
            // FormattedHeaders
            // 
            this.Controls.Add(this.txtHeaders);
            this.Name = "FormattedHeaders";
            this.Size = new System.Drawing.Size(256, 25);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
