// Stand-in for DevExpress's WinForms editors (DevExpress.XtraEditors), each built on the matching Windows Forms control.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        MiddleLeft
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new TextEditProperties(this);
        }

        public TextEditProperties Properties { get; private set; }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new ComboBoxProperties(this);
        }

        public ComboBoxProperties Properties { get; private set; }
    }

    public class MRUEdit : ComboBoxEdit
    {
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            Properties = new PictureEditProperties(this);
        }

        public PictureEditProperties Properties { get; private set; }

        public object EditValue
        {
            get { return Image; }
            set { Image = (Image)value; }
        }
    }

    // One radio button per item, showing its description; EditValue is the checked item's value.
    public class RadioGroup : FlowLayoutPanel
    {
        private object editValue;

        public RadioGroup()
        {
            Properties = new RadioGroupProperties(this);
        }

        public event EventHandler SelectedIndexChanged;

        public RadioGroupProperties Properties { get; private set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                foreach (RadioButton rb in Controls)
                {
                    rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, value);
                }
            }
        }

        public override string Text
        {
            get { return Convert.ToString(editValue); }
        }

        internal void AddItem(RadioGroupItem item)
        {
            var rb = new RadioButton();
            rb.AutoSize = true;
            rb.Text = item.Description;
            rb.Tag = item;
            rb.Checked = Equals(item.Value, editValue);
            rb.CheckedChanged += rb_CheckedChanged;
            Controls.Add(rb);
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            var rb = (RadioButton)sender;
            if (rb.Checked)
            {
                editValue = ((RadioGroupItem)rb.Tag).Value;
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            }
        }
    }

    public class PanelControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public int ScrollBarSmallChange { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SplitContainerControl : SplitContainer
    {
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;

    public class EditProperties : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TextEditProperties : EditProperties
    {
        private readonly TextBox owner;

        internal TextEditProperties(TextBox owner)
        {
            this.owner = owner;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public MaskProperties Mask { get; } = new MaskProperties();

        public string NullText { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }

        public bool UseSystemPasswordChar
        {
            get { return owner.UseSystemPasswordChar; }
            set { owner.UseSystemPasswordChar = value; }
        }
    }

    public class ComboBoxItems
    {
        private readonly ComboBox owner;

        internal ComboBoxItems(ComboBox owner)
        {
            this.owner = owner;
        }

        public void AddRange(ICollection items)
        {
            var all = new object[items.Count];
            items.CopyTo(all, 0);
            owner.Items.AddRange(all);
        }
    }

    public class ComboBoxProperties : EditProperties
    {
        private readonly ComboBox owner;

        internal ComboBoxProperties(ComboBox owner)
        {
            this.owner = owner;
            Items = new ComboBoxItems(owner);
        }

        public ComboBoxItems Items { get; private set; }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public bool Sorted
        {
            get { return owner.Sorted; }
            set { owner.Sorted = value; }
        }
    }

    public class PictureEditProperties : EditProperties
    {
        private readonly PictureBox owner;

        internal PictureEditProperties(PictureBox owner)
        {
            this.owner = owner;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public BorderStyles BorderStyle { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return owner.SizeMode == PictureBoxSizeMode.StretchImage ? PictureSizeMode.Stretch : PictureSizeMode.Clip; }
            set { owner.SizeMode = value == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
        }
    }

    public class RadioGroupItems
    {
        private readonly RadioGroup owner;

        internal RadioGroupItems(RadioGroup owner)
        {
            this.owner = owner;
        }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (var item in items)
            {
                owner.AddItem(item);
            }
        }
    }

    public class RadioGroupProperties : EditProperties
    {
        internal RadioGroupProperties(RadioGroup owner)
        {
            Items = new RadioGroupItems(owner);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public BorderStyles BorderStyle { get; set; }

        public RadioGroupItems Items { get; private set; }
    }
}
