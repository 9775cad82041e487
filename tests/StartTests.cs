/*
 * Tests the program from start-up. Main is run as a whole, and the form is also opened while the
 * site is out of reach. The update-check, support and how-to-use links are clicked, and the
 * windows they open are answered through Ui.Answer. While Main runs its window, a timer on the
 * same thread inspects the window and then closes it, and the results are asserted after Main
 * returns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Free_File_Manger.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensLoginPanelWithCatalogue()
        {
            Ui.Desk();
            frmManger shown = null;
            string[] titles = null, languages = null;
            // The timer ticks inside the message loop Main runs, polling every 200 ms until a
            // visible frmManger appears; the test relies on closing it to let the Invoke below
            // return.
            var check = new Timer { Interval = 200 };
            check.Tick += delegate
            {
                shown = Application.OpenForms.OfType<frmManger>().FirstOrDefault(f => f.Visible);
                if (shown == null)
                {
                    return;
                }
                check.Stop();
                titles = Ui.Get<ComboBox>(shown, "mr_Titles").Items.Cast<string>().ToArray();
                languages = Ui.Get<ComboBox>(shown, "cb_Languages").Items.Cast<string>().ToArray();
                Assert.Equal(0, shown.Controls.GetChildIndex(Ui.Get<PanelControl>(shown, "pnl_Login")));
                // By the time the main window is visible, the opening screen is no longer shown.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LoadOpeningScreen && f.Visible);
                shown.Close();
            };
            check.Start();

            // Program.Main is not public, so it is found and invoked by reflection.
            typeof(frmManger).Assembly.GetType("Free_File_Manger.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Assert.Equal("FreeLINK v 1.0.0.0", shown.Text);
            Assert.Equal(new[] { "Counting Ducks", "Songs of the Sea", "The Little Red Hen", "The Sleepy Bear" }, titles);
            // The order of the language list is not fixed, so it is sorted before comparing.
            Assert.Equal(new[] { "English", "French", "Spanish" }, languages.OrderBy(l => l));
        }

        [Fact]
        public void UnreachableSiteIsReportedThenLoginPanel()
        {
            Ui.Desk();
            Ui.Offline(() =>
            {
                frmManger form = null;
                // With the default proxy unreachable, loading the form raises exactly one message
                // box, which is answered with OK.
                var texts = Ui.Answer("OK", () => form = Ui.Open());
                Assert.Contains("There has been an error in communication with server", Assert.Single(texts));
                // Even after the error the login panel is at the front.
                Assert.Equal(0, form.Controls.GetChildIndex(Ui.Get<PanelControl>(form, "pnl_Login")));
                form.Dispose();
            });
        }

        [Fact]
        public void CheckForUpdatesReportsNewerVersion()
        {
            Ui.Desk();
            using (var form = Ui.Open())
            {
                var texts = Ui.Answer("OK", () => Ui.Call(form, "lb_UpdateCheck_LinkClicked", null, null));
                Assert.Equal("A newer version, 1.1.0.0, is available. You have version 1.0.0.0.", Assert.Single(texts));
            }
        }

        [Fact]
        public void SupportAndHowToUseOpenAndClose()
        {
            Ui.Desk();
            using (var form = Ui.Open())
            {
                // Both windows are answered with their Close button; they have no msgbox_text
                // field, so their window titles are collected instead.
                var texts = Ui.Answer("Close", () =>
                {
                    Ui.Call(form, "linkSupport_LinkClicked", null, null);
                    Ui.Call(form, "simpleButton1_Click", null, EventArgs.Empty);
                });
                Assert.Equal(new[] { "Support", "How to Use" }, texts);
                // Answering them closed both windows.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is SupportForm || f is HowToUse);
            }
        }
    }
}
