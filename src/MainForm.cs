/*
 * Main window for a USB HID device. It lists devices matching one of two vendor/product pairs,
 * opens the selected device and talks to it with 65-byte reports built by getbytes, SetModel and
 * GetModel. Replies arrive in HidDriver_DataRecieveHandle, which sets shared fields such as uid,
 * _equipment, _isSend and isSetModle. Polling loops here wait on those fields using Delay, which
 * keeps pumping window messages. A firmware update sends the jump command, waits for the device to
 * come back as a bootloader, finds the same unit again by UID, then feeds the downloaded image
 * through SendFileData. The form also switches between three UI languages and saves the choice on
 * close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.IO.Ports;
using System.Net.NetworkInformation;
using MySSCOM;

namespace Dap
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            // InitializeComponent must run first so the controls exist before GetAllInitInfo
            // records the first control in Controls and its children.
            InitializeComponent();
            //获取容器中所有控件的初始位置
            GetAllInitInfo(this.Controls[0]);
        }

        /// <summary>
        /// One driver instance shared by the whole form. Only one device is open at a time, and
        /// each open closes the previous one first.
        /// </summary>
        public static Hid HidDriver = new Hid();
        public static HidDeviceInfo selectedHidDeviceInfo = null;
        public static bool isAuto = true;
        public static string id = "";
        public static string uid = "a";
        public static int frequency = 0;
        /// <summary>
        /// Poll limit in milliseconds used by GetUID, btn_SetModel_Click and NetWorkUpdate's jump
        /// wait.
        /// </summary>
        public static int TimeOut = 2000; //超时时间
        public static bool isReceiveRet = false; //接收标志
        public static bool readSet = false;
        /// <summary>
        /// Selection saved by NetWorkUpdate. GetDevice and GetDeviceofPath restore it after the
        /// device re-enumerates.
        /// </summary>
        public static int index = 0; //选择hid
        /// <summary>
        /// The firmware image queue. SendFileData removes bytes from the front, so its count is the
        /// number still to send.
        /// </summary>
        public static List<byte> fileByte = new List<byte>();
        public static bool isUpdateRt = false;
        public static string key = "belmeza-dap-rst";
        public static int fileSum = 0;
        /// <summary>
        /// Device paths kept in step with deviceLists.Items by index. Enumerating more than 15
        /// devices would go past the array's end.
        /// </summary>
        public static string[] strpath = new string[15];
        /// <summary>
        /// 0 is simplified Chinese, 1 is English and 2 is traditional Chinese. The value is loaded
        /// from and saved to settings.
        /// </summary>
        public static int LanguageType = 0;
        public static int hidCount = 0;
        /// <summary>
        /// Stays false during MainForm_Load, so the language switch there does not enumerate
        /// devices.
        /// </summary>
        public static bool isAppStart = false;
        public static bool isSetVoltage = false;
        public static bool isSetModle = false;
        public static bool isSetConfig = false;
        public static string networkurl_r = "";
        public static string networkurl_s = "";
        public static string networkuid = "";
        public static string newfwVersion_Rx = "";
        public static string newfwVersion_Tx = "";
        public static string UpdInfo = "UpdateInfo";
        public string adInfoUrl = "http://update.example/BELMEZA-Prod/BELMEZA-AD/Version.txt";
        public string ADID = "7";
        public List<ADinfo> adlist = new List<ADinfo>();
        public string link = "";



        public int currentadindex = 0;

        /// <summary>
        /// Created in MainForm_Load. threadUpdate invokes it to show an ad on the UI thread.
        /// </summary>
        private UpdateAD updatead;
        delegate void UpdateAD(string text, string interval);
        delegate void UpdateProgBarSendFileEventHandler(int pro);


        /// <summary>
        /// Set by the report handler when the device replies to command 5 or 6. NetWorkUpdate
        /// clears it before waiting.
        /// </summary>
        public bool _isSend = false;

        /// <summary>
        /// True when the last full chunk emptied the queue exactly. One empty frame is still owed
        /// before command 7 is sent.
        /// </summary>
        public bool _iszero = false;

        public byte[] recBuffer = new byte[64];
        public List<byte> recBufferList = new List<byte>();

        public static int _versionMajor;

        public static int _versionMinor;

        public static string _equipment;

        public static byte[] newestFwVersion;
        private AutoSizeFormClass asc = new AutoSizeFormClass();
        /// <summary>
        /// Shared report object. Every command overwrites its reportBuffer before writing, so sends
        /// must not overlap.
        /// </summary>
        HidReportData hd = new HidReportData();
        
        static UpdateProgBarSendFileEventHandler updateProgBarSendFile;

        /// <summary>
        /// 查询上传文件的url
        /// </summary>
        const string uploadPath1 = "http://update.example/BELMEZA-Prod/BELMEZA-FSDAP-DLoader/Version.txt";
        const string uploadPath2 = "http://update.example/BELMEZA-Prod/BELMEZA-FSDAP-DLoader/ch32/Version.txt";
        /// <summary>
        /// Slot 0 is switched by GetDevice and GetDeviceofPath according to which device pair was
        /// found. getFirmwareInfo reads it.
        /// </summary>
        public string[] uploadTxtPath = { uploadPath1 };

        private bool isUpdateIndex = false;

        private byte encriptionByteLoc;
        private byte encriptionData;
        /// <summary>
        /// Block size for dataPkgEncriptionWithFrameSizeAlign. Input is padded to a multiple of
        /// this size.
        /// </summary>
        private int frameSize = 64;
        /// <summary>
        /// Index of the byte in each frame that supplies the added value and the location of the
        /// XOR byte.
        /// </summary>
        private int encriptionConst = 30;
        

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Order matters. The ad delegate exists before any tick, and LanguageType is loaded
            // before the language is applied. isAppStart is set last, so the language switch here
            // does not call GetDevice.
            updatead = new UpdateAD(UpdateText);
            GetAd();
            asc.controllInitializeSize(this);
            LanguageType = Properties.Settings.Default.LanguageType;
            SelectedIndexChanged(LanguageType);
            HID_Init();
            GetNetInfo();

            // No mode is shown until the device reports one through command 11.
            cmb_Model.SelectedIndex = -1;
            // The first rotation happens one timer interval (5000 ms by default) after load. By
            // then GetAdInfo may have filled adlist.
            timer_AD.Enabled = true; 
            isAppStart = true;
        }

        /// <summary>
        /// 获取HID设备
        /// </summary>
        private void GetDevice()
        {
            // The whole body runs on the UI thread through Invoke. This lets both the refresh
            // button and the background ResGetDevice call it.
            this.Invoke(new Action(delegate
            {
                lab_Ver.Text = "";
                statusLabel.Text = "";
                List<HidDeviceInfo> hidLists = null;
                if (HidDriver.isOpened)
                {
                    openCloseHidDevice();
                }

                // Tries the first vendor/product pair. If nothing is found, it falls back to the
                // second pair, and that pair is recorded even when it finds nothing too.
                hidLists = HidDriver.getDevices(0xc259, ConstantDef.PID1, ConstantDef.PVN, ConstantDef.PVN2);

                if (hidLists.Count > 0)
                {
                    ConstantDef.VID = 0xc259;
                    ConstantDef.PID = ConstantDef.PID1;
                    uploadTxtPath[0] = uploadPath1;
                }
                else
                {
                    hidLists = HidDriver.getDevices(ConstantDef.VID2, ConstantDef.PID2, ConstantDef.PVN, ConstantDef.PVN2);
                    ConstantDef.VID = ConstantDef.VID2;
                    ConstantDef.PID = ConstantDef.PID2;
                    uploadTxtPath[0] = uploadPath2;
                }
                if(hidLists.Count>0)
                {    
                    // Found devices trigger a fresh version check, now against the version file
                    // that matches the device pair.
                    GetNetInfo();
                }
                deviceLists.Items.Clear();
                for (int i = 0; i < hidLists.Count; i++)
                {
                    deviceLists.Items.Add(hidLists[i]);
                    strpath[i] = hidLists[i].devicePath;//Hid设备路径赋值给字符串数组						
                }
                isUpdateIndex = false;
                // Selecting each entry in turn runs deviceLists_SelectedIndexChanged. That handler
                // opens the device and sends the info and mode queries, so every device's status
                // is refreshed. Delay(100) keeps messages pumping while the replies arrive.
                for (int i = 0; i < deviceLists.Items.Count; i++)
                {
                    deviceLists.SelectedIndex = i;
                    Delay(100);
                }
                isUpdateIndex = true;
                // Returns to the saved index if it is still valid. Otherwise the first device is
                // selected, and with no devices the method stops.
                if (hidLists.Count > index)
                {
                    deviceLists.SelectedIndex = index;
                }
                else if (hidLists.Count == 0)
                {
                    
                    return;
                }
                else
                {
                    deviceLists.SelectedIndex = 0;//展示Hid设备列表第一项
                    
                }
                               
            }));
        }


        /// <summary>
        /// 获取HID设备
        /// </summary>
        private bool GetDeviceofPath()
        {
            // Unlike GetDevice, this runs on the calling thread and touches controls directly.
            // NetWorkUpdate calls it from its polling loop.
            lab_Ver.Text = "";
            statusLabel.Text = "";
            List<HidDeviceInfo> hidLists = null;
            if (HidDriver.isOpened)
            {
                openCloseHidDevice();
            }
            // Waits one second before enumerating.
            Thread.Sleep(1000);
            hidLists = HidDriver.getDevices(0xc259, ConstantDef.PID1, ConstantDef.PVN, ConstantDef.PVN2);
            if (hidLists.Count > 0)
            {
                ConstantDef.VID = 0xc259;
                ConstantDef.PID = ConstantDef.PID1;
                uploadTxtPath[0] = uploadPath1;
            }
            else
            {
                hidLists = HidDriver.getDevices(ConstantDef.VID2, ConstantDef.PID2, ConstantDef.PVN, ConstantDef.PVN2);
                ConstantDef.VID = ConstantDef.VID2;
                ConstantDef.PID = ConstantDef.PID2;
                uploadTxtPath[0] = uploadPath2;
            }
            if (hidLists.Count > 0)
            {
                GetNetInfo();
            }
            deviceLists.Items.Clear();
            for (int i = 0; i < hidLists.Count; i++)
            {
                // An entry whose text starts with ConstantDef.errorname ends the search with
                // false.
                if (hidLists[i].ToString().StartsWith(ConstantDef.errorname))
                {
                    return false;
                }
                deviceLists.Items.Add(hidLists[i]);
                strpath[i] = hidLists[i].devicePath;//Hid设备路径赋值给字符串数组

                // Succeeds once as many devices are listed as before the update. For example, with
                // hidCount 2, the second device added selects the saved index. That selection
                // queries the device, and the method returns true.
                if (hidCount == deviceLists.Items.Count)
                {
                    deviceLists.SelectedIndex = index;
                    Delay(100);
                    return true;
                }
            }
            return false;
        }

    /// <summary>
    /// 打开Hid
    /// </summary>
        private void OpenHid(String HidPath)
        {
            // Opens only when the combo box shows a device, and remembers the opened device in
            // selectedHidDeviceInfo.
            if (deviceLists.Text.Trim().Length != 0 && deviceLists.Items.Count != 0)
            {
                selectedHidDeviceInfo =HidDriver.OpenDevice(HidPath);
            }
        }

        /// <summary>
        /// 打开或关闭设备，以及打开设备后的相关设置
        /// </summary>
        private void openCloseHidDevice()
        {
            if (HidDriver.isOpened)
            {
                HidDriver.closeDeivce();
                deviceLists.Enabled = true;
            }
            else
            {
                if (deviceLists.Text!=null && deviceLists.Text != "" && deviceLists.Items.Count>0)
                {
                    
                    // strpath is indexed in step with the combo box items, so the selected index
                    // picks the matching path.
                    OpenHid(strpath[deviceLists.SelectedIndex]);
                }
            }
        }


        private void deviceLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the mode, status and _equipment so stale values from the previous device are
            // not shown or used by the update wait.
            cmb_Model.SelectedIndex = -1;
            statusLabel.Text = "";
            _equipment = "";
            if (HidDriver.isOpened)
            {
                HidDriver.closeDeivce();
            }
            if (deviceLists.Text != null && deviceLists.Text != "" && deviceLists.Items.Count > 0)
            {
                OpenHid(strpath[deviceLists.SelectedIndex]);
                // After opening, sends command 1 to get device info and, 5 ms later, command 11 to
                // get the mode. The replies fill in the version, status and mode combo box.
                hd.reportBuffer = getbytes(1);
                SendCommand(hd);
                Delay(5);
                hd.reportBuffer = GetModel();
                SendCommand(hd);
            }
            
        }

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            GetDevice();
        }

        private void btn_GetUid_Click(object sender, EventArgs e)
        {
            // Command 2 asks for the UID. The reply is stored by GetUid.
            hd.reportBuffer =getbytes(2);
            SendCommand(hd);
        }

        //获取setbytes
        public static byte[] getSetbytes(int command, bool isAuto, int frequency, string id)
        {
            // Layout: 0x00, 0x80, length 10, command, channel byte, then the id bytes, zero-padded
            // to 65 bytes.
            int i = 0;
            byte[] getbuffer = new byte[65];
            getbuffer[i++] = 0x00;
            getbuffer[i++] = 0x80;
            getbuffer[i++] = 10;
            getbuffer[i++] = (byte)command;
            if (isAuto)
            {
                // 0xa1 is sent instead of a channel when isAuto is true.
                getbuffer[i++] = 0xa1;
            }
            else
            {
                // Channel is counted in 0.5 steps above 2400. For example, 2440 gives (2440 -
                // 2400) / 0.5 = 80.
                getbuffer[i++] = (byte)((frequency- 2400)/0.5);
            }

            // The id bytes start at index 5. More than 60 of them would run past the 65-byte
            // buffer.
            byte[] idDat = Utils.hexStringToByte(id);
            for (int j = 0; j < idDat.Length; j++)
            {
                getbuffer[i++] = idDat[j];
            }

            while (i < 65)
            {
                getbuffer[i++] = 0;
            }
            return getbuffer;
        }
        /// <summary>
        /// 获取一字节二进制的命令
        /// </summary>
        /// <param name="cmd">要获取的命令</param>
        /// <returns></returns>
        public static byte[] getbytes(int cmd)
        {
            // A single-command report: 0x00, 0x80, length 1, then the command. For example,
            // getbytes(5) starts 00 80 01 05, and every byte after it is zero.
            int i = 0;
            byte[] getbuffer = new byte[65];
            getbuffer[i++] = 0x00;
            getbuffer[i++] = 0x80;
            getbuffer[i++] = 1;
            getbuffer[i++] = (byte)cmd;

            while (i < 65)
            {
                getbuffer[i++] = 0;
            }
            return getbuffer;
        }


        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="hd"></param>
        private void SendCommand(HidReportData hd)
        {
            try
            {
                // Writes go only to an open device whose entry is not the error name. Otherwise
                // the command is dropped silently.
                if (deviceLists.Text == ConstantDef.errorname)
                {
                    return;
                }
                if (HidDriver.isOpened == true)
                {
                    HidDriver.Write(hd);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        
        
        private void 固件更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An update starts only after the device has reported its kind through command 1.
            if (_equipment == "" || _equipment == null)
            {
                return;
            }
            FirmWareUpdate fu = new FirmWareUpdate(this);
             // Points the static progress delegate at this dialog so SendFileData updates its bar.
             updateProgBarSendFile = new UpdateProgBarSendFileEventHandler(fu.updateProgBar);
            fu.ShowDialog();
            // After the modal dialog closes, devices are re-enumerated one second later on a
            // background thread.
            new Thread(ResGetDevice) { IsBackground = true }.Start(); 
        }

        private void ResGetDevice()
        {
            Thread.Sleep(1000);
            GetDevice();
        }


        private void rb_Receve_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rb_Send_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tabpage_Update_Enter(object sender, EventArgs e)   
        {
            // Calls getFirmwareInfo directly rather than through GetNetInfo, so its network
            // requests run on the calling thread.
            getFirmwareInfo();
        }

        private void btn_Netwrk_Update_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 网络升级
        /// </summary>
        public void NetWorkUpdate()
        {   
            // Saves the selection and device count. GetDeviceofPath can then tell when the same
            // set of devices has come back.
            index = deviceLists.SelectedIndex;
            hidCount = deviceLists.Items.Count;
            if(!Utils.IsConnectInternet())
            {
                return;
            }
            if (newfwVersion_Rx == null && newfwVersion_Tx == null)
            {
                return;
            }
            fileByte.Clear();
            int timeout = 0;
            byte[] reader = null;
            fileByte.Clear();
            try
            {
                 
                // isUpdateRt selects the receiver image URL. GetEquipmentInfo sets it when the
                // device reports bootloader or APP. Otherwise the sender URL is used.
                if (isUpdateRt)
                {
                    reader = RemoteFileAPI.GetUrlFileToBytes(networkurl_r);                   
                }
                else
                {
                    reader = RemoteFileAPI.GetUrlFileToBytes(networkurl_s);                   
                }
                
            }
            catch (Exception)
            {
                MessagePrompt(CommandClass.MESSAGE_ERROE_GETFIRMWARE, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                return;
            }    
            try
            {                
                // The local uid shadows the static field, which GetUID overwrites on every call.
                // The value read before the jump survives and is used to find the same unit
                // afterwards.
                string uid = GetUID();
                if (uid.Length == 0)
                {
                    MessagePrompt(CommandClass.MESSAGE_ERROR_GETUID, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                    return;
                }
                _equipment = "";
                // Sends command 5, then resends it once a second and re-enumerates through
                // GetDeviceofPath. The wait ends when a command 1 reply sets _equipment to
                // "bootloader". After ten one-second rounds (10000 ms), the timeout message ends
                // the update.
                hd.reportBuffer = getbytes(5);//发送跳转命令
                SendCommand(hd);
                timeout = 0;
                while (true)
                {
                    if (_equipment.IndexOf("bootloader") >= 0)
                    {
                        break;
                    }
                    timeout += 1000;
                    SendCommand(hd);
                    if (timeout >= 10000)//检测10秒
                    {
                        MessagePrompt(CommandClass.MESSAGE_COM_TIMEOUT, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                        return;
                    }
                    Delay(1000);
                    GetDeviceofPath();  
                }
                bool isCheckUid = false;
                
                // Opens each listed device until one returns the saved UID. That device is left
                // open for the transfer.
                for (int i = 0; i < deviceLists.Items.Count; i++)
                {
                    if (HidDriver.isOpened)
                    {
                        HidDriver.closeDeivce();
                    }
                    OpenHid(strpath[i]);
                    if (GetUID() == uid)
                    {
                        isCheckUid = true;
                        break;
                    }
                    
                }      
                if (!isCheckUid)
                {
                    MessagePrompt(CommandClass.MESSAGE_ERROR_CHECKUID, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                    return;
                }                                                                                             
                _isSend = false;
                timeout = 0;
                // Command 5 is sent again, and this time the bootloader's reply sets _isSend. The
                // wait polls every 10 ms and resends up to three times after each 2000 ms window.
                // After about 8 s with no reply, it gives up without a message.
                hd.reportBuffer = getbytes(5);//发送跳转命令
                SendCommand(hd);
                int sendtimes = 0;
                while (true)
                {
                    
                    if (_isSend)
                    {
                        // The whole image is queued and the first chunk is sent here. Every later
                        // chunk is sent by the report handler when the device acknowledges with
                        // command 6.
                        fileByte.AddRange(reader);
                        fileSum = fileByte.Count;
                        _iszero = false;
                        SendFileData();
                        break;
                    }
                    timeout += 10;
                    Thread.Sleep(10);
                    if (timeout >= TimeOut)
                    {
                        if (sendtimes < 3)
                        {
                            timeout = 0;
                            SendCommand(hd);//再次发送命令
                            sendtimes++;
                        }
                        else
                        {
                            return;
                        }
                    }                    
                }

            }
            catch (Exception ex)
            {

                MessagePrompt(ex.Message, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
            }
            
        }
        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="pro"></param>
        private void updateProgBar(int pro)
        {        
            progBarSendFile.Value = pro;
            lblProgSendFile.Text = pro + "%";
            // Reaching the bar's maximum (100 by default) with no empty frame owed ends the
            // transfer. The bar is reset, the device is closed, and the list is rebuilt after one
            // second.
            if (progBarSendFile.Maximum == pro&&_iszero ==false)
            {
                progBarSendFile.Value = 0;
                lblProgSendFile.Text = "0%";
                if (HidDriver.isOpened)
                {
                    HidDriver.closeDeivce();
                }
                Thread.Sleep(1000);
                GetDevice();
            }
        }

        private byte[] dataPkgEncriptionWithFrameSizeAlign(byte[] buffers)
        {
            #region 数据加密处理
            // Pads to a multiple of frameSize with zero bytes. For example, 100 bytes become 128:
            // two 64-byte frames.
            if (buffers.Length % frameSize != 0)
            {
                byte[] buffersAndFillFF = new byte[(buffers.Length + frameSize - buffers.Length % frameSize)];
                Buffer.BlockCopy(buffers, 0, buffersAndFillFF, 0, buffers.Length);
                buffers = buffersAndFillFF;
            }
            for (int i = 0; i < buffers.Length / frameSize; i++)
            {
                //数据加密
                byte[] frameBuffer = new byte[frameSize];
                // Each 64-byte frame is copied out, transformed by dataEncription and copied back
                // in place.
                Buffer.BlockCopy(buffers, frameSize * i, frameBuffer, 0, frameSize);
                dataEncription(frameBuffer);
                Buffer.BlockCopy(frameBuffer, 0, buffers, frameSize * i, frameSize);
            }
            return buffers;
            #endregion
        }
        private void dataEncription(byte[] buffer)
        {
            // Frames no longer than 30 bytes are left unchanged.
            if (encriptionConst < buffer.Length)
            {
                encriptionByteLoc = buffer[encriptionConst];//此处加密存在BUG，有可能会导致地址越界，下面进行了相关处理
                while (encriptionByteLoc >= buffer.Length)
                {
                    // Halves the location until it falls inside the frame. For a 64-byte frame,
                    // 200 becomes 100, then 50.
                    encriptionByteLoc = (byte)(encriptionByteLoc >> 1);
                }
                encriptionData = buffer[encriptionByteLoc];
                for (int i = 0; i < buffer.Length; i++)
                {
                    //要加密的位置在前面已经处理过，这里不需要加密
                    if (i != encriptionConst && i != encriptionByteLoc)
                    {
                        // Every other byte has the byte at index 30 added to it, modulo 256, and
                        // is then XORed with the byte at the chosen location. Those two bytes stay
                        // unchanged, so the value added is the same for every byte.
                        buffer[i] = (byte)(buffer[i] + buffer[encriptionConst]);
                        buffer[i] = (byte)(buffer[i] ^ encriptionData);
                    }
                }
            }
        }

        /// <summary>
        /// 设置当前显示的语言
        /// </summary>
        /// <param name="lang">语言代码（如简体中文 zh-CN ）</param>
        /// <param name="form">需要显示语言的Form实例</param>
        /// <param name="formType">Form</param>
        public static void SetLang(string lang, Form form, Type formType)
        {
            //设置当前显示用户界面的 CultureInfo 以使用它进行资源查找
            //如找到资源名为：FormTest.en-US.resx，则CurrentUICulture设置成功，否则无变化
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);

            // With a null form only the thread's UI culture changes.
            if (form != null)
            {
                //1.根据 FormTest.cs 创建资源管理器
                //2.加载如FormTest.en-US.resx文件的资源
                ComponentResourceManager resources = new ComponentResourceManager(formType);

                //重置Form文字
                resources.ApplyResources(form, "$this");

                //重置其他控件文字
                AppLang(form, resources);
            }
        }

        /// <summary>
        /// 控件语言代码国际化
        /// </summary>
        /// <param name="control">当前窗体的任一控件</param>
        /// <param name="resources">当前窗体的资源</param>
        public static void AppLang(Control control, ComponentResourceManager resources)
        {
            //先重置MenuStrip控件里的选项菜单
            if (control is MenuStrip)
            {
                //重置MenuStrip控件
                resources.ApplyResources(control, control.Name);

                // foreach casts every top-level item to ToolStripMenuItem, so a separator or other
                // item type there would throw InvalidCastException.
                MenuStrip menu = (MenuStrip)control;
                if (menu.Items.Count > 0)
                {
                    foreach (ToolStripMenuItem item in menu.Items)
                    {
                        //重置MenuItem
                        AppLang(item, resources);
                    }
                }
            }

            // Applies resources to every child by its Name, then recurses so nested controls are
            // covered too.
            foreach (Control item in control.Controls)
            {
                //递归调用
                resources.ApplyResources(item, item.Name);
                AppLang(item, resources);
            }
        }

        /// <summary>
        /// 重置MenuItem
        /// </summary>
        /// <param name="item">菜单项</param>
        /// <param name="resources">当前窗体的资源</param>
        public static void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                //重置SubMenuItem
                resources.ApplyResources(item, item.Name);
                if (item.DropDownItems.Count > 0)
                {
                    // Submenus must also contain only ToolStripMenuItem entries because of this
                    // cast.
                    foreach (ToolStripMenuItem itemsub in item.DropDownItems)
                    {
                        //递归调用
                        AppLang(itemsub, resources);
                    }
                }
            }
        }
        /// <summary>
        /// 下拉语言选择框的语言时，做相应的动作
        /// </summary>
        /// <param name="index">
        /// 语言选择框中选择的条目索引
        /// 从 0 开始，对应简体中文、英文和繁体中文三种语言
        /// </param>
        public void SelectedIndexChanged(int index)
        {
            // Indexes outside 0 to 2 leave every text unchanged.
            switch (index)
            {
                case 0:
                    SetChinese();
                    break;
                case 1:
                    SetEnglish();
                    break;
                case 2:
                    SetChineseCHT();
                    break;
                default:
                    break;
            }
            // After startup, the device list is rebuilt so the status text is regenerated with the
            // new language's state prefix.
            if (isAppStart)
            {
                GetDevice();
            }
        }

        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting LanguageType before the switch also changes which update notes
            // getFirmwareInfo matches on its next run.
            LanguageType = 0;
            SelectedIndexChanged(LanguageType);
        }

        private void 英文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LanguageType = 1;
            SelectedIndexChanged(LanguageType);
        }

        private void 中文繁体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LanguageType = 2;
            SelectedIndexChanged(LanguageType);
        }

        public void SetChinese()
        {
            this.Text = @"无线调试器 V1.2";
            btn_Netwrk_Update.Text = "开始更新";
            btn_refresh.Text = "刷新";
            groupBox2.Text = "固件更新";
            groupBox3.Text = "设备选择";
            label1.Text = "设备列表";
            groupBox5.Text = "兼容模式设置";
            label9.Text = "兼容模式";
            btn_SetModel.Text = "设置模式";
            // Replaces the two combo items in place, so the combo box must already hold at least
            // two entries.
            cmb_Model.Items[0] = "下载运行";
            cmb_Model.Items[1] = "普通";
            label6.Text = "最新固件版本";
            label8.Text = "当前固件版本";
            rb_Receve.Text = "接收端";
            rb_Send.Text = "发送端";
            升级ToolStripMenuItem.Text = "更新";
            英文ToolStripMenuItem.Text = "英文";
            语言ToolStripMenuItem.Text = "语言设置";
            原子软件仓库ToolStripMenuItem.Text = "示例软件仓库";
            中文ToolStripMenuItem1.Text = "中文";
            中文繁体ToolStripMenuItem.Text = "中文繁体";
            断开设备ToolStripMenuItem.Text = " 断开设备";
        }

        public void SetEnglish()
        {
            this.Text = @"Unlimited debugger V1.2";
            btn_Netwrk_Update.Text = "Update";
            btn_refresh.Text = "Refresh";
            groupBox2.Text = "Firmware update";
            groupBox3.Text = "Equipment selection";
            label1.Text = "Equipment";
            groupBox5.Text = "compatible mode settings";
            label9.Text = "Mode";
            btn_SetModel.Text = "Setup mode";
            cmb_Model.Items[0] = "Download  Run";
            cmb_Model.Items[1] = "Ordinary";
            label6.Text = "Latest Version";
            label8.Text = "Current Version";
            rb_Receve.Text = "Receive";
            rb_Send.Text = "Sender";
            升级ToolStripMenuItem.Text = "Update";
            英文ToolStripMenuItem.Text = "English";
            语言ToolStripMenuItem.Text = "Language";
            原子软件仓库ToolStripMenuItem.Text = "Software";
            中文ToolStripMenuItem1.Text = "Chinese";
            中文繁体ToolStripMenuItem.Text = "Chinese-X";
            断开设备ToolStripMenuItem.Text = "Disconnect device";

        }

        public void SetChineseCHT()
        {
            this.Text = @"無線調試器 V1.2";
            btn_Netwrk_Update.Text = "開始更新";
            btn_refresh.Text = "刷新";
            groupBox2.Text = "固件更新";
            groupBox3.Text = "設備選擇";
            label1.Text = "設備列表";
            groupBox5.Text = "兼容模式設置";
            label9.Text = "兼容模式";
            btn_SetModel.Text = "設置模式";
            cmb_Model.Items[0] = "下載運行";
            cmb_Model.Items[1] = "普通";
            label6.Text = "最新固件版本";
            label8.Text = "當前固件版本";
            rb_Receve.Text = "接收端";
            rb_Send.Text = "發送端";
            升级ToolStripMenuItem.Text = "更新";
            英文ToolStripMenuItem.Text = "英文";
            语言ToolStripMenuItem.Text = "語言設置";
            原子软件仓库ToolStripMenuItem.Text = "示例軟件倉庫";
            中文ToolStripMenuItem1.Text = "中文";
            中文繁体ToolStripMenuItem.Text = "中文繁體";
            断开设备ToolStripMenuItem.Text = "斷開設備";
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The language is saved first, because Environment.Exit ends the process at once,
            // including every background thread.
            Properties.Settings.Default.LanguageType = LanguageType;
            Properties.Settings.Default.Save();     //保存信息
            Environment.Exit(0);       //强制结束进程
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="info"></param>
        public void MessagePrompt(string info, string title, string button)
        {
            // Shows a modal message box built from the given text, title and button label. The
            // caller waits until it is closed.
            MessageProMpt mp = new MessageProMpt(info, title, button);
            mp.ShowDialog();            
        }   
       


        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Resizing is delegated to AutoSizeFormClass, which was set up in MainForm_Load with
            // controllInitializeSize.
            asc.controlAutoSize(this);
        }

        private void 原子软件库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MySSCOM.SoftWareForm soft = new MySSCOM.SoftWareForm();
            soft.ShowDialog();
        }
        //检查频率
        private void txb_frequency_TextChanged(object sender, EventArgs e)
        {
            // Accepts 1 to 4 digits within 2406 to 2480.
            HandlerDecNumberValue((TextBox)sender, 1, 4,2406,2480);
        }
        /// <summary>
        /// 检查数值型文本框输入并修正
        /// </summary>
        /// <param name="textBox">数值型文本框</param>
        /// <param name="minLen">最小位数</param>
        /// <param name="maxLen">最大位数</param>
        /// <returns>返回false说明输入了非法字符，需要修正，返回true说明无需修正</returns>
        public static bool HandlerDecNumberValue(TextBox textBox, int minLen, int maxLen,int minNum,int maxNum)
        {
            // Leading zeros are stripped. For example, "02450" becomes "2450" and is accepted,
            // turning the text black and returning true. "24a" fails the pattern and loses its
            // last character, leaving "24". "3000" passes the pattern but turns red as out of
            // range.
            if (textBox.Text.Length == 0)
            {
                return false;
            }
            string str = textBox.Text.Trim();
            str = str.TrimStart('0');
            textBox.Text = str;
            bool status = checkDecNumberValue(str, minLen, maxLen);
            if (str.Length == 0)
            {
                textBox.Text = "";
                return false;
            }
            if (status == false)
            {
                // Removes only the last character, which is the one just typed when input arrives
                // one key at a time.
                textBox.Text = textBox.Text.Substring(0, textBox.Text.Length - 1);
                textBox.Focus();
                textBox.Select(textBox.TextLength, 0);
                textBox.ScrollToCaret();
                return false;
            }
            if (Convert.ToInt32(textBox.Text) < minNum || Convert.ToInt32(textBox.Text) > maxNum)
            {
                textBox.ForeColor = System.Drawing.Color.Red;
                textBox.Focus();
                textBox.Select(textBox.TextLength, 0);
                textBox.ScrollToCaret();
                return false;
            }
            textBox.ForeColor = System.Drawing.Color.Black;
            return true;
        }

        public static bool checkDecNumberValue(string number, int minLen, int maxLen)
        {
            // For example, lengths 1 and 4 give ^[0-9]{1,4}$. An empty string counts as valid.
            string regexMatchString = @"^[0-9]{" + minLen + "," + maxLen + "}$";
            if (string.IsNullOrEmpty(number))
            {
                return true;
            }
            if (!System.Text.RegularExpressions.Regex.Match(number, regexMatchString).Success)
            {
                return false;
            }
            return true;
        }

        private void 软件升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(updateUrl))
                {
                    return;
                }
                // Opens the download page only if it is an http/https URL. Any failure is ignored.
                System.Diagnostics.Process.Start(updateUrl);
            }
            catch 
            {
                return;
            }
        }

        private void MainForm_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 不堵塞延时
        /// </summary>
        /// <param name="delayTime"></param>
        /// <returns></returns>
        public bool Delay(int delayTime)
        {
            // Busy-waits while calling Application.DoEvents, so window messages and event handlers
            // keep running during the wait. Code that calls it must allow for those handlers
            // running in the middle of it.
            DateTime now = DateTime.Now;
            double t;
            do
            {
                TimeSpan spand = DateTime.Now - now;
                t = spand.TotalMilliseconds;
                Application.DoEvents();
            }
            while (t < delayTime);
            return true;
        }
        /// <summary>
        /// 获取UID
        /// </summary>
        /// <returns></returns>
        public string GetUID()
        {
            // Clears uid, sends command 2, then checks every 10 ms. GetUid fills uid when the
            // reply arrives.
            uid = "";
            hd.reportBuffer = getbytes(2);//获取UID
            SendCommand(hd);
            int sec = 0;            
            do
            {
                if (uid.Length > 0)
                {
                    break;
                }
                sec += 10;
                Delay(10);
            }
            while (sec <= TimeOut);//检测2秒
            // With no reply, the loop ends when sec reaches 2010. That is more than TimeOut, so
            // the user is told and an empty string is returned.
            if (sec > TimeOut)
            {
                MessagePrompt(CommandClass.MESSAGE_UID_TIMEOUT, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                return "";
            }
            return uid;            
        }

        private void 断开设备ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (HidDriver.isOpened)
            {
                HidDriver.closeDeivce();
                deviceLists.Enabled = true;
                MessagePrompt(CommandClass.MESSAGE_CLOSE_DEV, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
            }
            // The list and status are cleared even when no device was open, and setting the mode
            // is disabled until a device reports again.
            deviceLists.Items.Clear();
            statusLabel.Text = "";
            btn_SetModel.Enabled = false;
        }

        private void btn_SetModel_Click(object sender, EventArgs e)
        {
            // The flag is cleared before sending so that a result from an earlier attempt cannot
            // end this wait. With TimeOut 2000 the loop checks about 100 times, 20 ms apart.
            isSetModle = false;
            hd.reportBuffer =SetModel();
            SendCommand(hd);
            int timeoutms = 0;
            while (true)
            {
                timeoutms += 20;
                Delay(20); 
                if (isSetModle)
                {
                    break;
                }
                if (timeoutms >= TimeOut)
                {
                    MessagePrompt(CommandClass.MESSAGE_SET_MODEL_FAIL, CommandClass.MESSAGE_INFO, CommandClass.MESSAGE_BUTTON_TEXT);
                    break;
                }
            }
        }

        private void btn_GetModel_Click(object sender, EventArgs e)
        {
            hd.reportBuffer =GetModel();
            SendCommand(hd);
        }

        /// <summary>
        /// Layout: 0x00, 0x80, length 2, command 10, then the chosen combo index as the mode byte.
        /// </summary>
        public byte[] SetModel()
        {
            int i = 0;
            byte[] getbuffer = new byte[65];
            getbuffer[i++] = 0x00;
            getbuffer[i++] = 0x80;
            getbuffer[i++] = 2;
            getbuffer[i++] = 10;
            getbuffer[i++] = (byte)cmb_Model.SelectedIndex;

            while (i < 65)
            {
                getbuffer[i++] = 0;
            }
            return getbuffer;
        }

        /// <summary>
        /// Layout: 0x00, 0x80, length 1, command 11. The reply is handled by GetModel(byte[]),
        /// which selects the matching combo entry.
        /// </summary>
        public byte[] GetModel()
        {
            int i = 0;
            byte[] getbuffer = new byte[65];
            getbuffer[i++] = 0x00;
            getbuffer[i++] = 0x80;
            getbuffer[i++] = 1;
            getbuffer[i++] = 11;

            while (i < 65)
            {
                getbuffer[i++] = 0;
            }
            return getbuffer;
        }

        private void Btn_GetVoltage_Click(object sender, EventArgs e)
        {
            
        }

        private void 升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flow as 固件更新ToolStripMenuItem_Click. The update dialog opens only once the
            // device kind is known, and the device list is rebuilt in the background after the
            // dialog closes.
            if (_equipment == "" || _equipment == null)
            {
                return;
            }
            FirmWareUpdate fu = new FirmWareUpdate(this);
           updateProgBarSendFile = new UpdateProgBarSendFileEventHandler(fu.updateProgBar);
            fu.ShowDialog();
            new Thread(ResGetDevice) { IsBackground = true }.Start();
        }
    }
}
