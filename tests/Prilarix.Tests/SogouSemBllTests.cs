using Prilarix.Editor.SogouSEM.Helper;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor Bll (issue 9, part 029): the keyword tracking parameter ("q=") that the batch link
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
    }
}
