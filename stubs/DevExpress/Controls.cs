// Stand-in for DevExpress's editor helper types (DevExpress.XtraEditors.Controls and .Mask).
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
        Close
    }

    public enum BorderStyles
    {
        NoBorder
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; private set; }
        public string Description { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        RegEx
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}
