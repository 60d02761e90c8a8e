using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 028's delete and restore of keywords (DeleteManager.DeleteKeyword → BKeyword.DeleteKeyword,
    /// RestoreManager.RestoreKeyword → BKeyword.RestoreKeyword) on the account's store, which answers the reads
    /// with the rows given and keeps the statements written (the store of BaiduSemEditorBllTests).
    /// </summary>
    public class BaiduSemDeleteRestoreTests : StoreTests
    {
        [Fact]
        public void KeywordDeleteThenRestore_MarkedDeleted_ThenWrittenBackAsEditedWithItsTagRow()
        {
            // Keyword 601 of group 401, plan 301 in account 9321, edited before (tag 2).
            var k = Sem.KeywordEditor;
            store.Header = new[] { Sem.KeywordList.PlanId.Name, Sem.KeywordList.GroupId.Name, k.KeywordId.Name, k.Tag.Name, k.LocalStatus.Name, k.RepeatTag.Name,
                k.ValidStatus.Name, k.PcQuality.Name, k.MobileQuality.Name };
            store.Rows.Add(new DataReaderValue[] { 301L, 401L, 601L, "2", "", "", 1, 3, 4 });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9321);
            store.Written.Clear();
            var chosen = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 9321L, new List<long> { 601L } } } };

            Assert.Equal(1, BKeyword.DeleteKeyword(9321, chosen, out List<long> deletedPlans));
            Assert.Equal(new[] { 301L }, deletedPlans);
            // The row: status 4, LocalStatus and Tag Delete, its repeat mark cleared.
            int deleted = (int)Prilarix.Editor.BaiduSEM.ETagType.Delete;
            Assert.Contains(store.Written, s => s.Contains("Status=4") && s.Contains($"LocalStatus={deleted}") && s.Contains($"Tag={deleted}") && s.EndsWith("KeywordId=601"));

            store.Written.Clear();
            BKeyword.RestoreKeyword(9321, chosen, out List<long> restoredPlans, null);
            Assert.Equal(new[] { 301L }, restoredPlans);
            // Put back as edited (not a new keyword), with its server status and qualities, and its tag row follows.
            int edited = (int)Prilarix.Editor.BaiduSEM.ETagType.Update;
            Assert.Contains(store.Written, s => s.Contains("KeywordEditor") && s.Contains($"Tag={edited}") && s.Contains("PcQuality=3") && s.Contains("MobileQuality=4") && s.Contains("KeywordId=601"));
            Assert.Contains(store.Written, s => s.Contains($"Tags={edited}") && s.Contains("NextId=601"));
        }
        [Fact]
        public void RepeatKeywordDelete_KeepsTheBestQualityCopy_RemovesTheOtherAddedCopy()
        {
            // KeywordControl's de-duplicate (DeleteManager.DeleteRepeatKeyword → BKeyword.DeleteRepeatKeyword), rule 1:
            // keep the higher PC quality. Keywords 611 and 612 of group 401, plan 301 in account 9322, both added here (tag 1).
            var k = Sem.KeywordEditor;
            store.Header = new[] { k.KeywordId.Name, Sem.KeywordList.ParentId.Name, Sem.KeywordList.PlanId.Name, Sem.KeywordList.GroupId.Name, k.Tag.Name,
                k.Repeat.Name, k.LocalStatus.Name, k.RepeatTag.Name, k.PcQuality.Name, k.Keyword.Name };
            store.Rows.Add(new DataReaderValue[] { 611L, 401L, 301L, 401L, 1L, "鲜花", 0, "", 5, "鲜花" });
            store.Rows.Add(new DataReaderValue[] { 612L, 401L, 301L, 401L, 1L, "鲜花", 0, "", 3, "鲜花" });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9322);
            store.Written.Clear();
            var chosen = new GetExSelectedModel { mIndexs = new List<SearchIndex>(), GetDic = new Dictionary<long, List<long>> { { 9322L, new List<long> { 611L, 612L } } } };

            Assert.Equal(2, BKeyword.DeleteRepeatKeyword(9322, new WhereBuilder(), chosen, 1, false, QuaveNor.EMaterialType.Keyword));
            // The lower-quality added copy goes, with its tag row; the other stays.
            Assert.Contains(store.Written, s => s.Contains("KeywordEditor") && s.EndsWith("KeywordId=612"));
            Assert.Contains(store.Written, s => s.Contains("612") && s.Contains("DataTypes=5"));
            Assert.DoesNotContain(store.Written, s => s.EndsWith("KeywordId=611"));
        }
        [Fact]
        public void KeywordBatchAdd_MergeIntoAGroupWithoutIt_EditorListAndAddTagRowsWrittenTogether()
        {
            // BatchAddManager's keyword batch add (BBatchWorkData.KeywordBatchAdd, merge): group 401 of plan 301
            // in account 9323 holds no such keyword, so one call writes its editor row, list row and Add tag row.
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9323);
            store.Written.Clear();
            var model = new KeywordBatchAddModel { AccountId = 9323L, PlanId = 301L, GroupId = 401L, Keyword = "鲜花批发", Price = 2.5, MatchType = 1 };

            Prilarix.Editor.BaiduSEM.BBatchWorkData.KeywordBatchAdd(null, 9323, 301L, 401L, new List<KeywordBatchAddModel> { model }, Prilarix.ExControl.AddType.Merge);
            Assert.Contains(store.Written, s => s.Contains("KeywordEditor") && s.Contains("'鲜花批发'") && s.Contains("2.5"));
            Assert.Contains(store.Written, s => s.Contains("KeywordList") && s.Contains("'鲜花批发'") && s.Contains("401") && s.Contains("301"));
            int add = (int)Prilarix.Editor.BaiduSEM.ETagType.Add;
            Assert.Contains(store.Written, s => !s.Contains("鲜花批发") && s.Contains($",{add},") && s.Contains("401") && s.Contains("301"));
        }
        [Fact]
        public void GroupDeleteByIds_MarksTheGroupDeleted_AndCountsIt()
        {
            // BBatchWorkData's replace and the plan paste's local step (BGroup.DeleteGroup(acc, ids)): group 401 of
            // plan 301 in account 9324, not added here, is marked deleted.
            var g = Sem.GroupEditor;
            store.Header = new[] { Sem.GroupList.PlanId.Name, g.GroupId.Name, g.LocalStatus.Name, g.Tag.Name, g.RepeatTag.Name };
            store.Rows.Add(new DataReaderValue[] { 301L, 401L, "", "0", "" });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9324);
            store.Written.Clear();

            Assert.Equal(1, BGroup.DeleteGroup(9324, new List<long> { 401L }));
            int deleted = (int)Prilarix.Editor.BaiduSEM.ETagType.Delete;
            Assert.Contains(store.Written, s => s.Contains("GroupEditor") && s.Contains($"LocalStatus='{deleted}'") && s.EndsWith("GroupId=401"));
        }
        [Fact]
        public void KeywordDeleteByIds_CountsTheKeywordsMarkedDeleted()
        {
            // BBatchWorkData's batch delete (BKeyword.DeleteKeyword(acc, ids, progress, true)): keywords 621 and 622
            // of group 421 in account 9326 are marked deleted, and both are counted.
            store.Header = new[] { Sem.KeywordList.GroupId.Name };
            store.Rows.Add(new DataReaderValue[] { 421L });
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9326);
            store.Written.Clear();

            Assert.Equal(2, BKeyword.DeleteKeyword(9326, new List<long> { 621L, 622L }, null, true));
            Assert.Contains(store.Written, s => s.Contains("KeywordEditor") && s.Contains("621"));
            Assert.Contains(store.Written, s => s.Contains("KeywordEditor") && s.Contains("622"));
        }
        [Fact]
        public void PlanBatchAdd_AnEntryWithoutName_IsSkipped_TheNextPlanIsStillAdded()
        {
            // BatchAddManager's plan batch add (BBatchWorkData.PlanBatchAdd, add): the first row has no plan name.
            Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9325);
            store.Written.Clear();
            var models = new List<PlanBatchAddModel> { new PlanBatchAddModel { AccountId = 9325L, PlanName = "" }, new PlanBatchAddModel { AccountId = 9325L, PlanName = "鲜花计划" } };

            Prilarix.Editor.BaiduSEM.BBatchWorkData.PlanBatchAdd(null, 9325, models, Prilarix.ExControl.AddType.Add);
            Assert.Contains(store.Written, s => s.Contains("PlanEditor") && s.Contains("'鲜花计划'"));
        }
    }
}
