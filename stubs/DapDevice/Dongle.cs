// Stands in for the hardware: a BELMEZA DAP dongle (RX receiver or TX sender) as a HidSharp HidDevice,
// answering Dap's HID commands from its own state. No real dongle can be plugged into these machines.
// Output report from the host: [0]=report id 0, [1]=0x80, [2]=length, [3]=cmd, [4..]=arguments.
// Input report to the host:    [0]=0, [1]=0x80, [2]=payload length, [3..]=payload.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using HidSharp;

namespace DapDevice
{
    public class Dongle : HidDevice
    {
        public const int ReportLength = 65;
        public readonly string Name, Serial;
        public readonly int Release;
        public readonly byte[] Uid;
        public bool InBootloader;
        public byte Mode, Major, Minor;
        public byte[] Image = new byte[0];          // the last complete image written with cmd 7
        private List<byte> received;                // image being written in the bootloader

        public Dongle(string name, int release, string serial, byte[] uid, byte mode)
        {
            Name = name; Release = release; Serial = serial; Uid = uid; Mode = mode;
            Major = 1; Minor = 0;
        }

        public override string DevicePath => "/dev/stand-in/" + Serial;
        public override int VendorID => 0xC259;
        public override int ProductID => 0xF001;
        public override int ReleaseNumberBcd => Release;
        public override string GetProductName(GetStringFlags flags) => Name;
        public override string GetSerialNumber(GetStringFlags flags) => Serial;
        public override string GetManufacturer(GetStringFlags flags) => "BELMEZA";
        public override string GetFileSystemName() => DevicePath;
        public override int GetMaxInputReportLength() => ReportLength;
        public override int GetMaxOutputReportLength() => ReportLength;
        public override int GetMaxFeatureReportLength() => 0;
        protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig) => new DongleStream(this);

        /// <summary>Handles one output report; returns the payload to answer, or null.</summary>
        public byte[] Handle(byte[] report)
        {
            byte cmd = report[3];
            switch (cmd)
            {
                case 1:
                    Log("cmd 1: info " + Major + "." + Minor + (InBootloader ? " bootloader" : " APP"));
                    return new byte[] { 1, Major, Minor, (byte)(InBootloader ? 100 : 97) };
                case 2:
                    Log("cmd 2: UID " + BitConverter.ToString(Uid));
                    return new byte[] { 2 }.Concat(Uid).ToArray();
                case 5:
                    if (!InBootloader)
                    {
                        InBootloader = true;
                        Log("cmd 5: restarting into the bootloader");
                        return null;
                    }
                    received = new List<byte>();
                    Log("cmd 5: bootloader ready for an image");
                    return new byte[] { 5 };
                case 6:
                    int n = Math.Min((int)report[4], 32);
                    if (received != null)
                    {
                        received.AddRange(report.Skip(5).Take(n));
                    }
                    Log("cmd 6: " + n + " bytes, " + (received == null ? 0 : received.Count) + " in all");
                    return new byte[] { 6 };
                case 7:
                    if (!InBootloader || received == null)
                    {
                        Log("cmd 7: no image being written, ignored");
                        return null;
                    }
                    Image = received.ToArray();
                    received = null;
                    InBootloader = false;
                    using (MD5 md5 = MD5.Create())
                    {
                        Log("cmd 7: image kept, " + Image.Length + " bytes, md5 "
                            + BitConverter.ToString(md5.ComputeHash(Image)).Replace("-", "").ToLowerInvariant() + "; restarting into APP");
                    }
                    return null;
                case 10:
                    Mode = report[4];
                    Log("cmd 10: compatibility mode set to " + Mode);
                    return new byte[] { 10 };
                case 11:
                    Log("cmd 11: compatibility mode is " + Mode);
                    return new byte[] { 11, Mode };
                default:
                    Log("cmd " + cmd + ": unknown, no answer");
                    return null;
            }
        }

        private void Log(string line)
        {
            Console.WriteLine(Name + ": " + line);
        }
    }

    /// <summary>An open connection to a stand-in dongle: writes are handled at once, answers wait to be read.</summary>
    public class DongleStream : HidStream
    {
        private readonly Dongle dongle;
        private readonly BlockingCollection<byte[]> answers = new BlockingCollection<byte[]>();

        public DongleStream(Dongle dongle) : base(dongle)
        {
            this.dongle = dongle;
            ReadTimeout = 3000;
            WriteTimeout = 3000;
        }

        public override int ReadTimeout { get; set; }
        public override int WriteTimeout { get; set; }

        public override int Read(byte[] buffer, int offset, int count)
        {
            byte[] report;
            if (!answers.TryTake(out report, ReadTimeout))
            {
                throw answers.IsAddingCompleted ? (Exception)new IOException("stream closed") : new TimeoutException();
            }
            if (answers.IsAddingCompleted)
            {
                throw new IOException("stream closed");// a closed connection drops the answers not yet read
            }
            int length = Math.Min(count, report.Length);
            Buffer.BlockCopy(report, 0, buffer, offset, length);
            return length;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (answers.IsAddingCompleted)
            {
                throw new IOException("stream closed");
            }
            byte[] report = new byte[Dongle.ReportLength];
            Buffer.BlockCopy(buffer, offset, report, 0, Math.Min(count, report.Length));
            byte[] payload;
            lock (dongle)
            {
                payload = dongle.Handle(report);
            }
            if (payload != null)
            {
                byte[] answer = new byte[Dongle.ReportLength];
                answer[1] = 0x80;
                answer[2] = (byte)payload.Length;
                Buffer.BlockCopy(payload, 0, answer, 3, payload.Length);
                answers.Add(answer);
            }
        }

        /// <summary>
        /// In this stub feature reports throw NotSupportedException, whereas HidSharp's HidStream
        /// exchanges them with the device.
        /// </summary>
        public override void GetFeature(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override void SetFeature(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            answers.CompleteAdding();
            base.Dispose(disposing);
        }
    }

    /// <summary>HidSharp's device list holding only the stand-in dongles.</summary>
    public class DongleList : DeviceList
    {
        public readonly Dongle Rx = new Dongle("BELMEZA DAP_RX", 0x0100, "RX0001",
            new byte[] { 0x52, 0x58, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A }, 0);
        public readonly Dongle Tx = new Dongle("BELMEZA DAP_TX", 0x0200, "TX0001",
            new byte[] { 0x54, 0x58, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18, 0x19, 0x1A }, 1);
        public readonly List<Device> Devices;

        public DongleList()
        {
            Devices = new List<Device> { Rx, Tx };
        }

        public override IEnumerable<Device> GetAllDevices() => Devices.ToArray();
        public override bool AreDriversBeingInstalled => false;

        /// <summary>Puts this list in place of HidSharp's DeviceList.Local, where Dap's Hid looks for devices.</summary>
        public DongleList Install()
        {
            typeof(DeviceList).GetProperty("Local").SetValue(null, this, null);
            return this;
        }
    }
}
