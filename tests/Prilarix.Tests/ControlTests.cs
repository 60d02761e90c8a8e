using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The rules under the UI foundation (017) and the login requests (037) that run without WPF.
    /// </summary>
    public class ControlTests
    {
        private static List<string> Labels(int n)
        {
            return Enumerable.Range(1, n).Select(i => i.ToString()).ToList();
        }

        // The charts' x-axis label step (JwChartLine and the others): every nth label is drawn so that
        // no more than pageSize labels show.
        [Fact]
        public void CountPages_RoundsUpAPartialPageAndFallsBackToOne()
        {
            Assert.Equal(3, Paging.PageCalculator.CountPages(Labels(25), 10));
            Assert.Equal(2, Paging.PageCalculator.CountPages(Labels(20), 10));
            Assert.Equal(1, Paging.PageCalculator.CountPages(Labels(7), 10));
            Assert.Equal(1, Paging.PageCalculator.CountPages(null, 10));
            // A zero size divides by zero inside; the failure is logged and one page is given.
            Assert.Equal(1, Paging.PageCalculator.CountPages(Labels(5), 0));
        }

        // The query the login/API requests send: pairs in the order added, a repeated name replaces
        // its value, values URL-encoded, null written empty.
        [Fact]
        public void UrlQuerys_KeepsOrderReplacesRepeatsAndEncodesValues()
        {
            var q = new UrlQuerys
            {
                ["account_id"] = 42L,
                ["filtering"] = "[{\"field\":\"a b\"}]",
            };
            q.Add("page", 1);
            q["account_id"] = 43L;
            q.Add("fields", null);

            Assert.Equal("account_id=43&filtering=%5B%7B%22field%22%3A%22a%20b%22%7D%5D&page=1&fields=", q.ToQueryString(""));
            Assert.Equal("?account_id=43", new UrlQuerys { ["account_id"] = 43L }.ToQueryString("?"));
        }
    }
}
