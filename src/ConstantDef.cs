/*
 * Holds fixed identifiers and names shared across the program.
 */
using System;

namespace Dap
{
    class ConstantDef
    {
        /// <summary>
        /// VID and PID are writable statics that start with the same values as VID1 and PID1, so
        /// they can be reassigned at run time. The numbered constants cannot.
        /// </summary>
        public static System.UInt16 VID = 0xC251;
        public static System.UInt16 PID = 0xF001;
        public const System.UInt16 VID1 = 0xC251;
        public const System.UInt16 PID1 = 0xF001;
        public const System.UInt16 VID2 = 0x04D8;
        public const System.UInt16 PID2 = 0x00DF;
        public const System.UInt16 PVN = 0x100;
        public const System.UInt16 PVN2 = 0x200;
        public const string rxname = "BELMEZA DAP_RX";
        public const string txname = "BELMEZA DAP_TX";
        /// <summary>
        /// HidDeviceInfo.ToString returns this when devState is outside 0 to 3.
        /// </summary>
        public const string errorname = "ERROR";
        
    }
}
