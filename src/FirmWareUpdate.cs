/*
 * Runs a small firmware update window that shows the current and latest versions, starts the
 * update through the owning MainForm and reports progress. The public updateProgBar sets the bar
 * and also records the value in provalue. A one-second timer polls provalue; once it equals the
 * bar maximum while MainForm._iszero is false, the timer resets the bar, shows the completion
 * prompt and closes the window. At load, texts are set from MainForm.LanguageType through
 * hard-coded strings. The static SetLang and AppLang offer a separate, resource-based route.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace Dap
{
    public partial class FirmWareUpdate : Form
    {
        public FirmWareUpdate(MainForm mf)
        {
            InitializeComponent();
            Mainform = mf;
        }

        /// <summary>
        /// The button disables itself before the update starts, so a second click cannot start
        /// another run; nothing here enables it again.
        /// </summary>
        private void btn_Netwrk_Update_Click(object sender, EventArgs e)
        {
            btn_Netwrk_Update.Enabled = false;
            Mainform.Delay(100);
            Mainform.NetWorkUpdate();
        }

     

        private void FirmWareUpdate_Load(object sender, EventArgs e)
        {
            lab_Ver.Text = MainForm._versionMajor + "." + MainForm._versionMinor;
            // The Rx version is shown when isUpdateRt is set or the equipment name starts with
            // "Rx".
            if (MainForm.isUpdateRt || MainForm._equipment.StartsWith("Rx"))//是Rx端才需要这步操作
            {
                lab_NewVer.Text = MainForm.newfwVersion_Rx;
            }
            else if (!MainForm.isUpdateRt || MainForm._equipment.StartsWith("Tx"))//"Rt端"
            {
                lab_NewVer.Text = MainForm.newfwVersion_Tx;
            }
            SelectedIndexChanged(MainForm.LanguageType);
        }



        private int provalue;
        /// <summary>
        /// Value must lie between the bar's Minimum and Maximum (0 to 100 by default), or
        /// ProgressBar throws. For example, 42 shows "42%" and stores 42 for the timer to compare.
        /// </summary>
        public void updateProgBar(int pro)
        {
            progBarSendFile.Value = pro;
            lblProgSendFile.Text = pro.ToString()+"%";
            provalue = pro;
        }
        /// <summary>
        /// The UI culture is set first so that the resource manager loads the matching localized
        /// resources. "$this" applies the form's own properties before the child controls are
        /// walked.
        /// </summary>
        public static void SetLang(string lang, Form form, Type formType)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            if (form != null)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(formType);
                resources.ApplyResources(form, "$this");
                AppLang(form, resources);
            }
        }
        /// <summary>
        /// Applies resources to each child by its Name and recurses, so controls inside panels are
        /// reached too. Menu items are not in Controls, so a MenuStrip's items go through the
        /// ToolStripMenuItem overload.
        /// </summary>
        public static void AppLang(Control control, System.ComponentModel.ComponentResourceManager resources)
        {
            if (control is MenuStrip)
            {
                resources.ApplyResources(control, control.Name);
                MenuStrip menu = (MenuStrip)control;
                if (menu.Items.Count > 0)
                {
                    foreach (ToolStripMenuItem item in menu.Items)
                    {
                        AppLang(item, resources);
                    }
                }
            }
            foreach (Control con in control.Controls)
            {
                resources.ApplyResources(con, con.Name);
                AppLang(con, resources);
            }
        }
        /// <summary>
        /// Walks the drop-down items recursively and skips entries that are not ToolStripMenuItem,
        /// such as separators.
        /// </summary>
        public static void AppLang(ToolStripMenuItem item, System.ComponentModel.ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                if (item.DropDownItems.Count > 0)
                {
                    foreach (var subitem in item.DropDownItems)
                    {
                        if (subitem is ToolStripMenuItem)
                        {
                            AppLang(subitem as ToolStripMenuItem, resources);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any index other than 0, 1 or 2 leaves the designer texts in place, which are the
        /// Simplified Chinese ones.
        /// </summary>
        public void SelectedIndexChanged(int index)
        {
            switch (index)
            {
                case 0://中文
                    setChinese();
                    break;
                case 1://英文
                    setEnglish();
                    break;

                case 2://台湾
                    setChineseCHT();
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Disposing here also releases the timer through components, so this instance cannot be
        /// shown again after it closes.
        /// </summary>
        private void FirmWareUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
        }


        #region 设置语言
        public void setChinese()
        {
            this.Text = "固件更新";
            this.label6.Text = "最新固件版本";
            this.label8.Text = "当前固件版本";
            btn_Netwrk_Update.Text = "开始更新";
            return;
        }
        public void setEnglish()
        {
            this.Text = "Firmware update";
            this.label6.Text = "Latest Version";
            this.label8.Text = "Current Version";
            btn_Netwrk_Update.Text = "Update";
            return;
        }

        public void setChineseCHT()
        {
            this.Text = "固件更新";
            this.label6.Text = "最新固件版本";
            this.label8.Text = "當前固件版本";
            btn_Netwrk_Update.Text = "開始更新";
            return;
        }
        #endregion


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Reaching the maximum is not enough on its own; MainForm._iszero must also be false
            // before completion is reported.
            if (provalue == progBarSendFile.Maximum && !Mainform._iszero)
            {
                // provalue is cleared first so the next tick does not report completion a second
                // time.
                provalue = 0;
                // Sleep blocks the UI thread for half a second. DoEvents then processes pending
                // window messages before the bar is reset.
                Thread.Sleep(500);
                Application.DoEvents();
                this.Invoke(new Action(() =>
                {
                    progBarSendFile.Value = 0;
                    lblProgSendFile.Text = "0%";
                }));
                //升级成功
                Mainform.MessagePrompt(CommandClass.MESSAGE_WRITER_S, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                this.Invoke(new Action(() =>
                {
                    this.Close();
                }));
            }
        }

        /// <summary>
        /// The owning main form is set once in the constructor. It supplies the delay, the update
        /// call, the completion prompt and the _iszero flag.
        /// </summary>
        MainForm Mainform;


    }
}
