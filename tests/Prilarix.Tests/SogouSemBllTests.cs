using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Helper;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor Bll (part 029): the keyword tracking parameter ("q=") that the batch link
    /// edits put on a landing link and take off again, through TrackURLSplit as the crown-list edits call it.
    /// </summary>
    public class SogouSemBllTests
    {
        [Fact]
        public void TrackingParameter_ReplacesTheOldOneFirstInTheQuery_KeepsTheAnchor_AndIsRemovedAgain()
        {
            var added = TrackURLSplit.GetNewUrl("http://www.a.com/p?x=1&q=old#top", "q=new");
            Assert.True(added.Result);
            Assert.Equal("http://www.a.com/p?q=new&x=1#top", added.NewValue);

            var removed = TrackURLSplit.GetDelNewUrl(added.NewValue);
            Assert.True(removed.Result);
            Assert.Equal("http://www.a.com/p?x=1#top", removed.NewValue);

            // A link without a query gets one; a link without the parameter is left as it was.
            Assert.Equal("http://www.a.com/p?q=k", TrackURLSplit.GetNewUrl("http://www.a.com/p", "q=k").NewValue);
            Assert.False(TrackURLSplit.GetDelNewUrl("http://www.a.com/p?x=1").Result);
        }

        private static DataReaderItem Row(params (string Name, object Value)[] cells)
        {
            var header = new DataFields(cells.Length);
            var values = new DataReaderValue[cells.Length];
            for (int i = 0; i < cells.Length; i++)
            {
                header.SetIndex(cells[i].Name, i);
                values[i] = new DataReaderValue(cells[i].Value);
            }
            return new DataReaderItem(header, values);
        }

        [Fact]
        public void KeywordImport_LinkWithAnAnchorButNoQuery_KeepsItsAnchor()
        {
            // An account import's keyword row (SogouAccountImport → BKeywordEditor.GetCopyAddParameter, data link
            // closed): the links lose their tracking parameters, and a link with no query keeps its anchor.
            var copy = BKeywordEditor.GetCopyAddParameter(Row(
                (Sem.KeywordEditor.Keyword.Name, "鲜花"),
                (Sem.KeywordEditor.PcDestinationUrl.Name, "http://www.a.com/p#top"),
                (Sem.KeywordEditor.MobileDestinationUrl.Name, "")),
                -2, new List<SqlColumn>(), null);
            // The value comes back as the data layer writes a text value, quoted.
            Assert.Equal("'http://www.a.com/p#top'", copy.First(p => p.Name == Sem.KeywordEditor.PcDestinationUrl.Name).Values[0].ToString());
        }
    }
}
