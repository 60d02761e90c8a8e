using System;
using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Lanmenia (HuiChuan) feed SDK of part 009: every call goes through BasicApi, which re-runs
    /// a call once when the platform answers that the authorization has expired and the HuiChuan
    /// credential hook hands out a new token.
    /// </summary>
    public class LanmeniaFeedTests : IDisposable
    {
        private readonly ConfigEvents.AuthEvent<AuthVelsalix> hook = ConfigEvents.AuthHuichuan;

        public void Dispose() => ConfigEvents.AuthHuichuan = hook;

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
