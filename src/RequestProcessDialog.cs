using System;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// Modal dialog shown while a WSDL loads or a request runs: elapsed seconds and Cancel.
    /// </summary>
    internal partial class RequestProcessDialog : BaseForm<RequestProcessDialogController>
    {
        /// <summary>
        /// Creates the dialog.
        /// </summary>
        /// <param name="hideCancelButton">True to show no Cancel button.</param>
        public RequestProcessDialog(bool hideCancelButton)
        {
            InitializeComponent();
            btnCancel.Visible = !hideCancelButton;
        }

        /// <summary>
        /// Stops counting once the dialog is closed, however it is closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            base.OnFormClosed(e);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            m_controller.IncreaseElapsedSeconds();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            m_controller.CancelRequest();
        }
    }
}
