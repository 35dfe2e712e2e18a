/*
 * Event arguments carrying one report buffer; the array reference is stored, not copied.
 */
using System;

namespace Dap
{
    public class ReportEventArgs: EventArgs
    {
        public byte[] reportEventBuf;

        public ReportEventArgs(byte[] reportBuf)
        {
            reportEventBuf = reportBuf;
        }
    }
}
