/*
 * Shows text in the control's browser by way of a temporary file and deletes that file once the
 * browser reports navigation finished. Initialize hooks the Navigated handler, so it must run
 * after SetControl and before LoadText. Text reads the document the browser currently holds.
 */
using System.Windows.Forms;
using System.Text;

namespace RalveLia
{
	internal class ViewWSDLControlController:
		BaseControlController<ViewWSDLControl>
	{
		private string m_tempFileName;
		

		#region ctor
		public ViewWSDLControlController()
		{
		}
		#endregion

		#region Properties =================================================================

		public string Text
		{
			get { return Control.xml.DocumentText; }
		}

		#endregion

		#region Interface implementation ===================================================
		public override void Initialize()
		{
			Control.xml.Navigated += new WebBrowserNavigatedEventHandler(WebBrowser_Navigated);
			base.Initialize();
		}

		private void WebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			MiscTools.DeleteTempFile(m_tempFileName);
		}
		#endregion Interface implementation =================================================

		public void LoadText(string value, Encoding encoding)
		{
			m_tempFileName = MiscTools.SetBrowserText(value, Control.xml, encoding);
		}
	}
}
