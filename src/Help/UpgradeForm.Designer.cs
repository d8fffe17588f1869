namespace Charger_IOT_Tools.page.Help
{
    partial class UpgradeForm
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
            this.Upgrade_Btn = new System.Windows.Forms.Button();
            this.Description_richTextBox = new System.Windows.Forms.RichTextBox();
            this.Upgrade_progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // Upgrade_Btn
            // 
            this.Upgrade_Btn.Enabled = false;
            this.Upgrade_Btn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Upgrade_Btn.Location = new System.Drawing.Point(12, 401);
            this.Upgrade_Btn.Name = "Upgrade_Btn";
            this.Upgrade_Btn.Size = new System.Drawing.Size(677, 37);
            this.Upgrade_Btn.TabIndex = 0;
            this.Upgrade_Btn.Text = "更新";
            this.Upgrade_Btn.UseVisualStyleBackColor = true;
            this.Upgrade_Btn.Click += new System.EventHandler(this.Upgrade_Btn_Click);
            // 
            // Description_richTextBox
            // 
            this.Description_richTextBox.Location = new System.Drawing.Point(12, 12);
            this.Description_richTextBox.Name = "Description_richTextBox";
            this.Description_richTextBox.Size = new System.Drawing.Size(677, 343);
            this.Description_richTextBox.TabIndex = 1;
            this.Description_richTextBox.Text = "正在检查更新 ... ...";
            // 
            // Upgrade_progressBar
            // 
            this.Upgrade_progressBar.Location = new System.Drawing.Point(12, 366);
            this.Upgrade_progressBar.Name = "Upgrade_progressBar";
            this.Upgrade_progressBar.Size = new System.Drawing.Size(677, 23);
            this.Upgrade_progressBar.TabIndex = 2;
            // 
            // UpgradeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 450);
            this.Controls.Add(this.Upgrade_progressBar);
            this.Controls.Add(this.Description_richTextBox);
            this.Controls.Add(this.Upgrade_Btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpgradeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检查更新";
            this.Load += new System.EventHandler(this.UpgradeForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button Upgrade_Btn;
        private System.Windows.Forms.RichTextBox Description_richTextBox;
        private System.Windows.Forms.ProgressBar Upgrade_progressBar;
    }
}
