// Stand-in for the DockPanel Suite 2.x docking library (namespace WinFormsUI.Docking), which is not
// served here. It holds only the members that LEDService calls: the dock panel shows each document
// as a tab, and the skin classes are plain property holders that nothing draws with.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinFormsUI.Docking
{
    public enum DocumentStyle { DockingMdi, SystemMdi }

    public interface IDockContent
    {
        DockContentHandler DockHandler { get; }
    }

    public class DockPanel : Panel
    {
        private readonly TabControl tabs = new TabControl();
        private readonly List<IDockContent> documents = new List<IDockContent>();

        public DockPanel()
        {
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
        }

        /// <summary>
        /// These are stored and nothing more here. In the library, setting ActiveAutoHideContent
        /// slides that content out, DockBackColor paints the panel's background, and SystemMdi
        /// shows documents as MDI children, whereas this stub makes every document a tab.
        /// </summary>
        public IDockContent ActiveAutoHideContent { get; set; }
        public Color DockBackColor { get; set; }
        public DockPanelSkin Skin { get; set; }
        public DocumentStyle DocumentStyle { get; set; }

        public IEnumerable<IDockContent> Documents
        {
            get { return documents; }
        }

        internal void Add(DockContent content)
        {
            TabPage page = new TabPage(content.Text);
            content.TopLevel = false;
            content.FormBorderStyle = FormBorderStyle.None;
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            tabs.TabPages.Add(page);
            documents.Add(content);
            content.Visible = true;
            tabs.SelectedTab = page;
        }

        internal void Activate(DockContent content)
        {
            tabs.SelectedTab = (TabPage)content.Parent;
        }
    }

    public class DockContentHandler
    {
        private readonly DockContent content;

        internal DockContentHandler(DockContent content)
        {
            this.content = content;
        }

        internal DockPanel DockPanel { get; set; }

        /// <summary>
        /// Read-only here and always the form's Text. In the library, TabText is settable and falls
        /// back to the form's Text only when unset.
        /// </summary>
        public string TabText
        {
            get { return content.Text; }
        }

        public void Show()
        {
            DockPanel.Activate(content);
        }
    }

    public class DockContent : Form, IDockContent
    {
        public DockContent()
        {
            DockHandler = new DockContentHandler(this);
        }

        public DockContentHandler DockHandler { get; private set; }

        public void Show(DockPanel dockPanel)
        {
            DockHandler.DockPanel = dockPanel;
            dockPanel.Add(this);
        }
    }

    public class DockPanelSkin
    {
        public AutoHideStripSkin AutoHideStripSkin { get; set; }
        public DockPaneStripSkin DockPaneStripSkin { get; set; }
    }

    public class AutoHideStripSkin
    {
        public DockPanelGradient DockStripGradient { get; set; }
        public TabGradient TabGradient { get; set; }
        public Font TextFont { get; set; }
    }

    public class DockPanelGradient
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public LinearGradientMode LinearGradientMode { get; set; }
    }

    public class TabGradient : DockPanelGradient
    {
        public Color TextColor { get; set; }
    }

    public class DockPaneStripSkin
    {
        public DockPaneStripGradient DocumentGradient { get; set; }
        public DockPaneStripToolWindowGradient ToolWindowGradient { get; set; }
        public Font TextFont { get; set; }
    }

    public class DockPaneStripGradient
    {
        public TabGradient ActiveTabGradient { get; set; }
        public DockPanelGradient DockStripGradient { get; set; }
        public TabGradient InactiveTabGradient { get; set; }
    }

    public class DockPaneStripToolWindowGradient : DockPaneStripGradient
    {
        public TabGradient ActiveCaptionGradient { get; set; }
        public TabGradient InactiveCaptionGradient { get; set; }
    }
}
