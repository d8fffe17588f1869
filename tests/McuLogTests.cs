/*
 * Feeds the MCU log page both kinds of input it analyses and checks what it produces. A plain-text
 * log arrives as a file drop, so the analysis runs on the page's worker thread and the test waits
 * for it. A binary log is decoded against a CSV tag table through the Bin2Txt button, and the
 * saved result file is read back. Temporary files are written first and deleted at the end.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Charger_IOT_Tools.page.Log_Hunt;
using Xunit;

namespace Charger_IOT_Tools.Tests
{
    public class McuLogTests : Ui
    {
        [Fact]
        public void Dropped_text_log_is_analysed()
        {
            string log = Path.GetTempFileName();
            // Each raw line keeps its bracketed time stamp, and the expected lines below pair with
            // these one for one; for example, the two 'recv opcode = a1' lines become OTA attempts
            // 0 and 1.
            File.WriteAllLines(log, new[] {
                "[2026-12-18 10:00:00] Protocol Build Time Dec 18 2026",
                "[2026-12-18 10:00:01] recv opcode = a1",
                "[2026-12-18 10:00:02] recv mcu module cmd : 0035 a1 01 01 a2 01 00",
                "[2026-12-18 10:00:03] recv mcu module cmd : 0035 a1 01 01 a2 01 64",
                "[2026-12-18 10:00:04] Crc32 OK",
                "[2026-12-18 10:00:05] recv opcode = a1",
                "[2026-12-18 10:00:06] Error : OTA Time Out, Reboot WiFi Module",
                "[2026-12-18 10:00:07] recv opcode = 20a",
                "[2026-12-18 10:00:08] recv mcu module cmd : 0006 a1 01 01",
                "[2026-12-18 10:00:09] recv mcu module cmd : 0004 a1 01 01 a2 01 00",
                "[2026-12-18 10:00:10] recv mcu module cmd : 0027 a1 01 00",
            });
            MCU_Log_Form page = Open<MCU_Log_Form>("MCU_Log_ToolStripMenuItem");

            DataObject files = new DataObject(DataFormats.FileDrop, new[] { log });
            Control.CheckForIllegalCrossThreadCalls = true;           // the analysis thread leaves the text box to the UI thread
            Call(page, "MCU_Log_Form_DragDrop", page, new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
            // The drop handler starts hunt_tread. Waiting for it to end while pumping messages
            // lets its UI-thread updates land before the text is read.
            Assert.True(WaitFor(() => !Field<Thread>(page, "hunt_tread").IsAlive));
            Control.CheckForIllegalCrossThreadCalls = false;

            string text = Field<TextBox>(page, "Hunt_tBox").Text;
            Assert.StartsWith("开始分析", text);
            Assert.EndsWith("分析完成 ... ... \r\n", text);
            // Contains checks each translated line only for presence, not for order.
            foreach (string line in new[] {
                "[2026-12-18 10:00:00] MCU重启",
                "[2026-12-18 10:00:01] 第 0 次 OTA 开始",
                "[2026-12-18 10:00:02] 开始下载MCU固件",
                "[2026-12-18 10:00:03] 下载完成MCU固件",
                "[2026-12-18 10:00:04] OTA 完成",
                "[2026-12-18 10:00:05] 第 1 次 OTA 开始",
                "[2026-12-18 10:00:06] OTA 超时",
                "[2026-12-18 10:00:07] 蓝牙配网成功",
                "[2026-12-18 10:00:08] WiFi 配网成功",
                "[2026-12-18 10:00:09] 蓝牙已连接，WiFi连接断开",
                "[2026-12-18 10:00:10] 模组重启" })
            {
                Assert.Contains(line, text);
            }
            File.Delete(log);
        }

        [Fact]
        public void Binary_log_is_decoded_with_the_tag_table()
        {
            string csv = Path.GetTempFileName();
            File.WriteAllLines(csv, new[] { "0x0001,Old table %d,1" });
            MCU_Log_Form page = Open<MCU_Log_Form>("MCU_Log_ToolStripMenuItem");
            Call(page, "read_csv", csv);                               // a second table takes the first one's place
            File.WriteAllLines(csv, new[] {
                "0x0001,Boot reason %d,1",
                "0x0002,Reg %02x=%04x,2",
                "0x0003,Addr %08x val %X,2",
                "0x0004,Count %d done,1",
                "0x0005,Three %d %d %d,3",
            });
            string bin = Path.GetTempFileName();
            using (BinaryWriter w = new BinaryWriter(File.Create(bin)))
            {
                // Each record is 16 bytes, little-endian as BinaryWriter writes them: ushort head,
                // uint, ushort tag, then two uint arguments.
                Record(w, 0x55CA, 0x0001, 7, 0);
                Record(w, 0x1234, 0x0001, 8, 0);      // wrong head: skipped
                Record(w, 0x55CA, 0x0002, 0x0A, 0xBEEF);
                Record(w, 0x55CA, 0x0003, 0x1F, 0xAB);
                Record(w, 0x55CA, 0x0004, 5, 0);
                Record(w, 0x55CA, 0x0005, 1, 2);
                // Tag 0x0099 is absent from the table, so it yields an error line and a log entry
                // instead of a decoded line.
                Record(w, 0x55CA, 0x0099, 0, 0);
                w.Write(new byte[] { 0xCA, 0x55, 1, 2, 3 });              // a cut-off last record
            }
            Field<TextBox>(page, "CSV_file_tBox").Text = csv;
            Call(page, "read_csv", csv);
            Field<TextBox>(page, "Bin_File_textBox").Text = bin;
            Field<Button>(page, "Bin2Txt_Btn").PerformClick();

            string shown = Field<TextBox>(page, "Hunt_tBox").Text;
            // Everything after the marker is taken as the path, so this relies on the path ending
            // the text box.
            string saved = shown.Substring(shown.IndexOf("日志已保存至 : ") + "日志已保存至 : ".Length);
            string[] lines = File.ReadAllLines(saved);
            // Seven records with the right head would be too many: the six with head 0x55CA give
            // six lines, while the wrong-head record and the cut-off tail add none.
            Assert.Equal(6, lines.Length);
            Assert.EndsWith("] Boot reason 7", lines[0]);
            Assert.EndsWith("] Reg 0a=beef", lines[1]);
            // Per these expectations, %08x pads 0x1F to eight digits and %X still prints ab in
            // lower case.
            Assert.EndsWith("] Addr 0000001f val ab", lines[2]);
            Assert.EndsWith("] Count 5 done", lines[3]);
            // The format has three placeholders but only two arguments, so the third %d is left as
            // written.
            Assert.EndsWith("] Three 1 2 %d", lines[4]);
            Assert.EndsWith("] Error, Tag : 0x0099 Not Fine!!!", lines[5]);
            Assert.Contains("Not Fide Tag : 0x0099", Log);
            File.Delete(saved);
            File.Delete(csv);
            File.Delete(bin);
        }

        /// <summary>
        /// Writes one record in the layout the decoder reads; the uint after the head is the same
        /// for every record.
        /// </summary>
        static void Record(BinaryWriter w, ushort head, ushort tag, uint arg1, uint arg2)
        {
            w.Write(head);
            w.Write((uint)1766052000);
            w.Write(tag);
            w.Write(arg1);
            w.Write(arg2);
        }
    }
}
