/*
 * Checks the VIP settings screen, opened from the Tools link through OpenFromStrip, whose callback
 * works on the open form. The address is saved trimmed in local mode. Online mode disables the
 * address box and saves a fixed host. The open button hands a URL to whichever xdg-open comes
 * first on PATH, and the test puts a recording script there. A user other than 999 is refused
 * before any form opens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CyveTix.main_panels;
using Xunit;

namespace CyveTix.Tests
{
    /// <summary>VIP settings (VipManage), opened from the Tools panel.</summary>
    public class VipTests
    {
        public VipTests()
        {
            Db.Reset();
        }

        private static void OpenFromStrip(Action<Form> onForm)
        {
            Ui.Run(() => Ui.Call(new ToolsPanel(), "ll_vipgl_LinkClicked", null, EventArgs.Empty), onForm);
        }

        [Fact]
        public void AddressIsSavedInLocalAndOnlineMode()
        {
            OpenFromStrip(f =>
            {
                // On the shipped rows the screen opens in local mode.
                Assert.True(Ui.Field<RadioButton>(f, "radioButton2").Checked);
                // The surrounding spaces are trimmed before the address is saved, as the next
                // assert shows.
                Ui.Field<TextBox>(f, "textBox_ip").Text = " 192.168.1.10:8080 ";
                Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
            });
            Assert.Equal("192.168.1.10:8080", Db.Value("select ip_addr from vip_setting"));

            OpenFromStrip(f =>
            {
                Assert.Equal("192.168.1.10:8080", Ui.Field<TextBox>(f, "textBox_ip").Text);
                // Choosing online mode disables the address box. The save then stores the fixed
                // host, not the typed address.
                Ui.Field<RadioButton>(f, "radioButton1").Checked = true;
                Assert.False(Ui.Field<TextBox>(f, "textBox_ip").Enabled);
                Ui.Call(f, "button_save_Click", null, EventArgs.Empty);
            });
            Assert.Equal("vip.member-service.example", Db.Value("select ip_addr from vip_setting"));

            bool online = false;
            // A third open shows the saved online mode comes back with the box disabled.
            // Ui.Messages covers only this last run, which showed nothing.
            OpenFromStrip(f => online = Ui.Field<RadioButton>(f, "radioButton1").Checked && !Ui.Field<TextBox>(f, "textBox_ip").Enabled);
            Assert.True(online);
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void MemberPageOpensTheAddressOrTheHelpPage()
        {
            // A stand-in xdg-open records what it is asked to open, so no browser starts.
            string dir = Path.Combine(Path.GetTempPath(), "cyvetix_vip_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string opened = Path.Combine(dir, "opened");
            string script = Path.Combine(dir, "xdg-open");
            // The script writes its first argument to a temporary file and then renames it, so
            // WaitForFile never reads a half-written file.
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s' \"$1\" > \"" + opened + ".tmp\" && mv \"" + opened + ".tmp\" \"" + opened + "\"\n");
            using (Process chmod = Process.Start("chmod", "+x " + script))
            {
                chmod.WaitForExit();
            }
            string path = Environment.GetEnvironmentVariable("PATH");
            // The directory is put before the old PATH with the ':' separator, so this script is
            // found first; the finally block restores PATH.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            // Built as ll_vipgl_LinkClicked builds it, shown without a modal loop so that the
            // message box RunExe may show is answered by Ui.Run.
            VipManage f = new VipManage();
            common.setChmHelp(f);
            f.Show();
            try
            {
                // An empty address opens the help page beside the program. Beside the test host
                // there is no help folder, so RunExe names the page it was given in its message.
                string page = Application.StartupPath + "\\help\\no_vip.html";
                // Either RunExe reports the missing page in its one message, or the script
                // receives the page with backslashes turned into slashes. The assert accepts both.
                Ui.Run(() => Ui.Call(f, "button_open_Click", null, EventArgs.Empty));
                Assert.True(Ui.Messages.Count == 1 && Ui.Messages[0].EndsWith(page) || WaitForFile(opened) == page.Replace('\\', '/'),
                    string.Join("\n", Ui.Messages));

                // Deleting the record means the next wait only sees the next call.
                File.Delete(opened);
                Ui.Field<TextBox>(f, "textBox_ip").Text = "10.0.0.1:81";
                Ui.Run(() => Ui.Call(f, "button_open_Click", null, EventArgs.Empty));
                Assert.Equal("http://10.0.0.1:81", WaitForFile(opened));
                Assert.Equal("10.0.0.1:81", Db.Value("select ip_addr from vip_setting"));
                Assert.Empty(Ui.Messages);

                // Online mode opens the fixed host it saves, not the address typed before.
                File.Delete(opened);
                Ui.Field<RadioButton>(f, "radioButton1").Checked = true;
                Ui.Run(() => Ui.Call(f, "button_open_Click", null, EventArgs.Empty));
                Assert.Equal("http://vip.member-service.example", WaitForFile(opened));
            }
            finally
            {
                // The form was shown outside Ui.Run, so it is disposed here along with the
                // temporary directory.
                f.Dispose();
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        private static string WaitForFile(string file)
        {
            // The loop polls up to 100 times at 50 ms, about five seconds, and gives null if the
            // file never appears.
            for (int i = 0; i < 100 && !File.Exists(file); i++)
            {
                Thread.Sleep(50);
            }
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        [Fact]
        public void OnlyUser999OpensTheVipSettings()
        {
            // User 5 is not 999, so the link shows p1_jjsj and the callback never receives a form.
            login.user_id = "5";
            string opened = null;
            OpenFromStrip(f => opened = f.GetType().Name);
            Assert.Null(opened);
            Assert.Equal(new[] { Properties.Resources.p1_jjsj }, Ui.Messages);
        }
    }
}
