using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Screen jobs of the SEM editors followed into their Bll (032 for 033, 029 for 030, 027 and 024 for 028), on
    /// the account's local store. The statements' keywords come from the hidden string table, so the store answers
    /// the job's reads with the rows given here and keeps the statements the job writes (as HuiChuanBllSeniorTests
    /// and BaiduSemEditorBllTests do); their values are checked.
    /// </summary>
    public class EditorJobRoutesTests : StoreTests
    {
        [Fact]
        public void HuiChuanIdeaDelete_AddedIdeaRemoved_ServerIdeaMarkedDeletedAndTagged()
        {
            // 033 SEMIdeaControl's delete (DeleteManager.Delete_New → BSEMIdea.DeleteIdea) of ideas 801 (added here) and 802.
            var e = Prilarix.Data.V3.HuiChuan.SEMIdeaEditor;
            store.Header = new[] { e.EditorTag.Name, e.IdeaId.Name, e.LocalStatus.Name, e.RepeatTag.Name };
            store.Rows.Add(new DataReaderValue[] { (int)Prilarix.HuiChuan.ETagType.Add, 801L, "", "" });
            store.Rows.Add(new DataReaderValue[] { (int)Prilarix.HuiChuan.ETagType.Default, 802L, "", "" });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8811);
            store.Written.Clear();

            var chosen = new Prilarix.Editor.SogouSEM.Model.GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 8811L, new List<long> { 801, 802 } } } };
            Assert.Equal(2, Prilarix.HuiChuan.Bll.BSEMIdea.DeleteIdea(8811, chosen));

            // 801: its editor row, idea list row and tag are removed; 802 is kept with EditorTag Delete and a Delete tag.
            Assert.Equal(3, store.Written.Count(s => s.Contains("801") && !s.Contains("802")));
            Assert.Contains(store.Written, s => s.Contains("EditorTag=3") && s.Contains("802") && !s.Contains("801"));
            Assert.Contains(store.Written, s => s.Contains("'802',") && s.Contains(",3,") && !s.Contains("801"));
        }

        [Fact]
        public void SogouCrownCommonKeyPauseEdit_WritesPauseAndItsStatus_ReturnsTheGroup()
        {
            // 030 CrownCommonKeyEdit's column edit (BCrownCommonKey.UpdataEditor) pausing crown common word 901 of group 71.
            var t = Sem.CrownCommonKeyEditor;
            store.Header = new[] { t.Id.Name, t.AdgroupId.Name, t.AccId.Name, t.Tag.Name, t.LocalStatus.Name, t.RepeatStatus.Name, t.Pause.Name };
            store.Rows.Add(new DataReaderValue[] { 901L, 71L, 8812L, "", "", 0, 0 });
            Prilarix.Editor.SogouSEM.DBKeyHelper.GetTableIndex(8812L);
            store.Written.Clear();

            var chosen = new Prilarix.Editor.SogouSEM.Model.GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 8812L, new List<long> { 901 } } } };
            Assert.Equal(1, Prilarix.Editor.SogouSEM.Bll.BCrownCommonKey.UpdataEditor(8812, t.Pause, (short)1, null, chosen, out List<long> groupIds, out _));
            Assert.Equal(new[] { 71L }, groupIds);
            // A pause writes PauseStatus 97 with it, on the row's id.
            var update = Assert.Single(store.Written);
            Assert.Contains("Pause='1'", update);
            Assert.Contains("PauseStatus=97", update);
            Assert.Contains("901", update);
        }

        [Fact]
        public void BaiduIdeaCutPaste_IdeaWrittenUnderTheTargetGroup_SourceMarkedDeleted()
        {
            // 028 IdeaControl's paste after a cut (BIdea.Paste, Cut → PasteIdeas): idea 501 into group 402 of plan 302.
            var e = Sem.IdeaEditor;
            store.Header = new[] { e.IdeaId.Name, e.Title.Name, e.Description1.Name, e.Description2.Name, e.Tabs.Name, e.RepeatTag.Name, e.LocalStatus.Name };
            store.Rows.Add(new DataReaderValue[] { 501L, "鲜花速递", "d1", "d2", "[1]", "", DataReaderValue.Null });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9313);
            store.Written.Clear();

            Prilarix.Editor.BaiduSEM.Bll.BIdea.Paste(null, 9313, new Dictionary<long, List<long>> { { 302L, new List<long> { 402L } } },
                Prilarix.Editor.BaiduSEM.Common.CopyCutPasteType.Cut, new Dictionary<long, List<long>> { { 9313L, new List<long> { 501L } } });

            // The new idea: its editor row (tagged Add, with the source's texts and tabs), its list row under group 402
            // of plan 302 and its Add tag row there.
            int add = (int)Prilarix.Editor.BaiduSEM.ETagType.Add;
            Assert.Contains(store.Written, s => s.Contains("IdeaEditor") && s.Contains(",'鲜花速递','d1','d2','[1]',"));
            Assert.Contains(store.Written, s => s.Contains(",402,302,'鲜花速递','d1','d2',0)"));
            Assert.Contains(store.Written, s => s.Contains($",{add},'','',402,302)"));
            // The source: its row written back as it stands, with LocalStatus Delete and its tabs cleared, then its list row refreshed.
            int deleted = (int)Prilarix.Editor.BaiduSEM.ETagType.Delete;
            Assert.Contains(store.Written, s => s.Contains("Title='鲜花速递',") && s.Contains("Tabs='',") && s.EndsWith($"LocalStatus={deleted} where IdeaId=501"));
            Assert.Contains(store.Written, s => s.Contains("AreYouOk=1") && s.EndsWith("IdeaId=501"));
        }

        [Fact]
        public void BaiduPlanCityRegionStatis_RebuiltFromTheRegionReportAndConversionTables_ForTheRange()
        {
            // 028 RegionReport_PlanCityStatic's query (DBKeyHelper.ReportStatis → RegionReportStatis.ExecuteSelect), PC only.
            var index = Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9314);
            store.Written.Clear();
            DateTime from = new DateTime(2024, 3, 1), to = new DateTime(2024, 3, 7);
            Prilarix.Editor.BaiduSEM.DBKeyHelper.ReportStatis(Sem.PlanReportConvertCityRegionStatis, index, from, to, 1);

            // The statistics table is emptied, then filled from the plan city report left-joined to its conversions,
            // grouped by plan and province, within the range's days.
            Assert.Equal(2, store.Written.Count);
            Assert.Contains("PlanReportConvertCityRegionStatis", store.Written[0]);
            var fill = store.Written[1];
            Assert.Contains("PlanReportConvertCityRegionStatis", fill);
            Assert.Contains("PlanReportCityRegion", fill);
            Assert.Contains("PlanReportConvertCityRegion", fill);
            Assert.Contains(Tools.GetDay(from).ToString(), fill);
            Assert.Contains(Tools.GetDay(to).ToString(), fill);
            Assert.Contains("Prov", fill);
        }
    }
}
