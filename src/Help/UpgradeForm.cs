/*
 * Checks a remote release description and, when it names a newer version, downloads a new
 * executable and swaps it in. Loading the form fetches the key=value text named by the release_ini
 * app setting, and its completion handler compares Version with ToolWare.Version and, if newer,
 * keeps DownloadLink and enables the button. The button downloads to new_exe_file, then the
 * completion handler renames the running executable aside, moves the download into its path and
 * restarts. WebClient raises these events on the UI thread that started it, so handlers touch
 * controls directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Reflection;


namespace Charger_IOT_Tools.page.Help
{
    public partial class UpgradeForm : Form
    {
        /// <summary>
        /// Set only when a newer version with a DownloadLink is found, and the button is first
        /// enabled only then, so the click handler never reads it as null.
        /// </summary>
        string newexe_downloadlink = null;
        /// <summary>
        /// A relative path, so the download lands in the current working directory.
        /// </summary>
        readonly string new_exe_file = "Charger_IOT_Tools_new.exe";
        /// <summary>
        /// Full path of the running assembly; during the swap it is renamed to this path plus
        /// ".delete".
        /// </summary>
        readonly string old_exe_file = Assembly.GetExecutingAssembly().Location;
    
        public UpgradeForm()
        {
            InitializeComponent();
        }

        private void UpgradeForm_Load(object sender, EventArgs e)
        {
            string release_ini = System.Configuration.ConfigurationManager.AppSettings["release_ini"];
            WebClient client = new WebClient();
            client.Encoding = Encoding.GetEncoding("UTF-8");
            client.DownloadStringAsync(new Uri(release_ini));
            client.DownloadStringCompleted += Client_DownloadStringCompleted;
        }
        /// <summary>
        /// 从网页下载Release配置文件并收到配置文件后的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                Description_richTextBox.Text = ("获取更新信息失败");
                return;
            }

            Dictionary<string, string> dict = new Dictionary<string, string>();  
            using (StringReader sr = new StringReader(e.Result))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {

                    if (line.Contains("="))
                    {
                        // Splitting at the first '=' only lets values contain '='; a repeated key
                        // keeps its last value, and lines without '=' are ignored.
                        string[] strArray = line.Split(new char[] { '=' }, 2);
                        string tag = strArray[0].Trim();
                        string contet = strArray[1].Trim();
                        dict[tag] = contet;
                    }
                }
            }
            
            // Version compares component by component, e.g. remote 1.10.0 against local 1.9.2
            // counts as newer; an equal or older remote version reports that the tool is current.
            if (!dict.ContainsKey("Version"))
            {
                Description_richTextBox.Text =("获取更新信息失败");

            }
            else if (new Version(dict["Version"]).CompareTo(new Version(ToolWare.Version)) <= 0)
            {
                Description_richTextBox.Text = ("当前已是最新版本！！！");
            }
            else
            {
                Description_richTextBox.Text = ("发现新版本 !!!");
                if (!dict.ContainsKey("DownloadLink"))
                {
                    Description_richTextBox.Text += ("\r\n 获取下载链接失败!!");
                }
                else
                {
                    Description_richTextBox.Text += "\r\n" + e.Result;
                    newexe_downloadlink = dict["DownloadLink"];
                    Upgrade_Btn.Enabled = true;
                }
            }
               
        }
        /// <summary>
        /// 点击下载后开始执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Upgrade_Btn_Click(object sender, EventArgs e)
        {
            // Kept disabled until the download ends so a second click cannot start another
            // download to the same file; the failure paths re-enable it.
            Upgrade_Btn.Enabled = false;
            // Removes a leftover from an earlier attempt before downloading under the same name.
            if (File.Exists(new_exe_file))
                File.Delete(new_exe_file);
            WebClient client = new WebClient();
            client.DownloadProgressChanged += Client_DownloadProgressChanged;
            client.DownloadFileCompleted += Client_DownloadFileCompleted; ;
            client.DownloadFileAsync(new Uri(newexe_downloadlink), new_exe_file);


        }

        //进度条
        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            Upgrade_progressBar.Value = e.ProgressPercentage;
        }
        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                Description_richTextBox.Text += "\r\n 下载失败!!";
                Upgrade_Btn.Enabled = true;
                return;
            }

            try
            {
                // A ".delete" file left by a previous update would make the rename below fail, so
                // it is removed first.
                if (File.Exists(old_exe_file + ".delete"))
                    File.Delete(old_exe_file + ".delete");

                // The running executable is renamed rather than deleted because Windows lets a
                // file in use be renamed; the download then takes its exact path.
                File.Move(old_exe_file, old_exe_file + ".delete");
                File.Move(new_exe_file, old_exe_file);
            }
            catch (Exception ex)
            {
                // If the first move succeeded but the second failed, the original path is empty,
                // so the renamed executable is moved back.
                if (!File.Exists(old_exe_file)) File.Move(old_exe_file + ".delete", old_exe_file); //换回原来的程序
                Description_richTextBox.Text += "\r\n 更新失败!! " + ex.Message;
                Upgrade_Btn.Enabled = true;
                return;
            }
            MessageBox.Show("更新成功,请点击确认重启该软件 ... ...","提示");
            // Restart launches the executable at the original path, which now holds the downloaded
            // version.
            Application.Restart();


        }

    }
}
