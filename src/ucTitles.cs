using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using FreeFileManager;

namespace Free_File_Manger
{
    public class ucTitles : UserControl
    {
        public event EventHandler _btAddRemoveRestore;
        private FlowLayoutPanel flp_Title;
        private PictureBox pb_Image;

        public ucTitles(cTitleDescription cTitle)
        {
            InitializeComponent();
            flp_Title.Controls.Add(NewLabel(cTitle.STitle, new Font(Font, FontStyle.Bold)));
            if (!string.IsNullOrEmpty(cTitle.SImageLocation))
            {
                flp_Title.Controls.Add(pb_Image);
                // loaded off the form's thread: under Mono a request begun there holds its connection
                // until that thread is free, and the form's next request on that thread then waits forever
                Task.Run(() => new WebClient().DownloadData(cTitle.SImageLocation))
                    .ContinueWith(ShowImage, TaskScheduler.FromCurrentSynchronizationContext());
            }
            flp_Title.Controls.Add(NewLabel(cTitle.SDescription, Font));
            foreach (var file in cTitle.LDownloadFiles)
            {
                var cb_File = new CheckBox();
                cb_File.AutoSize = true;
                cb_File.Text = file.SName + " (" + string.Join(", ", file.SLanguage) + ")";
                cb_File.Tag = file;
                cb_File.CheckedChanged += cb_File_CheckedChanged;
                flp_Title.Controls.Add(cb_File);
            }
        }

        private void InitializeComponent()
        {
            flp_Title = new FlowLayoutPanel();
            pb_Image = new PictureBox();
            flp_Title.FlowDirection = FlowDirection.TopDown;
            flp_Title.WrapContents = false;
            flp_Title.AutoSize = true;
            flp_Title.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flp_Title.MinimumSize = new Size(250, 0);
            flp_Title.MaximumSize = new Size(250, 0);
            pb_Image.Size = new Size(96, 96);
            pb_Image.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(flp_Title);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BorderStyle = BorderStyle.FixedSingle;
            Font = new Font("Tahoma", 8.25F);
        }

        private Label NewLabel(string sText, Font font)
        {
            var lb_Text = new Label();
            lb_Text.AutoSize = true;
            lb_Text.MaximumSize = new Size(240, 0);
            lb_Text.Font = font;
            lb_Text.Text = sText;
            return lb_Text;
        }

        public void UnCheckAll()
        {
            foreach (var cb_File in flp_Title.Controls.OfType<CheckBox>())
            {
                cb_File.Checked = false;
            }
        }

        private void cb_File_CheckedChanged(object sender, EventArgs e)
        {
            var cb_File = (CheckBox)sender;
            if (_btAddRemoveRestore != null)
            {
                _btAddRemoveRestore(new KeyValuePair<string, cFile>(cb_File.Checked ? "Add" : "Remove", (cFile)cb_File.Tag), e);
            }
        }

        private void ShowImage(Task<byte[]> tDownload)
        {
            if (tDownload.Exception != null)
            {
                pb_Image.Visible = false;
            }
            else if (!IsDisposed)
            {
                pb_Image.Image = Image.FromStream(new MemoryStream(tDownload.Result));
            }
        }
    }
}
