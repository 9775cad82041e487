// Stand-in for DevExpress's appearance types (DevExpress.Utils).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
    }

    // Font and ForeColor go to the owner control, if there is one.
    public class AppearanceObject
    {
        private readonly Control owner;
        private Font font;
        private Color foreColor;

        public AppearanceObject()
        {
        }

        internal AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Font Font
        {
            get { return font; }
            set
            {
                font = value;
                if (owner != null)
                    owner.Font = value;
            }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                if (owner != null)
                    owner.ForeColor = value;
            }
        }

        public Color BackColor { get; set; }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
