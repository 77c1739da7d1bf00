using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class YFGWListView: ListView
    {
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0X20A;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if ((m.Msg == WM_MOUSEWHEEL) || (m.Msg == WM_VSCROLL))
            {
                hideAllControl();
            }
        }
        private void hideAllControl()
        {
            foreach (Control item in Controls)
            {
                item.Visible = false;
            }
        }
    }
}
