/*
 * Two log tools share one form. Dropping a text log starts a background thread that scans it line
 * by line, recognizes OTA, download, pairing, connection and restart events by fixed substrings,
 * and appends one summary line per event to Hunt_tBox through Invoke. Separately, a CSV table of
 * tag, format string and parameter count is loaded into csv_data, and the convert button decodes a
 * binary log of 16-byte records by looking up each tag there, formatting its two arguments and
 * writing the text to a new file. The CSV must be loaded before converting, or every tag is
 * reported as not found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;


namespace Charger_IOT_Tools.page.Log_Hunt
{
    public partial class MCU_Log_Form : Form
    {
        /// <summary>
        /// Only one scan runs at a time; a drop is ignored while this thread is alive.
        /// </summary>
        private Thread hunt_tread = null;
        private string filename = null ;
        /// <summary>
        /// Filled by read_csv and searched by Bin2Txt_Btn_Click; each row is one CSV line split at
        /// every comma.
        /// </summary>
        List<string[]> csv_data = new List<string[]>();

        #region OTA 的状态相关
        private int ota_count = 0 ;//OTA统计
        /// <summary>
        /// With download_state this forms a small state machine: ota_status goes to 1 on an OTA
        /// start line and back to 0 on CRC success, timeout or MCU restart.
        /// </summary>
        private int ota_status = 0;//ota状态 0 - 未OTA  1 - 在OTA 过程中
        /// <summary>
        /// 0 while waiting for a download's first package-info line, 1 after it until a completion
        /// line resets it.
        /// </summary>
        private int download_state = 0 ;
        private long start_dowmload_time = 0;  //开始下载时间 
        private long last_download_time = 0 ;
        private int ota_type = 0;   //ota类型
        private int last_ota_upload_time = 0;//上传ota的时间
        private int wifi_time = 0 ;//WiFi配网成功次数
        #endregion 
        
        
        public MCU_Log_Form()
        {
            InitializeComponent();
        }
       

        private void MCU_Log_Form_Load(object sender, EventArgs e)
        {

        }

        private void MCU_Log_Form_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// 鼠标拖入日志文件并开始分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MCU_Log_Form_DragDrop(object sender, DragEventArgs e)
        {
            if (hunt_tread != null && hunt_tread.IsAlive) return; //上一个日志还在分析
            // Only the first of several dropped files is scanned.
            filename = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();

            hunt_tread = new Thread(new ThreadStart(MCU_log_Hunt));
            hunt_tread.IsBackground = true;
            hunt_tread.Start();
        }
        
       /// <summary>
       /// 日志去除冗余信息，保留1-4-5模组和MCU通讯数据交互和状态
       /// </summary>
        private void MCU_log_Hunt()
        {
             ota_count = 0 ;
             ota_status = 0;
             download_state = 0 ;
             last_download_time = 0 ;
             ota_type = 0;
             last_ota_upload_time = 0;
             wifi_time = 0 ;
            
            // Controls belong to the UI thread, so clearing and appending go through Invoke.
            Hunt_tBox.Invoke(new Action(Hunt_tBox.Clear));
            StreamReader sr = new StreamReader(filename , Encoding.UTF8);  
            string line ;
            Hunt_tBox_AppendText("开始分析 ... ... \r\n");
            while ((line = sr.ReadLine()) != null)
            {
                // Only the first branch whose marker is found runs, so a line holding several
                // markers yields one entry; each entry copies the line's first 21 characters as
                // its prefix.
                if(line.Contains("recv opcode = a") )
                {
                    // Start lines during an OTA in progress are ignored; the number shown is
                    // ota_count, so the first OTA in a file is numbered 0.
                    if(ota_status == 0)
                    {
                        ota_status = 1;
                        download_state = 0 ;
                        Hunt_tBox_AppendText("\r\n" + line.Substring(0, 21) + " 第 " + ota_count.ToString() + " 次 OTA 开始 ... \r\n");
                    }
                    

                }
                else if(line.Contains("cmd : 0035")) //升级包信息 , 模组OTA
                {
                    // The first package-info line marks a download start and a later one
                    // containing a2 01 64 marks completion; any other package-info line hits
                    // continue, so nothing below runs for it.
                    if(download_state == 0 )
                    {
                        Hunt_tBox_AppendText(line.Substring(0, 21) + " 开始下载"); 
                        download_state = 1;
                    }
                    else if(line.Contains("a2 01 64"))
                    {
                        Hunt_tBox_AppendText(line.Substring(0, 21) + " 下载完成");
                        download_state = 0;
                    }
                    else
                        continue;
                    
                     
                     if( line.Contains("a1 01 00"))
                        Hunt_tBox_AppendText("模组固件\r\n");
                     else if( line.Contains("a1 01 01"))
                        Hunt_tBox_AppendText("MCU固件\r\n");
                     else  
                        Hunt_tBox_AppendText("未知固件\r\n");
                }
                else if(line.Contains("command = 0x306"))
                {
                }
                else if(line.Contains("Crc32 OK"))
                {
                    // CRC success and OTA timeout both count as a finished OTA and reset the
                    // state, so the next start line opens OTA number ota_count.
                    ota_count++;
                    ota_status = 0;
                    download_state = 0 ;
                    last_download_time = 0 ;
                    ota_type = 0;
                    last_ota_upload_time = 0;
                    Hunt_tBox_AppendText(line.Substring(0, 21) + " OTA 完成\r\n\r\n");
                    
                }
                else if(line.Contains("Error : OTA Time Out, Reboot WiFi Module"))
                {
                    ota_count++;
                    ota_status = 0;
                    download_state = 0 ;
                    last_download_time = 0 ;
                    ota_type = 0;
                    last_ota_upload_time = 0;
                    Hunt_tBox_AppendText(line.Substring(0, 21) + " OTA 超时 ！！！！！！！！！！！！\r\n");
                }
                else if(line.Contains("recv opcode = 20a"))
                {
                    Hunt_tBox_AppendText(line.Substring(0, 21) + " 蓝牙配网成功\r\n");
                }
                else if(line.Contains("cmd : 0006"))
                {
                    
                    // a1 01 01 counts as a WiFi configuration and increments wifi_time; any other
                    // line with this command is reported as device removal.
                    if(line.Contains("a1 01 01"))
                    {   
                        wifi_time ++;
                        Hunt_tBox_AppendText(line.Substring(0, 21) + " WiFi 配网成功~~~~~\r\n");
                    }
                    else
                        Hunt_tBox_AppendText(line.Substring(0, 21) + " 删除设备\r\n");
                   
                }
                else if(line.Contains("recv mcu module cmd : 0004"))
                {
                    // Each line reports Bluetooth and WiFi together: a1 01 01 is shown as
                    // Bluetooth connected, a2 01 01 as WiFi connected, anything else as
                    // disconnected.
                    if( line.Contains("a1 01 01"))
                        Hunt_tBox_AppendText(line.Substring(0, 21) + " 蓝牙已连接，");
                    else
                        Hunt_tBox_AppendText(line.Substring(0, 21) + " 蓝牙连接断开，");
                    
                    if( line.Contains("a2 01 01"))
                        Hunt_tBox_AppendText( "WiFi已连接\r\n");
                    else
                        Hunt_tBox_AppendText("WiFi连接断开\r\n");
                }
                else if(line.Contains("module cmd : 0027"))
                {
                    
                    if(line.Contains("a1 01 00"))
                    {
                        Hunt_tBox_AppendText(line.Substring(0, 21) + " 模组重启\r\n");
                    }
                }
                else if(line.Contains("Protocol Build Time Dec"))
                {
                    // An MCU restart abandons any OTA in progress without counting it, so the next
                    // start line reuses the same OTA number.
                    Hunt_tBox_AppendText("\r\n" +  line.Substring(0, 21) + " MCU重启\r\n");
                    ota_status = 0;
                    download_state = 0 ;
                    last_download_time = 0 ;
                    ota_type = 0;
                    last_ota_upload_time = 0;


                }
                
            }
            Hunt_tBox_AppendText("分析完成 ... ... \r\n");
            
            sr.Close();
        }
        /// <summary>
        /// 分析线程把结果交给界面线程追加到文本框
        /// </summary>
        /// <param name="text"></param>
        private void Hunt_tBox_AppendText(string text)
        {
            // Skips the append once the text box is disposed, as when the form closes while the
            // scan thread still runs.
            if (!Hunt_tBox.IsDisposed)
                Hunt_tBox.Invoke(new Action(() => Hunt_tBox.AppendText(text)));
        }
        /// <summary>
        /// 从CSV文件读取日志二进制文件解析字符串
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns> 日志字符串列表 </returns>
        private List<string[]> read_csv(string file_name)
        {


             // Clearing first makes a second CSV replace the table; on a read error, rows read so
             // far stay and a message box is shown.
             csv_data.Clear();
             try
            {
	            using (StreamReader sr = new StreamReader(file_name, Encoding.UTF8))
	            {            
			        while (!sr.EndOfStream)
                    {
                        string msg = sr.ReadLine();
                        // The converter expects column 0 to be the tag as "0x" plus four uppercase
                        // hex digits, column 1 the format string and column 2 an integer.
                        csv_data.Add(msg.Split(','));

                    }  

	            }
            }
            catch{
		            MessageBox.Show("文件占用");
                    
	            }


            return csv_data;     	
           
        }
       /// <summary>
       /// 打开CSV文件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void CSV_File_Open_Btn_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Files (*.csv)|*.csv";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                CSV_file_tBox.Text = fileDialog.FileName;
                // The return value is ignored because read_csv fills the shared csv_data field
                // that the loop below and the converter read.
                read_csv(fileDialog.FileName);

                foreach (string[] strArray in csv_data)
                {
                    Console.WriteLine(strArray[0]);                    
                }
            }
        }
        /// <summary>
        /// 打开Bin文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bin_File_Open_Btn_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Files (*.log)|*.log";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Bin_File_textBox.Text = fileDialog.FileName;
               
                
            }
        }
        /// <summary>
        /// 把日志字符串中的格式符转换成 .NET 格式字符串
        /// </summary>
        /// <param name="log_str"></param>
        /// <param name="para_num">转换的参数个数</param>
        /// <returns>返回转换后的格式字符串</returns>
        private string log_str_replace(string log_str , out int para_num)
        {
            // Matches a printf-style specifier: '%', up to three characters such as a width, then
            // x or d in either case.
            Regex regex = new Regex(@"%.{0,3}?[xXdD]");
            // string.Format would read literal braces as placeholders, so they are swapped for
            // control characters here and restored by the caller after formatting.
            log_str = log_str.Replace('{', '\u0001').Replace('}', '\u0002'); //日志里的花括号格式化后再换回
            Match match = regex.Match(log_str);
            int i = 0;
            Console.WriteLine("log_str_replace");
            
            // At most two specifiers are converted because each record carries two arguments; any
            // further ones remain in printf form.
            while (match.Success  && i < 2 )
            {     

                if (match.Groups[0].Value.Contains("x") || match.Groups[0].Value.Contains("X"))
                {
                    // Width 02, 04 or 08 becomes a zero-padded hex width, any other gives plain
                    // {i:x}. Example: "id %04x len %d" becomes "id {0:x4} len {1:d}" with para_num
                    // 2.
                    if (match.Groups[0].Value.Contains("02"))
                        log_str = regex.Replace(log_str, "{" + i.ToString() + ":x2}", 1);
                    else if (match.Groups[0].Value.Contains("04"))
                        log_str = regex.Replace(log_str, "{" + i.ToString() + ":x4}", 1); //把%x转化成{0:X}
                    else if (match.Groups[0].Value.Contains("08"))
                        log_str = regex.Replace(log_str, "{" + i.ToString() + ":x8}", 1);
                    else
                        log_str = regex.Replace(log_str, "{" + i.ToString() + ":x}", 1);
                    i++;
                }
                    
                else if (match.Groups[0].Value.Contains("d") || match.Groups[0].Value.Contains("D"))
                {
                    log_str = regex.Replace(log_str, "{" + i.ToString() + ":d}", 1);
                    i++;

                }

                // Rematching from the start works because the handled specifier is now a brace
                // placeholder, which the pattern does not match.
                match = regex.Match(log_str);                                       
            }

            para_num = i;
            return log_str;
        }
        /// <summary>
        /// Bin文件转换成Log日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bin2Txt_Btn_Click(object sender, EventArgs e)
        {
            // BinaryReader reads little-endian, so each 16-byte record is a 2-byte header, 4-byte
            // timestamp in seconds, 2-byte tag and two 4-byte arguments.
            using (FileStream fs = new FileStream(Bin_File_textBox.Text, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                
                string save_log_file_name = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".log";
                // Each timestamp is added as seconds to this base converted to local time, so a
                // timestamp of 90 prints 90 seconds past it.
                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                int decode_log_num = 0;
                string log_store_path = @"D:\Lorlenia_Log";
                if(Directory.Exists(log_store_path) == false)
                    Directory.CreateDirectory(log_store_path);//文件夹不存在则新建文件夹         
                
                
                // The name carries the current time to the second, and FileMode.Create overwrites,
                // so a second conversion within the same second replaces the first output.
                FileStream fs_log = new FileStream(log_store_path + "\\" + save_log_file_name, FileMode.Create,FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs_log);

                while (br.BaseStream.Length - br.BaseStream.Position >= 16) //每条日志16字节, 不足一条的结尾不解析
                {

                    ushort tlvHead = br.ReadUInt16();
                    uint timestamp = br.ReadUInt32();
                    ushort log_tag = br.ReadUInt16();
                    uint argc_1 = br.ReadUInt32();
                    uint argc_2 = br.ReadUInt32();

                    
                    // A mismatched header is skipped only after all 16 bytes are consumed, so
                    // reading stays aligned to record boundaries.
                    if (tlvHead != 0x55cA) //匹配结果不对跳过
                        continue;

                    // E.g. tag 0x1a2 becomes "0x01A2", which must equal the CSV's first column
                    // exactly.
                    string log_tag_hex = "0x" + log_tag.ToString("X4");
                    string log_str = "[" + dtStart.AddSeconds(timestamp).ToString("yyyy-MM-dd HH:mm:ss") + "] ";
                    bool tag_find = false;


                    // The first row with an equal tag wins, so later duplicate tags in the CSV are
                    // never used.
                    foreach (string[] strArray in csv_data) //检索日志tag 对应字符串
                    {
                        if (strArray[0] == log_tag_hex)
                        {
                            // The third column must parse as an integer, but the count actually
                            // used is the one log_str_replace returns through out.
                            int para_num = Int32.Parse(strArray[2]);
                            log_str += log_str_replace(strArray[1], out para_num);
                            // With zero specifiers the text is written unformatted, with one only
                            // argc_1 is passed, with two both are.
                            if (para_num == 1)
                                log_str = string.Format(log_str, argc_1);

                            if (para_num >= 2)
                                log_str = string.Format(log_str, argc_1, argc_2);
                            log_str = log_str.Replace('\u0001', '{').Replace('\u0002', '}');

                            sw.WriteLine(log_str);
                            decode_log_num++;
                            tag_find = true;
                            break;
                        }
                    }

                    //未找到打印该日志tag
                    if (!tag_find)
                    {
                        log_str += ("Error, Tag : " + log_tag_hex + " Not Fine!!!");                        
                        sw.WriteLine(log_str);
                        // Unknown tags still produce an output line and are listed in
                        // ToolWare.log_tBox, but are not counted in decode_log_num.
                        ToolWare.log_tBox.AppendText("Not Fide Tag : " + log_tag_hex + "\r\n");
                    }

                }
                
                
                
                // Closing the writer flushes its buffered text; the log file is complete only
                // after this.
                sw.Close();
                fs_log.Close();
                Console.WriteLine("Decode Log {0} Lines", decode_log_num);
                
                Hunt_tBox.AppendText("日志已保存至 : " + log_store_path + "\\" + save_log_file_name);


            }
        }

    }
}
