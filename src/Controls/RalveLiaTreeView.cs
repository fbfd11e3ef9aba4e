using System.Windows.Forms;

namespace RalveLia.Controls
{
    /// <summary>
    /// Tree view that never expands or collapses a node on double click.
    /// </summary>
    class RalveLiaTreeView : TreeView
    {
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            // Do nothing - disable expand/collapse node on double click
        }

        /// <summary>
        /// 0x203 is WM_LBUTTONDBLCLK; dropping it keeps the default handler from toggling the node.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            // Disable double click
            if (m.Msg != 0x203) base.DefWndProc(ref m);
        }
    }
}
