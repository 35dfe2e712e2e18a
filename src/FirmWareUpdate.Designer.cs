namespace Dap
{
    partial class FirmWareUpdate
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_Netwrk_Update = new System.Windows.Forms.Button();
            this.lab_NewVer = new System.Windows.Forms.Label();
            this.lab_Ver = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.progBarSendFile = new System.Windows.Forms.ProgressBar();
            this.lblProgSendFile = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(36, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 79;
            this.label8.Text = "当前固件版本";
            // 
            // btn_Netwrk_Update
            // 
            this.btn_Netwrk_Update.Location = new System.Drawing.Point(156, 103);
            this.btn_Netwrk_Update.Name = "btn_Netwrk_Update";
            this.btn_Netwrk_Update.Size = new System.Drawing.Size(77, 23);
            this.btn_Netwrk_Update.TabIndex = 76;
            this.btn_Netwrk_Update.Text = "开始更新";
            this.btn_Netwrk_Update.UseVisualStyleBackColor = true;
            this.btn_Netwrk_Update.Click += new System.EventHandler(this.btn_Netwrk_Update_Click);
            // 
            // lab_NewVer
            // 
            this.lab_NewVer.AutoSize = true;
            this.lab_NewVer.Location = new System.Drawing.Point(281, 30);
            this.lab_NewVer.Name = "lab_NewVer";
            this.lab_NewVer.Size = new System.Drawing.Size(23, 12);
            this.lab_NewVer.TabIndex = 82;
            this.lab_NewVer.Text = "ver";
            // 
            // lab_Ver
            // 
            this.lab_Ver.AutoSize = true;
            this.lab_Ver.Location = new System.Drawing.Point(131, 30);
            this.lab_Ver.Name = "lab_Ver";
            this.lab_Ver.Size = new System.Drawing.Size(23, 12);
            this.lab_Ver.TabIndex = 80;
            this.lab_Ver.Text = "ver";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(189, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 81;
            this.label6.Text = "最新固件版本";
            // 
            // progBarSendFile
            // 
            this.progBarSendFile.Location = new System.Drawing.Point(38, 71);
            this.progBarSendFile.Name = "progBarSendFile";
            this.progBarSendFile.Size = new System.Drawing.Size(290, 16);
            this.progBarSendFile.TabIndex = 83;
            // 
            // lblProgSendFile
            // 
            this.lblProgSendFile.AutoSize = true;
            this.lblProgSendFile.Font = new System.Drawing.Font("宋体", 12F);
            this.lblProgSendFile.Location = new System.Drawing.Point(357, 71);
            this.lblProgSendFile.Name = "lblProgSendFile";
            this.lblProgSendFile.Size = new System.Drawing.Size(24, 16);
            this.lblProgSendFile.TabIndex = 84;
            this.lblProgSendFile.Text = "0%";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FirmWareUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 147);
            this.Controls.Add(this.lblProgSendFile);
            this.Controls.Add(this.progBarSendFile);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btn_Netwrk_Update);
            this.Controls.Add(this.lab_NewVer);
            this.Controls.Add(this.lab_Ver);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmWareUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "固件更新";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmWareUpdate_FormClosing);
            this.Load += new System.EventHandler(this.FirmWareUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Button btn_Netwrk_Update;
        public System.Windows.Forms.Label lab_NewVer;
        public System.Windows.Forms.Label lab_Ver;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.ProgressBar progBarSendFile;
        public System.Windows.Forms.Label lblProgSendFile;
        private System.Windows.Forms.Timer timer1;
    }
}
