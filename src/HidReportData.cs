/*
 * Holds a 65-byte report buffer; SetReportID writes its first byte and returns that same array.
 */
namespace Dap
{
    public class HidReportData
    {
        public byte[] reportBuffer = new byte[65];
        public byte[] SetReportID(byte reportID)
        {
            reportBuffer[0] = reportID;
            return reportBuffer;
        }
    }
}
