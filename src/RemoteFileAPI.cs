/*
 * Static HttpWebRequest helpers that probe a URL or fetch its body as lines, text, a length or
 * bytes. Each call opens its own request. The methods differ mainly in how they fail. The status
 * probe returns the exception message and the line reader returns whatever it read. The text
 * reader returns null, the length reader returns 0, and the byte reader throws a bare IOException.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;

namespace Dap
{
    public class RemoteFileAPI
    {

        /// 获取网络状态码
        public static string GetWebStatusCode(string url, int timeout)
        {
            HttpWebRequest request = null;
            try
            {
                request = WebRequest.CreateDefault(new Uri(url)) as HttpWebRequest;
                // HEAD fetches headers only. Error statuses such as 404 make GetResponse throw, so
                // the caller then gets the exception message rather than "404"; only successful
                // codes, such as "200", come back as numbers.
                request.Method = "HEAD";
                request.Timeout = timeout;
                int statusCode = Convert.ToInt32(((HttpWebResponse)request.GetResponse()).StatusCode);
                return statusCode.ToString();
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // Abort in finally releases the connection whether or not a response was read.
                if (request != null)
                {
                    request.Abort();
                    request = null;
                }
            }
        }
        #region 获取网页内容

        // 获取URL地址传回的内容，按行返回
        public static string[] getUrlFileToStringArray(string strURL)
        {
            HttpWebResponse httpWebResponse = null;
            ArrayList strArr = new ArrayList();
            string strLine = null;
            StreamReader srm = null;
            try
            {
                httpWebResponse = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(strURL)).GetResponse();
                // Lines are decoded with Encoding.Default, which depends on the runtime and
                // system, unlike getUrlFileToString, which uses UTF-8.
                srm = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.Default);
                while ((strLine = srm.ReadLine()) != null)
                {
                    strArr.Add(strLine);
                }
                srm.Close();
            }
            catch
            {
                // The failure is swallowed and the lines read before it are still returned. An
                // unreachable URL yields an empty array, not null.
                if (srm != null)
                {
                    srm.Close();
                }
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
            return (string[])strArr.ToArray(typeof(string));
        }

        /// <summary>
        /// 获取URL地址传回的内容
        /// </summary>
        /// <param name="strURL"></param>
        /// <returns></returns>
        public static string getUrlFileToString(string strURL)
        {
            string strLine = null;
            try
            {
                HttpWebResponse httpWebResponse = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(strURL)).GetResponse();
                StreamReader srm = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);

                strLine = srm.ReadToEnd();
                srm.Close();
            }
            catch
            {
            }
            // This stays null if any step failed, so callers must test for null rather than for an
            // empty string.
            return strLine;
        }

        /// <summary>
        /// 获取URL地址文件的长度
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static uint GetUrlFileContentLength(string url)
        {
            Stream stream = null;
            long filelength;

            try
            {
                WebResponse MyHttpWebResponse = HttpWebRequest.Create(url).GetResponse();
                stream = MyHttpWebResponse.GetResponseStream();
                filelength = MyHttpWebResponse.ContentLength;
                stream.Close();
            }
            catch
            {
                filelength = 0;
            }
            // ContentLength is -1 when the server sends no length; that maps to 0, the same result
            // as a failed request.
            return filelength < 0 ? 0 : (uint)filelength;

        }


        public static byte[] GetUrlFileToBytes(string Url)
        {
            WebResponse response = null;
            Stream stream = null;
            byte[] buf = new byte[1024];
            int size = 0;
            try
            {
                response = WebRequest.Create(Url).GetResponse();
                stream = response.GetResponseStream();
                //按读到的字节收集，不依赖服务器给出的总长度
                MemoryStream resultBytes = new MemoryStream();
                // Reads in chunks of up to 1024 bytes until Read returns 0. A 2500-byte body might
                // arrive as 1024, 1024 and 452 bytes, though the stream may split it differently.
                do
                {
                    size = stream.Read(buf, 0, buf.Length);
                    if (size > 0)
                    {
                        resultBytes.Write(buf, 0, size);
                    }
                } while (size > 0);
                //关流与关闭连接
                stream.Close();
                response.Close();
                return resultBytes.ToArray();
            }
            catch (Exception)
            {
                if (stream != null)
                {
                    stream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
                // The original exception is dropped, so callers see only an IOException with no
                // inner exception.
                throw new IOException();
            }

        }
        #endregion
    }
}
