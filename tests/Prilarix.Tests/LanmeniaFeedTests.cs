using System;
using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Lanmenia (HuiChuan) feed SDK of part 009: every call goes through BasicApi, which re-runs
    /// a call once when the platform answers that the authorization has expired and the HuiChuan
    /// credential hook hands out a new token. Its creative calls go to the BelnoDex template-creative
    /// service (060) at ApiURL.Url, here a stand-in server on 127.0.0.1 (gzip answers, as the client reads them).
    /// </summary>
    public class LanmeniaFeedTests : IDisposable
    {
        private readonly ConfigEvents.AuthEvent<AuthVelsalix> hook = ConfigEvents.AuthHuichuan;
        private readonly ConfigEvents.AuthEvent<AuthVelsalix> belnoDexHook = ConfigEvents.AuthBelnoDex;
        private readonly string creativeUrl = QuaveNor.BelnoDex.Common.ApiURL.Url[0];

        public void Dispose()
        {
            ConfigEvents.AuthHuichuan = hook;
            ConfigEvents.AuthBelnoDex = belnoDexHook;
            QuaveNor.BelnoDex.Common.ApiURL.Url[0] = creativeUrl;
        }

        /// <summary>Points the template-creative service at the stand-in; the account's token is "tok" + its id.</summary>
        private static void UseServer(StandIn server)
        {
            QuaveNor.BelnoDex.Common.ApiURL.Url[0] = server.Url + "creative";
            ConfigEvents.AuthBelnoDex = (AuthType t, Auth a, out AuthVelsalix h) =>
            {
                h = new AuthVelsalix { AccountId = a.AccountId, Token = "tok" + a.AccountId };
                return AuthStatus.Normal;
            };
        }

        // A query: the ideas are asked for by id with the account's token in the posted header, and
        // the creatives that come back are read into the feed's IdeaInfo.
        [Fact]
        public void IdeaList_PostsTheIdsWithTheToken_AndReadsTheIdeas()
        {
            using (var server = new StandIn(req => req.Body.Contains("\"token\":\"tok7\"")
                ? "{\"header\":{\"status\":0},\"body\":{\"creativeTypes\":[{\"id\":5,\"campaignId\":3,\"adGroupId\":4,\"paused\":true,\"content\":\"{}\"}]}}"
                : "{\"header\":{\"status\":2,\"desc\":\"no token\"}}", gzip: true))
            {
                UseServer(server);

                var r = QuaveNor.Feed.Lanmenia.Idea.List(7L, new long[] { 5 });

                var seen = Assert.Single(server.Requests);
                Assert.Equal("POST", seen.Method);
                Assert.Equal("/creative/getCreativeByCreativeId", seen.PathAndQuery);
                Assert.Contains("\"creativeIds\":[5]", seen.Body);
                Assert.Equal(EStatus.Success, r.Status);
                var idea = Assert.Single(r.Datas);
                Assert.Equal(5L, idea.IdeaId);
                Assert.Equal(3L, idea.PlanId);
                Assert.Equal(true, idea.Paused);
            }
        }

        // An update: pausing sends the ids and the flag; only the ids the platform confirms count
        // as done, the others are tried one by one and reported as failures.
        [Fact]
        public void IdeaEditPaused_SendsIdsAndFlag_UnconfirmedIdsFail()
        {
            using (var server = new StandIn(req => "{\"header\":{\"status\":0},\"body\":{\"creativeIds\":[" + (req.Body.Contains("11") ? "11" : "") + "]}}", gzip: true))
            {
                UseServer(server);

                var r = QuaveNor.Feed.Lanmenia.Idea.EditPaused(7L, new QuaveNor.Feed.Lanmenia.Model.HcPauseEdit { Ids = new long[] { 11, 12 }, Pause = true });

                Assert.Equal("/creative/updatePaused", server.Requests[0].PathAndQuery);
                Assert.Contains("\"creativeIds\":[11,12]", server.Requests[0].Body);
                Assert.Contains("\"paused\":true", server.Requests[0].Body);
                var done = Assert.Single(r.Datas);
                Assert.Equal(11L, done.IdeaId);
                Assert.Equal(true, done.Paused);
                Assert.NotEmpty(r.Fails);
            }
        }

        // A delete: only the ideas the platform reports deleted are removed locally; when it
        // deletes none, nothing is removed (an empty list would remove them all).
        [Fact]
        public void IdeaDelete_RemovesLocallyOnlyTheIdeasThePlatformDeleted()
        {
            var removed = new System.Collections.Generic.List<long[]>();
            DataRoutedEventHandler<long> onDelete = (a, ids) => { removed.Add(ids); return ids.Length; };
            QuaveNor.Feed.Lanmenia.Idea.DeleteEvent += onDelete;
            try
            {
                using (var server = new StandIn(req => "{\"header\":{\"status\":0},\"body\":{\"creativeIds\":[5]}}", gzip: true))
                {
                    UseServer(server);
                    QuaveNor.Feed.Lanmenia.Idea.Delete(7L, 5);
                }
                using (var server = new StandIn(req => "{\"header\":{\"status\":0},\"body\":{\"creativeIds\":[]}}", gzip: true))
                {
                    UseServer(server);
                    QuaveNor.Feed.Lanmenia.Idea.Delete(7L, 6);
                }

                Assert.Equal(new long[] { 5 }, Assert.Single(removed));
            }
            finally
            {
                QuaveNor.Feed.Lanmenia.Idea.DeleteEvent -= onDelete;
            }
        }

        // A bid of two decimals goes out as typed: 0.29 is not cut to 0.28 by the truncation to
        // cents.
        [Fact]
        public void BidSent_KeepsItsTwoDecimals()
        {
            var sent = QuaveNor.Feed.Lanmenia.Mapper.Bids(new[] { new QuaveNor.Feed.Lanmenia.Model.BidType { Bid = 0.29, OptBid = 1.15 } })[0];

            Assert.Equal("0.29", sent.bid);
            Assert.Equal("1.15", sent.optBid);
        }

        // An active keyword reads as in promotion and an unbound one as unbound, as ideas do.
        [Fact]
        public void KeywordStatus_ActiveAndUnbound_ShowTheirOwnLabels()
        {
            Assert.Equal("推广中", QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc(QuaveNor.Feed.Lanmenia.EKeywordStatus.Enable));
            Assert.Equal("已解除绑定", QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc(QuaveNor.Feed.Lanmenia.EKeywordStatus.Unextension));
        }

        // A keyword delete that does not go through removes nothing locally: the keywords are
        // still on the platform.
        [Fact]
        public void KeywordDelete_ThatFails_RemovesNothingLocally()
        {
            var removed = new System.Collections.Generic.List<long[]>();
            DataRoutedEventHandler<long> onDelete = (a, ids) => { removed.Add(ids); return ids.Length; };
            QuaveNor.Feed.Lanmenia.Keyword.DeleteEvent += onDelete;
            try
            {
                using (var server = new StandIn(req => "{\"header\":{\"status\":2,\"desc\":\"rejected\"}}", gzip: true))
                {
                    UseServer(server);
                    var r = QuaveNor.Feed.Lanmenia.Keyword.Delete(7L, 5);
                    Assert.Empty(r.Datas);
                }

                Assert.Empty(removed);
            }
            finally
            {
                QuaveNor.Feed.Lanmenia.Keyword.DeleteEvent -= onDelete;
            }
        }

        // A schedule the platform sends without a date range (-1) goes back as -1, not as the
        // minimum date 00010101.
        [Fact]
        public void ScheduleWithoutDates_IsWrittenBackAsMinusOne()
        {
            var read = QuaveNor.Feed.Lanmenia.Mapper.schedule(new QuaveNor.BelnoDex.Campaign.ScheduleType { startDate = -1, endDate = -1 });

            var sent = QuaveNor.Feed.Lanmenia.Mapper.schedule2(read);

            Assert.Equal(-1, sent.startDate);
            Assert.Equal(-1, sent.endDate);
        }

        public class Item { public long Id { get; set; } }
        public class Row { public string Text { get; set; } }

        private sealed class Api : QuaveNor.Feed.Lanmenia.BasicApi
        {
            public Return Call(Auth auth, Func<Return<Item>> f, Action<Item> a) => Result(auth, f, a);
            public ReturnArray<Row> List(Auth auth, Func<ReturnArray<Item>> f) => ResultArray(auth, f, i => new Row { Text = "id " + i.Id });
        }

        private static Auth HuiChuan() => new Auth { Plat = EPlatform.HuiChuan, AccountId = 7 };

        [Fact]
        public void ExpiredAnswer_IsAskedAgainAfterTheTokenIsRenewed_AndTheResultIsHandedOn()
        {
            int renewals = 0, calls = 0;
            ConfigEvents.AuthHuichuan = (AuthType t, Auth a, out AuthVelsalix h) => { h = null; renewals++; return AuthStatus.Success; };
            Item seen = null;

            var r = new Api().Call(HuiChuan(), () => ++calls == 1
                ? new Return<Item> { Status = EStatus.Expired }
                : new Return<Item> { Status = EStatus.Success, Data = new Item { Id = 5 } }, d => seen = d);

            Assert.Equal(2, calls);
            Assert.Equal(1, renewals);
            Assert.Equal(EStatus.Success, r.Status);
            Assert.Equal(5, seen.Id);
        }

        [Fact]
        public void ExpiredAnswer_WithoutANewToken_IsReturnedAsIs_AndNothingIsHandedOn()
        {
            int calls = 0;
            ConfigEvents.AuthHuichuan = (AuthType t, Auth a, out AuthVelsalix h) => { h = null; return AuthStatus.Cancel; };
            bool handed = false;

            var r = new Api().Call(HuiChuan(), () => { calls++; return new Return<Item> { Status = EStatus.Expired }; }, d => handed = true);

            Assert.Equal(1, calls);
            Assert.Equal(EStatus.Expired, r.Status);
            Assert.False(handed);
        }

        [Fact]
        public void ListAnswer_IsConvertedItemByItem_KeepingStatusAndFails()
        {
            ConfigEvents.AuthHuichuan = (AuthType t, Auth a, out AuthVelsalix h) => { h = null; return AuthStatus.Success; };

            var r = new Api().List(HuiChuan(), () => new ReturnArray<Item>
            {
                Status = EStatus.PartFail,
                Datas = new[] { new Item { Id = 1 }, new Item { Id = 2 } },
                Fails = new[] { new Fail { Code = 9, Message = "bad" } },
            });

            Assert.Equal(EStatus.PartFail, r.Status);
            Assert.Equal(new[] { "id 1", "id 2" }, Array.ConvertAll(r.Datas, d => d.Text));
            Assert.Equal(9L, Assert.Single(r.Fails).Code);
        }
    }
}
