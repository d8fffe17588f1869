using Charger_IOT_Tools.page.Code;

namespace Charger_IOT_Tools.page.Code
{
    partial class AppForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ListView BLE_Device_listView;
        private System.Windows.Forms.ColumnHeader BLE_Mac;
        private System.Windows.Forms.ColumnHeader RSSI;
        private System.Windows.Forms.ColumnHeader BLE_Name;
        private System.Windows.Forms.TreeView Gatt_treeView;
        private System.Windows.Forms.Button BLE_Scan_Btn;
        private System.Windows.Forms.Button BLE_Stop_Btn;
        private System.Windows.Forms.Button Connect_Btn;
        private System.Windows.Forms.Button DisConnect_Btn;
        private System.Windows.Forms.Label Flash_Progress_Label;
        private System.Windows.Forms.Label OTA_Progress_Label;
        private System.Windows.Forms.ProgressBar Flash_ProgressBar;
        private System.Windows.Forms.ProgressBar OTA_ProgressBar;
        private System.Windows.Forms.Button FLASH_Continue_Btn;
        private System.Windows.Forms.Button Flash_Btn;
        private System.Windows.Forms.Button Send_Btn;
        private System.Windows.Forms.Button Open_Flash_File_Btn;
        private System.Windows.Forms.Button OTA_Btn;
        private System.Windows.Forms.Button OpenFile_Btn;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox Flash_FileName_tBox;
        private System.Windows.Forms.TextBox OTA_FileName_tBox;
        private System.Windows.Forms.TextBox TLV_tBox;
        private System.Windows.Forms.TextBox Opcode_tBox;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.CheckBox Flash_Auto_checkBox;
        private System.Windows.Forms.CheckBox OTA_Auto_checkBox;
        private System.Windows.Forms.Button OTA_Continue_Btn;
        private System.Windows.Forms.ComboBox Bassiness_Type_cBox;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Timer CMD_Timer;
        private System.Windows.Forms.Label BLE_Progress_Label;
        private System.Windows.Forms.ProgressBar BLE_ProgressBar;
        private System.Windows.Forms.Button BLE_Continue_Btn;
        private System.Windows.Forms.Button BLE_Btn;
        private System.Windows.Forms.Button Open_BLE_File_Btn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox BLE_FileName_tBox;
        private System.Windows.Forms.CheckBox BLE_Auto_checkBox;
        private System.Windows.Forms.Timer Retry_Timer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BLE_Device_listView = new System.Windows.Forms.ListView();
            this.BLE_Mac = new System.Windows.Forms.ColumnHeader();
            this.RSSI = new System.Windows.Forms.ColumnHeader();
            this.BLE_Name = new System.Windows.Forms.ColumnHeader();
            this.Gatt_treeView = new System.Windows.Forms.TreeView();
            this.BLE_Scan_Btn = new System.Windows.Forms.Button();
            this.BLE_Stop_Btn = new System.Windows.Forms.Button();
            this.Connect_Btn = new System.Windows.Forms.Button();
            this.DisConnect_Btn = new System.Windows.Forms.Button();
            this.Flash_Progress_Label = new System.Windows.Forms.Label();
            this.OTA_Progress_Label = new System.Windows.Forms.Label();
            this.Flash_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.OTA_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.FLASH_Continue_Btn = new System.Windows.Forms.Button();
            this.Flash_Btn = new System.Windows.Forms.Button();
            this.Send_Btn = new System.Windows.Forms.Button();
            this.Open_Flash_File_Btn = new System.Windows.Forms.Button();
            this.OTA_Btn = new System.Windows.Forms.Button();
            this.OpenFile_Btn = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.Flash_FileName_tBox = new System.Windows.Forms.TextBox();
            this.OTA_FileName_tBox = new System.Windows.Forms.TextBox();
            this.TLV_tBox = new System.Windows.Forms.TextBox();
            this.Opcode_tBox = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.Flash_Auto_checkBox = new System.Windows.Forms.CheckBox();
            this.OTA_Auto_checkBox = new System.Windows.Forms.CheckBox();
            this.OTA_Continue_Btn = new System.Windows.Forms.Button();
            this.Bassiness_Type_cBox = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.CMD_Timer = new System.Windows.Forms.Timer(this.components);
            this.BLE_Progress_Label = new System.Windows.Forms.Label();
            this.BLE_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.BLE_Continue_Btn = new System.Windows.Forms.Button();
            this.BLE_Btn = new System.Windows.Forms.Button();
            this.Open_BLE_File_Btn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.BLE_FileName_tBox = new System.Windows.Forms.TextBox();
            this.BLE_Auto_checkBox = new System.Windows.Forms.CheckBox();
            this.Retry_Timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // BLE_Device_listView
            // 
            this.BLE_Device_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.BLE_Mac,
            this.RSSI,
            this.BLE_Name});
            this.BLE_Device_listView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BLE_Device_listView.FullRowSelect = true;
            this.BLE_Device_listView.GridLines = true;
            this.BLE_Device_listView.HideSelection = false;
            this.BLE_Device_listView.Location = new System.Drawing.Point(12, 12);
            this.BLE_Device_listView.Name = "BLE_Device_listView";
            this.BLE_Device_listView.Size = new System.Drawing.Size(448, 133);
            this.BLE_Device_listView.TabIndex = 3;
            this.BLE_Device_listView.UseCompatibleStateImageBehavior = false;
            this.BLE_Device_listView.View = System.Windows.Forms.View.Details;
            // 
            // BLE_Mac
            // 
            this.BLE_Mac.Text = "Mac地址";
            this.BLE_Mac.Width = 120;
            // 
            // RSSI
            // 
            this.RSSI.Text = "信号强度";
            // 
            // BLE_Name
            // 
            this.BLE_Name.Text = "设备名称";
            this.BLE_Name.Width = 230;
            // 
            // Gatt_treeView
            // 
            this.Gatt_treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.Gatt_treeView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Gatt_treeView.HideSelection = false;
            this.Gatt_treeView.Location = new System.Drawing.Point(559, 12);
            this.Gatt_treeView.Name = "Gatt_treeView";
            this.Gatt_treeView.Size = new System.Drawing.Size(566, 133);
            this.Gatt_treeView.TabIndex = 10;
            this.Gatt_treeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.Gatt_treeView_DrawNode);
            // 
            // BLE_Scan_Btn
            // 
            this.BLE_Scan_Btn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BLE_Scan_Btn.Location = new System.Drawing.Point(466, 12);
            this.BLE_Scan_Btn.Name = "BLE_Scan_Btn";
            this.BLE_Scan_Btn.Size = new System.Drawing.Size(75, 23);
            this.BLE_Scan_Btn.TabIndex = 11;
            this.BLE_Scan_Btn.Text = "扫描设备";
            this.BLE_Scan_Btn.UseVisualStyleBackColor = true;
            this.BLE_Scan_Btn.Click += new System.EventHandler(this.BLE_Scan_Btn_Click);
            // 
            // BLE_Stop_Btn
            // 
            this.BLE_Stop_Btn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BLE_Stop_Btn.Location = new System.Drawing.Point(466, 48);
            this.BLE_Stop_Btn.Name = "BLE_Stop_Btn";
            this.BLE_Stop_Btn.Size = new System.Drawing.Size(75, 23);
            this.BLE_Stop_Btn.TabIndex = 12;
            this.BLE_Stop_Btn.Text = "停止扫描";
            this.BLE_Stop_Btn.UseVisualStyleBackColor = true;
            this.BLE_Stop_Btn.Click += new System.EventHandler(this.BLE_Stop_Btn_Click);
            // 
            // Connect_Btn
            // 
            this.Connect_Btn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Connect_Btn.Location = new System.Drawing.Point(466, 120);
            this.Connect_Btn.Name = "Connect_Btn";
            this.Connect_Btn.Size = new System.Drawing.Size(75, 23);
            this.Connect_Btn.TabIndex = 13;
            this.Connect_Btn.Text = "连接设备";
            this.Connect_Btn.UseVisualStyleBackColor = true;
            this.Connect_Btn.Click += new System.EventHandler(this.Connect_Btn_Click);
            // 
            // DisConnect_Btn
            // 
            this.DisConnect_Btn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DisConnect_Btn.Location = new System.Drawing.Point(466, 84);
            this.DisConnect_Btn.Name = "DisConnect_Btn";
            this.DisConnect_Btn.Size = new System.Drawing.Size(75, 23);
            this.DisConnect_Btn.TabIndex = 14;
            this.DisConnect_Btn.Text = "断开连接";
            this.DisConnect_Btn.UseVisualStyleBackColor = true;
            // 
            // Flash_Progress_Label
            // 
            this.Flash_Progress_Label.AutoSize = true;
            this.Flash_Progress_Label.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Flash_Progress_Label.Location = new System.Drawing.Point(355, 556);
            this.Flash_Progress_Label.Name = "Flash_Progress_Label";
            this.Flash_Progress_Label.Size = new System.Drawing.Size(29, 20);
            this.Flash_Progress_Label.TabIndex = 167;
            this.Flash_Progress_Label.Text = "0%";
            // 
            // OTA_Progress_Label
            // 
            this.OTA_Progress_Label.AutoSize = true;
            this.OTA_Progress_Label.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTA_Progress_Label.Location = new System.Drawing.Point(354, 529);
            this.OTA_Progress_Label.Name = "OTA_Progress_Label";
            this.OTA_Progress_Label.Size = new System.Drawing.Size(29, 20);
            this.OTA_Progress_Label.TabIndex = 168;
            this.OTA_Progress_Label.Text = "0%";
            // 
            // Flash_ProgressBar
            // 
            this.Flash_ProgressBar.Location = new System.Drawing.Point(401, 557);
            this.Flash_ProgressBar.Name = "Flash_ProgressBar";
            this.Flash_ProgressBar.Size = new System.Drawing.Size(619, 23);
            this.Flash_ProgressBar.TabIndex = 166;
            // 
            // OTA_ProgressBar
            // 
            this.OTA_ProgressBar.Location = new System.Drawing.Point(401, 528);
            this.OTA_ProgressBar.Name = "OTA_ProgressBar";
            this.OTA_ProgressBar.Size = new System.Drawing.Size(619, 23);
            this.OTA_ProgressBar.TabIndex = 165;
            // 
            // FLASH_Continue_Btn
            // 
            this.FLASH_Continue_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FLASH_Continue_Btn.Location = new System.Drawing.Point(1070, 552);
            this.FLASH_Continue_Btn.Name = "FLASH_Continue_Btn";
            this.FLASH_Continue_Btn.Size = new System.Drawing.Size(55, 28);
            this.FLASH_Continue_Btn.TabIndex = 162;
            this.FLASH_Continue_Btn.Text = "续传";
            this.FLASH_Continue_Btn.UseVisualStyleBackColor = true;
            this.FLASH_Continue_Btn.Click += new System.EventHandler(this.FLASH_Continue_Btn_Click);
            // 
            // Flash_Btn
            // 
            this.Flash_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Flash_Btn.Location = new System.Drawing.Point(280, 553);
            this.Flash_Btn.Name = "Flash_Btn";
            this.Flash_Btn.Size = new System.Drawing.Size(75, 28);
            this.Flash_Btn.TabIndex = 157;
            this.Flash_Btn.Text = "开始升级";
            this.Flash_Btn.UseVisualStyleBackColor = true;
            this.Flash_Btn.Click += new System.EventHandler(this.Flash_Btn_Click);
            // 
            // Send_Btn
            // 
            this.Send_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Send_Btn.Location = new System.Drawing.Point(1026, 587);
            this.Send_Btn.Name = "Send_Btn";
            this.Send_Btn.Size = new System.Drawing.Size(99, 28);
            this.Send_Btn.TabIndex = 160;
            this.Send_Btn.Text = "发送";
            this.Send_Btn.UseVisualStyleBackColor = true;
            this.Send_Btn.Click += new System.EventHandler(this.Send_Btn_Click);
            // 
            // Open_Flash_File_Btn
            // 
            this.Open_Flash_File_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Open_Flash_File_Btn.Location = new System.Drawing.Point(216, 553);
            this.Open_Flash_File_Btn.Name = "Open_Flash_File_Btn";
            this.Open_Flash_File_Btn.Size = new System.Drawing.Size(58, 28);
            this.Open_Flash_File_Btn.TabIndex = 158;
            this.Open_Flash_File_Btn.Text = "···";
            this.Open_Flash_File_Btn.UseVisualStyleBackColor = true;
            this.Open_Flash_File_Btn.Click += new System.EventHandler(this.Open_Flash_File_Btn_Click);
            // 
            // OTA_Btn
            // 
            this.OTA_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTA_Btn.Location = new System.Drawing.Point(280, 524);
            this.OTA_Btn.Name = "OTA_Btn";
            this.OTA_Btn.Size = new System.Drawing.Size(75, 28);
            this.OTA_Btn.TabIndex = 156;
            this.OTA_Btn.Text = "开始升级";
            this.OTA_Btn.UseVisualStyleBackColor = true;
            this.OTA_Btn.Click += new System.EventHandler(this.OTA_Btn_Click);
            // 
            // OpenFile_Btn
            // 
            this.OpenFile_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OpenFile_Btn.Location = new System.Drawing.Point(216, 524);
            this.OpenFile_Btn.Name = "OpenFile_Btn";
            this.OpenFile_Btn.Size = new System.Drawing.Size(58, 28);
            this.OpenFile_Btn.TabIndex = 159;
            this.OpenFile_Btn.Text = "···";
            this.OpenFile_Btn.UseVisualStyleBackColor = true;
            this.OpenFile_Btn.Click += new System.EventHandler(this.Open_OTA_File_Btn_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(5, 527);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 21);
            this.label35.TabIndex = 163;
            this.label35.Text = "MCU:";
            // 
            // Flash_FileName_tBox
            // 
            this.Flash_FileName_tBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Flash_FileName_tBox.Location = new System.Drawing.Point(62, 554);
            this.Flash_FileName_tBox.Name = "Flash_FileName_tBox";
            this.Flash_FileName_tBox.Size = new System.Drawing.Size(148, 26);
            this.Flash_FileName_tBox.TabIndex = 155;
            // 
            // OTA_FileName_tBox
            // 
            this.OTA_FileName_tBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTA_FileName_tBox.Location = new System.Drawing.Point(62, 525);
            this.OTA_FileName_tBox.Name = "OTA_FileName_tBox";
            this.OTA_FileName_tBox.Size = new System.Drawing.Size(148, 26);
            this.OTA_FileName_tBox.TabIndex = 154;
            // 
            // TLV_tBox
            // 
            this.TLV_tBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TLV_tBox.Location = new System.Drawing.Point(401, 588);
            this.TLV_tBox.Name = "TLV_tBox";
            this.TLV_tBox.Size = new System.Drawing.Size(619, 26);
            this.TLV_tBox.TabIndex = 153;
            this.TLV_tBox.Text = "A1 01 21";
            // 
            // Opcode_tBox
            // 
            this.Opcode_tBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Opcode_tBox.Location = new System.Drawing.Point(259, 587);
            this.Opcode_tBox.Name = "Opcode_tBox";
            this.Opcode_tBox.Size = new System.Drawing.Size(96, 26);
            this.Opcode_tBox.TabIndex = 152;
            this.Opcode_tBox.Text = "00 64";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(354, 590);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(42, 21);
            this.label34.TabIndex = 151;
            this.label34.Text = "TLV:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.Location = new System.Drawing.Point(176, 588);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 21);
            this.label33.TabIndex = 150;
            this.label33.Text = "OpCode:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.Location = new System.Drawing.Point(6, 556);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 21);
            this.label41.TabIndex = 164;
            this.label41.Text = "Flash:";
            // 
            // Flash_Auto_checkBox
            // 
            this.Flash_Auto_checkBox.AutoSize = true;
            this.Flash_Auto_checkBox.Checked = true;
            this.Flash_Auto_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Flash_Auto_checkBox.Location = new System.Drawing.Point(1026, 559);
            this.Flash_Auto_checkBox.Name = "Flash_Auto_checkBox";
            this.Flash_Auto_checkBox.Size = new System.Drawing.Size(48, 16);
            this.Flash_Auto_checkBox.TabIndex = 169;
            this.Flash_Auto_checkBox.Text = "自动";
            this.Flash_Auto_checkBox.UseVisualStyleBackColor = true;
            // 
            // OTA_Auto_checkBox
            // 
            this.OTA_Auto_checkBox.AutoSize = true;
            this.OTA_Auto_checkBox.Checked = true;
            this.OTA_Auto_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OTA_Auto_checkBox.Location = new System.Drawing.Point(1026, 530);
            this.OTA_Auto_checkBox.Name = "OTA_Auto_checkBox";
            this.OTA_Auto_checkBox.Size = new System.Drawing.Size(48, 16);
            this.OTA_Auto_checkBox.TabIndex = 170;
            this.OTA_Auto_checkBox.Text = "自动";
            this.OTA_Auto_checkBox.UseVisualStyleBackColor = true;
            // 
            // OTA_Continue_Btn
            // 
            this.OTA_Continue_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OTA_Continue_Btn.Location = new System.Drawing.Point(1070, 523);
            this.OTA_Continue_Btn.Name = "OTA_Continue_Btn";
            this.OTA_Continue_Btn.Size = new System.Drawing.Size(55, 28);
            this.OTA_Continue_Btn.TabIndex = 161;
            this.OTA_Continue_Btn.Text = "续传";
            this.OTA_Continue_Btn.UseVisualStyleBackColor = true;
            // 
            // Bassiness_Type_cBox
            // 
            this.Bassiness_Type_cBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Bassiness_Type_cBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Bassiness_Type_cBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bassiness_Type_cBox.FormattingEnabled = true;
            this.Bassiness_Type_cBox.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "0C",
            "0D",
            "0E",
            "0F",
            "10",
            "11",
            "12",
            "13",
            "14"});
            this.Bassiness_Type_cBox.Location = new System.Drawing.Point(92, 585);
            this.Bassiness_Type_cBox.Name = "Bassiness_Type_cBox";
            this.Bassiness_Type_cBox.Size = new System.Drawing.Size(78, 28);
            this.Bassiness_Type_cBox.TabIndex = 172;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.Location = new System.Drawing.Point(8, 588);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(78, 21);
            this.label29.TabIndex = 171;
            this.label29.Text = "业务类型:";
            // 
            // CMD_Timer
            // 
            this.CMD_Timer.Enabled = true;
            this.CMD_Timer.Interval = 50;
            this.CMD_Timer.Tick += new System.EventHandler(this.CMD_Timer_Tick);
            // 
            // BLE_Progress_Label
            // 
            this.BLE_Progress_Label.AutoSize = true;
            this.BLE_Progress_Label.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BLE_Progress_Label.Location = new System.Drawing.Point(354, 500);
            this.BLE_Progress_Label.Name = "BLE_Progress_Label";
            this.BLE_Progress_Label.Size = new System.Drawing.Size(29, 20);
            this.BLE_Progress_Label.TabIndex = 179;
            this.BLE_Progress_Label.Text = "0%";
            // 
            // BLE_ProgressBar
            // 
            this.BLE_ProgressBar.Location = new System.Drawing.Point(401, 499);
            this.BLE_ProgressBar.Name = "BLE_ProgressBar";
            this.BLE_ProgressBar.Size = new System.Drawing.Size(619, 23);
            this.BLE_ProgressBar.TabIndex = 178;
            // 
            // BLE_Continue_Btn
            // 
            this.BLE_Continue_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BLE_Continue_Btn.Location = new System.Drawing.Point(1070, 494);
            this.BLE_Continue_Btn.Name = "BLE_Continue_Btn";
            this.BLE_Continue_Btn.Size = new System.Drawing.Size(55, 28);
            this.BLE_Continue_Btn.TabIndex = 176;
            this.BLE_Continue_Btn.Text = "续传";
            this.BLE_Continue_Btn.UseVisualStyleBackColor = true;
            // 
            // BLE_Btn
            // 
            this.BLE_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BLE_Btn.Location = new System.Drawing.Point(280, 495);
            this.BLE_Btn.Name = "BLE_Btn";
            this.BLE_Btn.Size = new System.Drawing.Size(75, 28);
            this.BLE_Btn.TabIndex = 174;
            this.BLE_Btn.Text = "开始升级";
            this.BLE_Btn.UseVisualStyleBackColor = true;
            // 
            // Open_BLE_File_Btn
            // 
            this.Open_BLE_File_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Open_BLE_File_Btn.Location = new System.Drawing.Point(216, 495);
            this.Open_BLE_File_Btn.Name = "Open_BLE_File_Btn";
            this.Open_BLE_File_Btn.Size = new System.Drawing.Size(58, 28);
            this.Open_BLE_File_Btn.TabIndex = 175;
            this.Open_BLE_File_Btn.Text = "···";
            this.Open_BLE_File_Btn.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(16, 498);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 21);
            this.label2.TabIndex = 177;
            this.label2.Text = "BLE:";
            // 
            // BLE_FileName_tBox
            // 
            this.BLE_FileName_tBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BLE_FileName_tBox.Location = new System.Drawing.Point(62, 496);
            this.BLE_FileName_tBox.Name = "BLE_FileName_tBox";
            this.BLE_FileName_tBox.Size = new System.Drawing.Size(148, 26);
            this.BLE_FileName_tBox.TabIndex = 173;
            // 
            // BLE_Auto_checkBox
            // 
            this.BLE_Auto_checkBox.AutoSize = true;
            this.BLE_Auto_checkBox.Location = new System.Drawing.Point(1026, 501);
            this.BLE_Auto_checkBox.Name = "BLE_Auto_checkBox";
            this.BLE_Auto_checkBox.Size = new System.Drawing.Size(48, 16);
            this.BLE_Auto_checkBox.TabIndex = 180;
            this.BLE_Auto_checkBox.Text = "自动";
            this.BLE_Auto_checkBox.UseVisualStyleBackColor = true;
            // 
            // Retry_Timer
            // 
            this.Retry_Timer.Enabled = true;
            this.Retry_Timer.Interval = 1000;
            this.Retry_Timer.Tick += new System.EventHandler(this.Retry_Timer_Tick);
            // 
            // AppForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1131, 618);
            this.Controls.Add(this.BLE_Progress_Label);
            this.Controls.Add(this.BLE_ProgressBar);
            this.Controls.Add(this.BLE_Continue_Btn);
            this.Controls.Add(this.BLE_Btn);
            this.Controls.Add(this.Open_BLE_File_Btn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BLE_FileName_tBox);
            this.Controls.Add(this.BLE_Auto_checkBox);
            this.Controls.Add(this.Bassiness_Type_cBox);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.Flash_Progress_Label);
            this.Controls.Add(this.OTA_Progress_Label);
            this.Controls.Add(this.Flash_ProgressBar);
            this.Controls.Add(this.OTA_ProgressBar);
            this.Controls.Add(this.FLASH_Continue_Btn);
            this.Controls.Add(this.OTA_Continue_Btn);
            this.Controls.Add(this.Flash_Btn);
            this.Controls.Add(this.Send_Btn);
            this.Controls.Add(this.Open_Flash_File_Btn);
            this.Controls.Add(this.OTA_Btn);
            this.Controls.Add(this.OpenFile_Btn);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.Flash_FileName_tBox);
            this.Controls.Add(this.OTA_FileName_tBox);
            this.Controls.Add(this.TLV_tBox);
            this.Controls.Add(this.Opcode_tBox);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.Flash_Auto_checkBox);
            this.Controls.Add(this.OTA_Auto_checkBox);
            this.Controls.Add(this.DisConnect_Btn);
            this.Controls.Add(this.Connect_Btn);
            this.Controls.Add(this.BLE_Stop_Btn);
            this.Controls.Add(this.BLE_Scan_Btn);
            this.Controls.Add(this.Gatt_treeView);
            this.Controls.Add(this.BLE_Device_listView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "AppForm";
            this.Text = "AppForm";
            this.Load += new System.EventHandler(this.AppForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
