// Stands in for the hardware: the launcher that plugs the two stand-in dongles into HidSharp's
// device list, then runs Dap's own entry point (Program.Main) in this process.
using System;

namespace DapDevice
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            new DongleList().Install();
            Console.WriteLine("Stand-in dongles plugged in: BELMEZA DAP_RX (RX0001), BELMEZA DAP_TX (TX0001)");
            typeof(Dap.MainForm).Assembly.EntryPoint.Invoke(null, null);
        }
    }
}
