using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Lanmenia;
using Xunit;
using HcTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// 033's objective and targeting editors: what an account's first edit starts from, read by DataHelper from the
    /// chosen plans on the account's store (the store of BaiduSemEditorBllTests: it answers the reads with the rows
    /// given).
    /// </summary>
    public class HuiChuanObjectiveEditorsTests : StoreTests
    {
        [Fact]
        public void TargetingEditorFirstEdit_OnePlan_StartsFromThePlansStoredTargetingAndOptTarget()
        {
            // NewTargetingEditor's edit button: one chosen plan (501) whose stored targetings name a package.
            var p = HcTables.PlanEditor;
            store.Header = new[] { p.Targetings.Name, p.OptTarget.Name };
            store.Rows.Add(new DataReaderValue[] { "[{\"TargetingPackageId\":7,\"Age\":\"18,30\"},{\"Age\":\"40,50\"}]", (int)EOptTarget.Consult });
            var chosen = new List<SelectedIndex<long>> { new SelectedIndex<long>(0, 8841, new List<long> { 501 }) };

            var target = DataHelper.GetPlanTargetById(8841, chosen, EDeliveryMode.Feed, EObjectiveType.LandingPage, out EOptTarget opt);

            // The first stored targeting is copied, with the plan's own optimisation target.
            Assert.Equal(7L, target.TargetingPackageId);
            Assert.Equal("18,30", target.Age);
            Assert.Equal(EOptTarget.Consult, opt);
        }

        [Fact]
        public void ObjectiveEditorFirstEdit_TwoPlans_StartsFromTheDefaultWithTheFirstPlansAppKeys()
        {
            // NewObjectiveEditor's account button with two chosen plans: only the app and package keys are carried.
            var o = HcTables.PlanEditorObjective;
            store.Header = new[] { o.AppKey.Name, o.PackageKey.Name };
            store.Rows.Add(new DataReaderValue[] { 11L, 22L });

            var model = DataHelper.GetObjective(8842, new List<long> { 601, 602 });

            Assert.Equal(11L, model.Objective.AppKey);
            Assert.Equal(22L, model.Objective.PackageKey);
            Assert.Contains(store.Read, s => s.Contains("601") && !s.Contains("602"));
        }

        [Fact]
        public void ObjectiveDraftSave_NameOfATargetingPackage_NoDraftsYet_KeepsTheObjectivesFields()
        {
            // AddObjective saves a new objective draft whose name is already a targeting package's; no draft is stored.
            store.Header = new[] { HcTables.MaterialTargetingPackage.Name.Name };
            store.Rows.Add(new DataReaderValue[] { "目标A" });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8843);
            store.Written.Clear();
            var draft = new Prilarix.HuiChuan.Client.Controls.SmartCreate.SmartCreateObjectiveModel { TemplateName = "目标A", AccountId = 8843 };
            draft.Objective.TargetUrl = "http://a.example/landing";

            Prilarix.HuiChuan.Client.Controls.SmartCreate.SmartCreateManager.SaveSmartCreateTemp(8843, Prilarix.HuiChuan.Client.Controls.SmartCreate.EDistributionLevel.Objective,
                Prilarix.Common.MyJson.SerializeObject(draft, ""), "目标A");

            // The draft is stored renamed, still as an objective with its landing page.
            Assert.Contains(store.Written, s => s.Contains("目标A_") && s.Contains("http://a.example/landing"));
        }
    }
}
