namespace Dap
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.deviceLists = new System.Windows.Forms.ComboBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_NewVer = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_Ver = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rb_Send = new System.Windows.Forms.RadioButton();
            this.rb_Receve = new System.Windows.Forms.RadioButton();
            this.btn_Netwrk_Update = new System.Windows.Forms.Button();
            this.lblProgSendFile = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.progBarSendFile = new System.Windows.Forms.ProgressBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.语言ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.英文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文繁体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.原子软件仓库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.断开设备ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_AD = new System.Windows.Forms.Label();
            this.timer_AD = new System.Windows.Forms.Timer(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btn_SetModel = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_Model = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceLists
            // 
            this.deviceLists.BackColor = System.Drawing.Color.LightGray;
            this.deviceLists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deviceLists.Font = new System.Drawing.Font("宋体", 9F);
            this.deviceLists.FormattingEnabled = true;
            this.deviceLists.Location = new System.Drawing.Point(119, 27);
            this.deviceLists.Name = "deviceLists";
            this.deviceLists.Size = new System.Drawing.Size(123, 20);
            this.deviceLists.TabIndex = 0;
            this.deviceLists.SelectedIndexChanged += new System.EventHandler(this.deviceLists_SelectedIndexChanged);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Location = new System.Drawing.Point(327, 31);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 12);
            this.statusLabel.TabIndex = 8;
            // 
            // btn_refresh
            // 
            this.btn_refresh.BackColor = System.Drawing.Color.Transparent;
            this.btn_refresh.Location = new System.Drawing.Point(251, 27);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(75, 21);
            this.btn_refresh.TabIndex = 3;
            this.btn_refresh.Text = "刷新";
            this.btn_refresh.UseVisualStyleBackColor = false;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(51, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "设备列表";
            // 
            // lab_NewVer
            // 
            this.lab_NewVer.AutoSize = true;
            this.lab_NewVer.Location = new System.Drawing.Point(296, 37);
            this.lab_NewVer.Name = "lab_NewVer";
            this.lab_NewVer.Size = new System.Drawing.Size(23, 12);
            this.lab_NewVer.TabIndex = 73;
            this.lab_NewVer.Text = "ver";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(204, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 72;
            this.label6.Text = "最新固件版本";
            // 
            // lab_Ver
            // 
            this.lab_Ver.AutoSize = true;
            this.lab_Ver.Location = new System.Drawing.Point(146, 37);
            this.lab_Ver.Name = "lab_Ver";
            this.lab_Ver.Size = new System.Drawing.Size(23, 12);
            this.lab_Ver.TabIndex = 71;
            this.lab_Ver.Text = "ver";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(51, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 70;
            this.label8.Text = "当前固件版本";
            // 
            // rb_Send
            // 
            this.rb_Send.AutoSize = true;
            this.rb_Send.Checked = true;
            this.rb_Send.Location = new System.Drawing.Point(206, 65);
            this.rb_Send.Name = "rb_Send";
            this.rb_Send.Size = new System.Drawing.Size(59, 16);
            this.rb_Send.TabIndex = 68;
            this.rb_Send.TabStop = true;
            this.rb_Send.Text = "发送端";
            this.rb_Send.UseVisualStyleBackColor = true;
            this.rb_Send.CheckedChanged += new System.EventHandler(this.rb_Send_CheckedChanged);
            // 
            // rb_Receve
            // 
            this.rb_Receve.AutoSize = true;
            this.rb_Receve.Location = new System.Drawing.Point(53, 65);
            this.rb_Receve.Name = "rb_Receve";
            this.rb_Receve.Size = new System.Drawing.Size(59, 16);
            this.rb_Receve.TabIndex = 69;
            this.rb_Receve.Text = "接收端";
            this.rb_Receve.UseVisualStyleBackColor = true;
            this.rb_Receve.CheckedChanged += new System.EventHandler(this.rb_Receve_CheckedChanged);
            // 
            // btn_Netwrk_Update
            // 
            this.btn_Netwrk_Update.Location = new System.Drawing.Point(307, 62);
            this.btn_Netwrk_Update.Name = "btn_Netwrk_Update";
            this.btn_Netwrk_Update.Size = new System.Drawing.Size(77, 23);
            this.btn_Netwrk_Update.TabIndex = 67;
            this.btn_Netwrk_Update.Text = "开始更新";
            this.btn_Netwrk_Update.UseVisualStyleBackColor = true;
            this.btn_Netwrk_Update.Click += new System.EventHandler(this.btn_Netwrk_Update_Click);
            // 
            // lblProgSendFile
            // 
            this.lblProgSendFile.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.lblProgSendFile.AutoSize = true;
            this.lblProgSendFile.Font = new System.Drawing.Font("宋体", 14F);
            this.lblProgSendFile.Location = new System.Drawing.Point(386, 103);
            this.lblProgSendFile.Name = "lblProgSendFile";
            this.lblProgSendFile.Size = new System.Drawing.Size(29, 19);
            this.lblProgSendFile.TabIndex = 56;
            this.lblProgSendFile.Text = "0%";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.progBarSendFile);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.btn_Netwrk_Update);
            this.groupBox2.Controls.Add(this.rb_Receve);
            this.groupBox2.Controls.Add(this.rb_Send);
            this.groupBox2.Controls.Add(this.lab_NewVer);
            this.groupBox2.Controls.Add(this.lab_Ver);
            this.groupBox2.Controls.Add(this.lblProgSendFile);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(581, 139);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(458, 139);
            this.groupBox2.TabIndex = 76;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "固件更新";
            // 
            // progBarSendFile
            // 
            this.progBarSendFile.Location = new System.Drawing.Point(53, 102);
            this.progBarSendFile.Name = "progBarSendFile";
            this.progBarSendFile.Size = new System.Drawing.Size(331, 20);
            this.progBarSendFile.TabIndex = 74;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.deviceLists);
            this.groupBox3.Controls.Add(this.btn_refresh);
            this.groupBox3.Controls.Add(this.statusLabel);
            this.groupBox3.Location = new System.Drawing.Point(8, 37);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(458, 65);
            this.groupBox3.TabIndex = 77;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "设备选择";
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.语言ToolStripMenuItem,
            this.升级ToolStripMenuItem,
            this.原子软件仓库ToolStripMenuItem,
            this.断开设备ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuStrip1.Size = new System.Drawing.Size(474, 25);
            this.menuStrip1.TabIndex = 78;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 语言ToolStripMenuItem
            // 
            this.语言ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.中文ToolStripMenuItem1,
            this.英文ToolStripMenuItem,
            this.中文繁体ToolStripMenuItem});
            this.语言ToolStripMenuItem.Name = "语言ToolStripMenuItem";
            this.语言ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.语言ToolStripMenuItem.Text = "语言";
            // 
            // 中文ToolStripMenuItem1
            // 
            this.中文ToolStripMenuItem1.Name = "中文ToolStripMenuItem1";
            this.中文ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.中文ToolStripMenuItem1.Text = "中文";
            this.中文ToolStripMenuItem1.Click += new System.EventHandler(this.中文ToolStripMenuItem_Click);
            // 
            // 英文ToolStripMenuItem
            // 
            this.英文ToolStripMenuItem.Name = "英文ToolStripMenuItem";
            this.英文ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.英文ToolStripMenuItem.Text = "英文";
            this.英文ToolStripMenuItem.Click += new System.EventHandler(this.英文ToolStripMenuItem_Click);
            // 
            // 中文繁体ToolStripMenuItem
            // 
            this.中文繁体ToolStripMenuItem.Name = "中文繁体ToolStripMenuItem";
            this.中文繁体ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.中文繁体ToolStripMenuItem.Text = "中文繁体";
            this.中文繁体ToolStripMenuItem.Click += new System.EventHandler(this.中文繁体ToolStripMenuItem_Click);
            // 
            // 升级ToolStripMenuItem
            // 
            this.升级ToolStripMenuItem.Name = "升级ToolStripMenuItem";
            this.升级ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.升级ToolStripMenuItem.Text = "升级";
            this.升级ToolStripMenuItem.Click += new System.EventHandler(this.升级ToolStripMenuItem_Click);
            // 
            // 原子软件仓库ToolStripMenuItem
            // 
            this.原子软件仓库ToolStripMenuItem.Name = "原子软件仓库ToolStripMenuItem";
            this.原子软件仓库ToolStripMenuItem.Size = new System.Drawing.Size(92, 21);
            this.原子软件仓库ToolStripMenuItem.Text = "示例软件仓库";
            this.原子软件仓库ToolStripMenuItem.Click += new System.EventHandler(this.原子软件库ToolStripMenuItem_Click);
            // 
            // 断开设备ToolStripMenuItem
            // 
            this.断开设备ToolStripMenuItem.Name = "断开设备ToolStripMenuItem";
            this.断开设备ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.断开设备ToolStripMenuItem.Text = "断开设备";
            this.断开设备ToolStripMenuItem.Click += new System.EventHandler(this.断开设备ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lab_AD);
            this.panel1.Location = new System.Drawing.Point(259, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(215, 24);
            this.panel1.TabIndex = 79;
            this.panel1.Visible = false;
            // 
            // lab_AD
            // 
            this.lab_AD.AutoSize = true;
            this.lab_AD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_AD.Enabled = false;
            this.lab_AD.ForeColor = System.Drawing.Color.Blue;
            this.lab_AD.Location = new System.Drawing.Point(6, 6);
            this.lab_AD.Name = "lab_AD";
            this.lab_AD.Size = new System.Drawing.Size(0, 12);
            this.lab_AD.TabIndex = 0;
            this.lab_AD.Click += new System.EventHandler(this.lab_AD_Click);
            // 
            // timer_AD
            // 
            this.timer_AD.Interval = 5000;
            this.timer_AD.Tick += new System.EventHandler(this.timer_AD_Tick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btn_SetModel);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.cmb_Model);
            this.groupBox5.Location = new System.Drawing.Point(12, 123);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(458, 65);
            this.groupBox5.TabIndex = 81;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "兼容模式设置";
            // 
            // btn_SetModel
            // 
            this.btn_SetModel.Enabled = false;
            this.btn_SetModel.Location = new System.Drawing.Point(248, 26);
            this.btn_SetModel.Name = "btn_SetModel";
            this.btn_SetModel.Size = new System.Drawing.Size(75, 23);
            this.btn_SetModel.TabIndex = 2;
            this.btn_SetModel.Text = "设置模式";
            this.btn_SetModel.UseVisualStyleBackColor = true;
            this.btn_SetModel.Click += new System.EventHandler(this.btn_SetModel_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "兼容模式";
            // 
            // cmb_Model
            // 
            this.cmb_Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Model.FormattingEnabled = true;
            this.cmb_Model.Items.AddRange(new object[] {
            "下载运行",
            "普通"});
            this.cmb_Model.Location = new System.Drawing.Point(119, 27);
            this.cmb_Model.Name = "cmb_Model";
            this.cmb_Model.Size = new System.Drawing.Size(123, 20);
            this.cmb_Model.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 258);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BELMEZA-DAP  V1.1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.TextChanged += new System.EventHandler(this.MainForm_TextChanged);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox deviceLists;
        private System.Windows.Forms.Button btn_refresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblProgSendFile;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label lab_NewVer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_Ver;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rb_Send;
        private System.Windows.Forms.RadioButton rb_Receve;
        private System.Windows.Forms.Button btn_Netwrk_Update;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ProgressBar progBarSendFile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 语言ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中文ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 英文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中文繁体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 原子软件仓库ToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lab_AD;
        private System.Windows.Forms.Timer timer_AD;
        private System.Windows.Forms.ToolStripMenuItem 升级ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 断开设备ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btn_SetModel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_Model;
    }
}
