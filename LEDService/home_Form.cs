/*
 * A dockable start tab titled 系统首页 with no other content.
 */
using WinFormsUI.Docking;

namespace LEDService
{
    //系统首页
    public class home_Form : DockContent
    {
        public home_Form()
        {
            this.Text = "系统首页";
        }
    }
}
