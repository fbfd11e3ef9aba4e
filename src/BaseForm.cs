using System;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// Base of the forms that have a controller: creates the controller, hands it the form and
    /// initializes it once the form's controls exist, before the form is first shown.
    /// </summary>
    internal class BaseForm<TController> : Form where TController : IBaseFormController, new()
    {
        /// <summary>
        /// The form's controller.
        /// </summary>
        protected TController m_controller;

        #region ctor
        public BaseForm()
        {
            m_controller = new TController();
            m_controller.SetForm(this);
        }
        #endregion

        /// <summary>
        /// Gets the form's controller.
        /// </summary>
        public TController Controller
        {
            get { return m_controller; }
        }

        /// <summary>
        /// Initializes the controller before the Load event reaches the form's own handlers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_controller.Initialize();
            base.OnLoad(e);
        }
    }
}
