namespace Charger_IOT_Tools.page.Log_Hunt
{
    partial class MCU_Log_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Hunt_tBox = new System.Windows.Forms.TextBox();
            this.CSV_File_Open_Btn = new System.Windows.Forms.Button();
            this.Bin_File_Open_Btn = new System.Windows.Forms.Button();
            this.CSV_file_tBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Bin2Txt_Btn = new System.Windows.Forms.Button();
            this.Bin_File_textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(824, 168);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(78, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // Hunt_tBox
            // 
            this.Hunt_tBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Hunt_tBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Hunt_tBox.Location = new System.Drawing.Point(4, 95);
            this.Hunt_tBox.Multiline = true;
            this.Hunt_tBox.Name = "Hunt_tBox";
            this.Hunt_tBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Hunt_tBox.Size = new System.Drawing.Size(802, 414);
            this.Hunt_tBox.TabIndex = 1;
            // 
            // CSV_File_Open_Btn
            // 
            this.CSV_File_Open_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CSV_File_Open_Btn.Location = new System.Drawing.Point(322, 6);
            this.CSV_File_Open_Btn.Name = "CSV_File_Open_Btn";
            this.CSV_File_Open_Btn.Size = new System.Drawing.Size(40, 28);
            this.CSV_File_Open_Btn.TabIndex = 36;
            this.CSV_File_Open_Btn.Text = "···";
            this.CSV_File_Open_Btn.UseVisualStyleBackColor = true;
            this.CSV_File_Open_Btn.Click += new System.EventHandler(this.CSV_File_Open_Btn_Click);
            // 
            // Bin_File_Open_Btn
            // 
            this.Bin_File_Open_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bin_File_Open_Btn.Location = new System.Drawing.Point(755, 8);
            this.Bin_File_Open_Btn.Name = "Bin_File_Open_Btn";
            this.Bin_File_Open_Btn.Size = new System.Drawing.Size(40, 28);
            this.Bin_File_Open_Btn.TabIndex = 36;
            this.Bin_File_Open_Btn.Text = "···";
            this.Bin_File_Open_Btn.UseVisualStyleBackColor = true;
            this.Bin_File_Open_Btn.Click += new System.EventHandler(this.Bin_File_Open_Btn_Click);
            // 
            // CSV_file_tBox
            // 
            this.CSV_file_tBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CSV_file_tBox.Location = new System.Drawing.Point(84, 7);
            this.CSV_file_tBox.Name = "CSV_file_tBox";
            this.CSV_file_tBox.ReadOnly = true;
            this.CSV_file_tBox.Size = new System.Drawing.Size(232, 26);
            this.CSV_file_tBox.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(410, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 38;
            this.label1.Text = "日志文件:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(15, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 20);
            this.label2.TabIndex = 38;
            this.label2.Text = "CSV文件:";
            // 
            // Bin2Txt_Btn
            // 
            this.Bin2Txt_Btn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bin2Txt_Btn.Location = new System.Drawing.Point(834, 8);
            this.Bin2Txt_Btn.Name = "Bin2Txt_Btn";
            this.Bin2Txt_Btn.Size = new System.Drawing.Size(77, 28);
            this.Bin2Txt_Btn.TabIndex = 36;
            this.Bin2Txt_Btn.Text = "转换";
            this.Bin2Txt_Btn.UseVisualStyleBackColor = true;
            this.Bin2Txt_Btn.Click += new System.EventHandler(this.Bin2Txt_Btn_Click);
            // 
            // Bin_File_textBox
            // 
            this.Bin_File_textBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Bin_File_textBox.Location = new System.Drawing.Point(481, 9);
            this.Bin_File_textBox.Name = "Bin_File_textBox";
            this.Bin_File_textBox.ReadOnly = true;
            this.Bin_File_textBox.Size = new System.Drawing.Size(268, 26);
            this.Bin_File_textBox.TabIndex = 37;
            // 
            // MCU_Log_Form
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 513);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Bin_File_textBox);
            this.Controls.Add(this.CSV_file_tBox);
            this.Controls.Add(this.Bin2Txt_Btn);
            this.Controls.Add(this.Bin_File_Open_Btn);
            this.Controls.Add(this.CSV_File_Open_Btn);
            this.Controls.Add(this.Hunt_tBox);
            this.Controls.Add(this.checkBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "MCU_Log_Form";
            this.Text = "MCU日志分析工具";
            this.Load += new System.EventHandler(this.MCU_Log_Form_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MCU_Log_Form_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MCU_Log_Form_DragEnter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox Hunt_tBox;
        private System.Windows.Forms.Button CSV_File_Open_Btn;
        private System.Windows.Forms.Button Bin_File_Open_Btn;
        private System.Windows.Forms.TextBox CSV_file_tBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Bin2Txt_Btn;
        private System.Windows.Forms.TextBox Bin_File_textBox;
    }
}
