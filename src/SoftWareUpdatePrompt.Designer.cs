namespace Dap
{
    partial class SoftWareUpdatePrompt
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
            this.lab_Title = new System.Windows.Forms.Label();
            this.lab_UpdateInfo = new System.Windows.Forms.Label();
            this.chk_NoPrompt = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Location = new System.Drawing.Point(12, 12);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.TabIndex = 0;
            // 
            // lab_UpdateInfo
            // 
            this.lab_UpdateInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_UpdateInfo.Location = new System.Drawing.Point(14, 32);
            this.lab_UpdateInfo.Name = "lab_UpdateInfo";
            this.lab_UpdateInfo.Padding = new System.Windows.Forms.Padding(4);
            this.lab_UpdateInfo.Size = new System.Drawing.Size(332, 110);
            this.lab_UpdateInfo.TabIndex = 1;
            // 
            // chk_NoPrompt
            // 
            this.chk_NoPrompt.AutoSize = true;
            this.chk_NoPrompt.Location = new System.Drawing.Point(14, 156);
            this.chk_NoPrompt.Name = "chk_NoPrompt";
            this.chk_NoPrompt.TabIndex = 2;
            this.chk_NoPrompt.UseVisualStyleBackColor = true;
            this.chk_NoPrompt.CheckedChanged += new System.EventHandler(this.chk_NoPrompt_CheckedChanged);
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(190, 152);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(271, 152);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // SoftWareUpdatePrompt
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(360, 188);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.chk_NoPrompt);
            this.Controls.Add(this.lab_UpdateInfo);
            this.Controls.Add(this.lab_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoftWareUpdatePrompt";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lab_Title;
        public System.Windows.Forms.Label lab_UpdateInfo;
        public System.Windows.Forms.CheckBox chk_NoPrompt;
        public System.Windows.Forms.Button btn_OK;
        public System.Windows.Forms.Button btn_Cancel;
    }
}
