/*
 * Holds the main window's handlers and the static helpers. Each menu item opens a new instance of
 * another form: the BLE and MCU log windows open modeless, and the about and update windows open
 * modal. The checkbox copies its state into the static Log_Enable flag for other code to read. The
 * helpers convert between bytes and spaced hex text and compute a CRC32.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using Charger_IOT_Tools.page.Code;
using Charger_IOT_Tools.page.Help;
using Charger_IOT_Tools.page.Log_Hunt;

namespace Charger_IOT_Tools
{
    public partial class ToolWare : Form
    {
        public static bool Log_Enable = false;
        public static readonly string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public ToolWare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 字节数组转换成十六进制字符串, 空格分隔
        /// </summary>
        public static string ByteArrayToString(byte[] data, int len, int start)
        {
            // Bytes 0C, 01, 02 give "0C 01 02". The arguments arrive as len, start but
            // BitConverter takes start, len, and it throws if they pass the array's end.
            return BitConverter.ToString(data, start, len).Replace('-', ' ');
        }

        /// <summary>
        /// 十六进制字符串(可带空格)转换成字节数组
        /// </summary>
        public static byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");
            // A trailing odd digit is dropped, so "012" gives the single byte 01. A non-hex pair
            // makes Convert.ToByte throw.
            byte[] data = new byte[s.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            }
            return data;
        }

        /// <summary>
        /// CRC32 (多项式 0xEDB88320, 与 zlib 相同)
        /// </summary>
        public static UInt32 calculate_crc32(byte[] data, int len)
        {
            UInt32 crc = 0xFFFFFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            // With len 0 the loop never runs, and the result is 0.
            return crc ^ 0xFFFFFFFF;
        }

        private void Log_Enable_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            Log_Enable = Log_Enable_checkBox.Checked;
        }

        private void BLE_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AppForm().Show();
        }

        private void MCU_Log_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new MCU_Log_Form().Show();
        }

        private void About_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog();
        }

        private void Upgrade_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new UpgradeForm().ShowDialog();
        }
    }
}
