/*
 * A dockable tab titled demo窗口 with no other content.
 */
using WinFormsUI.Docking;

namespace LEDService
{
    //demo窗口
    public class demo_Form : DockContent
    {
        public demo_Form()
        {
            this.Text = "demo窗口";
        }
    }
}
