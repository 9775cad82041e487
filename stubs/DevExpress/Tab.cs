// Stand-in for DevExpress's tab control (DevExpress.XtraTab), built on the Windows Forms TabControl.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;

namespace DevExpress.XtraTab
{
    public enum TabOrientation
    {
        Horizontal
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public List<CustomHeaderButton> CustomHeaderButtons { get; } = new List<CustomHeaderButton>();

        public TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public PageAppearance Appearance { get; } = new PageAppearance();
    }
}

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton : EditorButton
    {
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible,
            ImageLocation imageLocation, Image image, AppearanceObject appearance, string toolTip, object tag,
            object superTip, bool enableImageTransparency) : base(kind)
        {
        }
    }
}
