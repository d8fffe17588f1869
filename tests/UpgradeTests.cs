/*
 * Drives the update check end to end. A one-shot local HTTP server answers with a given
 * Release.ini body, and the 检查更新 dialog is opened from the main window. Its description is read
 * once it leaves the checking placeholder. The outcomes covered are a newer version, an equal
 * version, a malformed file and no server at all.
 */
using System.Configuration;
using System.Reflection;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Charger_IOT_Tools.page.Help;
using Xunit;

namespace Charger_IOT_Tools.Tests
{
    /// <summary>检查更新 against a Release.ini served on 127.0.0.1, where App.config's release_ini points.</summary>
    public class UpgradeTests : Ui
    {
        /// <summary>Serves <paramref name="release_ini"/> (none when null) where the setting points, opens 检查更新 from the main window.</summary>
        string Check(string release_ini)
        {
            HttpListener server = new HttpListener();
            if (release_ini != null)
            {
                // Stripping the file name leaves the directory URL as the listener prefix, which
                // HttpListener requires to end with a slash.
                server.Prefixes.Add(ConfigurationManager.AppSettings["release_ini"].Replace("Release.ini", ""));
                server.Start();
                // The background thread answers a single request and then ends.
                new Thread(() =>
                {
                    HttpListenerContext request = server.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes(release_ini);
                    request.Response.OutputStream.Write(body, 0, body.Length);
                    request.Response.Close();
                }) { IsBackground = true }.Start();
            }

            // Appending |更新 when the update button is enabled folds the button's state into the
            // one returned string.
            string shown = OpenDialog<UpgradeForm>("Upgrade_ToolStripMenuItem",
                upgrade => Field<RichTextBox>(upgrade, "Description_richTextBox").Text != "正在检查更新 ... ...",
                upgrade => Field<RichTextBox>(upgrade, "Description_richTextBox").Text + (Field<Button>(upgrade, "Upgrade_Btn").Enabled ? "|更新" : ""));
            server.Close();
            return shown;
        }

        [Fact]
        public void A_newer_version_is_shown_and_turns_the_update_button_on()
        {
            string ini = "Version=9.0.0.0\r\nDownloadLink=http://127.0.0.1/Charger_IOT_Tools.exe\r\n";
            Assert.Equal("发现新版本 !!!\r\n" + ini + "|更新", Check(ini));

            FieldInfo running = typeof(ToolWare).GetField("Version");   // 1.0.10.0 is newer than 1.0.9.0
            string version = ToolWare.Version;
            // Version is a public static field, so it is restored in finally because every later
            // test sees the same value.
            running.SetValue(null, "1.0.9.0");
            try
            {
                Assert.StartsWith("发现新版本", Check("Version=1.0.10.0\r\nDownloadLink=http://127.0.0.1/x.exe\r\n"));
            }
            finally
            {
                running.SetValue(null, version);
            }
        }

        [Fact]
        public void The_same_version_is_the_latest()
        {
            Assert.Equal("当前已是最新版本！！！", Check("Version=" + ToolWare.Version + "\r\nDownloadLink=http://127.0.0.1/x.exe\r\n"));
        }

        [Theory]
        [InlineData("DownloadLink=http://127.0.0.1/x.exe\r\n", "获取更新信息失败")]
        [InlineData(null, "获取更新信息失败")]
        [InlineData("Version=9.0.0.0\r\n", "发现新版本 !!!\r\n 获取下载链接失败!!")]
        public void Without_a_version_or_a_link_the_check_fails(string ini, string shown)
        {
            // A missing Version or no server gives the plain failure text. A Version without a
            // link gives the new-version header followed by the link failure. In none of these
            // cases is the update button turned on.
            Assert.Equal(shown, Check(ini));
        }
    }
}
