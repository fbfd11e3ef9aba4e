/*
 * Stores a control passed as object, cast to TControl in SetControl, for subclasses to read
 * through Control; SetControl must precede any Initialize override that uses Control.
 */
namespace RalveLia
{
	internal class BaseControlController<TControl>: IBaseControlController
	{
        protected TControl m_control;

		#region ctor
		public BaseControlController()
		{
		}
		#endregion

        #region IBaseControlController Members ==============================================

        public virtual void Initialize()
        {
        }

        public void SetControl(object control)
        {
            m_control = (TControl)control;
        }

		public TControl Control
		{
			get { return m_control; }
		}
        #endregion

	}
}
