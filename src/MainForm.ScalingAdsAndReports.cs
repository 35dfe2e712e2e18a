/*
 * Holds three groups of MainForm logic that share its fields. The first records each named
 * control's centre, size and font once, then rescales them by the ratio of the container's current
 * size to its original size. The second loads text ads in a background thread into adlist and
 * shows them one at a time in panel1, rotating on timer_AD ticks through currentadindex. The third
 * decodes incoming HID reports by their command byte. These reports update the version, status,
 * UID and mode fields, and they drive the firmware transfer: each acknowledgement queues the next
 * 32-byte chunk of fileByte through SendFileData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using Dap.Properties;

namespace Dap
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 存储容器控件的上下文信息
        /// </summary>
        double formWidth; //窗体原始宽度
        /// <summary>
        /// Set by GetAllInitInfo only when the recorded container is a direct child of the form.
        /// ControlsChaneInit divides by it, so it must be recorded first.
        /// </summary>
        double formHeight;//窗体原始高度
        /// <summary>
        /// Ratio of the current width to the recorded width. For example, a recorded width of 458
        /// and a current width of 916 give 2.0.
        /// </summary>
        double scaleX;//水平缩放比例
        double scaleY;//垂直缩放比例

        /// <summary>
        /// 储存所有控件的名称、相对位置、大小、字体信息
        /// 控件名称 坐上、垂直、宽度、高度、字体
        /// </summary>
        Dictionary<string, string> ControlsInfo = new Dictionary<string, string>();
        /// <summary>
        /// 取得容器上各控件的位置
        /// </summary>
        /// <param name="ctrlContainer"></param>
        protected void GetAllInitInfo(Control ctrlContainer)
        {
            //填加容器本身的信息到dic，容器的name建议为form1
            if (ctrlContainer.Parent == this)//c.Parent属性，获取父容器的引用
            {
                // Captures the original container size that the scale ratios are measured against.
                this.formWidth = Convert.ToDouble(ctrlContainer.Width);//获取当前控件宽度
                this.formHeight = Convert.ToDouble(ctrlContainer.Height);//获取当前控件高度
            }
            foreach (Control c in ctrlContainer.Controls)
            {
                // Only named controls are stored. Dictionary.Add throws on a name already present,
                // so recording the same controls twice without clearing ControlsInfo fails.
                if (c.Name.Trim() != "")//如果控件名称不为null，则加入到dic数组中
                {
                    //储存控件的名字、离父容器的左边距、离父容器上边距、宽度、高度、字体大小
                    this.ControlsInfo.Add(c.Name, (c.Left + c.Width / 2).ToString() + "," + (c.Top + c.Height / 2).ToString() + "," + c.Width.ToString() + "," + c.Height.ToString() + "," + c.Font.Size.ToString());
                }
                //如果控件不是UserControl 且 容器中的控件不为0，则递归调用获取控件的位置
                if (!(c is UserControl) && c.Controls.Count > 0)
                {
                    // Recurses into nested containers but not into UserControls, so the inner
                    // controls of a UserControl are not recorded.
                    GetAllInitInfo(c);
                }
            }
        }
        /// <summary>
        /// 恒定不变的信息，存储控件缩放的比例
        /// </summary>
        /// <param name="ctrlContainer"></param>
        public void ControlsChaneInit(Control ctrlContainer)
        {
            // Must run after GetAllInitInfo. Both ratios stay fixed until this method is called
            // again.
            this.scaleX = Convert.ToDouble(ctrlContainer.Width) / this.formWidth;//水平缩放比例
            this.scaleY = Convert.ToDouble(ctrlContainer.Height) / this.formHeight;//垂直缩放比例
        }
        /// <summary>
        /// 动态改变控件的大小
        /// </summary>
        /// <param name="ctrlContainer"></param>
        public void ControlsChange(Control ctrlContainer)
        {
            // One buffer is reused for every control. Each pass overwrites all five entries.
            double[] pos = new double[5];
            foreach (Control c in ctrlContainer.Controls)
            {
                if (c.Name.Trim() != "")
                {
                    // Children of a named container are resized before the container itself.
                    // Unnamed containers and their contents are skipped entirely.
                    if (!(c is UserControl) && c.Controls.Count > 0)
                    {
                        ControlsChange(c);
                    }
                    // Every named control must have been recorded. A control added after
                    // GetAllInitInfo raises KeyNotFoundException here.
                    string[] controlInfo = ControlsInfo[c.Name].Split(',');
                    //0 坐标x   1 垂直y   2 宽度  3 高度 4 字体
                    double newX, newY;

                    for (int i = 0; i < 5; i++)
                    {
                        pos[i] = Convert.ToDouble(controlInfo[i]);
                    }

                    // Scales around the stored centre so controls keep their relative placement.
                    // With centre x 47, width 75 and scaleX 2: newX is 150, and Left is 94 - 75 =
                    // 19.
                    newX = pos[2] * scaleX;
                    newY = pos[3] * scaleY;
                    c.Left = Convert.ToInt32((pos[0] * scaleX) - (newX / 2));
                    c.Top = Convert.ToInt32((pos[1] * scaleY) - (newY / 2));
                    c.Width = Convert.ToInt32(newX);
                    c.Height = Convert.ToInt32(newY);
                   // The font uses the smaller of the two ratios so text stays inside its control.
                   // A 9 pt font with ratios 2 and 1.5 becomes 13.5 pt.
                   c.Font = new System.Drawing.Font(c.Font.Name, float.Parse((pos[4] * Math.Min(this.scaleX, this.scaleY)).ToString()));
                }
            }
        }

        /// <summary>
        /// 联网获取广告信息
        /// </summary>
        public void GetAd()
        {
            try
            {
                // Runs the ad download off the UI thread. A failure to start the thread is
                // ignored.
                new Thread(GetAdInfo) { IsBackground = true }.Start();
            }
            catch { }
        }

        /// <summary>
        /// 解析广告信息
        /// </summary>
        public void GetAdInfo()
        {
            string[] lines = null;
            try
            {
                // If the fetch fails, adlist keeps its previous contents.
                lines = RemoteFileAPI.getUrlFileToStringArray(adInfoUrl);
            }
            catch
            {
                return;
            }
            // The ad file is a sequence of blocks ended by an "END" line. Fields are collected
            // into one ADinfo until that line.
            ADinfo ad = new ADinfo();
            adlist.Clear();
            // Any bad field in the current block marks the whole block for rejection at its END
            // line.
            bool isInvalid = false;
            foreach (string line in lines)
            {
                if (line.StartsWith("ADID"))
                {
                    ad.ID = Utils.SplitStr("=", ";", line);
                    // ADID and Interval must pass Utils.CheckNumber. Otherwise the block is
                    // rejected.
                    if (!Utils.CheckNumber(ad.ID))
                    {
                        isInvalid = true;
                    }
                }
                else if (line.StartsWith("Interval"))
                {
                    ad.Interval = Utils.SplitStr("=", ";", line);
                    if (!Utils.CheckNumber(ad.Interval))
                    {
                        isInvalid = true;
                    }
                }
                else if (line.StartsWith("PicUrl"))
                {
                    ad.PicUrl = Utils.SplitStr("=", ";", line);
                }
                else if (line.StartsWith("Title"))
                {
                    ad.Title = Utils.SplitStr("=", ";", line);
                }
                else if (line.StartsWith("LinkUrl"))
                {
                    // The block is rejected if its link does not answer "200". The link is still
                    // stored on the rejected ADinfo.
                    if (RemoteFileAPI.GetWebStatusCode(Utils.SplitStr("=", ";", line), 2000) != "200")
                    {
                        isInvalid = true;
                    }
                    ad.LinkUrl = Utils.SplitStr("=", ";", line);
                }
                else if (line.StartsWith("IsShow"))
                {
                    ad.IsShow = Utils.SplitStr("=", ";", line);
                }
                else if (line.StartsWith("END"))
                {
                    // A block is kept only if its ID equals ADID ("7"), every check passed and
                    // IsShow is "0". A block with ID "3", or with IsShow "1", is dropped.
                    if (ad.ID == ADID && !isInvalid && ad.IsShow == "0")
                    {
                        adlist.Add(ad);
                    }
                    // A fresh object and flag are needed so fields from one block never leak into
                    // the next.
                    ad = new ADinfo();
                    isInvalid = false;
                }
            }
        }

        /// <summary>
        /// 广告
        /// </summary>
        /// 

        void timer_AD_Tick(object sender, EventArgs e)
        {
            // Each tick moves to the next ad. ShowAD wraps the index back to 0 after the last ad.
            currentadindex++;
            ShowAD();
        }

        private void lab_AD_Click(object sender, EventArgs e)
        {
            try
            {
                // Only http/https links are opened. Errors from opening them are ignored.
                if (IsWebUrl(link))
                {
                    Utils.OpenUrl(link);
                }
            }
            catch { }
        }

        public void ShowAD()
        {
            // With no ads loaded, the panel is hidden and the timer is stopped.
            if (adlist.Count > 0)
            {
                // Wraps the rotation. With 3 ads, index 3 becomes 0.
                if (currentadindex >= adlist.Count)
                {
                    currentadindex = 0;
                }
                // Reads the ad on a worker thread, which then hands the display work back through
                // Invoke.
                new Thread(delegate ()
                {
                    threadUpdate();
                }) { IsBackground = true }.Start();
            }
            else
            {
                StopAD();
            }

        }


        /// <summary>
        ///更新广告
        /// </summary>
        void threadUpdate()
        {
            string adtext = adlist[currentadindex].Title;
            string adinterval = adlist[currentadindex].Interval;
            // Stores the current ad's link so that lab_AD_Click opens the ad now on display.
            link = adlist[currentadindex].LinkUrl;
            // updatead is created in MainForm_Load, so it must exist before the first timer tick
            // reaches here.
            this.Invoke(updatead, new object[] { adtext, adinterval});

        }

        void UpdateText(string text, string interval)
        {

            try
            {
                panel1.Visible = true;
                timer_AD.Enabled = true;
                lab_AD.Enabled = true;
                lab_AD.Text = text;
                // The ad's Interval text becomes the timer period in milliseconds. A value that
                // cannot convert, or one the timer rejects, falls into the catch below.
                timer_AD.Interval = Convert.ToInt32(interval);              
            }
            catch
            {
                // Drops the ad that failed to display so later ticks skip it.
                adlist.RemoveAt(currentadindex);//以下的广告图片不能加载，则去掉
            }
        }
        /// <summary>
        /// 停止广告
        /// </summary>
        void StopAD()
        {
            // Hides the ad and stops the timer on the UI thread.
            this.Invoke(new Action(delegate
            {
                panel1.Visible = false;
                lab_AD.Enabled = false;
                timer_AD.Enabled = false;
            }));
        }

        /// <summary>
        /// 获取HID数据
        /// </summary>
        void HID_Init()
        {
            HidDriver.reportData.SetReportID(0);//若设备端只定义一个输入报告，那么无论设置为多少都可以进入接收函数，发送有效(不清楚涉及到的文档)
            // Every incoming report is routed to HidDriver_DataRecieveHandle. Calling HID_Init
            // twice would subscribe the handler twice.
            HidDriver.DataRecieveHandle += HidDriver_DataRecieveHandle;
        }
        /// <summary>
        /// 获取hid数据
        /// </summary>
       
        void HidDriver_DataRecieveHandle(object sender, ReportEventArgs e)
        {

            // Incoming report layout: byte 2 holds the payload length, and the payload starts at
            // byte 3. Its first byte is the command code used for dispatch below.
            recBuffer = new byte[64];
            byte[] reportEventBuf = e.reportEventBuf;
            int payLoadLen = reportEventBuf[2];
            if (payLoadLen < 1)
            {
                // A zero length is reported to the user, but processing continues with nothing
                // copied.
                MessagePrompt(CommandClass.MESSAFE_COMMAND_EROR, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
            }
            Buffer.BlockCopy(reportEventBuf, 3, recBuffer, 0, payLoadLen);

            // Dispatch by command: 1 is device info, 2 is the UID, 5 is the jump acknowledgement,
            // 8 is the voltage result, 6 is a chunk acknowledgement, 10 is the mode-set result and
            // 11 is the current mode.
            if (recBuffer[0] == 1)
            {
                GetEquipmentInfo(recBuffer);
            }
            else if (recBuffer[0] == 2)
            {
                GetUid(recBuffer);
            }
            else if (recBuffer[0] == 5)
            {
                // NetWorkUpdate polls this flag to know the device answered the jump command.
                _isSend = true;
            }
            else if (recBuffer[0] == 8)
            {
                // Counted as success only when the payload length byte is 1.
                if (reportEventBuf[2] == 1)
                {
                   MessagePrompt(CommandClass.MESSAGE_SET_V, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                    
                   isSetVoltage = true;
                }
            }
            else if (recBuffer[0] == 6)
            {
                _isSend = true;               
                // When the queue is empty and no trailing empty frame is still owed, command 7 is
                // sent instead of another chunk. This ends the transfer.
                if (fileByte.Count == 0 && _iszero == false)//发送完毕，退出线程
                {
                    hd.reportBuffer = getbytes(7);
                    HidDriver.Write(hd);
                    return;
                }
                // Each acknowledgement starts the next chunk on its own thread, so this handler
                // returns without waiting for the write.
                Thread sendThread = new Thread(SendFileData);             
                sendThread.Start();
            }
            else if (recBuffer[0] == 10)
            {
                if (reportEventBuf[2] == 1)//设置成功
                {
                    // btn_SetModel_Click polls this flag to end its wait.
                    isSetModle = true;
                    MessagePrompt(CommandClass.MESSAGE_SET_MODEL_SUSSER, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                }
            }
            else if (recBuffer[0] == 11)
            {
                GetModel(recBuffer);
            }

           
        }

        /// <summary>
        /// 获取兼容性模式
        /// </summary>
        /// <param name="by"></param>
        private void GetModel(byte[] by)
        {
            try
            {
                this.Invoke(new Action(delegate
                {
                    // The device's byte 1 is used as the combo index. 0 selects the first entry
                    // and 1 the second. An out-of-range value throws inside Invoke, and the catch
                    // swallows it.
                    cmb_Model.SelectedIndex = by[1];
                }));
            }
            catch { }


        }

        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <param name="by"></param>
        private void GetEquipmentInfo(byte[] by)
        {
            try
            {
                _versionMajor = by[1];
                _versionMinor = by[2];
                
                // Byte 3 gives the running image: 100 means bootloader and 97 means the
                // application. The device state on the selected list item becomes 2 or 0 to match.
                if (by[3] == 100)//bootloader
                {
                    _equipment = "bootloader";
                    isUpdateRt = true;
                    this.Invoke(new Action(delegate
                    {
                        btn_SetModel.Enabled = false;
                        ((HidDeviceInfo)deviceLists.SelectedItem).devState = 2;
                    }));
                }
                else if (by[3] == 97)//APP
                {
                    _equipment = "APP";
                    isUpdateRt = true;
                    this.Invoke(new Action(delegate
                    {
                        btn_SetModel.Enabled = true;
                        ((HidDeviceInfo)deviceLists.SelectedItem).devState = 0;
                    }));
                    
                }
                this.Invoke(new Action(delegate
                {
                    // The handler is detached so that reassigning the item cannot run
                    // deviceLists_SelectedIndexChanged, which would reopen the device and query it
                    // again.
                    deviceLists.SelectedIndexChanged -= new System.EventHandler(this.deviceLists_SelectedIndexChanged);
                    // Reassigning the item makes the combo box refresh its display after devState
                    // changed.
                    deviceLists.Items[deviceLists.SelectedIndex] = deviceLists.SelectedItem;
                    deviceLists.SelectedIndexChanged += new System.EventHandler(this.deviceLists_SelectedIndexChanged);
                    // Bytes 1 and 2 form the version text. Major 1 and minor 3 show "1.3".
                    lab_Ver.Text = _versionMajor.ToString() + "." + _versionMinor.ToString();
                    statusLabel.Text = state + "：" + _equipment;
                }));


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }

        }
        /// <summary>
        /// 获取UID
        /// </summary>
        /// <param name="by"></param>
        private void GetUid(byte[] by)
        {
            byte[] buf = new byte[12];
            // Copies the 12 bytes after the command byte. GetUID and NetWorkUpdate wait for uid to
            // become non-empty.
            Buffer.BlockCopy(by, 1, buf, 0, 12);
            uid = Utils.ByteToHexStr(buf);
        }
        /// <summary>
        /// 发送信息
        /// </summary>
        private void SendFileData()
        {
            // Nothing is left and no empty final frame is owed, so nothing is sent.
            if (fileByte.Count == 0 && _iszero == false)
            {
                return;
            }
            else
            {
                int i = 0;
                byte[] _buffer = new byte[65];
                // Frame layout: report ID 0, 0x80, length, command 6, data count, then data,
                // zero-padded to 65 bytes.
                _buffer[i++] = 0x00;
                _buffer[i++] = 0x80; 

                // A full chunk has length 0x22 (34), which is 32 data bytes plus the command and
                // count bytes.
                if (fileByte.Count >= 32) 
                {
                    if (fileByte.Count == 32) 
                    {
                        // When exactly 32 bytes remain, _iszero forces one more call. For example,
                        // with 32 bytes left: this frame sends them, and the next acknowledgement
                        // finds an empty queue with _iszero true. An empty frame (length 2, count
                        // 0) is then sent, and only after that is command 7 sent.
                        _iszero = true;
                    }
                    _buffer[i++] =0x22;
                    _buffer[i++] = 6;
                    _buffer[i++] = 32;              
                    for (int j = 0; j < 32; j++)
                    {
                        _buffer[i++] = fileByte[0];
                        fileByte.RemoveAt(0);
                    }                  
                }
                else
                {
                    _iszero =false;
                    // A short final chunk: 10 remaining bytes give length 12 and count 10, and
                    // _iszero is cleared so the next acknowledgement ends the transfer.
                    _buffer[i++] = (byte)(fileByte.Count+2);
                    _buffer[i++] = 6;
                    _buffer[i++] = (byte)(fileByte.Count);
                    int count = fileByte.Count;
                    for(int j = 0; j < count; j++)
                    {
                        _buffer[i++] = fileByte[0];
                        fileByte.RemoveAt(0);
                    }
                }
                while (i < 65)
                {
                    _buffer[i++] = 0;
                }

                Buffer.BlockCopy(_buffer, 0, hd.reportBuffer, 0, 65);
                HidDriver.Write(hd);
                // Progress is the fraction already removed from fileByte. With fileSum 1000 and
                // 968 left, n is 3.
                double pro = (fileSum - fileByte.Count) * 1.0 / fileSum;
                int n = (int)(pro * 100);
                // updateProgBarSendFile is set by the update menu handlers. It points at the open
                // FirmWareUpdate dialog's progress method.
                this.Invoke(updateProgBarSendFile, new object[] { n });



            }
        }
    }
}
