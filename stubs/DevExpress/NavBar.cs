// Stand-in for the DevExpress navigation bar (XtraNavBar) that the dialog uses, built on System.Windows.Forms:
// each group shows its caption above its control container.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, ControlContainer }
    public enum NavBarViewKind { Default, NavigationPane }

    public class NavBarControl : Panel, ISupportInitialize
    {
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public NavBarViewKind PaintStyleKind { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// Only captions are added; Expanded, ActiveGroup and GroupClientHeight change nothing
        /// here, whereas the DevExpress bar collapses groups and sizes them.
        /// </summary>
        public void EndInit()
        {
            foreach (NavBarGroup group in Groups)
            {
                group.ControlContainer.Dock = DockStyle.Fill;
                Controls.Add(new Label { Text = group.Caption, Dock = DockStyle.Top, Height = 22, UseMnemonic = false });
            }
        }
    }

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
        public bool ShowOverflowPanel { get; set; }
    }

    public class NavBarGroup
    {
        public string Caption { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public bool Expanded { get; set; }
        public int GroupClientHeight { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public string Name { get; set; }
    }

    public class NavBarGroupControlContainer : Panel { }
}
