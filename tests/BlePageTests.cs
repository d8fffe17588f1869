using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Charger_IOT_Tools.page.Code;
using Xunit;

namespace Charger_IOT_Tools.Tests
{
    /// <summary>The BLE page with the charger stand-in as the device.</summary>
    public class BlePageTests : Ui
    {
        /// <summary>
        /// 180 × 23 + 77 = 4217 bytes, the size the OTA load log line must report.
        /// </summary>
        const int FILE_SIZE = 180 * 23 + 77;          // 24 packets, the last one of 77 bytes
        const string FILE_CRC32 = "F4C78E33";         // zlib crc32 0x338EC7F4, low byte first
        readonly AppForm page;
        /// <summary>
        /// Each byte is i × 7 + 3 cut to a byte, so neighbouring bytes differ and a packet taken
        /// from the wrong offset fails the comparison.
        /// </summary>
        readonly byte[] file = Enumerable.Range(0, FILE_SIZE).Select(i => (byte)(i * 7 + 3)).ToArray();

        public BlePageTests()
        {
            // Connect expects a single row from these three entries, the named device at -60, in
            // line with the scan test's rule that only named devices in range are listed.
            Environment.SetEnvironmentVariable("BLE_STUB_DEVICES", "112233445566,-60,Charger_A;AABBCCDDEEFF,-70,;010203040506,-85,Far_One");
            page = Open<AppForm>("BLE_ToolStripMenuItem");
            Field<Queue>(page, "CMD_Queue").Clear();
            // Without logging no "BLE →:" or "BLE ←:" lines are written, and Sent and the log
            // assertions would find nothing.
            Field<CheckBox>(Main, "Log_Enable_checkBox").Checked = true;
        }

        ListView Devices { get { return Field<ListView>(page, "BLE_Device_listView"); } }

        void Click(string button)
        {
            Field<Button>(page, button).PerformClick();
        }

        void Connect()
        {
            Click("BLE_Scan_Btn");
            Assert.True(WaitFor(() => Devices.Items.Count == 1));
            Devices.Items[0].Selected = true;
            Click("Connect_Btn");
            Assert.True(WaitFor(() => Log.Contains("Notify 成功")));
        }

        string Load(string method, string name_box, byte[] content = null)
        {
            string bin = Path.Combine(Path.GetTempPath(), "charger_test.bin");
            File.WriteAllBytes(bin, content ?? file);
            Field<TextBox>(page, name_box).Text = bin;
            Call(page, method, bin);
            return bin;
        }

        /// <summary>
        /// Timers are switched off so each tick happens only when the test calls its handler.
        /// </summary>
        void ManualTimers()
        {
            Field<Timer>(page, "CMD_Timer").Enabled = false;
            Field<Timer>(page, "Retry_Timer").Enabled = false;
        }

        /// <summary>The frames the page sent with an opcode, from the main log.</summary>
        static List<byte[]> Sent(int opcode)
        {
            return Log.Split('\n').Where(line => line.StartsWith("BLE →:"))
                .Select(line => ToolWare.HexStringToByteArray(line.Substring(6).Trim()))
                .Where(frame => ((frame[7] << 8) | frame[8]) == opcode).ToList();
        }

        /// <summary>Each data packet carries its index in TLV A2 and 180 bytes of the file from TLV A3 on, zeros past its end.</summary>
        void AssertPackets(List<byte[]> packets, int count)
        {
            Assert.Equal(count, packets.Count);
            for (int i = 0; i < count; i++)
            {
                byte[] p = packets[i];
                // 9 header bytes, 12 bytes of TLV ahead of the payload, 180 payload bytes and 1
                // closing byte make 202.
                Assert.Equal(9 + 12 + 180 + 1, p.Length);
                Assert.Equal(i, p[9 + 6] | (p[9 + 7] << 8));
                // For the last packet, i = 23, this is 4217 - 4140 = 77, and the remaining 103
                // payload bytes must be zero.
                int len = Math.Min(180, FILE_SIZE - i * 180);
                Assert.Equal(file.Skip(i * 180).Take(len), p.Skip(21).Take(len));
                Assert.All(p.Skip(21 + len).Take(180 - len), b => Assert.Equal(0, b));
            }
        }

        [Fact]
        public void Scan_lists_named_devices_in_range_and_follows_their_signal()
        {
            Environment.SetEnvironmentVariable("BLE_STUB_DEVICES", "112233445566,-60,Charger_A;112233445566,-60,Charger_A;AABBCCDDEEFF,-70,");
            Click("BLE_Scan_Btn");                                    // two adverts of one device before its lookup ends
            Assert.True(WaitFor(() => Devices.Items.Count == 1));
            WaitFor(() => false, 1500);                               // more adverts: still one row
            Assert.True(Devices.Items.Count == 1);
            ListViewItem row = Devices.Items[0];
            // Address 0x112233445566 appears low byte first, as 66:55:44:33:22:11.
            Assert.Equal(new[] { "66:55:44:33:22:11", "-60", "Charger_A" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Contains("开始扫描", Log);

            Environment.SetEnvironmentVariable("BLE_STUB_DEVICES", "112233445566,-50,Charger_A");
            Assert.True(WaitFor(() => row.SubItems[1].Text == "-50"));

            Click("BLE_Stop_Btn");
            Assert.Contains("扫描停止", Log);
            Environment.SetEnvironmentVariable("BLE_STUB_DEVICES", "112233445566,-40,Charger_A");
            Assert.False(WaitFor(() => row.SubItems[1].Text == "-40", 2000));
        }

        [Fact]
        public void Connect_shows_the_service_and_its_characteristics()
        {
            Connect();
            TreeNode service = Field<TreeView>(page, "Gatt_treeView").Nodes.Cast<TreeNode>().Single();
            Assert.StartsWith("服务:0000fff0-", service.Text);
            Assert.Equal(new[] { "(Read)", "(Write)", "(WriteWithoutResponse)", "(Notify)" },
                service.Nodes.Cast<TreeNode>().Select(n => n.Text.Substring(n.Text.IndexOf('('))));
        }

        [Fact]
        public void Send_frames_the_command_and_logs_the_answer()
        {
            Click("Send_Btn");
            Assert.Contains("蓝牙设备未连接", Log);

            Connect();
            Field<ComboBox>(page, "Bassiness_Type_cBox").SelectedItem = "0C";
            Field<TextBox>(page, "Opcode_tBox").Text = "01 02";
            Field<TextBox>(page, "TLV_tBox").Text = "A1 01 21";
            Click("Send_Btn");
            // Worked frame: FF 09, total length 0D = 13 bytes, 00 03 01, business type 0C, opcode
            // 01 02, TLV A1 01 21. The last byte 77 is the XOR of the twelve before it.
            Assert.Contains("BLE →:FF 09 0D 00 03 01 0C 01 02 A1 01 21 77", Log);
            Assert.True(WaitFor(() => Log.Contains("BLE ←:FF 09 0B 00 03 01 0C 09 02 00 F8")));

            Field<TextBox>(page, "Opcode_tBox").Text = "012";
            Click("Send_Btn");
            // An odd-length opcode must not produce a second 0x0102 frame.
            Assert.Single(Sent(0x0102));
        }

        [Fact]
        public void Mcu_ota_sends_the_file_in_packets_until_done()
        {
            Connect();
            // A larger file is loaded first, so the log line below checks that the second load
            // replaces its figures.
            Load("load_ota_bin", "OTA_FileName_tBox", Enumerable.Repeat((byte)0xEE, FILE_SIZE + 200).ToArray());
            Load("load_ota_bin", "OTA_FileName_tBox");
            // Packet Number 24 is 4217 / 180 rounded up.
            Assert.Contains("File Size : 4217 Byte, Packet Size : 256, Packet Number: 24, CRC32 :" + FILE_CRC32, Log);

            Click("OTA_Btn");
            Assert.True(WaitFor(() => Log.Contains("OTA完成")));
            Assert.Equal("100%", Field<Label>(page, "OTA_Progress_Label").Text);
            Assert.Equal(100, Field<ProgressBar>(page, "OTA_ProgressBar").Value);
            byte[] start = Sent(0x63).Single();
            Assert.Equal(new byte[] { 0xA2, 0x05, 0x03, 0x79, 0x10, 0, 0, 0xA3, 0x02, 0x01, 10, 0xA4, 0x03, 0x02, 180, 0, 0xA5, 0x03, 0x02, 24, 0 }, start.Skip(12).Take(21));
            AssertPackets(Sent(0x64), 24);

            ManualTimers();                                           // a second run follows its progress from 0
            Click("OTA_Btn");
            Pump();
            Call(page, "CMD_Timer_Tick", null, EventArgs.Empty);
            // 41% is 10 × 100 / 24 in integer division: the ten packets sent once the start
            // frame's answer is handled.
            Assert.Equal("41%", Field<Label>(page, "OTA_Progress_Label").Text);
            Pump();
        }

        [Fact]
        public void Flash_start_frame_carries_the_crc_and_continue_sends_the_next_packets()
        {
            Connect();
            ManualTimers();
            Load("load_flash_bin", "Flash_FileName_tBox");

            Click("Flash_Btn");
            // The four CRC bytes sit at offset 9 + 24 + 3 of the flash start frame and are
            // compared as plain hex text.
            Assert.Equal(FILE_CRC32, ToolWare.ByteArrayToString(Sent(0xF0).Single(), 4, 9 + 24 + 3).Replace(" ", ""));
            Pump();
            Call(page, "CMD_Timer_Tick", null, EventArgs.Empty);      // the start is answered: packets 0..9
            Pump();
            Click("FLASH_Continue_Btn");                              // packets 10..19
            Pump();
            Call(page, "CMD_Timer_Tick", null, EventArgs.Empty);      // answers: packets 20..23, done
            AssertPackets(Sent(0xF1), 24);
            Assert.Contains("OTA完成", Log);
            Assert.Equal("100%", Field<Label>(page, "Flash_Progress_Label").Text);
        }

        [Fact]
        public void Without_an_answer_the_next_packets_go_out_after_four_seconds()
        {
            Connect();
            ManualTimers();
            Load("load_ota_bin", "OTA_FileName_tBox");
            Click("OTA_Btn");
            Pump();
            Call(page, "CMD_Timer_Tick", null, EventArgs.Empty);
            Assert.Equal(10, Sent(0x64).Count);

            for (int second = 0; second < 3; second++) Call(page, "Retry_Timer_Tick", null, EventArgs.Empty);
            Assert.Equal(10, Sent(0x64).Count);
            // The fourth Retry_Timer_Tick without a handled answer sends the next ten packets.
            Call(page, "Retry_Timer_Tick", null, EventArgs.Empty);
            Assert.Contains("Retry Time Out", Log);
            AssertPackets(Sent(0x64), 20);
            Pump();                                                   // the answers on their way, before xunit waits for them
        }

        [Fact]
        public void Answers_shorter_than_10_bytes_are_skipped_and_a_flash_state_is_logged()
        {
            Connect();
            ManualTimers();
            Load("load_flash_bin", "Flash_FileName_tBox");
            Queue answers = Field<Queue>(page, "CMD_Queue");

            answers.Enqueue(new byte[] { 0xFF, 0x09, 0x09, 0x00, 0x03, 0x01, 0x0F, 0x08, 0xF1 });   // an answer with no state byte
            Call(page, "CMD_Timer_Tick", null, EventArgs.Empty);
            // The 9-byte answer sends no data packet.
            Assert.Empty(Sent(0xF1));

            // Opcode 08 F1 is 0xF1 with 0x800 set, and its state byte is 05. The page logs state 5
            // and still sends the first ten packets.
            answers.Enqueue(new byte[] { 0xFF, 0x09, 0x0B, 0x00, 0x03, 0x01, 0x0F, 0x08, 0xF1, 0x05, 0x1F });
            Call(page, "CMD_Timer_Tick", null, EventArgs.Empty);
            Assert.Contains("recv State :5", Log);
            Assert.Equal(10, Sent(0xF1).Count);
        }
    }
}
