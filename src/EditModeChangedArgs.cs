/*
 * Event data carrying a single read-only IsUnbound flag, set once when constructed.
 */
using System;

namespace RalveLia
{
	internal class EditModeChangedArgs:EventArgs
	{
		private bool m_isUnbound;
		
		public bool IsUnbound
		{
			get{return m_isUnbound;}
		}
		
		public EditModeChangedArgs(bool isUnbound)
		{
			m_isUnbound = isUnbound;
		}
	}
}
