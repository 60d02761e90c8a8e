using System.Collections.Generic;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Rules of the KuaiShou, QianChuan and TouTiao clients (036, 039, 065) that run without WPF.
    /// </summary>
    public class ClientsTests
    {
        // The KuaiShou client names a copy or an uploaded file after the taken names: "(n)" goes before the
        // extension and counts up until the name is free.
        [Fact]
        public void NameAttachNum_CountsUpBeforeTheExtensionUntilTheNameIsFree()
        {
            var taken = new List<string> { "a.mp4", "a(1).mp4" };
            Assert.Equal("a(2).mp4", Prilarix.KuaiShou.Client.StringHelper.NameAttachNum(taken, "a", ".mp4"));
            Assert.Equal("b.mp4", Prilarix.KuaiShou.Client.StringHelper.NameAttachNum(taken, "b", ".mp4"));
            Assert.Equal("plan(1)", Prilarix.KuaiShou.Client.StringHelper.NameAttachNum(new List<string> { "plan" }, "plan"));
            // A copy of a file that is itself a numbered copy ("a(1).mp4", taken) gets the next free number
            // and keeps its extension.
            Assert.Equal("a(2).mp4", Prilarix.KuaiShou.Client.StringHelper.NameAttachNum(new List<string> { "a(1).mp4" }, "a(1)", ".mp4"));
        }

        // Text length as the platform counts it: a character above U+00FF counts 1, any other 0.5.
        [Fact]
        public void GetCount_CountsWideCharactersOneAndNarrowOnesHalf()
        {
            Assert.Equal(2.0, Prilarix.KuaiShou.Client.StringHelper.GetCount("ab中"));
            Assert.Equal(0.0, Prilarix.KuaiShou.Client.StringHelper.GetCount(""));
        }

        // Names that are stripped of punctuation before they are sent keep letters, digits and CJK text.
        [Fact]
        public void ReplaceSpecialChar_StripsAsciiAndFullWidthPunctuation()
        {
            Assert.Equal("计划A1", Prilarix.KuaiShou.Client.StringHelper.ReplaceSpecialChar("  计划！A_1。 "));
            Assert.Null(Prilarix.KuaiShou.Client.StringHelper.ReplaceSpecialChar(null));
        }
    

        // The shell tells the QianChuan client that accounts were deleted (039 IpcActions.DeleteAcc, the
        // handler IpcBootstrapper registers): only the current user's link is dropped, an account leaves the
        // list once no user is linked, and accounts of another platform or id stay.
        [Fact]
        public void DeleteAcc_DropsTheUsersLinkAndRemovesAccountsNoUserHolds()
        {
            var list = Prilarix.QianChuan.AppConfig.AccountList;
            var saved = new List<QuaveNor.Ellanix.V4.Account.AccItem>(list);
            var raised = 0;
            try
            {
                long me = QuaveNor.Ellanix.V4.User.UId;
                QuaveNor.Ellanix.V4.Account.AccItem Acc(Prilarix.Common.EPlatform plat, string aid, params long[] users)
                {
                    var acc = new QuaveNor.Ellanix.V4.Account.AccItem { Plat = plat, Aid = aid };
                    foreach (var u in users) acc.BelongUsers.Add(new QuaveNor.Ellanix.V4.Account.BelongUser { UserId = u });
                    return acc;
                }
                var onlyMine = Acc(Prilarix.Common.EPlatform.QianChuan, "1", me);
                var shared = Acc(Prilarix.Common.EPlatform.QianChuan, "2", me, me + 7);
                var otherPlat = Acc(Prilarix.Common.EPlatform.TouTiao, "1", me);
                var otherId = Acc(Prilarix.Common.EPlatform.QianChuan, "3", me);
                list.Clear();
                list.AddRange(new[] { onlyMine, shared, otherPlat, otherId });
                Prilarix.QianChuan.Client.CrossPlatform.ServiceCore.IpcActions.OnAccountsChanged = () => raised++;

                Prilarix.QianChuan.Client.CrossPlatform.ServiceCore.IpcActions.DeleteAcc(new Prilarix.IPC.IpcReqHead(),
                    new Prilarix.IPC.ReqDeleteAcc { Platform = (int)Prilarix.Common.EPlatform.QianChuan, AccIDs = new List<long> { 1, 2 } });

                Assert.Equal(new[] { shared, otherPlat, otherId }, list);
                Assert.Equal(new[] { me + 7 }, shared.BelongUsers.ConvertAll(u => u.UserId));
                Assert.Equal(1, raised);

                // An empty id list is no request: nothing changes and no change is announced.
                Prilarix.QianChuan.Client.CrossPlatform.ServiceCore.IpcActions.DeleteAcc(new Prilarix.IPC.IpcReqHead(),
                    new Prilarix.IPC.ReqDeleteAcc { Platform = (int)Prilarix.Common.EPlatform.QianChuan, AccIDs = new List<long>() });
                Assert.Equal(3, list.Count);
                Assert.Equal(1, raised);
            }
            finally
            {
                Prilarix.QianChuan.Client.CrossPlatform.ServiceCore.IpcActions.OnAccountsChanged = null;
                list.Clear();
                list.AddRange(saved);
            }
        }

        // An account the shell deletes may come with no owner list at all (BelongUsers null, as a stored
        // account can be read): no user holds it, so it leaves the list like one whose last link went, and the
        // ids after it are still handled and the change is announced.
        [Fact]
        public void DeleteAcc_AnAccountWithNoOwnerListLeaves_AndTheNextIdsAreStillHandled()
        {
            var list = Prilarix.QianChuan.AppConfig.AccountList;
            var saved = new List<QuaveNor.Ellanix.V4.Account.AccItem>(list);
            var raised = 0;
            try
            {
                long me = QuaveNor.Ellanix.V4.User.UId;
                var noOwners = new QuaveNor.Ellanix.V4.Account.AccItem { Plat = Prilarix.Common.EPlatform.QianChuan, Aid = "1", BelongUsers = null };
                var mine = new QuaveNor.Ellanix.V4.Account.AccItem { Plat = Prilarix.Common.EPlatform.QianChuan, Aid = "2" };
                mine.BelongUsers.Add(new QuaveNor.Ellanix.V4.Account.BelongUser { UserId = me });
                var kept = new QuaveNor.Ellanix.V4.Account.AccItem { Plat = Prilarix.Common.EPlatform.QianChuan, Aid = "3" };
                kept.BelongUsers.Add(new QuaveNor.Ellanix.V4.Account.BelongUser { UserId = me });
                list.Clear();
                list.AddRange(new[] { noOwners, mine, kept });
                Prilarix.QianChuan.Client.CrossPlatform.ServiceCore.IpcActions.OnAccountsChanged = () => raised++;

                Prilarix.QianChuan.Client.CrossPlatform.ServiceCore.IpcActions.DeleteAcc(new Prilarix.IPC.IpcReqHead(),
                    new Prilarix.IPC.ReqDeleteAcc { Platform = (int)Prilarix.Common.EPlatform.QianChuan, AccIDs = new List<long> { 1, 2 } });

                Assert.Equal(new[] { kept }, list);
                Assert.Equal(1, raised);
            }
            finally
            {
                Prilarix.QianChuan.Client.CrossPlatform.ServiceCore.IpcActions.OnAccountsChanged = null;
                list.Clear();
                list.AddRange(saved);
            }
        }
    }
}
