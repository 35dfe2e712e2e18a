/*
 * Fetches version files from the network on a background thread and reads their key=value lines
 * into shared fields: the newest receiver and sender firmware versions, their download URLs, the
 * newest application version, its download page and the update notes for the current language.
 * When parsing ends, getFirmwareInfo marshals UpdateSoftware onto the UI thread. UpdateSoftware
 * compares the fetched version with softwareVersion and may show a modal prompt. isPromptUpdate
 * and networksoftwareversion carry the user's "don't remind me" choice from one check to the next.
 * NetWorkUpdate and the form labels read the firmware fields later.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Resources;
using System.IO.Ports;
using System.Net.NetworkInformation;
using MySSCOM;



namespace Dap
{
    public partial class MainForm : Form
    {
        #region 在线升级
        /// <summary>
        /// Compared with the server's SoftwareVersion through System.Version, so it must stay in a
        /// form that new Version(...) can parse, such as "1.2".
        /// </summary>
        public string softwareVersion = "1.2";
        public string Url = "http://update.example/BELMEZA-Prod/BELMEZA-DAP/Version.txt";
        public string updateUrl = "";
        public string newSoftwareVersion = "";
        public string networksoftwareversion = "";
        /// <summary>
        /// True means a prompt appears whenever a newer version exists. After the user declines,
        /// the dialog's isprompt decides the value. When it is false, a prompt appears only for a
        /// version newer than networksoftwareversion.
        /// </summary>
        public bool isPromptUpdate = true;
        public List<string> UpdateInfo = new List<string>();

        /// <summary>
        /// Localized "status" prefix that GetEquipmentInfo writes before the device kind.
        /// LanguageType 1 gives English, 2 gives traditional Chinese, and any other value gives
        /// simplified Chinese.
        /// </summary>
        string state
        {
            get
            {
                if(LanguageType ==1)
                {
                    return "state";
                }
                else if(LanguageType ==2)
                {
                    return "狀態";
                }
                return "状态";
            }
        }




        /// <summary>
        /// 联网获取版本号信息
        /// </summary>
        private void GetNetInfo()
        {
            try
            {
                // The network work runs on a background thread so the form stays responsive. Any
                // failure to start the thread is ignored.
                new Thread(getFirmwareInfo) { IsBackground = true }.Start();
            }
            catch { }
        }
        /// <summary>
        /// 获取固件
        /// </summary>
        private void getFirmwareInfo()
        {
            // Prefixes the language number so that only notes lines for the current language match
            // further down. With LanguageType 1, "UpdateInfo" becomes "1UpdateInfo".
            UpdInfo = LanguageType.ToString() + UpdInfo;
            
             
            // With no internet connection the method returns before UpdateSoftware is queued, so
            // no prompt appears.
            if (Utils.IsConnectInternet() == false)
            {
                return;
            }
            // Cleared first, so each firmware URL stays null unless a listed URL answers with
            // status 200 during this pass.
            networkurl_r = null;
            networkurl_s = null;
            // Later paths overwrite values taken from earlier ones, because every match assigns to
            // the same fields.
            foreach (string path in uploadTxtPath)
            {
                string[] FileArray;
                try
                {
                    FileArray = RemoteFileAPI.getUrlFileToStringArray(path); //从服务器获取少部分 固件 版本 信息。即 字符串 ：  1.00=
                }
                catch
                {
                    // A version file that cannot be fetched is skipped, and the next path is
                    // tried.
                    continue;
                }
                {
                    foreach (string f in FileArray)
                    {
                        // The order of the tests matters. "URL_RX" and "URL_TX" are checked before
                        // the bare "URL" prefix, because "URL" would also match them.
                        if (f.StartsWith("NewestVersionRx"))
                        {
                            // The value is the text after the first '='. A line with no '=' gives
                            // IndexOf -1, so Substring(0) keeps the whole line.
                            newfwVersion_Rx = f.Substring((f.IndexOf("=") + 1)).Trim();
                            // The label belongs to the UI thread, so it is set through Invoke from
                            // this background thread.
                            this.Invoke(new Action(delegate
                            {
                                //默认的固件版本显示为接收端固件版本                                                             
                                lab_NewVer.Text = newfwVersion_Rx;                                
                            }));

                        }
                        else if (f.StartsWith("NewestVersionTx"))
                        {
                            newfwVersion_Tx = f.Substring((f.IndexOf("=") + 1)).Trim();
                        }
                        else if (f.StartsWith("URL_RX"))
                        {
                            string path1_rx = f.Substring((f.IndexOf("=") + 1)).Trim();
                            // The receiver firmware URL is kept only when
                            // RemoteFileAPI.GetWebStatusCode reports "200".
                            if (RemoteFileAPI.GetWebStatusCode(path1_rx, 2000) == "200")
                            {
                                networkurl_r = path1_rx;
                            }
                        }
                        else if (f.StartsWith("URL_TX"))
                        {
                            string path1_tx = f.Substring((f.IndexOf("=") + 1)).Trim();
                            if (RemoteFileAPI.GetWebStatusCode(path1_tx, 2000) == "200")
                            {
                                networkurl_s = path1_tx;
                            }
                        }

                        else if (f.StartsWith("SoftwareVersion"))
                        {
                            newSoftwareVersion = f.Substring((f.IndexOf("=") + 1)).Trim();
                        }
                        else if (f.StartsWith("URL"))
                        {
                            // The application download page must be an absolute http/https URL and
                            // must also answer "200" before it replaces updateUrl.
                            if (IsWebUrl(f.Substring(f.IndexOf('=') + 1).Trim()) && RemoteFileAPI.GetWebStatusCode(f.Substring(f.IndexOf('=') + 1).Trim(), 2000) == "200")
                            {
                                updateUrl = f.Substring(f.IndexOf('=') + 1).Trim();
                            }
                        }
                        else if (f.StartsWith(UpdInfo))
                        {
                            // Every matching notes line is appended. Repeated checks keep adding
                            // to the same list.
                            UpdateInfo.Add(Utils.SplitStr("=", ";", f));
                        }
                    }
                }
            }

             // Runs on the UI thread because UpdateSoftware may open a modal dialog.
             this.Invoke(new Action(UpdateSoftware));

        }

        void UpdateSoftware()
        {
            if (string.IsNullOrEmpty(newSoftwareVersion))
            {
                return;
            }
            Version newVersion;
            // An unparsable version string ends the check quietly.
            if (!Version.TryParse(newSoftwareVersion, out newVersion))
            {
                return;
            }
            // For example, a server value of "1.3" is greater than the local "1.2", so the update
            // path runs. An equal or older version does nothing.
            if (newVersion > new Version(softwareVersion))
            {
                if (!IsWebUrl(updateUrl))
                {
                    return;
                }
                if (isPromptUpdate)
                {
                    SoftWareUpdatePrompt softwareupdateprompt = new SoftWareUpdatePrompt(UpdateInfo, LanguageType);
                    if (softwareupdateprompt.ShowDialog() == DialogResult.OK)
                    {
                        // Accepting opens the download page and turns prompting back on.
                        Utils.OpenUrl(updateUrl);
                        isPromptUpdate = true;
                    }
                    else
                    {
                        isPromptUpdate = softwareupdateprompt.isprompt;
                    }
                }
                else
                {
                    // The user has turned prompts off, so a prompt appears only for a version
                    // newer than the last one seen. For example, with "1.3" already seen, a prompt
                    // appears only for "1.4" or later.
                    if (newVersion > new Version(networksoftwareversion))
                    {
                        SoftWareUpdatePrompt softwareupdateprompt = new SoftWareUpdatePrompt(UpdateInfo, LanguageType);
                        if (softwareupdateprompt.ShowDialog() == DialogResult.OK)
                        {
                            Utils.OpenUrl(updateUrl);
                            isPromptUpdate = true;
                        }
                    }
                }
                // Records the version just handled. The suppressed-prompt branch compares against
                // it next time.
                networksoftwareversion = newSoftwareVersion;
            }
        }

        /// <summary>
        /// Accepts only absolute http or https URLs. Relative paths, empty strings and other
        /// schemes such as ftp return false.
        /// </summary>
        private static bool IsWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        #endregion
    }
}
