/*
 * Stateless static helpers for hex conversion, network availability, opening a URL in the browser,
 * cutting text between markers and checking for digits.
 */
using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;

namespace Dap
{
    public class Utils
    {
        /// <summary>
        /// 十六进制字符串转字节数组，如 "0A1B" -> {0x0A, 0x1B}
        /// </summary>
        public static byte[] hexStringToByte(string hex)
        {
            // With an odd length the last character is dropped, so "0A1" gives {0x0A}. A non-hex
            // pair makes Convert.ToByte throw FormatException.
            byte[] result = new byte[hex.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return result;
        }

        /// <summary>
        /// 字节数组转十六进制字符串（大写）
        /// </summary>
        public static string ByteToHexStr(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                // X2 pads each byte to two digits, so 10 becomes "0A".
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 是否有可用的网络连接
        /// </summary>
        public static bool IsConnectInternet()
        {
            // This reports only whether some network interface is up, not whether the internet can
            // be reached.
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// 用桌面的默认浏览器打开网址。Mono 的 Process.Start(url) 不会把网址交给 xdg-open，
        /// 所以在 Linux 上直接启动 xdg-open
        /// </summary>
        public static void OpenUrl(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The URL is quoted so that spaces in it stay one argument to xdg-open.
                Process.Start("xdg-open", "\"" + url + "\"");
            }
            else
            {
                Process.Start(url);
            }
        }

        /// <summary>
        /// 取出 line 中第一个 start 与其后第一个 end 之间的文字，如 ("=", ";", "ADID=7;") -> "7"；
        /// 没有 start 时返回空串，没有 end 时取到行尾
        /// </summary>
        public static string SplitStr(string start, string end, string line)
        {
            int begin = line.IndexOf(start);
            if (begin < 0)
            {
                return "";
            }
            begin += start.Length;
            // The search for end starts after start, so ("=", ";", "A;B=7") gives "7".
            int stop = line.IndexOf(end, begin);
            return stop < 0 ? line.Substring(begin) : line.Substring(begin, stop - begin);
        }

        /// <summary>
        /// 是否全为数字（非空）
        /// </summary>
        public static bool CheckNumber(string str)
        {
            // Null and "" both give false, since + needs at least one digit, and only ASCII digits
            // match.
            return str != null && Regex.IsMatch(str, "^[0-9]+$");
        }
    }
}
