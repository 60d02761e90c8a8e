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

        // The V3 login's account hashes (TokenCodecs, e.g. the Huichuan OAuth state key): MD5 as
        // lowercase hex, the short form the middle eight bytes of it, an empty text gives empty.
        [Fact]
        public void TokenCodecs_HashesAsLowercaseMd5Hex()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", TokenAccess.TokenCodecs.Md5Hex("abc"));
            Assert.Equal("3cd24fb0d6963f7d", TokenAccess.TokenCodecs.ShortHash("abc"));
            Assert.Equal("", TokenAccess.TokenCodecs.ShortHash(""));
        }

        // The 360 OAuth reply body as OAuthHttpClient decodes it (the default codec, seeded with the
        // reply header's timestamp): what the sender wrapped with that seed comes back; another seed
        // or a cut body gives empty text.
        [Fact]
        public void TokenCodec_UnwrapsABodyWrappedWithTheSameSeed()
        {
            var codec = (SecureTokens.TokenCodec)TokenAccess.TokenCodecs.GetDefaultCodec();
            string body = codec.ProcessWithSeed("{\"access_token\":\"t1\"}", 1700000000123);

            Assert.Equal("{\"access_token\":\"t1\"}", codec.ProcessWithSeedVariant(body, 1700000000123));
            Assert.Equal("", codec.ProcessWithSeedVariant(body, 1700000000124));
            Assert.Equal("", codec.ProcessWithSeedVariant(body.Substring(0, 5), 1700000000123));
        }

        private class LoginToken
        {
            public string Value { get; set; }
        }

        // The V3 login's array replies (ReturnArray over Return, as the platform login helpers hand
        // them on): one reply becomes a one-item array; a failed reply carries its code and message
        // as the only failure; ToReturnArray converts each item and keeps status and failures.
        [Fact]
        public void LoginReturnArray_WrapsOneReplyAndCarriesItsFailure()
        {
            var ok = new Prilarix.Login.V3.ReturnArray<LoginToken>(new Prilarix.Login.V3.Return<LoginToken>
            {
                Status = Prilarix.Login.V3.EStatus.Success,
                Data = new LoginToken { Value = "t1" }
            });
            Assert.Equal("t1", Assert.Single(ok.Datas).Value);
            Assert.Null(ok.Fails);

            var failed = new Prilarix.Login.V3.ReturnArray<LoginToken>(new Prilarix.Login.V3.Return<LoginToken>
            {
                Status = Prilarix.Login.V3.EStatus.AuthFail,
                Code = 40105,
                Message = "token expired"
            });
            var fail = Assert.Single(failed.Fails);
            Assert.Equal(40105L, fail.Code);
            Assert.Equal("token expired", fail.Message);
            Assert.Equal(Prilarix.Login.V3.EStatus.AuthFail, failed.Status);
            Assert.Null(failed.Datas);

            var values = ok.ToReturnArray(t => new LoginToken { Value = t.Value.ToUpperInvariant() });
            Assert.Equal("T1", Assert.Single(values.Datas).Value);
            Assert.Equal(Prilarix.Login.V3.EStatus.Success, values.Status);
        }

        // The IPC receive path of the control library (IpcRecv): a request body is JSON in the
        // package, a reply is the callback's result re-encoded; missing or bad data gives the
        // fixed client responses.
        [Fact]
        public void IpcMessageConverter_ReadsRequestBodiesAndBuildsReplies()
        {
            var package = new Prilarix.Control.IPC.IpcMsgPackage
            {
                Head = new Prilarix.Control.IPC.IpcMsgHead { Pid = 77 },
                Data = System.Text.Encoding.UTF8.GetBytes("{\"Acc\":\"[1,2]\"}"),
            };
            Assert.True(IpcMessaging.IpcMessageConverter.TryDeserialize<Prilarix.IPC.ReqAddAcc>(package, out var req));
            Assert.Equal("[1,2]", req.Acc);
            Assert.Equal(77, IpcMessaging.IpcMessageConverter.GetRequestHead(package).Pid);

            package.Data = new byte[0];
            Assert.False(IpcMessaging.IpcMessageConverter.TryDeserialize<Prilarix.IPC.ReqAddAcc>(package, out _));

            var reply = IpcMessaging.IpcMessageConverter.ToIpcResponse(new Prilarix.Control.IPC.IpcResult<Prilarix.IPC.ReqAddAcc>
            {
                Status = Prilarix.Control.IPC.EIpcStatus.Success,
                Code = 5,
                Body = new Prilarix.IPC.ReqAddAcc { Acc = "x" },
            });
            Assert.Equal(5, reply.Code);
            Assert.Equal(Prilarix.Control.IPC.EIpcStatus.Success, reply.Status);
            Assert.Contains("\"Acc\":\"x\"", System.Text.Encoding.UTF8.GetString(reply.Body));

            var empty = IpcMessaging.IpcMessageConverter.ToIpcResponse<Prilarix.IPC.ReqAddAcc>(null);
            Assert.Equal(Prilarix.Control.IPC.EIpcStatus.Failure, empty.Status);
            Assert.Equal(104, empty.Code);
        }

        // The search boxes' history (JwTextBoxSearch, JwTextBoxRecordPanel): a list per key in the
        // controls' settings file, the given default when nothing is stored.
        [Fact]
        public void ConfigFileStore_KeepsAStringListPerKey()
        {
            var old = Prilarix.Control.Config.ConfigFileDirectory;
            Prilarix.Control.Config.ConfigFileDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "w5-" + System.Guid.NewGuid().ToString("N"));
            try
            {
                var none = new List<string> { "none" };
                Assert.Same(none, ConfigStorage.ConfigFileStore.ReadStringList("plan", none));

                ConfigStorage.ConfigFileStore.WriteStringList("plan", new List<string> { "b", "a" });
                ConfigStorage.ConfigFileStore.WriteStringList("group", new List<string> { "c" });

                Assert.Equal(new[] { "b", "a" }, ConfigStorage.ConfigFileStore.ReadStringList("plan"));
                Assert.Equal(new[] { "c" }, ConfigStorage.ConfigFileStore.ReadStringList("group"));
            }
            finally
            {
                Prilarix.Control.Config.ConfigFileDirectory = old;
            }
        }

        // The plan schedule (031 MScheduleRange): the first run time is the start date when that lies
        // ahead inside the window; a window that has already ended gives no run time.
        [Fact]
        public void ScheduleRange_BeginsAtAFutureStartAndRefusesAnEndedWindow()
        {
            var range = new Prilarix.ExControl.MScheduleRange();
            var start = System.DateTime.Today.AddDays(10).AddHours(9);
            Assert.Equal(start, range.GetBeginTime(start, start.AddDays(10), 0));
            Assert.Null(range.GetBeginTime(System.DateTime.Now.AddDays(-3), System.DateTime.Now.AddHours(-2), 0));

            range.SetscheduleRangeByDef(true);
            Assert.False(range.IsSelectedAll());
            Assert.False(range.IsUnSelectedAll());
        }

        // A schedule with no allowed hour has no run time at all.
        [Fact]
        public void ScheduleRange_NoAllowedHourGivesNoBeginTime()
        {
            var range = new Prilarix.ExControl.MScheduleRange();
            range.SetscheduleRangeSelected(false);
            var start = System.DateTime.Today.AddDays(10).AddHours(9);
            Assert.Null(range.GetBeginTime(start, start.AddDays(10), 5));
        }

        // A start that lies exactly on the first minute of an allowed hour runs in that hour.
        [Fact]
        public void ScheduleRange_StartOnTheHourOfAnAllowedHourBeginsThen()
        {
            var range = new Prilarix.ExControl.MScheduleRange();
            range.SetscheduleRangeSelected(false);
            for (int day = 0; day < 7; day++)
            {
                range.ScheduleValue[day, 9].Value = 1;
            }
            var start = System.DateTime.Today.AddDays(10).AddHours(9);
            Assert.Equal(start, range.GetBeginTime(start, start.AddDays(10), 5));
        }
    }
}

