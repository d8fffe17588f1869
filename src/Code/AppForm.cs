/*
 * Scans for Bluetooth LE advertisers, connects to a chosen device, discovers its GATT services and
 * characteristics, and streams binary images to it as framed packets. Advertisements fill a list
 * view whose row order matches DeviceList and the values in Device_Indexs, and Connect walks
 * services and characteristics into the tree and CurrentCharacteristicList, subscribing to each
 * notify or indicate characteristic. Notifications are queued on the WinRT callback thread and
 * drained on the UI thread by a 50 ms timer, which dispatches on opcode to send the next batch of
 * image packets. OTA and Flash transfers share packet_index, progress, block_count, the start time
 * and current_Transmitting, so the two must not run at once; a 1 s timer resends a batch when
 * replies stop. Every outgoing frame goes through BLE_Write_CMD, which wraps a TLV payload and
 * writes it to the first write-without-response characteristic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Forms;

using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Security.Cryptography;
using Windows.Foundation;

namespace Charger_IOT_Tools.page.Code
{
    public partial class AppForm : Form
    {
        /// <summary>
        /// Used with Control.Invoke so the GATT discovery callbacks, which run off the UI thread,
        /// add tree nodes on the UI thread.
        /// </summary>
        public delegate void Gatt_Tree_Add_Server_delegate(string s);
        public delegate void Gatt_Tree_Add_Character_delegate(string s, int tag);

        /// <summary>
        /// Value written to the client configuration descriptor by notify(), for characteristics
        /// flagged Notify or Indicate alike.
        /// </summary>
        const GattClientCharacteristicConfigurationDescriptorValue CHARACTERISTIC_NOTIFICATION_TYPE = GattClientCharacteristicConfigurationDescriptorValue.Notify;
        /// <summary>
        /// Image bytes per data packet; the start commands send only its low byte, so it must stay
        /// below 256.
        /// </summary>
        const int PACKET_SIZE = 180;
        /// <summary>
        /// 0x0100000 is 1,048,576 bytes; longer OTA files are cut to this length on load.
        /// </summary>
        const int OTA_BIN_MAX_SIZE = 0x0100000;
        /// <summary>
        /// 15 × 1024 × 1024 = 15,728,640 bytes; the buffer below is allocated at this size up
        /// front.
        /// </summary>
        const int FLASH_BIN_MAX_SIZE = (15 * 1024 * 1024);


        BluetoothLEDevice CurrentDevice = null;
        BluetoothLEAdvertisementWatcher Watcher = null;

        /// <summary>
        /// Next row number to hand out; it matches the list view row and the DeviceList position
        /// because all three grow together and are cleared together.
        /// </summary>
        int Device_index = 0;
        List<BluetoothLEDevice> DeviceList = new List<BluetoothLEDevice>();
        /// <summary>
        /// Maps a 64-bit Bluetooth address to its list row, so repeat advertisements update RSSI
        /// instead of adding rows.
        /// </summary>
        Dictionary<ulong, int> Device_Indexs = new Dictionary<ulong, int>();

        /// <summary>
        /// Next tag for a characteristic node; equals that characteristic's position in
        /// CurrentCharacteristicList.
        /// </summary>
        int Character_index = 0;
        public List<GattCharacteristic> CurrentCharacteristicList = new List<GattCharacteristic>();

        /// <summary>
        /// Shared by OTA and Flash sending: index of the next packet to send, which is also its
        /// sequence number on the wire.
        /// </summary>
        int packet_index = 0;
        int progress = 0;
        DateTime ota_start_datetime = DateTime.Now;
        byte[] ota_bin_data = new byte[OTA_BIN_MAX_SIZE];
        UInt32 ota_data_crc32 = 0;
        int ota_packet_count = 0;
        int ota_data_size = 0;
        /// <summary>
        /// 0 means idle; OTA_Send_Data sets 2 and Flash_Send_Data sets 3 after a batch, which is
        /// what Retry_Timer_Tick switches on.
        /// </summary>
        int current_Transmitting = 0;
        /// <summary>
        /// Retry ticks since the last batch was sent; each send batch resets it.
        /// </summary>
        int block_count = 0;

        byte[] flash_bin_data = new byte[FLASH_BIN_MAX_SIZE];
        UInt32 flash_data_crc32 = 0;
        int flash_packet_count = 0;
        int flash_data_size = 0;


        /// <summary>
        /// Written by Characteristic_ValueChanged on a WinRT thread and read by CMD_Timer_Tick on
        /// the UI thread, so it is wrapped as a synchronized queue.
        /// </summary>
        static Queue CMD_Queue = Queue.Synchronized(new Queue());

        private void OnAdvertisementReceived(BluetoothLEAdvertisementWatcher watcher, BluetoothLEAdvertisementReceivedEventArgs eventArgs)
        {
            short rssi = eventArgs.RawSignalStrengthInDBm;
            UInt64 address = eventArgs.BluetoothAddress;
            // Takes the low six bytes of the address; BitConverter emits them least-significant
            // first on little-endian hosts, and the dashes become colons.
            string addr_str = BitConverter.ToString(BitConverter.GetBytes(address), 0, 6).Replace('-', ':');
            string name = eventArgs.Advertisement.LocalName;
            int out_index;

            if (Device_Indexs.TryGetValue(address, out out_index))
            {//包含Key
                // Guards the row lookup if the map still holds an entry while the list has no
                // rows.
                if (BLE_Device_listView.Items.Count == 0) return;
                BLE_Device_listView.Items[out_index].SubItems[1].Text = rssi.ToString();
            }
            else
            {
                // Advertisers with no local name are never listed.
                if (name.Length < 1) return;
                // Device resolution completes later on another thread, so several advertisements
                // from one address can each start a lookup before the first finishes.
                BluetoothLEDevice.FromBluetoothAddressAsync(address).Completed = new AsyncOperationCompletedHandler<BluetoothLEDevice>((IAsyncOperation<BluetoothLEDevice> asyncInfo, AsyncStatus asyncStatus) =>
                {
                    if (asyncStatus == AsyncStatus.Completed)
                    {
                        if (asyncInfo.GetResults() == null)
                        {
                            Console.WriteLine("FromBluetoothAddressAsync Fail");
                        }
                        else if (!Device_Indexs.ContainsKey(address))
                        {
                            ListViewItem item = new ListViewItem();
                            item.Text = addr_str;
                            item.SubItems.Add(rssi.ToString());
                            item.SubItems.Add(name);
                            // The row number is stored in Tag; DeviceList, the list view and
                            // Device_Indexs are appended in the same step so their indexes stay
                            // aligned.
                            item.Tag = Device_index;

                            DeviceList.Add(asyncInfo.GetResults());
                            BLE_Device_listView.Items.Add(item);
                            Device_Indexs.Add(address, Device_index);
                            Device_index++;
                        }
                    }
                });

            }

        }

        /// <summary>
        /// Needs CurrentDevice set by Connect_Btn_Click; results arrive asynchronously and feed the
        /// tree and FindCharacteristic.
        /// </summary>
        private void Connect_Device()
        {
            if (CurrentDevice == null)
            {
                Console.WriteLine("CurrentDevice is None");
                return;
            }
            CurrentDevice.GetGattServicesAsync().Completed = new AsyncOperationCompletedHandler<GattDeviceServicesResult>((IAsyncOperation<GattDeviceServicesResult> asyncInfo, AsyncStatus asyncStatus) =>
            {
                if (asyncStatus == AsyncStatus.Completed)
                {
                    IReadOnlyList<GattDeviceService> services = asyncInfo.GetResults().Services;
                    Console.WriteLine("GattServices size=" + services.Count);
                    foreach (GattDeviceService service in services)
                    {
                        Console.WriteLine(service.Uuid.ToString());

                        Gatt_treeView.Invoke(new Gatt_Tree_Add_Server_delegate(Gatt_Tree_Add_Server), new object[] { service.Uuid.ToString() });
                        // Each service's characteristics are fetched by a separate async call, so
                        // their callbacks may interleave with later services being added.
                        FindCharacteristic(service);
                    }
                }
            });
        }

        /// <summary>
        /// For each characteristic found, adds a tree node tagged with its list index, appends it
        /// to CurrentCharacteristicList, and subscribes if it can notify or indicate.
        /// </summary>
        private void FindCharacteristic(GattDeviceService gattDeviceService)
        {
            gattDeviceService.GetCharacteristicsAsync().Completed = new AsyncOperationCompletedHandler<GattCharacteristicsResult>((IAsyncOperation<GattCharacteristicsResult> asyncInfo, AsyncStatus asyncStatus) =>
            {
                if (asyncStatus == AsyncStatus.Completed)
                {
                    IReadOnlyList<GattCharacteristic> characteristics = asyncInfo.GetResults().Characteristics;
                    foreach (GattCharacteristic c in characteristics)
                    {
                        Console.WriteLine(c.Uuid.ToString() + "," + c.CharacteristicProperties.ToString());

                        Gatt_treeView.Invoke(new Gatt_Tree_Add_Character_delegate(Gatt_Tree_Add_Character), new object[] { c.Uuid.ToString() + " (" + c.CharacteristicProperties.ToString() + ")", Character_index });
                        CurrentCharacteristicList.Add(c);

                        Character_index++;

                        // True when either the Indicate or the Notify flag is set.
                        if ((c.CharacteristicProperties & (GattCharacteristicProperties.Indicate | GattCharacteristicProperties.Notify)) != GattCharacteristicProperties.None)
                        {
                            notify(c);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Removing the handler first keeps a repeat call on the same characteristic from
        /// registering it twice.
        /// </summary>
        private void notify(GattCharacteristic c)
        {
            c.ValueChanged -= Characteristic_ValueChanged;

            c.ValueChanged += Characteristic_ValueChanged;
            c.WriteClientCharacteristicConfigurationDescriptorAsync(CHARACTERISTIC_NOTIFICATION_TYPE).Completed = async (IAsyncOperation<GattCommunicationStatus> asyncInfo, AsyncStatus asyncStatus) =>
            {
                if (asyncStatus == AsyncStatus.Completed)
                {
                    GattCommunicationStatus status = asyncInfo.GetResults();
                    // Any status other than Unreachable is logged as success.
                    if (status == GattCommunicationStatus.Unreachable)
                    {
                        ToolWare.log_tBox.AppendText("Notify 失败，设备不可用\r\n");
                    }
                    else
                    {
                        ToolWare.log_tBox.AppendText("Notify 成功\r\n");
                    }
                }
            };
        }

        /// <summary>
        /// Copies the notified bytes, logs them as spaced hex when logging is on, and queues them
        /// for CMD_Timer_Tick.
        /// </summary>
        private void Characteristic_ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            byte[] values;
            CryptographicBuffer.CopyToByteArray(args.CharacteristicValue, out values);

            string hex = BitConverter.ToString(values).Replace('-', ' ');
            if (ToolWare.Log_Enable) ToolWare.log_tBox.AppendText("BLE ←:" + hex + "\r\n");
            CMD_Queue.Enqueue(values);
        }


        /// <summary>
        /// Returns -1 when fewer than four characteristics have been discovered, -2 when none
        /// supports write-without-response, and 0 once the write has been started; the write itself
        /// is not awaited.
        /// </summary>
        private int ble_write(byte[] data)
        {
            if (this.CurrentCharacteristicList.Count < 4)
            {
                //设备未初始化
                ToolWare.log_tBox.AppendText("蓝牙设备未连接... ...");
                return -1;
            }

            int index;
            //查找可write特性
            for (index = 0; index < this.CurrentCharacteristicList.Count; index++)
            {
                if ((this.CurrentCharacteristicList[index].CharacteristicProperties & GattCharacteristicProperties.WriteWithoutResponse) != GattCharacteristicProperties.None)
                {
                    break;
                }
            }

            if (index == this.CurrentCharacteristicList.Count)
            {
                ToolWare.log_tBox.AppendText("\r\n你选择的特性不可写，请选择一个可以Write的特性~");
                return -2;
            }

            this.CurrentCharacteristicList[index].WriteValueAsync(CryptographicBuffer.CreateFromByteArray(data), GattWriteOption.WriteWithoutResponse);
            return 0;
        }

        /// <summary>
        /// Tag -1 marks a service node, as opposed to characteristic nodes whose Tag indexes
        /// CurrentCharacteristicList.
        /// </summary>
        public void Gatt_Tree_Add_Server(string s)
        {
            TreeNode node = new TreeNode("服务:" + s);
            node.Tag = -1;
            Gatt_treeView.Nodes.Add(node);
        }

        /// <summary>
        /// Attaches the characteristic under the most recently added top-level node; with no nodes,
        /// TopNode is null and the call only logs.
        /// </summary>
        public void Gatt_Tree_Add_Character(string s, int tag)
        {
            int last = Gatt_treeView.Nodes.Count - 1;
            TreeNode parent = null;
            if (last < 0) parent = Gatt_treeView.TopNode;
            else parent = Gatt_treeView.Nodes[last];

            if (parent == null)
            {
                Console.WriteLine("selectedNode is Nul;l");
                return;
            }

            TreeNode node = new TreeNode("特性:" + s);
            node.Tag = tag;
            parent.Nodes.Add(node);
            parent.Expand();
        }

        /// <summary>
        /// The tree uses OwnerDrawText; selected nodes get a blue fill widened by 10 px and white
        /// text, all others are drawn by the system.
        /// </summary>
        private void Gatt_treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                Rectangle rect = e.Bounds;
                rect.Width = rect.Width + 10;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(0, 122, 204)))
                    e.Graphics.FillRectangle(brush, rect);
                Font font = e.Node.NodeFont;
                if (font == null) font = ((TreeView)sender).Font;
                e.Graphics.DrawString(e.Node.Text, font, Brushes.White, Rectangle.Inflate(rect, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Frame: FF 09, total length (payload + 10) low byte first, 03 01, type, opcode high byte
        /// first, payload, then an XOR of every earlier byte. For opcode 0x0064, payload A1 01 21
        /// and type 01 the frame is FF 09 0D 00 03 01 01 00 64 A1 01 21 1D. The payload must be at
        /// most 65525 bytes so the 16-bit length does not wrap, and data must hold at least len
        /// bytes.
        /// </summary>
        public void BLE_Write_CMD(UInt16 opcode, byte[] data, UInt16 len, byte type = 0x10)
        {
            len += 10;
            byte[] frame = new byte[len];
            frame[0] = 0xFF;
            frame[1] = 0x09;
            frame[2] = (byte)(len & 0xff);
            frame[3] = (byte)(len >> 8);
            frame[4] = 0x03;
            frame[5] = 0x01;
            frame[6] = type;
            frame[7] = (byte)(opcode >> 8);
            frame[8] = (byte)(opcode & 0xff);
            // Restores the payload length for the copy and checksum loops.
            len -= 10;

            for (int i = 0; i < len; i++)
            {
                frame[9 + i] = data[i];
            }

            byte check = 0;
            for (int i = 0; i < len + 9; i++)
            {
                check ^= frame[i];
            }
            // The checksum takes the last slot, index len + 9 of a len + 10 byte frame.
            frame[9 + len] = check;

            // The return code of ble_write is not checked, so a failed write is still logged as
            // sent.
            ble_write(frame);
            if (ToolWare.Log_Enable) ToolWare.log_tBox.AppendText("BLE →:" + ToolWare.ByteArrayToString(frame, len + 10, 0) + "\r\n");
        }

        public AppForm()
        {
            InitializeComponent();

            // Turns off the cross-thread check, so the advertisement, GATT and notify callbacks
            // can touch controls directly from WinRT threads.
            Control.CheckForIllegalCrossThreadCalls = false;

        }


        /// <summary>
        /// Sets up the watcher without starting it; scanning begins only from BLE_Scan_Btn_Click.
        /// </summary>
        private void AppForm_Load(object sender, EventArgs e)
        {
            this.Watcher = new BluetoothLEAdvertisementWatcher();
            Watcher.ScanningMode = BluetoothLEScanningMode.Active;
            // Devices count as in range at -80 dBm or stronger and out of range at -90 dBm or
            // weaker.
            Watcher.SignalStrengthFilter.InRangeThresholdInDBm = -80;
            Watcher.SignalStrengthFilter.OutOfRangeThresholdInDBm = -90;
            Watcher.Received += OnAdvertisementReceived;
            Watcher.SignalStrengthFilter.OutOfRangeTimeout = TimeSpan.FromMilliseconds(5000);
            Watcher.SignalStrengthFilter.SamplingInterval = TimeSpan.FromMilliseconds(2000);

            Device_index = 0;
            DeviceList.Clear();
            Device_Indexs.Clear();
            // Selects the first business type so Send_Btn_Click always has a type byte to parse.
            Bassiness_Type_cBox.SelectedIndex = 0;
        }






        private void BLE_Scan_Btn_Click(object sender, EventArgs e)
        {
            // Resets the row counter, device list, address map and rows together so the row
            // indexes start again at 0.
            Device_index = 0;
            DeviceList.Clear();
            Device_Indexs.Clear();
            BLE_Device_listView.Items.Clear();
            Watcher.Start();
            ToolWare.log_tBox.AppendText("开始扫描 ... ...\r\n");
        }

        private void Connect_Btn_Click(object sender, EventArgs e)
        {
            if (BLE_Device_listView.SelectedItems.Count == 0) return;

            // The selected row index is used directly as the DeviceList index, which relies on the
            // alignment kept in OnAdvertisementReceived.
            int index = BLE_Device_listView.SelectedItems[0].Index;

            Watcher.Stop();

            // Clearing the characteristic list, its counter and the tree before discovery keeps
            // node tags matching list positions.
            CurrentCharacteristicList.Clear();
            Character_index = 0;
            Gatt_treeView.Nodes.Clear();
            CurrentDevice = DeviceList[index];
            Connect_Device();
        }

        private void BLE_Stop_Btn_Click(object sender, EventArgs e)
        {
            Watcher.Stop();
            ToolWare.log_tBox.AppendText("扫描停止\r\n");
        }

        private void Send_Btn_Click(object sender, EventArgs e)
        {
            byte[] opcode = ToolWare.HexStringToByteArray(Opcode_tBox.Text);

            // The opcode box must parse to exactly two bytes; anything else sends nothing.
            if (opcode.Length != 2) return;
            // Combined high byte first, so text 00 64 gives opcode 0x0064.
            UInt16 op = opcode[0];
            op <<= 8;
            op |= opcode[1];

            byte[] tlv = ToolWare.HexStringToByteArray(TLV_tBox.Text);
            byte[] type = ToolWare.HexStringToByteArray(Bassiness_Type_cBox.Text);

            BLE_Write_CMD(op, tlv, (ushort)tlv.Length, type[0]);
        }

        /// <summary>
        /// Runs every 50 ms on the UI thread and drains all queued notifications in arrival order.
        /// </summary>
        private void CMD_Timer_Tick(object sender, EventArgs e)
        {
            while (CMD_Queue.Count > 0)
            {
                byte[] data = (byte[])CMD_Queue.Dequeue();
                int data_len = data.Length;
                // Frames shorter than 10 bytes, the header plus checksum size, are dropped.
                if (data_len < 10) continue;


                int index;
                int state = 0;
                UInt16 opcode;
                Dictionary<byte, byte[]> TLV = new Dictionary<byte, byte[]>();
                // Opcode sits at bytes 7 and 8, high byte first, matching the layout BLE_Write_CMD
                // writes.
                opcode = data[7];
                opcode <<= 8;
                opcode |= data[8];
                index = 9;
                // When bit 0x800 is set, byte 9 carries a status value and the body starts one
                // byte later.
                if ((opcode & 0x800) > 0)
                {
                    state = data[9];
                    index++;
                }

                foreach (KeyValuePair<byte, byte[]> kvp in TLV)
                {
                    Console.WriteLine("Tag: " + kvp.Key.ToString("X2") + ", Len: " + kvp.Value.Length + ", Value: " + ToolWare.ByteArrayToString(kvp.Value, kvp.Value.Length, 0));
                }

                BLE_Cmd_Process(opcode, state, TLV);
            }
        }




        /// <summary>
        /// Masking with 0x7ff drops the 0x800 status flag, so 0x0863 and 0x0063 route alike; a
        /// reply to an OTA start or data packet sends the next OTA batch, and a reply to a Flash
        /// start or data packet sends the next Flash batch.
        /// </summary>
        private void BLE_Cmd_Process(UInt16 opcode, int state, Dictionary<byte, byte[]> TLV)
        {
            switch (opcode & 0x7ff)
            {
                case (0x63):
                    OTA_Send_Data();
                    break;
                case (0x64):
                    OTA_Send_Data();
                    break;
                case (0xF0):
                    Flash_Send_Data();
                    break;
                // A nonzero status on a Flash data reply is logged, but sending still continues.
                case (0xF1):
                    if (state != 0)
                    {
                        ToolWare.log_tBox.AppendText("recv State :" + state + "\r\n");
                    }
                    Flash_Send_Data();
                    break;

            }
        }



        /// <summary>
        /// Ticks every second; with a transfer marked active, the fourth tick without a new batch
        /// resends from the current packet_index, about four seconds after the last batch.
        /// </summary>
        private void Retry_Timer_Tick(object sender, EventArgs e)
        {
            if (current_Transmitting == 0) return;
            block_count++;
            if (block_count > 3)
            {
                switch (current_Transmitting)
                {
                    case (0x1):
                        break;
                    case (0x2):
                        OTA_Send_Data();
                        break;
                    case (0x3):
                        Flash_Send_Data();
                        break;
                    default:
                        break;
                }
                block_count = 0;
                ToolWare.log_tBox.AppendText("Retry Time Out ... ... \r\n");
            }
        }

        /// <summary>
        /// Reads at most OTA_BIN_MAX_SIZE bytes into the shared buffer, then sets the size, CRC and
        /// packet count; a 1000-byte file gives 1000 / 180 = 5 full packets plus one of 100 bytes,
        /// so 6 packets.
        /// </summary>
        private void load_ota_bin(string file_name)
        {
            FileStream fileStream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            byte[] bin = binaryReader.ReadBytes(OTA_BIN_MAX_SIZE);
            binaryReader.Close();
            fileStream.Close();
            Buffer.BlockCopy(bin, 0, ota_bin_data, 0, bin.Length);
            ota_data_size = bin.Length;
            ota_data_crc32 = ToolWare.calculate_crc32(ota_bin_data, ota_data_size);
            ota_packet_count = ota_data_size / PACKET_SIZE + ((ota_data_size % PACKET_SIZE) > 0 ? 1 : 0);

            ToolWare.log_tBox.AppendText("Bin File: " + file_name + "\r\n");
            // The CRC is printed from BitConverter bytes, so it shows low byte first on
            // little-endian hosts.
            ToolWare.log_tBox.AppendText("File Size : " + ota_data_size + " Byte, Packet Size : 256, Packet Number: " + ota_packet_count + ", CRC32 :" + BitConverter.ToString(BitConverter.GetBytes(ota_data_crc32), 0, 4).Replace("-", "") + "\r\n");
        }

        private void Open_OTA_File_Btn_Click(object sender, EventArgs e)
        {
            OpenFileDialog open_dialog = new OpenFileDialog();

            open_dialog.Filter = "Files (*.bin)|*.bin";


            if (open_dialog.ShowDialog() == DialogResult.OK)
            {
                OTA_FileName_tBox.Text = open_dialog.FileName;
                load_ota_bin(open_dialog.FileName);
            }
        }


        /// <summary>
        /// Sends up to 10 packets per call, each with opcode 0x64 and a 192-byte payload: A1 01 21,
        /// A2 03 02 with the packet index low byte first, A3 B5 00 04, then 180 image bytes.
        /// Replies drive the next call; if the end is reached it logs the time and rate and marks
        /// the transfer idle, otherwise it marks OTA active for the retry timer.
        /// </summary>
        private void OTA_Send_Data()
        {
            byte[] data = new byte[512];
            int index = 0;

            int fail_count = 10;

            while (fail_count-- != 0)
            {
                // With no file loaded the count is 0, so the first call reports completion at
                // once.
                if (packet_index == ota_packet_count)
                {
                    TimeSpan span = new TimeSpan(DateTime.Now.Ticks - ota_start_datetime.Ticks);
                    int second_value = (int)span.TotalSeconds;
                    // Rate is bytes per whole second; under one second the whole size is printed
                    // as the rate.
                    ToolWare.log_tBox.AppendText("OTA完成，用时：" + (second_value / 60) + "分" + (second_value % 60) + "秒, 传输速速：" + (second_value > 0 ? ota_data_size / second_value : ota_data_size) + "Byte/S\r\n");
                    block_count = 0;
                    current_Transmitting = 0;
                    return;
                }
                index = 0;
                data[index++] = 0xA1;
                data[index++] = 0x01;
                data[index++] = 0x21;

                data[index++] = 0xA2;
                data[index++] = 0x03;
                data[index++] = 2;
                data[index++] = (byte)(packet_index);
                data[index++] = (byte)(packet_index >> 8);

                data[index++] = 0xA3;
                data[index++] = 0xB5;
                data[index++] = 0;
                data[index++] = 4;
                // Zeroing the 180-byte slot first pads a short final packet, so every packet
                // carries 180 data bytes.
                Array.Clear(data, index, PACKET_SIZE);
                Buffer.BlockCopy(ota_bin_data, packet_index * PACKET_SIZE, data, index, Math.Min(ota_data_size - packet_index * PACKET_SIZE, PACKET_SIZE));
                index += PACKET_SIZE;
                packet_index++;

                // Integer percent, only ever raised: packet 3 of 6 shows 50%.
                int tmp_pro = packet_index * 100 / ota_packet_count;
                if (tmp_pro > progress)
                {
                    OTA_Progress_Label.Text = tmp_pro + "%";
                    OTA_ProgressBar.Value = tmp_pro;
                    progress = tmp_pro;
                }

                // Blocks the calling thread, the UI thread when called from a timer or button, for
                // 50 ms per packet, so a full batch takes at least half a second.
                System.Threading.Thread.Sleep(50);

                BLE_Write_CMD(0x64, data, (UInt16)index, 0x0f);

            }
            block_count = 0;
            current_Transmitting = 0x2;
        }


        /// <summary>
        /// Sends the OTA start command (opcode 0x63): A1 01 21, A2 05 03 with the image size in
        /// four bytes low first, A3 02 01 0A, A4 03 02 with the packet size, A5 03 02 with the
        /// packet count; a 1000-byte file gives E8 03 00 00 and 06 00. Data flows only after the
        /// device answers 0x63.
        /// </summary>
        private void OTA_Btn_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[512];
            UInt16 index = 0;
            data[index++] = 0xA1;
            data[index++] = 0x01;
            data[index++] = 0x21;

            data[index++] = 0xA2;
            data[index++] = 0x05;
            data[index++] = 3;
            data[index++] = (byte)ota_data_size;
            data[index++] = (byte)(ota_data_size >> 8);
            data[index++] = (byte)(ota_data_size >> 16);
            data[index++] = (byte)(ota_data_size >> 24);

            data[index++] = 0xA3;
            data[index++] = 2;
            data[index++] = 1;
            data[index++] = 10;

            data[index++] = 0xA4;
            data[index++] = 3;
            data[index++] = 2;
            data[index++] = (byte)(PACKET_SIZE & 0xff);
            data[index++] = 0x00;

            data[index++] = 0xA5;
            data[index++] = 3;
            data[index++] = 2;
            data[index++] = (byte)(ota_packet_count);
            data[index++] = (byte)(ota_packet_count >> 8);


            BLE_Write_CMD(0x63, data, index, 0x0f);
            // Transfer state is reset after the start frame is written, before any reply can be
            // processed on the UI thread.
            ota_start_datetime = DateTime.Now;
            packet_index = 0;
            progress = 0;
            OTA_Progress_Label.Text = "0%";
            OTA_ProgressBar.Value = 0;
        }

        /// <summary>
        /// Same as load_ota_bin but into the Flash buffer, capped at FLASH_BIN_MAX_SIZE.
        /// </summary>
        private void load_flash_bin(string file_name)
        {
            FileStream fileStream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            byte[] bin = binaryReader.ReadBytes(FLASH_BIN_MAX_SIZE);
            binaryReader.Close();
            fileStream.Close();
            Buffer.BlockCopy(bin, 0, flash_bin_data, 0, bin.Length);
            flash_data_size = bin.Length;
            flash_data_crc32 = ToolWare.calculate_crc32(flash_bin_data, flash_data_size);
            flash_packet_count = flash_data_size / PACKET_SIZE + ((flash_data_size % PACKET_SIZE) > 0 ? 1 : 0);

            ToolWare.log_tBox.AppendText("Bin File: " + file_name + "\r\n");
            ToolWare.log_tBox.AppendText("File Size : " + flash_data_size + " Byte, Packet Size : 256, Packet Number: " + flash_packet_count + ", CRC32 :" + BitConverter.ToString(BitConverter.GetBytes(flash_data_crc32), 0, 4).Replace("-", "") + "\r\n");
        }

        private void Open_Flash_File_Btn_Click(object sender, EventArgs e)
        {
            OpenFileDialog open_dialog = new OpenFileDialog();

            open_dialog.Filter = "Files (*.bin)|*.bin";


            if (open_dialog.ShowDialog() == DialogResult.OK)
            {
                Flash_FileName_tBox.Text = open_dialog.FileName;
                load_flash_bin(open_dialog.FileName);
            }
        }

        /// <summary>
        /// Mirrors OTA_Send_Data with opcode 0xF1 and the Flash buffer and counts, marking state 3
        /// for the retry timer.
        /// </summary>
        private void Flash_Send_Data()
        {
            byte[] data = new byte[512];
            int index = 0;
            int wr_bytes = 0;
            int fail_count = 10;

            while (fail_count-- != 0)
            {
                if (packet_index == flash_packet_count)
                {
                    TimeSpan span = new TimeSpan(DateTime.Now.Ticks - ota_start_datetime.Ticks);
                    int second_value = (int)span.TotalSeconds;
                    ToolWare.log_tBox.AppendText("OTA完成，用时：" + (second_value / 60) + "分" + (second_value % 60) + "秒, 传输速速：" + (second_value > 0 ? flash_data_size / second_value : flash_data_size) + "Byte/S\r\n");
                    block_count = 0;
                    current_Transmitting = 0;
                    return;
                }
                index = 0;
                data[index++] = 0xA1;
                data[index++] = 0x01;
                data[index++] = 0x21;

                data[index++] = 0xA2;
                data[index++] = 0x03;
                data[index++] = 2;
                data[index++] = (byte)(packet_index);
                data[index++] = (byte)(packet_index >> 8);

                data[index++] = 0xA3;
                data[index++] = 0xB5;
                data[index++] = 0;
                data[index++] = 4;

                // Bytes left in the image, capped at one packet; the final packet of a 1000-byte
                // file copies 1000 - 5 × 180 = 100 bytes.
                wr_bytes = Math.Min(flash_data_size - packet_index * PACKET_SIZE, PACKET_SIZE);

                Array.Clear(data, index, PACKET_SIZE);
                Buffer.BlockCopy(flash_bin_data, packet_index * PACKET_SIZE, data, index, wr_bytes);
                //这个位置ON SEMI 没有按包大小填充 数据长度，但是按照最大长度启动接收的，如果不传180字节会超过512.
                index += PACKET_SIZE;
                // The packet index goes out as two bytes, so it carries at most 65535, which at
                // 180 bytes per packet covers 11,796,300 bytes.
                packet_index++;

                int tmp_pro = packet_index * 100 / flash_packet_count;
                if (tmp_pro > progress)
                {
                    Flash_Progress_Label.Text = tmp_pro + "%";
                    Flash_ProgressBar.Value = tmp_pro;
                    progress = tmp_pro;
                }

                System.Threading.Thread.Sleep(50);

                BLE_Write_CMD(0xF1, data, (UInt16)index, 0x0f);

            }
            block_count = 0;
            current_Transmitting = 0x3;
        }

        /// <summary>
        /// Same start layout as the OTA command plus A6 05 04 with the image CRC32 low byte first,
        /// sent as opcode 0xF0; the 30-byte payload makes a 40-byte frame.
        /// </summary>
        private void Flash_Btn_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[512];
            UInt16 index = 0;
            data[index++] = 0xA1;
            data[index++] = 0x01;
            data[index++] = 0x21;

            data[index++] = 0xA2;
            data[index++] = 0x05;
            data[index++] = 3;
            data[index++] = (byte)flash_data_size;
            data[index++] = (byte)(flash_data_size >> 8);
            data[index++] = (byte)(flash_data_size >> 16);
            data[index++] = (byte)(flash_data_size >> 24);

            data[index++] = 0xA3;
            data[index++] = 2;
            data[index++] = 1;
            data[index++] = 10;

            data[index++] = 0xA4;
            data[index++] = 3;
            data[index++] = 2;
            data[index++] = (byte)(PACKET_SIZE & 0xff);
            data[index++] = 0x00;

            data[index++] = 0xA5;
            data[index++] = 3;
            data[index++] = 2;
            data[index++] = (byte)flash_packet_count;
            data[index++] = (byte)(flash_packet_count >> 8);

            data[index++] = 0xA6;
            data[index++] = 5;
            data[index++] = 4;
            data[index++] = (byte)(flash_data_crc32);
            data[index++] = (byte)(flash_data_crc32 >> 8);
            data[index++] = (byte)(flash_data_crc32 >> 16);
            data[index++] = (byte)(flash_data_crc32 >> 24);

            BLE_Write_CMD(0xF0, data, index, 0x0f);
            // Flash timing reuses the OTA start time field, which Flash_Send_Data reads when
            // reporting completion.
            ota_start_datetime = DateTime.Now;
            packet_index = 0;
            progress = 0;
            Flash_Progress_Label.Text = "0%";
            Flash_ProgressBar.Value = 0;
        }

        /// <summary>
        /// Sends the next batch from the current packet_index without resetting progress or state.
        /// </summary>
        private void FLASH_Continue_Btn_Click(object sender, EventArgs e)
        {
            Flash_Send_Data();
        }
    }
}
