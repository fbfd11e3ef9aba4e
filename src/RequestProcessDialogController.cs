/*
 * Drives a progress dialog that shows the seconds elapsed during a request and can cancel it. Each
 * IncreaseElapsedSeconds call counts one second and updates the label. Once the count reaches a
 * nonzero Timeout, the dialog cancels itself and reports a timeout warning. Cancelling raises
 * CancelRequestEvent for subscribers, then stops the form's timer and closes the form.
 */
using System;

namespace RalveLia
{
    class RequestProcessDialogController : BaseFormController<RequestProcessDialog>
    {
        #region Variables

        private int m_timeout = 0;
        private int m_elapsedSeconds;
        #endregion

        public event EventHandler CancelRequestEvent;

        #region Properties

        public int Timeout
        {
            get { return m_timeout; }
            set { m_timeout = value; }
        }

        #endregion

        /// <summary>
        /// Initializes state of ProcessDialog
        /// </summary>
        public override void Initialize()
        {            
            // Starts at -1 so the increment below shows "0" when the dialog opens.
            m_elapsedSeconds = -1;
            IncreaseElapsedSeconds();
        }

        /// <summary>
        /// Called when cancel button is clicked
        /// </summary>
        internal void CancelRequest()
        {
            SendCancelRequest();
            
            m_form.timer.Stop();
            m_form.Close();
        }
                
        internal void IncreaseElapsedSeconds()
        {
            m_elapsedSeconds++;
            m_form.lblTimeElapsed.Text = String.Format("{0} {1}",
                m_elapsedSeconds.ToString(), Resources.Strings.txtShortSeconds);

            // A Timeout of 0 disables the limit; with a Timeout of 30, the call that shows 30
            // cancels the request.
            if (m_elapsedSeconds >= m_timeout && m_timeout != 0)
            {
                CancelRequest();
                // The warning is reported after the dialog has already closed.
                Program.ProcessExceptionByCode(ErrorCodes.cRequestTimeoutExpiredError, Severity.Warning);                 
            }
        }

        internal void CloseDialog()
        {
            m_form.timer.Stop();
            m_form.Close();
        }

        private void SendCancelRequest()
        {
            if (CancelRequestEvent != null)
            {   
                // Raised with null EventArgs, so handlers must not rely on e.
                CancelRequestEvent(this, null);
            }
        }
    }
}
