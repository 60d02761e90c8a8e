using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CryptoFactory;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Xunit;

namespace Prilarix.Tests
{
    public class CommonTests
    {
        // The screens show an enum member by its [AttachBinderData] text; a value without a field of
        // its own (an undefined number) shows as the number.
        [Fact]
        public void EnumDisplayText_ComesFromTheAttachBinderDataAttribute()
        {
            Assert.Equal("超级汇川", EPlatform.HuiChuan.GetAttachBinderData());
            Assert.Equal("无限制", EPlatform.NotLimit.GetAttachBinderData());
            Assert.Equal("55", ((EPlatform)55).GetAttachBinderData());
        }

        // Platform names: ToDesc has its own titles and falls back to the attribute text;
        // ToPlatform reads the titles back, unknown text giving None.
        [Fact]
        public void PlatformTitles_MapBothWays()
        {
            Assert.Equal("今日头条", EPlatform.TouTiao.ToDesc());
            Assert.Equal("飞书", EPlatform.Feishu.ToDesc());
            Assert.Equal(EPlatform.QianChuan, "千川".ToPlatform());
            Assert.Equal(EPlatform.HuiChuan, "广点通".ToPlatform());
            Assert.Equal(EPlatform.None, "未知".ToPlatform());
        }

        // The account/token codec: a text sealed with a timestamp opens only with the same
        // timestamp; any other gives the empty string.
        [Fact]
        public void AdvKeyCipher_OpensOnlyWithTheTimestampItWasSealedWith()
        {
            var codec = new DesCryptographyProvider("seed", "k8bytes!", 6, 5, 5);

            string sealedText = codec.AdvKeyEncrypt("p@ss 密码", 1700000000L);

            Assert.Equal("p@ss 密码", codec.AdvKeyDecryption(sealedText, 1700000000L));
            Assert.Equal(string.Empty, codec.AdvKeyDecryption(sealedText, 1700000001L));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", codec.MD5Encrypt("abc"));
            Assert.Equal("3cd24fb0d6963f7d", codec.MD5Encrypt16("abc"));
        }

        // Part 010's codecs (its DES encryptor is the twin of the one above): the AES cipher opens a
        // text only with the key it was sealed with (the numeric-key form builds on the hidden string table); Base64 text comes back as written.
        [Fact]
        public void Part010Codecs_OpenOnlyWithTheKeyTheyWereSealedWith()
        {
            string aes = Encryption.AesCipher.EncryptWithKey("pwd 密码", "0123456789abcdef");
            Assert.Equal("pwd 密码", Encryption.AesCipher.DecryptWithKey(aes, "0123456789abcdef"));
            Assert.NotEqual("pwd 密码", SafeDecrypt(aes, "0123456789abcdeg"));
            Assert.Equal("abc", Base64Tools.Base64Codec.DecodeBase64(Base64Tools.Base64Codec.EncodeBase64("abc")));
        }

        // Part 006's archive helper (ArchiveUtilities.CompressionHelper) set to Zip: a text packed
        // to Base64 unpacks to the same text.
        [Fact]
        public void ArchiveHelperZip_UnpacksWhatItPacked()
        {
            var type = ArchiveUtilities.CompressionHelper.CurrentCompressionType;
            try
            {
                ArchiveUtilities.CompressionHelper.CurrentCompressionType = ArchiveUtilities.CompressionType.Zip;
                string packed = ArchiveUtilities.CompressionHelper.CompressToBase64("pwd 密码");
                Assert.Equal("pwd 密码", ArchiveUtilities.CompressionHelper.DecompressFromBase64(packed));
            }
            finally
            {
                ArchiveUtilities.CompressionHelper.CurrentCompressionType = type;
            }
        }

        private static string SafeDecrypt(string text, string key)
        {
            try { return Encryption.AesCipher.DecryptWithKey(text, key); }
            catch (System.Security.Cryptography.CryptographicException) { return null; }
        }

        // Cell and JSON values as the data and import code read them: unreadable input gives the
        // fallback instead of an exception.
        [Fact]
        public void LenientConversions_GiveTheFallbackForUnreadableInput()
        {
            Assert.Equal(12, MyConvert.ToInt("12.7"));
            Assert.Equal(-1, MyConvert.ToInt(System.DBNull.Value, -1));
            Assert.Null(MyConvert.ToNullableLong("abc"));
            Assert.True(MyConvert.ToBool("1"));
            Assert.Equal(0.33, MyConvert.Division(1, 3, 2));
            Assert.Equal(0, MyConvert.Division(1, 0, 2));

            Assert.Equal(new[] { 1, 2 }, MyJson.Deserialize("[1,2]", new int[0]));
            Assert.Empty(MyJson.Deserialize("not json", new int[0]));
            Assert.Equal("", MyJson.SerializeObject(null, ""));
            Assert.Equal("{\"A\":1}", MyJson.SerializeObjectIgnoreNull(new { A = 1, B = (string)null }));
        }

        // A grid cell formatted as Double shows the number, not empty text.
        [Fact]
        public void FormatTo_Double_ShowsTheNumber()
        {
            Assert.Equal(2.5.ToString(), ((object)2.5).FormatTo(FormatType.Double));
            Assert.Equal("7", ((object)7).FormatTo(FormatType.Double));
        }

        // SimpleHttpClient.Request against a stand-in server: path and query values filled in, the
        // bearer token as Authorization, the JSON body sent; an HTTP error comes back with its own
        // status and its body as ErrorMessage.
        [Fact]
        public void SimpleHttpClient_SendsAuthPathQueryAndBody_AndReportsHttpErrors()
        {
            int port;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            try
            {
                var server = Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var ctx = listener.GetContext();
                        string body;
                        using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) { body = r.ReadToEnd(); }
                        string answer;
                        if (ctx.Request.Url.AbsolutePath == "/missing")
                        {
                            ctx.Response.StatusCode = 404;
                            answer = "no such item";
                        }
                        else
                        {
                            answer = ctx.Request.HttpMethod + "|" + ctx.Request.Headers["Authorization"] + "|" + ctx.Request.Url.AbsolutePath
                                + "|" + ctx.Request.QueryString["page"] + "|" + body;
                        }
                        var bytes = Encoding.UTF8.GetBytes(answer);
                        ctx.Response.ContentType = "text/plain; charset=utf-8";
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                });

                var client = new SimpleHttpClient();
                var ok = client.Request(HttpMethod.POST, $"127.0.0.1:{port}/items/{{id}}",
                    new Dictionary<string, string> { { "id", "7" } },
                    new Dictionary<string, string> { { "page", "2" } },
                    new HttpAuth.BearerToken { Token = "t0k" }, null,
                    new HttpBody.Json { Raw = "{\"a\":1}" }, null, null, null, null);
                var missing = client.Request(HttpMethod.GET, $"http://127.0.0.1:{port}/missing",
                    null, null, null, null, null, null, null, null, null);
                Assert.True(server.Wait(10000));

                Assert.Equal(HttpStatusCode.OK, ok.StatusCode);
                Assert.Equal("POST|Bearer t0k|/items/7|2|{\"a\":1}", ok.Content);
                Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
                Assert.Equal("no such item", missing.ErrorMessage);
            }
            finally
            {
                listener.Close();
            }
        }

        // Keyed lists as the import and material code builds them (QuaveNor.Extensions): a repeated
        // key keeps the last item (Replace, also passed as 覆盖), the first (Ignore) or fails (Throw);
        // Exist answers whether any item matches, a null list giving false.
        [Fact]
        public void KeyedDictionaries_FollowTheReplaceMode()
        {
            var rows = new[] { new KeyValuePair<string, int>("a", 1), new KeyValuePair<string, int>("b", 2), new KeyValuePair<string, int>("a", 3) };

            Assert.Equal(3, QuaveNor.Extensions.ToDictionary(rows, r => r.Key, QuaveNor.EReppaceMode.Replace)["a"].Value);
            Assert.Equal(3, QuaveNor.Extensions.ToDictionary(rows, r => r.Key, QuaveNor.EReppaceMode.覆盖)["a"].Value);
            Assert.Equal(1, QuaveNor.Extensions.ToDictionary(rows, r => r.Key, QuaveNor.EReppaceMode.Ignore)["a"].Value);
            Assert.Throws<System.Exception>(() => QuaveNor.Extensions.ToDictionary(rows, r => r.Key, QuaveNor.EReppaceMode.Throw));

            Assert.True(QuaveNor.Extensions.Exist(new List<int> { 5, 10009999 }, x => x == 10009999));
            Assert.False(QuaveNor.Extensions.Exist((List<int>)null, x => x == 10009999));
        }

        // A group whose run function throws (ProgressGroup.Run): it ends as Fail, raises its
        // complete event so a parent or the task list hears of it, and cancels the follow-up group
        // that was waiting on it.
        [Fact]
        public void ProgressGroup_ARunThatThrows_CompletesAsFail_AndCancelsTheNextGroup()
        {
            var group = new ProgressGroup("upload");
            var next = new ProgressGroup("after upload");
            group.SetNext(next);
            group.StartRunFunction = parent => { throw new System.InvalidOperationException("boom"); };
            var heard = new List<ProgressState>();
            group.CompleteCallback += notice => heard.Add(notice.State);

            group.Run();

            Assert.Equal(ProgressState.Fail, Assert.Single(heard));
            Assert.Equal(ProgressState.Cancel, next.State);
        }

        // The task pool (ProgressPool): an older task that drops itself when done, finishing after a
        // newer task took its key, removes only itself; the newer one stays listed and found by key.
        [Fact]
        public void ProgressPool_AnOlderTaskFinishingLate_LeavesTheNewerTaskWithTheSameKey()
        {
            var pool = new ProgressPool();
            var older = new ProgressGroup("account 7") { Key = "download-7", Over = ProgressOver.Delete };
            var newer = new ProgressGroup("account 7") { Key = "download-7" };
            pool.Add(older);
            pool.Add(newer);

            older.SetComplete(ProgressState.Success);

            Assert.Same(newer, pool.GetPogressByKey("download-7"));
            Assert.Same(newer, Assert.Single(pool.ToArray()));
        }

        // The schedule text (QuaveNor.Common.ScheduleManager): a day's set hours show as their hour
        // ranges, the last one running to 24:00; a day with every hour set shows as all-time.
        [Fact]
        public void ScheduleText_ShowsTheSetHoursAsHourRanges()
        {
            var monday = new QuaveNor.Model.PlanSchedule { Week = 1 };
            var sunday = new QuaveNor.Model.PlanSchedule { Week = 7 };
            for (int h = 0; h < 24; h++)
            {
                monday.Hour[h] = (h >= 9 && h < 18) || h >= 20 ? 1 : 0;
                sunday.Hour[h] = 1;
            }

            Assert.Equal("周一-9:00至18:00；周一-20:00至24:00；周日-全时段；",
                QuaveNor.Common.ScheduleManager.ToScheduleText(new List<QuaveNor.Model.PlanSchedule> { monday, sunday }));
        }
    }
}
