/*
 * Describes one HID device by ids, protocol version, serial and path, and defines equality over
 * the identifying fields. Equals and GetHashCode both use venderID, productID,
 * protocolVersionNumber and serialNumber and leave out devicePath and devState. So two entries for
 * the same device at different paths or states compare equal and hash alike. ToString maps
 * devState to a display name.
 */
using System;

namespace Dap
{
    public class HidDeviceInfo
    {
        public System.UInt16 venderID;
        public System.UInt16 productID;
        public System.UInt16 protocolVersionNumber;//协议版本
        public string devicePath;                  //设备路径
        public string serialNumber;                //序列号
        public int devState;  //0：无设备   1：设备插入但没有连接电脑 2：设备已经连接电脑


        /// <summary>
        /// Leaves every id at zero and every string null, so Equals returns false for such an
        /// instance until the fields are set.
        /// </summary>
        public HidDeviceInfo()
        {

        }


        public HidDeviceInfo(
            System.UInt16 vID,
            System.UInt16 pID,
            System.UInt16 ver,
            string serialString,
            string path,
            int State
            )
        {
            venderID = vID;
            productID = pID;
            protocolVersionNumber = ver;
            devicePath = path;
            serialNumber = serialString;
            devState = State;
        }

        public override string ToString()
        {
            // States 0 and 2 give the base name, while 1 and 3 give the name with a TX suffix.
            if (this.devState == 0)//没有设备插入
            {
                return "BELMEZA-DAP";
            }
            else if (this.devState == 1)//只插入着发送端
            {
                return "BELMEZA-DAP-TX";
            }
            else if (this.devState == 2)//只插入着接收端
            {
                return "BELMEZA-DAP";
            }
            else if (this.devState == 3)//发送端和接收端都插入
            {
                return "BELMEZA-DAP-TX";
            }
            else
            {
                return ConstantDef.errorname;
            }
        }

        // 为类添加返回哈希码的方法
        public override int GetHashCode()
        {
            // productID is shifted into the upper 16 bits so it does not overlap venderID. For
            // example, venderID 0x0001 and productID 0x0002 combine to 0x00020001 before the
            // version and the serial hash are XORed in.
            return venderID ^ (productID << 16) ^ protocolVersionNumber ^ (serialNumber == null ? 0 : serialNumber.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            // 检测是否为有效的空值，如果是，则返回假
            if (obj == null)
            {
                return false;
            }

            // 检测是否为HidDeviceInfo类，如果不是，则返回假
            if (!obj.GetType().Equals(this.GetType()))
            {
                return false;
            }

            HidDeviceInfo other = (HidDeviceInfo)obj;

            //如果有未被赋值的变量，则返回假
            if ((this.venderID == 0) ||
                (this.productID == 0) ||
                (this.protocolVersionNumber == 0) ||

                (this.serialNumber == null) )
            {
                return false;
            }

            //如果四个范围相同，则认为采集设备的信息相同
            return (this.venderID.Equals(other.venderID) &&
                    this.productID.Equals(other.productID) &&
                    this.protocolVersionNumber.Equals(other.protocolVersionNumber) &&
                    this.serialNumber.Equals(other.serialNumber) );
        }
    }
}
