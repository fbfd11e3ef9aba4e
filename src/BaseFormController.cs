using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// The form counterpart of BaseControlController: keeps the form it controls.
    /// </summary>
    internal class BaseFormController<TForm> : IBaseFormController where TForm : Form
    {
        /// <summary>
        /// Stays at its default until SetForm runs.
        /// </summary>
        protected TForm m_form;

        #region ctor
        public BaseFormController()
        {
        }
        #endregion

        #region IBaseFormController Members ==============================================

        public virtual void Initialize()
        {
        }

        public void SetForm(object form)
        {
            // Throws InvalidCastException if the object is not a TForm.
            m_form = (TForm)form;
        }

        public TForm Form
        {
            get { return m_form; }
        }
        #endregion
    }
}
