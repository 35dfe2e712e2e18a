/*
 * Wraps HidSharp for the app: getDevices filters the local HID devices by vendor ID, product ID
 * and release number, and tags each by its product name. OpenDevice finds a device by path, opens
 * a stream into hidStream and starts a background thread that raises DataRecieveHandle once per
 * input report. Write sends on that same stream, and closeDeivce closes it. The reader thread
 * holds its own reference to the stream and returns on any read exception other than a timeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using HidSharp;

namespace Dap
{
    /// <summary>
    /// HID 驱动：基于 HidSharp 枚举、打开、读写设备
    /// </summary>
    public class Hid
    {
        public bool isOpened = false;
        public HidReportData reportData = new HidReportData();
        public event EventHandler<ReportEventArgs> DataRecieveHandle;

        private HidStream hidStream;

        /// <summary>
        /// 获取 VID、PID 相符且协议版本为 pvn 或 pvn2 的设备
        /// </summary>
        public List<HidDeviceInfo> getDevices(UInt16 vid, UInt16 pid, UInt16 pvn, UInt16 pvn2)
        {
            List<HidDeviceInfo> devices = new List<HidDeviceInfo>();
            foreach (HidDevice device in DeviceList.Local.GetHidDevices(vid, pid))
            {
                // A device is kept when its release number equals either pvn or pvn2.
                if (device.ReleaseNumberBcd != pvn && device.ReleaseNumberBcd != pvn2)
                {
                    continue;
                }
                string productName;
                try
                {
                    // If the product name can't be read, it is treated as empty, so the device
                    // keeps state -1.
                    productName = device.GetProductName();
                }
                catch (IOException)
                {
                    productName = "";
                }
                int state = -1;//未知设备，显示为 ERROR
                // State is 2 for the RX product name and 1 for the TX name.
                if (productName == ConstantDef.rxname)
                {
                    state = 2;
                }
                else if (productName == ConstantDef.txname)
                {
                    state = 1;
                }
                // GetSerialNumber is not guarded, so an IOException from it leaves getDevices
                // without a result.
                devices.Add(new HidDeviceInfo(vid, pid, (UInt16)device.ReleaseNumberBcd, device.GetSerialNumber(), device.DevicePath, state));
            }
            return devices;
        }

        /// <summary>
        /// 按路径打开设备，并开始接收输入报告
        /// </summary>
        public HidDeviceInfo OpenDevice(string path)
        {
            // This searches every HID device, not only those with a given VID and PID, and gives
            // null when the path is no longer listed.
            HidDevice device = DeviceList.Local.GetHidDevices().FirstOrDefault(d => d.DevicePath == path);
            if (device == null)
            {
                return null;
            }
            hidStream = device.Open();
            isOpened = true;
            // The stream is passed as the thread argument, so the reader keeps it even after
            // closeDeivce sets the field to null.
            new Thread(ReadReports) { IsBackground = true }.Start(hidStream);
            // State 0 here differs from the 1, 2 and -1 that getDevices assigns.
            return new HidDeviceInfo((UInt16)device.VendorID, (UInt16)device.ProductID, (UInt16)device.ReleaseNumberBcd, device.GetSerialNumber(), path, 0);
        }

        public void closeDeivce()
        {
            isOpened = false;
            if (hidStream != null)
            {
                hidStream.Close();
                hidStream = null;
            }
        }

        public void Write(HidReportData data)
        {
            // This needs an open device: with hidStream null it throws NullReferenceException.
            hidStream.Write(data.reportBuffer, 0, data.reportBuffer.Length);
        }

        /// <summary>
        /// 读取输入报告直到设备关闭
        /// </summary>
        private void ReadReports(object state)
        {
            HidStream stream = (HidStream)state;
            // One buffer of the maximum input length is reused for every read.
            byte[] buffer = new byte[stream.Device.GetMaxInputReportLength()];
            while (true)
            {
                int count;
                try
                {
                    count = stream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    // A read timeout only means no report arrived yet, so reading resumes.
                    continue;
                }
                catch (Exception)
                {
                    return;//设备已关闭或拔出
                }
                // Each report is copied out, so handlers can keep it while the buffer is reused.
                byte[] report = new byte[count];
                Buffer.BlockCopy(buffer, 0, report, 0, count);
                // Handlers are copied to a local first and run on this reader thread, not the UI
                // thread.
                EventHandler<ReportEventArgs> handler = DataRecieveHandle;
                if (handler != null)
                {
                    handler(this, new ReportEventArgs(report));
                }
            }
        }
    }
}
