using Prilarix.Common;
using Prilarix.IPC;
using Xunit;
using EPlatform = Prilarix.Common.EPlatform;
using AppConfig = Prilarix.Editor.BaiduSEM.AppConfig;
using ResAccList = Prilarix.Editor.BaiduSEM.Client.Common.ClientShell.Actions.ResAccList;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu SEM client's (028) account IPC handler, as MainCmd registers it on the shell's AddAcc.
    /// </summary>
    public class BaiduSemShellTests
    {
        [Fact]
        public void AddAcc_ShellAccountJoinsTheAccountListsOnce_OtherPlatformsStayOut()
        {
            lock (AppConfig.AllAccountList)
            {
                var savedList = AppConfig.AccountList;
                var savedAll = AppConfig.AllAccountList.ToArray();
                try
                {
                    AppConfig.AccountList = null;
                    AppConfig.AllAccountList.Clear();
                    // The shell's other Baidu SEM platform is stored as Baidu; a Sogou account is not this client's.
                    string xrt = MyJson.SerializeObjectIgnoreNull(new ResAccList { Plat = EPlatform.BaiduSemXrt, Aid = 51, AName = "bd", ANote = "a" }, "");
                    string again = MyJson.SerializeObjectIgnoreNull(new ResAccList { Plat = EPlatform.Baidu, Aid = 51, AName = "bd", ANote = "b" }, "");
                    string sogou = MyJson.SerializeObjectIgnoreNull(new ResAccList { Plat = EPlatform.Sogou, Aid = 52, AName = "sg" }, "");

                    AccountHandlers.AccountActions.OnAddAcc(new IpcReqHead(), new ReqAddAcc { Acc = xrt });
                    AccountHandlers.AccountActions.OnAddAcc(new IpcReqHead(), new ReqAddAcc { Acc = again });
                    AccountHandlers.AccountActions.OnAddAcc(new IpcReqHead(), new ReqAddAcc { Acc = sogou });

                    var added = Assert.Single(AppConfig.AccountList);
                    Assert.Same(added, Assert.Single(AppConfig.AllAccountList));
                    Assert.Equal("51", added.Aid);
                    Assert.Equal(EPlatform.Baidu, added.Plat);
                    Assert.Equal("b", added.ANote);
                }
                finally
                {
                    AppConfig.AccountList = savedList;
                    AppConfig.AllAccountList.Clear();
                    AppConfig.AllAccountList.AddRange(savedAll);
                }
            }
        }

        [Fact]
        public void DeleteAcc_TheShellTakesAnAccountBack_ItLeavesBothLists_AndAddingItAgainListsItOnce()
        {
            lock (AppConfig.AllAccountList)
            {
                var savedList = AppConfig.AccountList;
                var savedAll = AppConfig.AllAccountList.ToArray();
                var tree = typeof(Prilarix.Editor.BaiduSEM.Client.Common.XiaoluHelper).GetField("mDepartmentTree", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                var savedTree = tree.GetValue(null);
                try
                {
                    AppConfig.AccountList = null;
                    AppConfig.AllAccountList.Clear();
                    // No department loaded: no other user of the department holds the account.
                    tree.SetValue(null, System.Activator.CreateInstance(tree.FieldType));
                    string acc = MyJson.SerializeObjectIgnoreNull(new ResAccList { Plat = EPlatform.Baidu, Aid = 61, AName = "bd" }, "");

                    AccountHandlers.AccountActions.OnAddAcc(new IpcReqHead(), new ReqAddAcc { Acc = acc });
                    AccountHandlers.AccountActions.OnDeleteAcc(new IpcReqHead(), new ReqDeleteAcc { Platform = 0, AccIDs = new System.Collections.Generic.List<long> { 61 } });
                    Assert.Empty(AppConfig.AllAccountList);
                    Assert.Empty(AppConfig.AccountList);

                    AccountHandlers.AccountActions.OnAddAcc(new IpcReqHead(), new ReqAddAcc { Acc = acc });
                    Assert.Equal("61", Assert.Single(AppConfig.AccountList).Aid);
                }
                finally
                {
                    tree.SetValue(null, savedTree);
                    AppConfig.AccountList = savedList;
                    AppConfig.AllAccountList.Clear();
                    AppConfig.AllAccountList.AddRange(savedAll);
                }
            }
        }

        // The shell asks whether an account is busy before it takes it away: one with no running
        // download or upload in the client's pools is answered not busy.
        [Fact]
        public void AccIsBusy_AnAccountWithNoRunningDownloadOrUpload_IsAnsweredNotBusy()
        {
            var answer = AccountHandlers.AccountActions.OnAccIsBusy(new IpcReqHead(), new ReqAccIsBusy { Platform = 0, AccID = 71 });

            Assert.False(answer.Body.Busy);
        }
    }
}
