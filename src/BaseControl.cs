using System;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// Base of the user controls that have a controller: creates the controller, hands it the
    /// control and initializes it once, when the control is created on its parent.
    /// </summary>
    internal class BaseControl<TController> : UserControl where TController : IBaseControlController, new()
    {
        /// <summary>
        /// The control's controller.
        /// </summary>
        protected TController m_controller;

        #region ctor
        public BaseControl()
        {
            m_controller = new TController();
            m_controller.SetControl(this);
        }
        #endregion

        /// <summary>
        /// Gets the control's controller.
        /// </summary>
        public TController Controller
        {
            get { return m_controller; }
        }

        /// <summary>
        /// Initializes the controller before the Load event reaches the control's own handlers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_controller.Initialize();
            base.OnLoad(e);
        }
    }
}
