/*
 * Pins the Utils helpers for hex conversion, text extraction and digit checks with fixed inputs;
 * unlike the other classes it needs no fixture state.
 */
using Xunit;

namespace Dap.Tests
{
    [Collection("app")]
    public class UtilsTests
    {
        [Fact]
        public void HexConvertsBothWays()
        {
            // Parsing takes digit pairs in either letter case; ByteToHexStr writes upper case and
            // keeps leading zeros.
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, Utils.hexStringToByte("0a1BfF"));
            Assert.Empty(Utils.hexStringToByte(""));
            Assert.Equal("000AFF", Utils.ByteToHexStr(new byte[] { 0x00, 0x0A, 0xFF }));
        }

        /// <summary>
        /// SplitStr takes the text after the first start mark up to the next end mark, or to the
        /// end of the line when none follows; later start marks are kept, and with no start mark
        /// the result is empty.
        /// </summary>
        [Theory]
        [InlineData("ADID=7;", "7")]
        [InlineData("LinkUrl=http://a.example/?x=1;y", "http://a.example/?x=1")]
        [InlineData("0UpdateInfo=fixes", "fixes")]
        [InlineData("END", "")]
        public void SplitStrTakesTextBetweenFirstStartAndNextEnd(string line, string expected)
        {
            Assert.Equal(expected, Utils.SplitStr("=", ";", line));
        }

        /// <summary>
        /// Null and any non-digit character both give false.
        /// </summary>
        [Theory]
        [InlineData("5000", true)]
        [InlineData("7a", false)]
        [InlineData(null, false)]
        public void CheckNumberAcceptsDigitsOnly(string text, bool expected)
        {
            Assert.Equal(expected, Utils.CheckNumber(text));
        }
    }
}
