/*
 * Update offer dialog that shows the given notes one per line. Its text is in English when
 * languageType is 1, in Traditional Chinese when it is 2, and in Simplified Chinese for any other
 * value. The OK and Cancel buttons set the dialog result. isprompt stays false while the no-prompt
 * box is ticked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dap
{
    public partial class SoftWareUpdatePrompt : Form
    {
        /// <summary>
        /// 以后是否还提示更新（勾选“不再提示”后为 false）
        /// </summary>
        public bool isprompt = true;

        public SoftWareUpdatePrompt(List<string> updateInfo, int languageType)
        {
            InitializeComponent();
            // updateInfo must not be null; an empty list leaves the label blank.
            lab_UpdateInfo.Text = string.Join(Environment.NewLine, updateInfo.ToArray());
            switch (languageType)
            {
                case 1://英文
                    this.Text = "Software update";
                    lab_Title.Text = "A new version is available:";
                    chk_NoPrompt.Text = "Don't ask again";
                    btn_OK.Text = "Update";
                    btn_Cancel.Text = "Cancel";
                    break;
                case 2://繁体
                    this.Text = "軟件更新";
                    lab_Title.Text = "發現新版本：";
                    chk_NoPrompt.Text = "不再提示";
                    btn_OK.Text = "更新";
                    btn_Cancel.Text = "取消";
                    break;
                default://中文
                    this.Text = "软件更新";
                    lab_Title.Text = "发现新版本：";
                    chk_NoPrompt.Text = "不再提示";
                    btn_OK.Text = "更新";
                    btn_Cancel.Text = "取消";
                    break;
            }
        }

        private void chk_NoPrompt_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking the box sets isprompt back to true.
            isprompt = !chk_NoPrompt.Checked;
        }
    }
}
