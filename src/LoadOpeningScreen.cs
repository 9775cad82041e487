using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Free_File_Manger
{
    // Shown with ShowDialog on its own thread; the form's thread calls MessageShow and makeProgress.
    public class LoadOpeningScreen : XtraForm
    {
        private Label lb_Message;
        private ProgressBar pb_Progress;
        private readonly object _lock = new object();
        private readonly ManualResetEvent _mreLoaded = new ManualResetEvent(false);
        private Thread _tScreen;
        private string _sMessage = "";
        private int _iProgress;
        private bool _bShown;
        private bool _bDone;

        public LoadOpeningScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lb_Message = new Label();
            pb_Progress = new ProgressBar();
            lb_Message.Location = new Point(20, 25);
            lb_Message.Size = new Size(360, 25);
            pb_Progress.Location = new Point(20, 60);
            pb_Progress.Size = new Size(360, 23);
            Controls.Add(lb_Message);
            Controls.Add(pb_Progress);
            ClientSize = new Size(400, 110);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public void MessageShow(string sMessage)
        {
            lock (_lock)
            {
                _sMessage = sMessage;
                PassOn();
            }
        }

        public void makeProgress(int iStep)
        {
            lock (_lock)
            {
                _iProgress += iStep;
                PassOn();
            }
            if (_iProgress >= 100)
            {
                // the screen closes itself; wait till its thread is over, so aborting it does nothing
                _mreLoaded.WaitOne();
                _tScreen.Join();
            }
        }

        private void PassOn()
        {
            if (_bShown && !_bDone)
            {
                _bDone = _iProgress >= 100;
                BeginInvoke(new MethodInvoker(ShowState));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _tScreen = Thread.CurrentThread;
            _mreLoaded.Set();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lock (_lock)
            {
                _bShown = true;
                _bDone = _iProgress >= 100;
            }
            ShowState();
        }

        private void ShowState()
        {
            lock (_lock)
            {
                lb_Message.Text = _sMessage;
                pb_Progress.Value = Math.Min(_iProgress, 100);
            }
            if (pb_Progress.Value == 100)
            {
                Close();
            }
        }
    }
}
