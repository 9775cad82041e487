using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace Free_File_Manger.Tests
{
    // Drives frmManger as a user would: opens it, calls its handlers, answers the windows it opens.
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        // A new working folder with the pen list (USB_DEVICES) holding `devices` and the drives' folders.
        public static string Desk(params string[] devices)
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            foreach (var drive in "PQ")
            {
                Directory.CreateDirectory(drive + ":\\Ap4");
                Directory.CreateDirectory(drive + ":\\Rec");
            }
            File.WriteAllLines("pens.txt", devices);
            Environment.SetEnvironmentVariable("USB_DEVICES", Path.Combine(dir, "pens.txt"));
            return dir;
        }

        // Opens the main window as the start does and returns it once its Load has run.
        public static frmManger Open()
        {
            var form = new frmManger();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Runs `action`, then pumps events until `until` holds; every modal window that opens meanwhile is
        // answered with the button `button`. Returns the texts of the windows answered.
        public static List<string> Answer(string button, Action action, Func<bool> until = null)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    var answer = Controls(form).OfType<Button>().FirstOrDefault(b => b.Text == button);
                    if (answer == null)
                    {
                        continue;
                    }
                    var text = form.GetType().GetField("msgbox_text", Any);
                    texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    answer.PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
                var end = DateTime.Now.AddSeconds(30);
                while (until != null && !until() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        // Runs `action` with the site out of reach.
        public static void Offline(Action action)
        {
            var proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9/");
            try
            {
                action();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandChild in Controls(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
