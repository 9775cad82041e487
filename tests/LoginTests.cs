/*
 * Tests the login and registration panels of frmManger. Each test opens the form in a fresh
 * working folder. It fills the text fields directly and invokes the key, click and leave handlers
 * by reflection. Success is judged by the z-order: the main screen counts as shown once pnl_Login
 * is moved to the back of the form's controls. Error messages are read from the status label or
 * the error box. Modal messages are answered through Ui.Answer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Free_File_Manger.Tests
{
    public class LoginTests
    {
        static bool MainScreenShown(frmManger form)
        {
            // In Windows Forms child index 0 is the front of the z-order, so the last index means
            // the login panel has been sent behind everything else.
            return form.Controls.GetChildIndex(Ui.Get<PanelControl>(form, "pnl_Login")) == form.Controls.Count - 1;
        }

        static string LogIn(frmManger form, string sUserName, string sPassword)
        {
            Ui.Get<TextEdit>(form, "tb_USerName").Text = sUserName;
            Ui.Get<TextEdit>(form, "tb_Password").Text = sPassword;
            // Releasing Enter in the password box is what starts the login.
            Ui.Call(form, "tb_Password_KeyUp", null, new KeyEventArgs(Keys.Return));
            var status = Ui.Get<LabelControl>(form, "lb_LoginStatus");
            // Null means the status label stayed hidden, that is, no error was reported.
            return status.Visible ? status.Text : null;
        }

        [Fact]
        public void LoginShowsEveryTitle()
        {
            Ui.Desk();
            using (var form = Ui.Open())
            {
                Assert.Null(LogIn(form, "reader", "reader-pass"));
                Assert.True(MainScreenShown(form));
                var titles = Ui.Get<FlowLayoutPanel>(form, "tbpnl_SiteFiles");
                // Four titles holding six files in all.
                Assert.Equal(4, titles.Controls.OfType<ucTitles>().Count());
                Assert.Equal(6, Ui.Controls(titles).OfType<CheckBox>().Count());
            }
        }

        [Fact]
        public void LoginFailuresAreShown()
        {
            Ui.Desk();
            using (var form = Ui.Open())
            {
                Assert.Equal("Wrong Username or Password", LogIn(form, "reader", "wrong"));
                // An empty password is caught before the server is asked.
                Assert.Equal("Please Enter Username and Password", LogIn(form, "reader", ""));
                var proxy = Environment.GetEnvironmentVariable("http_proxy");
                // A proxy at local port 9 is expected to refuse the connection, so a correct
                // password still fails with a connection error; the old value is put back in
                // finally so other tests are unaffected.
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9/");
                try
                {
                    Assert.StartsWith("Cannot Connect To Server", LogIn(form, "reader", "reader-pass"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("http_proxy", proxy);
                }
                // None of the three failures moved the login panel to the back.
                Assert.False(MainScreenShown(form));
            }
        }

        [Fact]
        public void CantLoginHelpThenUsernameLabelOpensMainScreen()
        {
            Ui.Desk();
            using (var form = Ui.Open())
            {
                // The help link opens one modal window, which is answered with OK and whose text
                // mentions the proxy server.
                var texts = Ui.Answer("OK", () => Ui.Call(form, "btCantLogin_LinkClicked", null, null));
                Assert.Contains("Proxy Server", Assert.Single(texts));
                var label = Ui.Get<LabelControl>(form, "labelControl5");
                // After the help is shown, labelControl5 is coloured red.
                Assert.Equal(Color.Red, label.ForeColor);

                // Clicking the label opens the main screen without logging in, with the four
                // titles loaded.
                Ui.Call(form, "labelControl5_Click", label, EventArgs.Empty);
                Assert.True(MainScreenShown(form));
                Assert.Equal(4, Ui.Get<FlowLayoutPanel>(form, "tbpnl_SiteFiles").Controls.Count);
            }
        }

        static void FillRegistration(frmManger form, string sName, string sPassword, string sFullName)
        {
            Ui.Get<TextEdit>(form, "tb_NewUsername").Text = sName;
            Ui.Get<TextEdit>(form, "tb_NewPassword").Text = sPassword;
            Ui.Get<TextEdit>(form, "tb_RetypePassword").Text = sPassword;
            // The e-mail is built from the name, so an empty name still gives "@mail.example".
            Ui.Get<TextEdit>(form, "tb_NewEmail").Text = sName + "@mail.example";
            Ui.Get<TextEdit>(form, "tb_FullName").Text = sFullName;
        }

        [Fact]
        public void RegisterNewUserWhoThenLogsIn()
        {
            Ui.Desk();
            // A random eight-character suffix keeps the name new on every run, so registration
            // never meets "Username already taken".
            var sName = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var form = Ui.Open())
            {
                Ui.Call(form, "linkLabel2_LinkClicked", null, null);
                var register = Ui.Get<PanelControl>(form, "pnl_Register");
                // The registration link brings pnl_Register to the front of its parent.
                Assert.Equal(0, register.Parent.Controls.GetChildIndex(register));

                FillRegistration(form, sName, "secret", "New User");
                Ui.Get<TextEdit>(form, "tb_RetypePassword").Text = "secrte";
                // Leaving the retype box with a mismatch shows one message, and then both password
                // boxes are cleared.
                var texts = Ui.Answer("OK", () => Ui.Call(form, "tb_RetypePassword_Leave", null, EventArgs.Empty));
                Assert.Equal(new[] { "Password value do not match" }, texts);
                Assert.Equal("", Ui.Get<TextEdit>(form, "tb_NewPassword").Text);
                Assert.Equal("", Ui.Get<TextEdit>(form, "tb_RetypePassword").Text);

                FillRegistration(form, sName, "secret", "New User");
                var userType = Ui.Get<RadioGroup>(form, "radioGroup1");
                var institution = Ui.Get<TextEdit>(form, "tb_InstituitionName");
                // User type "6" shows the institution box and "8" hides it again.
                userType.EditValue = "6";
                Assert.True(institution.Visible);
                userType.EditValue = "8";
                Assert.False(institution.Visible);
                // A valid registration logs the new user straight into the main screen.
                Ui.Call(form, "bt_CreateNew_Click", null, EventArgs.Empty);
                Assert.True(MainScreenShown(form));
            }
            // A second, fresh form logs in with the new name, so the account outlasts the form
            // that created it.
            using (var form = Ui.Open())
            {
                Assert.Null(LogIn(form, sName, "secret"));
                Assert.True(MainScreenShown(form));
            }
        }

        [Fact]
        public void RegistrationErrorsAreListedAndCancelGoesBack()
        {
            Ui.Desk();
            using (var form = Ui.Open())
            {
                Ui.Call(form, "linkLabel2_LinkClicked", null, null);
                var errors = Ui.Get<RichTextBox>(form, "lb_ErrorReport");
                FillRegistration(form, "", "", "");
                Ui.Call(form, "bt_CreateNew_Click", null, EventArgs.Empty);
                // Each missing field adds a line ending in " \n", in the order username, password,
                // full name; the e-mail is not reported because it is never empty here.
                Assert.Equal("Username cannot be left empty \nPassword cannot be left empty \nFullname cannot be left empty \n",
                             errors.Text);

                FillRegistration(form, "reader", "other", "Other Reader");
                Ui.Call(form, "bt_CreateNew_Click", null, EventArgs.Empty);
                // "reader" already exists, so registration stops with this error and the login
                // panel stays in front.
                Assert.StartsWith("Username already taken", errors.Text);
                Assert.False(MainScreenShown(form));

                Ui.Call(form, "bt_LoginBak_Click", null, EventArgs.Empty);
                var login = Ui.Get<PanelControl>(form, "pnl_LoginMain");
                // Cancel brings pnl_LoginMain back to the front of its parent.
                Assert.Equal(0, login.Parent.Controls.GetChildIndex(login));
            }
        }
    }
}
