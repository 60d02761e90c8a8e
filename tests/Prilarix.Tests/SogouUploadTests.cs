using System.Collections.Generic;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor: the upload as 030's UploadWindow starts it (StartUpload →
    /// Manager/UploadManager.UploadContent → the plan stage's edits → QuaveNor.SEM.Plan.Edit → 008 Sogou.Plan.Edit)
    /// against a stand-in Sogou API on 127.0.0.1, on the account's local store (StoreTests).
    /// </summary>
    public class SogouUploadTests : StoreTests
    {
        private const long Acc = 8815;

        [Fact]
        public void EditedPlan_IsSentToThePlanService_SavedOnlyWhenAccepted()
        {
            // One row answers every read: the edited plan's editor row with its new name.
            var p = Sem.PlanEditor;
            store.Header = new[] { p.PlanId.Name, p.PlanName.Name, p.Budget.Name, p.ExactNegativeWords.Name,
                p.NegativeWords.Name, p.Pause.Name, p.PriceRatio.Name, p.RegionTarget.Name, p.RegionType.Name, p.Schedule.Name, p.JoinUnion.Name };
            store.Rows.Add(new DataReaderValue[] { 301L, "鲜花计划-改", "100", "[]", "[]", 0, "1", "", 0, "[]", 0 });
            string sogouHost = QuaveNor.Sogou.Config.apiBaseUrl, token = QuaveNor.Sogou.TokenLibrary.SgClientToken;
            var authSogou = QuaveNor.Auth.AuthSogou;
            bool accept = false;
            try
            {
                using (var standIn = new StandIn(seen => accept
                    ? "{\"status\":0,\"data\":{\"cpcPlanTypes\":[{\"cpcPlanId\":301,\"pause\":false}]}}"
                    : "{\"status\":2,\"failures\":[{\"code\":901,\"message\":\"refused\",\"position\":\"0\"}]}"))
                {
                    QuaveNor.Sogou.Config.apiBaseUrl = standIn.Url;
                    QuaveNor.Sogou.TokenLibrary.SgClientToken = "sg-token";
                    QuaveNor.Auth.AuthSogou = a => new QuaveNor.Sogou.AuthSogou
                    {
                        AccountId = a.AccountId, Username = "user-15", Password = "pw-15",
                        ETokenType = (int)QuaveNor.Sogou.ETokenType.Token_SG_Client, State = QuaveNor.EAuthStatus.Normal
                    };
                    DBKeyHelper.GetTableIndex(Acc);   // the account's store is set up first
                    store.Written.Clear();

                    // Refused: the task fails and the editor row is left as it is (still tagged as edited).
                    Assert.Equal(ProgressState.Fail, Upload());
                    var sent = Assert.Single(standIn.Requests);
                    // The service name follows the host; the method's segment is a hidden text (a placeholder, empty here).
                    Assert.Equal("/CpcPlanService", sent.PathAndQuery);
                    Assert.Contains("\"cpcPlanId\":301", sent.Body);
                    Assert.Contains("\"cpcPlanName\":\"鲜花计划-改\"", sent.Body);
                    Assert.Empty(store.Written);

                    // Accepted: the editor row's tag is cleared and the plan's tag row removed.
                    accept = true;
                    Assert.Equal(ProgressState.Success, Upload());
                    Assert.Equal(2, standIn.Requests.Count);
                    // (The statements' verbs are hidden texts, placeholders here.)
                    Assert.Contains(store.Written, s => s.StartsWith("PlanEditor") && s.EndsWith("Tag=0 where PlanId=301"));
                    Assert.Contains(store.Written, s => s == "Tag where ID=301 and DataTypes=" + (int)ELocalMateriayType.Plan);
                }
            }
            finally
            {
                QuaveNor.Sogou.Config.apiBaseUrl = sogouHost;
                QuaveNor.Sogou.TokenLibrary.SgClientToken = token;
                QuaveNor.Auth.AuthSogou = authSogou;
            }
        }

        [Fact]
        public void DeletedPlan_RefusedAsAWhole_FailsTheUpload_LocalRowKept()
        {
            // The plan's delete is refused with a failure that names no position (read as -1).
            var p = Sem.PlanEditor;
            store.Header = new[] { p.PlanId.Name, p.PlanName.Name };
            store.Rows.Add(new DataReaderValue[] { 301L, "鲜花计划" });
            string sogouHost = QuaveNor.Sogou.Config.apiBaseUrl, token = QuaveNor.Sogou.TokenLibrary.SgClientToken;
            var authSogou = QuaveNor.Auth.AuthSogou;
            try
            {
                using (var standIn = new StandIn(seen => "{\"status\":2,\"failures\":[{\"code\":901,\"message\":\"refused\"}]}"))
                {
                    QuaveNor.Sogou.Config.apiBaseUrl = standIn.Url;
                    QuaveNor.Sogou.TokenLibrary.SgClientToken = "sg-token";
                    QuaveNor.Auth.AuthSogou = a => new QuaveNor.Sogou.AuthSogou
                    {
                        AccountId = a.AccountId, Username = "user-15", Password = "pw-15",
                        ETokenType = (int)QuaveNor.Sogou.ETokenType.Token_SG_Client, State = QuaveNor.EAuthStatus.Normal
                    };
                    DBKeyHelper.GetTableIndex(Acc);
                    store.Written.Clear();

                    // The task fails and the plan's local rows stay.
                    Assert.Equal(ProgressState.Fail, Upload(ETagType.Delete));
                    Assert.Equal("/CpcPlanService", Assert.Single(standIn.Requests).PathAndQuery);
                    Assert.Empty(store.Written);
                }
            }
            finally
            {
                QuaveNor.Sogou.Config.apiBaseUrl = sogouHost;
                QuaveNor.Sogou.TokenLibrary.SgClientToken = token;
                QuaveNor.Auth.AuthSogou = authSogou;
            }
        }

        // UploadWindow.StartUpload for the chosen edited (or deleted) plan (UploadWindow itself is WPF: its tag
        // lookup's answer is given here); waits until the task's group leaves its running state.
        private static ProgressState Upload(ETagType tag = ETagType.Update)
        {
            var group = new ProgressGroup("upload") { Tag = Acc };
            var tags = new Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>
            {
                [ELocalMateriayType.计划] = new Dictionary<ETagType, List<long>> { [tag] = new List<long> { 301 } }
            };
            new Prilarix.Editor.SogouSEM.Client.Manager.UploadManager().UploadContent(group, Acc, tags);
            for (int i = 0; i < 600 && group.State != ProgressState.Success && group.State != ProgressState.Fail; i++) Thread.Sleep(50);
            return group.State;
        }
    }
}
