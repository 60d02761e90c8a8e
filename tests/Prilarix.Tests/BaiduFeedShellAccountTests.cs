using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.IPC;
using QuaveNor;
using Xunit;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu feed client's (013) shell account message: the add-account handler that
    /// CommonUi.ApiStart registers on the IPC client (IpcClient.RecvEvent.Acc.AddAcc), which hands on
    /// to AccountEventHandlers.AddAccount.
    /// </summary>
    public class BaiduFeedShellAccountTests
    {
        [Fact]
        public void AddAcc_ShellAccountJoinsAccountListAndTokensAndIsAnnounced()
        {
            var list = Prilarix.Baidu.Feed.AppConfig.AccountList;
            var heard = new List<JwTreeViewItemData>();
            System.Action<List<JwTreeViewItemData>> listener = items => heard.AddRange(items);
            lock (list)
            {
                list.Clear();
                AccountEvents.AccountEventHandlers.AccountAdded += listener;
                try
                {
                    string acc = MyJson.SerializeObjectIgnoreNull(new QuaveNor.Ellanix.User.ResAccListResponse
                    {
                        Aid = 41, AName = "feed", LName = "login", AToken = "tok", Plat = EPlatform.BaiduFeed
                    }, "");
                    TW9eVbNSGwjj75MWYF.JydMxrD1ZJqPyVENhg.HandleAddAcc(new IpcReqHead(), new ReqAddAcc { Acc = acc });
                    // A message without its head is ignored.
                    TW9eVbNSGwjj75MWYF.JydMxrD1ZJqPyVENhg.HandleAddAcc(null, new ReqAddAcc { Acc = acc });

                    var added = Assert.Single(list);
                    Assert.Equal(41, added.Aid);
                    Assert.Equal("feed", added.AName);
                    Assert.Equal(EPlatform.BaiduFeed, added.Plat);
                    Assert.Equal("tok", Prilarix.Data.User.GetAccountToken((int)EPlatform.BaiduFeed, 41).AToken);
                    var item = Assert.Single(heard);
                    Assert.Equal(Prilarix.Baidu.Feed.Bll.BAccount.PlatAccId((int)EPlatform.BaiduFeed, 41), item.Id);
                }
                finally
                {
                    AccountEvents.AccountEventHandlers.AccountAdded -= listener;
                    list.Clear();
                }
            }
        }
    }
}
