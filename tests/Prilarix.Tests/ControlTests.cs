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

        // The INI file the login settings (Login.V3/V4 Config.ReadIniValue/SaveData) are kept in.
        [Fact]
        public void IniFileHelper_WritesSectionsReplacesKeysAndFallsBackToDefault()
        {
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "h5-" + System.Guid.NewGuid().ToString("N"), "Config.ini");
            var ini = new IniFileHelper(path);
            Assert.Equal("d", ini.ReadString("Config", "UserLocalList", "d"));

            ini.WriteString("Config", "UserLocalList", "a");
            ini.WriteString("Login", "AutoLogin", "1");
            ini.WriteString("Config", "Last", "x");
            ini.WriteString("Config", "UserLocalList", "b");

            var again = new IniFileHelper(path);
            Assert.Equal("b", again.ReadString("config", "userlocallist", "d"));
            Assert.Equal("x", again.ReadString("Config", "Last", "d"));
            Assert.Equal("1", again.ReadString("Login", "AutoLogin", "d"));
            Assert.Equal("d", again.ReadString("Login", "Last", "d"));
            Assert.Equal(new[] { "[Config]", "UserLocalList=b", "Last=x", "[Login]", "AutoLogin=1" }, System.IO.File.ReadAllLines(path));
        }
    }
}
