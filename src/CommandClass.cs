/*
 * Supplies user-facing text chosen from MainForm.LanguageType each time a property is read, plus
 * integer command and state codes. Because every getter reads the static setting again, text
 * follows a language change without any reload. Two fallback patterns are used. Some properties
 * test 0, then 1, and fall back to Traditional Chinese. Others test 1, then 2, and fall back to
 * Simplified Chinese. So an unexpected LanguageType value does not give one consistent language.
 */
namespace Dap
{
    public class CommandClass
    {
        /// <summary>
        /// Language 0 gives Simplified Chinese and 1 gives English. Any other value gives
        /// Traditional Chinese, including out-of-range values such as 3 or -1.
        /// </summary>
        public static string MESSAGE_UPDATE_SET_SUSSEC
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "设置参数成功"; }
                else if (MainForm.LanguageType == 1) { return "Set parameter successfully"; }
                else { return "設置參數成功"; }
            }
        }

        public static string MESSAGE_UPDATE_SET_FAIL
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "设置参数失败"; }
                else if (MainForm.LanguageType == 1) { return "Setting parameter failed"; }
                else { return "設置慘數失敗"; }
            }
        }
        public static string MESSAGE_READ_SET_SUSSEC
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "获取参数成功"; }
                else if (MainForm.LanguageType == 1) { return "Successful parameter acquisition"; }
                else { return "獲取參數成功"; }
            }
        }

        public static string MESSAGE_READ_SET_FAIL
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "获取参数失败"; }
                else if (MainForm.LanguageType == 1) { return "Failed to get parameters"; }
                else { return "獲取參數失敗"; }
            }
        }
        public static string MESSAGE_ERROR_ID
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "无效ID，请点击重新生成"; }
                else if (MainForm.LanguageType == 1) { return "Invalid ID, click rebuild"; }
                else { return "無效ID，請點擊重新生成"; }
            }
        }

        public static string MESSAGE_FREQYENCY
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "请输入有效频率"; }
                else if (MainForm.LanguageType == 1) { return "Please enter a valid frequency"; }
                else { return "請輸入有效頻率"; }
            }
        }

        /// <summary>
        /// Used as a dialog caption. Every value except 1 yields the same Chinese characters, so
        /// only English changes it.
        /// </summary>
        public static string MESSAGE_INFO
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "提示"; }
                else if (MainForm.LanguageType == 1) { return "prompt"; }
                else { return "提示"; }
            }
        }

        public static string MESSAFE_COMMAND_EROR
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "设备识别错误"; }
                else if (MainForm.LanguageType == 1) { return "Device identification error"; }
                else { return "設備識別錯誤"; }
            }
        }

        /// <summary>
        /// FirmWareUpdate's timer shows this once the progress bar reaches its maximum.
        /// </summary>
        public static string MESSAGE_WRITER_S
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "固件写入完成"; }
                else if (MainForm.LanguageType == 1) { return "Firmware writing complete"; }
                else { return "固件寫入完成"; }
            }
        }

        /// <summary>
        /// The order here differs: 1 is English, 2 is Traditional Chinese, and every other value
        /// returns Simplified Chinese, whether 0 or out of range. With LanguageType 3, this
        /// property gives Simplified text while MESSAGE_UPDATE_SET_SUSSEC gives Traditional text.
        /// </summary>
        public static string MESSAGE_ERROE_GETFIRMWARE
        {
            get
            {
                if (MainForm.LanguageType == 1) { return "Firmware failure"; }
                else if (MainForm.LanguageType == 2) { return "獲取固件失敗"; }
                else { return "获取固件失败"; }
            }
        }

        /// <summary>
        /// Uses the same 1, 2, otherwise-Simplified pattern as MESSAGE_ERROE_GETFIRMWARE above.
        /// </summary>
        public static string MESSAGE_ERROR_GETUID
        {
            get
            {
                if (MainForm.LanguageType == 1) { return "Firmware failure"; }
                else if (MainForm.LanguageType == 2) { return "獲取UID失敗"; }
                else { return "获取UID失败"; }
            }
        }

        public static string MESSAGE_ERROR_CHECKUID
        {
            get
            {
                if (MainForm.LanguageType == 1) { return "Device UID validation error"; }
                else if (MainForm.LanguageType == 2) { return "設備UID驗證錯誤"; }
                else { return "设备UID验证错误"; }
            }
        }

        /// <summary>
        /// Both timeout messages go back to the 0, 1, otherwise-Traditional pattern.
        /// </summary>
        public static string MESSAGE_COM_TIMEOUT
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "设备反馈数据超时"; }
                else if (MainForm.LanguageType == 1) { return "Device feedback timeout"; }
                else { return "設備反饋數據超時"; }
            }
        }

        public static string MESSAGE_UID_TIMEOUT
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "设备反馈UID数据超时"; }
                else if (MainForm.LanguageType == 1) { return "Device feedback UID data timeout"; }
                else { return "設備反饋UID數據超時"; }
            }
        }

        public static string MESSAGE_SET_V
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "设置电压成功"; }
                else if (MainForm.LanguageType == 1) { return "Set the voltage successfully"; }
                else { return "設置電壓成功"; }
            }
        }

        /// <summary>
        /// This property uses the 1, 2, otherwise-Simplified pattern, unlike MESSAGE_SET_V just
        /// above. An out-of-range language therefore gives the success and failure voltage texts in
        /// different scripts.
        /// </summary>
        public static string MESSAGE_SET_VFAIL
        {
            get
            {
                if (MainForm.LanguageType == 1) { return "Setting voltage failed"; }
                else if (MainForm.LanguageType == 2) { return "設置電壓失敗"; }
                else { return "设置电压失败"; }
            }

        }

        public static string MESSAGE_GET_V
        {
            get
            {
                if (MainForm.LanguageType == 1) { return "Successful acquisition voltage"; }
                else if (MainForm.LanguageType == 2) { return "獲取電壓成功"; }
                else { return "获取电压成功"; }
            }
        }

        /// <summary>
        /// All three compatibility-mode messages below use the 1, 2, otherwise-Simplified pattern.
        /// </summary>
        public static string MESSAGE_SET_MODEL_SUSSER
        {
            get
            {
                if (MainForm.LanguageType == 1) { return "Set compatibility mode successfully"; }
                else if (MainForm.LanguageType == 2) { return "設置兼容模式成功"; }
                else { return "设置兼容模式成功"; }
            }
        }

        public static string MESSAGE_SET_MODEL_FAIL
        {
            get
            {
                if (MainForm.LanguageType == 1) { return "Setting compatibility mode failed"; }
                else if (MainForm.LanguageType == 2) { return "設置兼容模式失敗"; }
                else { return "设置兼容模式失败"; }
            }
        }

        public static string MESSAGE_GETT_MODEL_SUSSER
        {
            get
            {
                if (MainForm.LanguageType == 1) { return "Get compatibility mode success"; }
                else if (MainForm.LanguageType == 2) { return "獲取兼容模式成功"; }
                else { return "获取兼容模式成功"; }
            }
        }

        /// <summary>
        /// FirmWareUpdate passes this to MainForm.MessagePrompt as the button caption, together
        /// with MESSAGE_WRITER_S and MESSAGE_INFO.
        /// </summary>
        public static string MESSAGE_BUTTON_TEXT
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "确认"; }
                else if (MainForm.LanguageType == 1) { return "OK"; }
                else { return "確認"; }
            }
        }


        public static string MESSAGE_CLOSE_DEV
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "设备断开连接"; }
                else if (MainForm.LanguageType == 1) { return "Equipment disconnection"; }
                else { return "設備斷開連接"; }
            }
        }

        /// <summary>
        /// The English value starts with one space and the Chinese values with none, so
        /// concatenated labels differ in spacing by language.
        /// </summary>
        public static string HID_RECEIVE
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "接收端"; }
                else if (MainForm.LanguageType == 1) { return " receive"; }
                else { return "接收端"; }
            }
        }

        /// <summary>
        /// Here the English value starts with two spaces.
        /// </summary>
        public static string HID_SEND
        {
            get
            {
                if (MainForm.LanguageType == 0) { return "发送端"; }
                else if (MainForm.LanguageType == 1) { return "  sender"; }
                else { return "發送端"; }
            }
        }


        /// <summary>
        /// Each code equals its numeric suffix, so COMMAND10 is 0x0A and COMMAND11 is 0x0B.
        /// </summary>
        public const int COMMAND0 = 0x00;
        public const int COMMAND1 = 0x01;
        public const int COMMAND2 = 0x02;
        public const int COMMAND3 = 0x03;
        public const int COMMAND4 = 0x04;
        public const int COMMAND5 = 0x05;
        public const int COMMAND6 = 0x06;
        public const int COMMAND7 = 0x07;
        public const int COMMAND8 = 0x08;
        public const int COMMAND9 = 0x09;
        public const int COMMAND10 = 0x0A;
        public const int COMMAND11 = 0x0B;
        /// <summary>
        /// STATE0 and STATE1 share their values with COMMAND0 and COMMAND1, so a bare value does
        /// not show which set it came from.
        /// </summary>
        public const int STATE0 = 0x00;
        public const int STATE1 = 0x01;
    }
}
