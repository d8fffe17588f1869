namespace Charger_IOT_Tools
{
    partial class ToolWare
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.Main_menuStrip = new System.Windows.Forms.MenuStrip();
            this.BLE_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MCU_Log_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.About_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Upgrade_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Log_Enable_checkBox = new System.Windows.Forms.CheckBox();
            log_tBox = new System.Windows.Forms.TextBox();
            this.Main_menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // Main_menuStrip
            // 
            this.Main_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BLE_ToolStripMenuItem,
            this.MCU_Log_ToolStripMenuItem,
            this.Help_ToolStripMenuItem});
            this.Main_menuStrip.Location = new System.Drawing.Point(0, 0);
            this.Main_menuStrip.Name = "Main_menuStrip";
            this.Main_menuStrip.Size = new System.Drawing.Size(800, 25);
            this.Main_menuStrip.TabIndex = 0;
            // 
            // BLE_ToolStripMenuItem
            // 
            this.BLE_ToolStripMenuItem.Name = "BLE_ToolStripMenuItem";
            this.BLE_ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.BLE_ToolStripMenuItem.Text = "BLE调试";
            this.BLE_ToolStripMenuItem.Click += new System.EventHandler(this.BLE_ToolStripMenuItem_Click);
            // 
            // MCU_Log_ToolStripMenuItem
            // 
            this.MCU_Log_ToolStripMenuItem.Name = "MCU_Log_ToolStripMenuItem";
            this.MCU_Log_ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.MCU_Log_ToolStripMenuItem.Text = "MCU日志";
            this.MCU_Log_ToolStripMenuItem.Click += new System.EventHandler(this.MCU_Log_ToolStripMenuItem_Click);
            // 
            // Help_ToolStripMenuItem
            // 
            this.Help_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.About_ToolStripMenuItem,
            this.Upgrade_ToolStripMenuItem});
            this.Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
            this.Help_ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.Help_ToolStripMenuItem.Text = "帮助";
            // 
            // About_ToolStripMenuItem
            // 
            this.About_ToolStripMenuItem.Name = "About_ToolStripMenuItem";
            this.About_ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.About_ToolStripMenuItem.Text = "关于";
            this.About_ToolStripMenuItem.Click += new System.EventHandler(this.About_ToolStripMenuItem_Click);
            // 
            // Upgrade_ToolStripMenuItem
            // 
            this.Upgrade_ToolStripMenuItem.Name = "Upgrade_ToolStripMenuItem";
            this.Upgrade_ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.Upgrade_ToolStripMenuItem.Text = "检查更新";
            this.Upgrade_ToolStripMenuItem.Click += new System.EventHandler(this.Upgrade_ToolStripMenuItem_Click);
            // 
            // Log_Enable_checkBox
            // 
            this.Log_Enable_checkBox.AutoSize = true;
            this.Log_Enable_checkBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Log_Enable_checkBox.Location = new System.Drawing.Point(0, 429);
            this.Log_Enable_checkBox.Name = "Log_Enable_checkBox";
            this.Log_Enable_checkBox.Size = new System.Drawing.Size(800, 21);
            this.Log_Enable_checkBox.TabIndex = 2;
            this.Log_Enable_checkBox.Text = "BLE 收发日志";
            this.Log_Enable_checkBox.UseVisualStyleBackColor = true;
            this.Log_Enable_checkBox.CheckedChanged += new System.EventHandler(this.Log_Enable_checkBox_CheckedChanged);
            // 
            // log_tBox
            // 
            log_tBox.Dock = System.Windows.Forms.DockStyle.Fill;
            log_tBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            log_tBox.Location = new System.Drawing.Point(0, 25);
            log_tBox.MaxLength = 0;
            log_tBox.Multiline = true;
            log_tBox.Name = "log_tBox";
            log_tBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            log_tBox.Size = new System.Drawing.Size(800, 404);
            log_tBox.TabIndex = 1;
            // 
            // ToolWare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(log_tBox);
            this.Controls.Add(this.Log_Enable_checkBox);
            this.Controls.Add(this.Main_menuStrip);
            this.MainMenuStrip = this.Main_menuStrip;
            this.Name = "ToolWare";
            this.Text = "Charger IOT Tools";
            this.Main_menuStrip.ResumeLayout(false);
            this.Main_menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip Main_menuStrip;
        private System.Windows.Forms.ToolStripMenuItem BLE_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MCU_Log_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Help_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem About_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Upgrade_ToolStripMenuItem;
        private System.Windows.Forms.CheckBox Log_Enable_checkBox;
        public static System.Windows.Forms.TextBox log_tBox;
    }
}
