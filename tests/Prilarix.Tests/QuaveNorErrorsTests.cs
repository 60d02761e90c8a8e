using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Part 008's error text (QuaveNor.ErrorManager): the message a Bll part writes to its task log or
    /// validation result when a platform call fails, from the platform, the code and the platform's
    /// own message. The platforms' text tables are not in the tree, so the lookups find no text.
    /// </summary>
    public class QuaveNorErrorsTests
    {
        // A failed call with a message from the platform shows that message; without one, the code
        // alone, in hex.
        [Fact]
        public void FailedCall_ShowsPlatformMessage_ElseTheCode()
        {
            Assert.Equal("账户余额不足", QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.HuiChuan, 8904, "账户余额不足"));
            Assert.Equal("[内部错误码:0x22C8]", QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, 8904, ""));
            Assert.Equal("[内部错误码:0x22C8]", QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Xiaolu, 8904, null));
        }
    }
}
