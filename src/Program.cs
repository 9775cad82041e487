using System;
using System.Windows.Forms;

namespace Free_File_Manger
{
    static class Program
    {
        public const int c_nMaxSimultaneousPenConnections = 1;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmManger());
        }
    }
}
