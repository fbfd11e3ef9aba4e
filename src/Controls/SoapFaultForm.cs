/*
 * A panel that shows a fault code in a single-line box and a message in a multiline box, and reads
 * and writes both values straight from the boxes' Text, so it keeps no copy of its own. The
 * message box is anchored on all four sides, so it grows with the panel, while the code box only
 * widens.
 */
using System.Windows.Forms;

namespace RalveLia.Controls
{
    /// <summary>
    /// Panel over the response form that shows a SOAP fault's code and message.
    /// </summary>
    internal class SoapFaultForm : UserControl
    {
        private Label lblCode;
        private Label lblMessage;
        private TextBox txtCode;
        private TextBox txtMessage;

        public SoapFaultForm()
        {
            // The text boxes are null until this runs, so Code, Message and ReadOnly fail if used
            // before it.
            InitializeComponent();
        }

        /// <summary>
        /// The fault code.
        /// </summary>
        public string Code
        {
            get { return txtCode.Text; }
            set { txtCode.Text = value; }
        }

        /// <summary>
        /// The fault message.
        /// </summary>
        public string Message
        {
            get { return txtMessage.Text; }
            set { txtMessage.Text = value; }
        }

        /// <summary>
        /// True to block edits.
        /// </summary>
        public bool ReadOnly
        {
            // Reads only txtCode. The setter keeps both boxes in step, so this also matches
            // txtMessage.
            get { return txtCode.ReadOnly; }
            set
            {
                txtCode.ReadOnly = value;
                txtMessage.ReadOnly = value;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(8, 11);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(62, 13);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Fault code:";
            // 
            // txtCode
            // 
            this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCode.Location = new System.Drawing.Point(100, 8);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(160, 20);
            this.txtCode.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(8, 37);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(78, 13);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "Fault message:";
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.Location = new System.Drawing.Point(100, 34);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(160, 80);
            this.txtMessage.TabIndex = 3;
            // 
            // SoapFaultForm
            // 
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Name = "SoapFaultForm";
            this.Size = new System.Drawing.Size(268, 122);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
