using System.Collections.Generic;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Rules of the KuaiShou, QianChuan and TouTiao clients (036, 039, 065) that run without WPF.
    /// </summary>
    public class ClientsTests
    {
        // The KuaiShou client names a copy or an uploaded file after the taken names: "(n)" goes before the
        // extension and counts up until the name is free.
        [Fact]
        public void NameAttachNum_CountsUpBeforeTheExtensionUntilTheNameIsFree()
        {
            var taken = new List<string> { "a.mp4", "a(1).mp4" };
            Assert.Equal("a(2).mp4", Prilarix.KuaiShou.Client.StringHelper.NameAttachNum(taken, "a", ".mp4"));
            Assert.Equal("b.mp4", Prilarix.KuaiShou.Client.StringHelper.NameAttachNum(taken, "b", ".mp4"));
            Assert.Equal("plan(1)", Prilarix.KuaiShou.Client.StringHelper.NameAttachNum(new List<string> { "plan" }, "plan"));
        }

        // Text length as the platform counts it: a character above U+00FF counts 1, any other 0.5.
        [Fact]
        public void GetCount_CountsWideCharactersOneAndNarrowOnesHalf()
        {
            Assert.Equal(2.0, Prilarix.KuaiShou.Client.StringHelper.GetCount("ab中"));
            Assert.Equal(0.0, Prilarix.KuaiShou.Client.StringHelper.GetCount(""));
        }

        // Names that are stripped of punctuation before they are sent keep letters, digits and CJK text.
        [Fact]
        public void ReplaceSpecialChar_StripsAsciiAndFullWidthPunctuation()
        {
            Assert.Equal("计划A1", Prilarix.KuaiShou.Client.StringHelper.ReplaceSpecialChar("  计划！A_1。 "));
            Assert.Null(Prilarix.KuaiShou.Client.StringHelper.ReplaceSpecialChar(null));
        }
    }
}
