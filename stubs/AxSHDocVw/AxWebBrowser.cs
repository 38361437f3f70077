// Stand-in for AxSHDocVw.AxWebBrowser from AxInterop.SHDocVw, the ActiveX wrapper that Windows
// tools generate for the system web browser control. A browser is a renderer and is not rebuilt
// here: Navigate only shows the address it was sent to, and fetches nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : Control, ISupportInitialize
    {
        public ContainerControl ContainingControl { get; set; }

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            Text = URL;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, BackColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
