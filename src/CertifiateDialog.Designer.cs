namespace RalveLia
{
    partial class CertifiateDialog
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonRefuse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(250, 13);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "The server's certificate did not pass validation:";
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Location = new System.Drawing.Point(24, 30);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(340, 60);
            this.lblErrorMessage.TabIndex = 3;
            // 
            // labelQuestion
            // 
            this.labelQuestion.AutoSize = true;
            this.labelQuestion.Location = new System.Drawing.Point(12, 96);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(135, 13);
            this.labelQuestion.TabIndex = 4;
            this.labelQuestion.Text = "Do you want to proceed?";
            // 
            // buttonAccept
            // 
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(208, 122);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 1;
            this.buttonAccept.Text = "Yes";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonRefuse
            // 
            this.buttonRefuse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonRefuse.Location = new System.Drawing.Point(289, 122);
            this.buttonRefuse.Name = "buttonRefuse";
            this.buttonRefuse.Size = new System.Drawing.Size(75, 23);
            this.buttonRefuse.TabIndex = 0;
            this.buttonRefuse.Text = "No";
            this.buttonRefuse.UseVisualStyleBackColor = true;
            // 
            // CertifiateDialog
            // 
            this.CancelButton = this.buttonRefuse;
            this.ClientSize = new System.Drawing.Size(376, 155);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonRefuse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertifiateDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Certificate";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        internal System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonRefuse;
    }
}
