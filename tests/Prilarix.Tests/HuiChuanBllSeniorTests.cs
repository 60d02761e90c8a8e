using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Xunit;
using Hc = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// HuiChuan Bll (part 032), the senior creative families: the word edits and per-plan jobs that the
    /// senior screens (033) and the plan paste chain call, run through the family on the account's local
    /// V3 store. The statements' keywords come from the hidden string table, so the store answers the
    /// family's reads with the rows given here and keeps the statements that the family writes; their
    /// values are checked.
    /// </summary>
    public class HuiChuanBllSeniorTests : IDisposable
    {
        private readonly GetSettingEvent setting = Config.DefaultSetting;
        private readonly IOperation server = Operation.Server;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "hc-senior-" + Guid.NewGuid().ToString("N"));
        private readonly Store store;

        public HuiChuanBllSeniorTests()
        {
            Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
            store = new Store(server);
            Operation.Server = store;
        }

        public void Dispose()
        {
            Operation.Server = server;
            Config.DefaultSetting = setting;
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary> The store: reads answer the rows given, writes are kept; the rest goes to the real server. </summary>
        private sealed class Store : IOperation
        {
            private readonly IOperation real;
            public Store(IOperation real) { this.real = real; }
            public string[] Header = new string[0];
            public List<DataReaderValue[]> Rows = new List<DataReaderValue[]>();
            public Func<string, DataReaderValue[], bool> Keep = (sql, row) => true;
            /// <summary> The answer to a scalar read: a paged read (isDesc) first asks the row count this way. </summary>
            public object Scalar;
            public readonly List<string> Written = new List<string>();
            /// <summary> Called after each write is kept, e.g. to cancel a job at a given step. </summary>
            public Action<string[]> OnWrite = texts => { };
            public DataReader ExecuteDataReader(DBIndex index, string sqlText)
            {
                var reader = new DataReader();
                reader.SetHeader(Header);
                lock (Written) Rows.Where(row => Keep(sqlText, row)).ToList().ForEach(reader.Add);
                return reader;
            }
            public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts) { lock (Written) Written.AddRange(sqlTexts); OnWrite(sqlTexts); return sqlTexts.Length; }
            public DBSetting GetSetting(string dbName) => real.GetSetting(dbName);
            public void AsyncExecuteNonQuery(DBIndex index, string sqltext) => ExecuteNonQuery(index, sqltext);
            public object ExecuteScalar(DBIndex index, string sqlCommand) => Scalar;
            public bool ConnectionClose(DBIndex index) => real.ConnectionClose(index);
            public int GetVersion(DBIndex index) => real.GetVersion(index);
            public int SetVersion(DBIndex index, int version) => real.SetVersion(index, version);
            public List<MTableIndex> GetTableIndexs(DBIndex index, string tablename) => real.GetTableIndexs(index, tablename);
            public List<MColumn> GetColumns(DBIndex index, string tablename) => real.GetColumns(index, tablename);
            public object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand) => null;
            public void OpenNewConn(DBIndex index, string aPath) => real.OpenNewConn(index, aPath);
        }

        private static readonly string[] IdeaHeader = { "IdeaId", "PlanId", "GroupId", "Title", "Desctext", "Showurl", "Targeturl", "LocalStatus", "EditorTag", "Repeat", "RepeatTag", "TemplateId", "title" };

        private static DataReaderValue[] Idea(long ideaId, long planId, long groupId, string title, int editorTag = 0)
            => new DataReaderValue[] { ideaId, planId, groupId, title, "", "", "http://a.example/p", "", editorTag, "", "", 10134L, title };

        [Fact]
        public void PanoramaWordReplace_WritesTheNewTitleOfTheRowsThatHoldTheWord_AndNothingForTheOthers()
        {
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(501, 70, 71, "春季花展"));
            store.Rows.Add(Idea(502, 70, 71, "秋季果园"));

            // The account's store is opened (its tables set up) before the edit; only the edit's writes are looked at.
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8801);
            store.Written.Clear();

            var model = new WordReplaceEditModel { FindString = "春季", ReplaceString = "夏季", ROpt = EWordReplaceOpt.None, Columns = new List<SqlColumn> { Hc.SEMSeniorPanoramaEditor.Title } };
            Prilarix.HuiChuan.Bll.BSEMSeniorPanorama.WordEditReplace(new Progress("WordEdit"), 8801, new List<long> { 501, 502 }, model);

            // The edited creative: its editor row, its Update tag and its idea list row, with the new title.
            Assert.Equal(3, store.Written.Count);
            Assert.Contains(store.Written, s => s.Contains("夏季花展"));
            Assert.All(store.Written, s => Assert.DoesNotContain("秋季", s));
        }

        [Fact]
        public void NavigationSupremeCut_CancelledBeforeTheCopyIsWritten_KeepsTheSource_AndAPlainCutRemovesIt()
        {
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(900601, 80, 81, "导航标题"));
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8821);
            store.Written.Clear();
            var sources = new Dictionary<long, List<long>> { { 8821, new List<long> { 900601 } } };
            var targets = new Dictionary<long, List<long>> { { 90, new List<long> { 91 } } };

            // The user cancels as the cut draws the copy's new id: the copy never reaches the target,
            // so the source creative must not be deleted.
            var progress = new Progress("Paste");
            store.OnWrite = texts => progress.IsCancel = true;
            Prilarix.HuiChuan.Bll.BSEMSeniorNavigationSupreme.Paste(8821, targets, Prilarix.HuiChuan.Common.CopyCutPasteType.Cut, sources, progress);
            Assert.DoesNotContain(store.Written, s => s.Contains("900601"));

            // Not cancelled: the copy is written and the source creative is deleted.
            store.OnWrite = texts => { };
            store.Written.Clear();
            Prilarix.HuiChuan.Bll.BSEMSeniorNavigationSupreme.Paste(8821, targets, Prilarix.HuiChuan.Common.CopyCutPasteType.Cut, sources, new Progress("Paste"));
            Assert.Contains(store.Written, s => s.Contains("900601"));
        }

        [Fact]
        public void PanoramaDeleteByPlan_CancelledAfterACopyIsWritten_StillRemovesThatCopysOriginal()
        {
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(900701, 80, 81, "全景一"));
            store.Rows.Add(Idea(900702, 80, 81, "全景二"));
            // The plan's read answers both rows; a read by ids answers only the rows it names.
            store.Keep = (sql, row) => !sql.Contains("9007") || sql.Contains(row[0].Value.ToString());
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8822);
            store.Written.Clear();

            // Each copy is sent on its own (past LargeTaskCount); the user cancels once the first is written.
            var progress = new Progress("Paste");
            store.OnWrite = texts => { if (texts.Any(s => s.Contains("全景一"))) progress.IsCancel = true; };
            int largeTaskCount = Prilarix.HuiChuan.AppConfig.LargeTaskCount;
            Prilarix.HuiChuan.AppConfig.LargeTaskCount = 0;
            try
            {
                Prilarix.HuiChuan.Bll.BSEMSeniorPanorama.DeleteByPlan(8822, 80, 91, 90, progress);
            }
            finally { Prilarix.HuiChuan.AppConfig.LargeTaskCount = largeTaskCount; }

            // The copied creative's original is removed, so the plan does not hold it twice; the second is untouched.
            Assert.Contains(store.Written, s => s.Contains("EditorTag=3") && s.Contains("900701"));
            Assert.DoesNotContain(store.Written, s => s.Contains("900702") || s.Contains("全景二"));
        }

        [Fact]
        public void IosDetailAddNew_ToTwoUnits_WritesTheAppColumnsOncePerInsert()
        {
            // No app in the library and no plan app: the submitted app's icon and download link are used.
            store.Keep = (sql, row) => false;
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8823);
            store.Written.Clear();
            var values = new Dictionary<SqlColumn, object>
            {
                { Hc.SEMSeniorIosDetailEditor.Title, "苹果详情" },
                { Hc.SEMSeniorIosDetailEditor.Appid, "{\"Appid\":{\"AppIcon\":\"icon.png\",\"AppDownUrl\":\"https://dl.example/app\"}}" },
            };

            Prilarix.HuiChuan.Bll.BSEMSeniorIosDetail.AddNew(8823, new Dictionary<long, List<long>> { { 70, new List<long> { 71, 72 } } }, values, new Progress("Add"));

            // One creative per unit, each insert carrying the download link once (not the earlier unit's again).
            var inserts = store.Written.Where(s => s.Contains("https://dl.example/app")).ToList();
            Assert.Equal(2, inserts.Count);
            Assert.All(inserts, s => Assert.Equal(s.IndexOf("https://dl.example/app"), s.LastIndexOf("https://dl.example/app")));
        }

        [Fact]
        public void CardDeleteAddByPlan_WritesThePlansCardsAgainUnderTheTargetParents_WithNewIds()
        {
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(611, 80, 81, "花卉卡片"));
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8802);
            store.Written.Clear();

            // The plan copy (BPlan.ReAddStates/.Migration) moves plan 80's cards to group 91 of plan 90.
            Prilarix.HuiChuan.Bll.BSEMSeniorCard.DeleteAddByPlan(8802, 80, 91, 90, new Progress("Paste"));

            // The card again under a new id: its editor row with its title, an Add tag and an idea list row under
            // group 91 of plan 90 with the card template; the original is then tagged for deletion.
            var idea = store.Written.Single(s => s.Contains("10136"));
            Assert.Contains("(-2,91,90,'花卉卡片'", idea);
            Assert.Contains(store.Written, s => s.Contains("(-2,'花卉卡片'"));
            Assert.Contains(store.Written, s => s.Contains("(-2,90,91,32,1,"));
            Assert.Contains(store.Written, s => s.Contains("EditorTag=3") && s.Contains("611"));
        }

        [Fact]
        public void SupremeReAddIdeasInPlan_WritesThePlansIdeasAgainUnderTheTargetParents_AndMarksTheOriginalsDeleted()
        {
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(711, 80, 81, "优选标题"));
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8803);
            store.Written.Clear();

            // The plan copy (BPlan.ReAddStates/.Migration) moves plan 80's optimized creatives to group 91 of plan 90.
            Prilarix.HuiChuan.Bll.BSEMSeniorSupreme.ReAddIdeasInPlan(8803, 80, 91, 90, new Progress("Paste"));

            // The creative again under a new id: an idea list row under group 91 of plan 90 with the Supreme template,
            // its editor row with its title; the original, an unedited one, then gets EditorTag Delete.
            var idea = store.Written.Single(s => s.Contains("10150"));
            Assert.Contains(",91,90,'优选标题'", idea);
            Assert.Contains(store.Written, s => s != idea && s.Contains("'优选标题'"));
            Assert.Contains(store.Written, s => s.Contains("EditorTag=3") && s.Contains("711"));
        }

        [Fact]
        public void SEMIdeaMoveIdeas_WritesThePlansIdeasAgain_AndMarksTheOriginalsDeleted()
        {
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(811, 80, 81, "搜索标题"));
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8815);
            store.Written.Clear();

            // The plan copy (BPlan.ReAddStates/.Migration) moves plan 80's search creatives under new parents.
            Prilarix.HuiChuan.Bll.BSEMIdea.MoveIdeas(8815, 80, 91, 90, new Progress("Paste"));

            // The creative again under a new id; the original, an unedited one, is then marked deleted, so no duplicate stays.
            Assert.Contains(store.Written, s => s.Contains("'搜索标题'") && !s.Contains("811"));
            Assert.Contains(store.Written, s => s.Contains("EditorTag=3") && s.Contains("811"));
        }

        [Fact]
        public void SupremeSelectedItem_OfAnIdeaWithNoEditorRow_IsNull()
        {
            store.Header = IdeaHeader;
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8871);

            // The store holds no editor row for the creative: the answer is null, as the nullable return promises.
            Assert.Null(Prilarix.HuiChuan.Bll.BSEMSeniorSupreme.GetSelectedItem(8871, 871001));
        }

        [Fact]
        public void ProductDetailsCutPaste_CancelledWhileCopying_LeavesTheSourceIdeaAlone()
        {
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(872001, 80, 81, "产品详情"));
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8872);
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8873);
            store.Written.Clear();

            // The user cancels once the cut has read its rows, so no copy is written: the source idea is neither deleted nor tagged.
            var progress = new Progress("Paste");
            store.Keep = (sql, row) => { progress.IsCancel = true; return true; };
            Prilarix.HuiChuan.Bll.BSEMSeniorProductDetails.Paste(8873, new Dictionary<long, List<long>> { { 8873, new List<long> { 90 } } },
                Prilarix.HuiChuan.Common.CopyCutPasteType.Cut, new Dictionary<long, List<long>> { { 8872, new List<long> { 872001 } } }, progress);

            Assert.DoesNotContain(store.Written, s => s.Contains("872001"));
        }

        [Fact]
        public void TitleAtlasCutPaste_CopiesTheSourceIdeaIntoTheTargetGroup_BeforeTaggingItDeleted()
        {
            store.Header = IdeaHeader.Concat(new[] { "Subtitleh1_1", "Subtitleh1_2", "Subtitleh1_3", "Pic1img", "Pic2img", "Pic3img", "Pause", "ShowMode", "ImageLibRelations", "AppLibRelations", "PhoneLibRelation", "NegativeReason" }).ToArray();
            store.Rows.Add(Idea(874001, 84, 85, "标题图集", 2).Concat(new DataReaderValue[] { "", "", "", "", "", "", 0, 0, "", "", "", "" }).ToArray());
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8874);
            store.Written.Clear();

            // Cut into the same account's group 86: the idea is written under the group, and its source row is tagged deleted.
            Prilarix.HuiChuan.Bll.BSEMSeniorTitleAtlas.Paste(8874, new Dictionary<long, List<long>> { { 84, new List<long> { 86 } } },
                Prilarix.HuiChuan.Common.CopyCutPasteType.Cut, new Dictionary<long, List<long>> { { 8874, new List<long> { 874001 } } }, new Progress("Paste"));

            Assert.Contains(store.Written, s => s.Contains("标题图集") && s.Contains("86"));
            Assert.Contains(store.Written, s => s.Contains("EditorTag=3") && s.Contains("874001"));
        }

        [Fact]
        public void ShortChainUpdataEditor_WritesAndTagsAChangedRow_AndLeavesARowThatHoldsTheValue()
        {
            var t = Hc.ComponentShortChainEditor;
            store.Header = new[] { t.Text.Name, t.ComponentID.Name, t.LocalStatus.Name, t.EditorTag.Name };
            store.Rows.Add(new DataReaderValue[] { "旧短链", 900101L, "", 0 });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8804);
            store.Written.Clear();

            // The short-chain screen's column edit: the row takes the new text, EditorTag 2 and an Update tag.
            Assert.Equal(1, Prilarix.HuiChuan.Bll.BComponentShortChain.UpdataEditor(8804, new List<long> { 900101 }, t.Text, "新短链", new Progress("Edit")));
            Assert.Contains(store.Written, s => s.Contains("新短链") && s.Contains("900101"));
            Assert.True(store.Written.Count >= 2);

            // Edited again with the value it now holds: it counts, but nothing is written or tagged again.
            store.Rows[0] = new DataReaderValue[] { "新短链", 900101L, "", 2 };
            store.Written.Clear();
            Assert.Equal(1, Prilarix.HuiChuan.Bll.BComponentShortChain.UpdataEditor(8804, new List<long> { 900101 }, t.Text, "新短链", new Progress("Edit")));
            Assert.Empty(store.Written);
        }

        [Fact]
        public void PhoneDelete_OverSeveralChunks_TagsExactlyTheChosenRows_OnceEach()
        {
            var t = Hc.ComponentPhoneEditor;
            store.Header = new[] { t.EditorTag.Name, t.ComponentID.Name, t.LocalStatus.Name };
            foreach (long id in new long[] { 900201, 900202, 900203 })
                store.Rows.Add(new DataReaderValue[] { 0, id, "" });
            // Each read answers only the rows whose id it names.
            store.Keep = (sql, row) => sql.Contains(row[1].Value.ToString());
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8805);
            store.Written.Clear();

            int taskCount = Prilarix.HuiChuan.AppConfig.TaskCount;
            Prilarix.HuiChuan.AppConfig.TaskCount = 1;
            try
            {
                Prilarix.HuiChuan.Bll.BComponentPhone.Delete(8805, new List<long> { 900201, 900202 }, new Progress("Delete"));
            }
            finally { Prilarix.HuiChuan.AppConfig.TaskCount = taskCount; }

            // One chunk per row: each chosen row gets its delete mark and its Delete tag once; the third is left.
            Assert.DoesNotContain(store.Written, s => s.Contains("900203"));
            Assert.DoesNotContain(store.Written, s => s.Contains("900201") && s.Contains("900202"));
            Assert.Equal(2, store.Written.Count(s => s.Contains("900201")));
            Assert.Equal(2, store.Written.Count(s => s.Contains("900202")));
        }

        [Fact]
        public void LongChainDelete_OverSeveralChunks_TagsExactlyTheChosenRows_OnceEach()
        {
            var t = Hc.ComponentLongChainEditor;
            store.Header = new[] { t.EditorTag.Name, t.ComponentID.Name, t.LocalStatus.Name };
            foreach (long id in new long[] { 900401, 900402, 900403 })
                store.Rows.Add(new DataReaderValue[] { 0, id, "" });
            // Each read answers only the rows whose id it names.
            store.Keep = (sql, row) => sql.Contains(row[1].Value.ToString());
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8810);
            store.Written.Clear();

            int taskCount = Prilarix.HuiChuan.AppConfig.TaskCount;
            Prilarix.HuiChuan.AppConfig.TaskCount = 1;
            try
            {
                Prilarix.HuiChuan.Bll.BComponentLongChain.Delete(8810, new List<long> { 900401, 900402 }, new Progress("Delete"));
            }
            finally { Prilarix.HuiChuan.AppConfig.TaskCount = taskCount; }

            // One chunk per row: each chosen row gets its delete mark and its Delete tag once; the third is left.
            Assert.DoesNotContain(store.Written, s => s.Contains("900403"));
            Assert.DoesNotContain(store.Written, s => s.Contains("900401") && s.Contains("900402"));
            Assert.Equal(2, store.Written.Count(s => s.Contains("900401")));
            Assert.Equal(2, store.Written.Count(s => s.Contains("900402")));
        }

        [Fact]
        public void LongChainCutPaste_RemovesALocallyAddedSourceRowWithItsListEntry()
        {
            var t = Hc.ComponentLongChainEditor;
            store.Header = new[] { t.ComponentID.Name, t.EditorTag.Name };
            store.Rows.Add(new DataReaderValue[] { 900501L, (int)Prilarix.HuiChuan.ETagType.Add });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8811);
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8812);
            store.Written.Clear();

            // Cutting a component added here and never uploaded moves it: the source's editor row, its list entry
            // and its tags are removed.
            Prilarix.HuiChuan.Bll.BComponentLongChain.Paste(8812, Prilarix.HuiChuan.Common.CopyCutPasteType.Cut,
                new Dictionary<long, List<long>> { { 8811L, new List<long> { 900501 } } }, new Progress("Paste"));
            Assert.Contains(store.Written, s => s.Contains(Hc.ComponentList.ComponentId.Name) && s.Contains("900501"));
        }

        [Fact]
        public void HotGuideDelete_OverSeveralChunks_ReadsAndTagsEachChunksOwnRowsOnly()
        {
            var t = Hc.ComponentHotGuideEditor;
            store.Header = new[] { t.EditorTag.Name, t.ComponentID.Name, t.LocalStatus.Name };
            foreach (long id in new long[] { 900401, 900402 })
                store.Rows.Add(new DataReaderValue[] { 0, id, "" });
            // Each read answers only the rows whose id it names.
            store.Keep = (sql, row) => sql.Contains(row[1].Value.ToString());
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8813);
            store.Written.Clear();

            int taskCount = Prilarix.HuiChuan.AppConfig.TaskCount;
            Prilarix.HuiChuan.AppConfig.TaskCount = 1;
            try
            {
                Prilarix.HuiChuan.Bll.BComponentHotGuide.Delete(8813, new List<long> { 900401, 900402 }, new Progress("Delete"));
            }
            finally { Prilarix.HuiChuan.AppConfig.TaskCount = taskCount; }

            // One chunk per row: each chunk marks and tags its own row, never the other chunk's.
            Assert.DoesNotContain(store.Written, s => s.Contains("900401") && s.Contains("900402"));
            Assert.Contains(store.Written, s => s.Contains("900401"));
            Assert.Contains(store.Written, s => s.Contains("900402"));
        }

        [Fact]
        public void HighLightsAddNew_AtGroupLevel_BindsEachNewComponentToItsOwnGroups()
        {
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8814);
            store.Written.Clear();

            // The highlights add screen (033 ComponentHighLightsAddNew) at group level (aBindType 1), two values with their own groups.
            var values = new List<Prilarix.HuiChuan.Model.AddModel.MComponentHighLights>
            {
                new Prilarix.HuiChuan.Model.AddModel.MComponentHighLights { ImageUrl = "http://a.example/first.png", GroupIds = new List<long> { 930101 } },
                new Prilarix.HuiChuan.Model.AddModel.MComponentHighLights { ImageUrl = "http://a.example/second.png", GroupIds = new List<long> { 930202 } },
            };
            Assert.True(Prilarix.HuiChuan.Bll.BComponentHighLights.AddNew(8814, values, 1));

            // Each new editor row is bound to its own value's groups.
            Assert.Contains(store.Written, s => s.Contains("first.png") && s.Contains("930101") && !s.Contains("930202"));
            Assert.Contains(store.Written, s => s.Contains("second.png") && s.Contains("930202"));
        }

        [Fact]
        public void GoodsHologramCopy_WritesALinePerComponent_WithItsCopyColumnsTabbed()
        {
            var names = Prilarix.HuiChuan.Bll.BComponentGoodsHologram.mCopyColumn.Select(c => c.Name).Distinct().ToArray();
            store.Header = names;
            store.Rows.Add(names.Select(n => (DataReaderValue)(n == Hc.ComponentGoodsHologramEditor.Text_text_1.Name ? "全息标题" : "v")).ToArray());
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8806);

            // The goods-hologram screen's copy: a line per row, each copy column followed by a tab.
            string text = Prilarix.HuiChuan.Bll.BComponentGoodsHologram.Copy(8806, new List<long> { 900301 }, new Progress("Copy")).ToString();
            Assert.Single(text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Contains("\t全息标题\t", text);
        }

        [Fact]
        public void GoodsHologramRestore_RemovesAnAddedComponentWithItsListEntryAndTags()
        {
            var t = Hc.ComponentGoodsHologramEditor;
            store.Header = new[] { t.ComponentID.Name, t.EditorTag.Name };
            store.Rows.Add(new DataReaderValue[] { 900302L, (int)Prilarix.HuiChuan.ETagType.Add });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8807);
            store.Written.Clear();

            // The restore of a row added here and never uploaded deletes it: editor row, list entry and its tags.
            Assert.Equal(1, Prilarix.HuiChuan.Bll.BComponentGoodsHologram.Restore(8807, new List<long> { 900302 }, new Progress("Restore")));
            Assert.True(store.Written.Count(s => s.Contains("900302")) >= 2);
        }

        [Fact]
        public void GoodsCardSelectedItem_OfAComponentWithNoEditorRow_IsNull()
        {
            var t = Hc.ComponentGoodsCardEditor;
            store.Header = new[] { t.ComponentID.Name, t.EditorTag.Name };
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8809);

            // The card's edit asks for a component the account's editor table does not hold: no row, so null.
            Assert.Null(Prilarix.HuiChuan.Bll.BComponentGoodsCard.GetSelectedItem(8809, 900401));
        }

        [Fact]
        public void SEMIdeaSelectedItem_OfAnIdeaWithNoEditorRow_IsNull()
        {
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8816);

            // The idea's edit panel asks for an idea the editor table does not hold: no row, so null (the panel clears).
            Assert.Null(Prilarix.HuiChuan.Bll.BSEMIdea.GetSelectedItem(8816, 930301));
        }

        [Fact]
        public void SEMIdeaCopy_WritesTheDescriptionOfTheIdea()
        {
            store.Header = IdeaHeader;
            store.Rows.Add(new DataReaderValue[] { 821L, 80L, 81L, "搜索标题", "花展描述", "", "http://a.example/p", "", 0, "", "", 10134L, "搜索标题" });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8817);

            // The search creatives' copy writes the description among the row's columns.
            string text = Prilarix.HuiChuan.Bll.BSEMIdea.Copy(8817, new List<long> { 821 }, new Progress("Copy")).ToString();
            Assert.Contains("\t花展描述\t", text);
        }

        [Fact]
        public void GoodsCardRestore_OverSeveralChunks_MovesTheProgressByTheRowsRestored()
        {
            var t = Hc.ComponentGoodsCardEditor;
            store.Header = new[] { t.ComponentID.Name, t.EditorTag.Name };
            // Two chunks, each with an unedited row (done as it is) and an edited one (written back).
            foreach (var (id, tag) in new[] { (900501L, 0), (900502L, 2), (900503L, 0), (900504L, 2) })
                store.Rows.Add(new DataReaderValue[] { id, tag });
            store.Keep = (sql, row) => sql.Contains(row[0].Value.ToString());
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8810);

            int taskCount = Prilarix.HuiChuan.AppConfig.TaskCount;
            Prilarix.HuiChuan.AppConfig.TaskCount = 2;
            // A progress with its total known (one without a total restarts at its first value).
            var progress = new Progress("Restore") { TotalValue = 4 };
            int restored;
            try
            {
                restored = Prilarix.HuiChuan.Bll.BComponentGoodsCard.Restore(8810, new List<long> { 900501, 900502, 900503, 900504 }, progress);
            }
            finally { Prilarix.HuiChuan.AppConfig.TaskCount = taskCount; }

            // Each chunk moves the progress by the rows it handled, so it ends at the four restored, not beyond.
            Assert.Equal(4, restored);
            Assert.Equal(4, (int)progress.Value);
        }

        [Fact]
        public void PlanObjectiveEdit_WritesTheValueOnThePlansEditorRow_WithEditorTagUpdate_AndAnUpdateTag()
        {
            var p = Hc.PlanEditor;
            store.Header = new[] { p.Objectives.Name, Hc.PlanList.GroupId.Name, p.PlanId.Name, p.LocalStatus.Name, Hc.GroupEditor.DeliveryMode.Name, p.EditorTag.Name, p.RepeatTag.Name };
            store.Rows.Add(new DataReaderValue[] { "", 92L, 920101L, "", "0", 0, "" });
            store.Scalar = "1"; // the paged read (isDesc) reads as many pages as this count gives
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8808);
            store.Written.Clear();

            // PlanEditNew's objective edit on one unedited plan: its editor row takes the value and EditorTag 2, and an Update tag is inserted.
            var chosen = new Prilarix.Editor.SogouSEM.Model.GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 8808L, new List<long> { 920101L } } } };
            var ids = new List<long>();
            Assert.Equal(1, Prilarix.HuiChuan.Bll.BPlan.ObjectiveUpdataEditorNew(8808, chosen, p.Objectives, "[3]", new Progress("Edit"), ref ids));
            Assert.Equal(new List<long> { 920101L }, ids);
            Assert.Contains(store.Written, s => s.Contains("'[3]'") && s.Contains("EditorTag=2") && s.Contains("920101"));
            Assert.Contains(store.Written, s => s.Contains("(920101,") && s.Contains(",92,"));
        }

        [Fact]
        public void PlanBudgetEdit_WritesAGoodBudgetClean_AndMarksABudgetUnderTenWithItsError()
        {
            // The plan edit screen's budget box (033 PlanEditBase → PlanEditNew.EditorMethod → BPlan.UpdataEditor) on plan 901.
            var p = Hc.PlanEditor;
            store.Header = new[] { p.Budget.Name, Hc.PlanList.GroupId.Name, Hc.PlanList.PlanId.Name, p.LocalStatus.Name, Hc.GroupEditor.DeliveryMode.Name,
                p.EditorTag.Name, p.OptTarget.Name, "EnableAnxt", p.PlanName.Name, p.RepeatTag.Name };
            store.Rows.Add(new DataReaderValue[] { (DataReaderValue)200.0, 71L, 901L, "", 0, 0, 0, 0, "计划一", 0L });
            store.Scalar = 1L; // the row count the paged read asks first
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8808);
            var chosen = new Prilarix.Editor.SogouSEM.Model.GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 8808L, new List<long> { 901 } } } };

            store.Written.Clear();
            Prilarix.HuiChuan.Bll.BPlan.UpdataEditor(8808, chosen, p.Budget, 500.0, new Progress("Edit"), out List<long> planIds);
            Assert.Equal(new long[] { 901 }, planIds.ToArray());
            Assert.Contains(store.Written, s => s.Contains("500") && s.Contains("901"));
            Assert.DoesNotContain(store.Written, s => s.Contains("9014007"));

            // A budget of 5 (under 10, not -1 or 0) is refused by PlanValid: the row is written with that error in its local status.
            store.Written.Clear();
            Prilarix.HuiChuan.Bll.BPlan.UpdataEditor(8808, chosen, p.Budget, 5.0, new Progress("Edit"), out planIds);
            Assert.Contains(store.Written, s => s.Contains("9014007") && s.Contains("901"));
        }

        [Fact]
        public void PlanCommonValue_OfTwoPlans_GivesTheirSharedType_AndNoAppKeyWhereOneHasNone()
        {
            // The plan edit screen's prefill (033 PlanEditNew → BPlan.GetPlanCommonValue) for two plans of type 2, only one with an app key.
            var p = Hc.PlanEditor;
            store.Header = new[] { p.Type.Name, Hc.PlanEditorBidType.DeepBid.Name, p.Pause.Name, p.ComponentFlag.Name, p.EnableAnxt.Name,
                Hc.PlanEditorObjective.PackageKey.Name, p.Targetings.Name, p.Delivery.Name, Hc.PlanEditorObjective.AppKey.Name };
            store.Rows.Add(new DataReaderValue[] { 2, 0, 0, 0, 0, 0, "", 1, "123" });
            store.Rows.Add(new DataReaderValue[] { 2, 0, 0, 0, 0, 0, "", 1, DataReaderValue.Null });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8815);

            var common = new Dictionary<Column, object>();
            Assert.True(Prilarix.HuiChuan.Bll.BPlan.GetPlanCommonValue(8815, new List<long> { 950101, 950102 }, ref common));
            Assert.Equal(2, MyConvert.ToInt(common[p.Type], 0));
            Assert.Null(common[Hc.PlanEditorObjective.AppKey]);
        }

        [Fact]
        public void PlanTargetingReset_OfAnUneditedPlanInDeliveryModeTwo_InsertsItsUpdateTag()
        {
            // PlanEditNew's targeting reset (BPlan.TargetingChange) on one unedited plan of a delivery-mode-2 group.
            var p = Hc.PlanEditor;
            store.Header = new[] { Hc.PlanList.PlanId.Name, Hc.PlanList.GroupId.Name, Hc.GroupEditor.DeliveryMode.Name, p.LocalStatus.Name, p.Targetings.Name, p.EditorTag.Name, p.RepeatTag.Name };
            store.Rows.Add(new DataReaderValue[] { 920301L, 93L, 2, "", "[{}]", 0, "" });
            store.Scalar = "1"; // the paged read (isDesc) reads as many pages as this count gives
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8808);
            store.Written.Clear();

            var chosen = new Prilarix.Editor.SogouSEM.Model.GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 8808L, new List<long> { 920301L } } } };
            var ids = new List<long>();
            Prilarix.HuiChuan.Bll.BPlan.TargetingChange(8808, chosen, p.Targetings, "[]", new Progress("Edit"), ref ids);
            Assert.Contains(store.Written, s => s.Contains("(920301,") && s.Contains(",93,"));
        }

        [Fact]
        public void KeywordBatchAdd_Append_InsertsTheNewKeywordUnderThePlan()
        {
            // The batch add screen (033 ModuleBatchAddAction → BatchAddManager.KeywordBatchAdd_Auto) for plan 911 of group 72:
            // the store holds no keyword with that repeat tag, so "Append" inserts it.
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8809);
            store.Written.Clear();
            var models = new[] { new Prilarix.HuiChuan.Model.KeywordBatchAddModel { AccountId = 8809, PlanId = 911, GroupId = 72, Keyword = "春季鲜花" } };

            Prilarix.HuiChuan.BatchWork.BBatchWorkData.KeywordBatchAdd(new Progress("批量添加中"), 8809, 911, 72, models, AddType.Append);

            Assert.Contains(store.Written, s => s.Contains("春季鲜花") && s.Contains("911"));
        }

        [Fact]
        public void SEMIdeaBatchAdd_Append_SkipsAnIdeaWhoseTitleThePlanHolds_AndCopyAddUpdatesIt()
        {
            // The batch add screen for plan 911 of group 72: the plan already holds idea 521 with the repeat
            // tag of "春季花展", so "Append" writes nothing for it and "CopyAdd" updates idea 521.
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(521, 911, 72, "春季花展"));
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8813);
            store.Written.Clear();
            var models = new[] { new Prilarix.HuiChuan.Model.SEMIdeaBatchAddModel { AccountId = 8813, PlanId = 911, GroupId = 72, Title = "春季花展", Desctext = "新描述" } };

            Prilarix.HuiChuan.BatchWork.BBatchWorkData.SEMIdeaBatchAdd(new Progress("批量添加中"), 8813, 911, 72, models, AddType.Append);
            Assert.DoesNotContain(store.Written, s => s.Contains("春季花展"));

            Prilarix.HuiChuan.BatchWork.BBatchWorkData.SEMIdeaBatchAdd(new Progress("批量添加中"), 8813, 911, 72, models, AddType.CopyAdd);
            Assert.Contains(store.Written, s => s.Contains("新描述") && s.Contains("521"));
        }

        [Fact]
        public void SEMIdeaBatchAdd_Replace_ClearsTheOldErrorOfAnIdeaThatNowValidates()
        {
            // Idea 522 was stored with a title error; the batch add replaces it with a valid title and text.
            store.Header = IdeaHeader;
            var row = Idea(522, 912, 73, "秋季果园");
            row[7] = "[{\"ColumnName\":\"Title\",\"ErrorCode\":9015001,\"Message\":\"x\"}]";
            store.Rows.Add(row);
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8814);
            store.Written.Clear();
            var models = new[] { new Prilarix.HuiChuan.Model.SEMIdeaBatchAddModel { AccountId = 8814, PlanId = 912, GroupId = 73, Title = "秋季果园", Desctext = "秋季果园欢迎您来采摘", Showurl = "a.example", Targeturl = "http://a.example/p" } };

            Prilarix.HuiChuan.BatchWork.BBatchWorkData.SEMIdeaBatchAdd(new Progress("批量添加中"), 8814, 912, 73, models, AddType.Replace);

            var update = store.Written.Single(s => s.Contains("秋季果园欢迎您来采摘"));
            Assert.Contains("522", update);
            Assert.DoesNotContain("9015001", update);
        }

        [Fact]
        public void IosAppWordReplace_WritesAndTagsTheRowThatHoldsTheWord_AndNothingForTheOther()
        {
            var t = Hc.ComponentIosAppEditor;
            store.Header = new[] { t.ComponentID.Name, t.Appname.Name, t.LocalStatus.Name, t.EditorTag.Name, t.Repeat.Name };
            store.Rows.Add(new DataReaderValue[] { 901L, "春季应用", "", 0, 0L });
            store.Rows.Add(new DataReaderValue[] { 902L, "秋季应用", "", 0, 0L });

            // The account's store is opened (its tables set up) before the edit; only the edit's writes are looked at.
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8811);
            store.Written.Clear();

            // As the iOS-app component screen's word edit calls it (EWordEditType.替换 → BComponentIosApp.WordEditReplace).
            var model = new WordReplaceEditModel { FindString = "春季", ReplaceString = "夏季", ROpt = EWordReplaceOpt.None, Columns = new List<SqlColumn> { t.Appname } };
            Prilarix.HuiChuan.Bll.BComponentIosApp.WordEditReplace(new Progress("WordEdit"), 8811, new List<long> { 901, 902 }, model);

            // The edited row with its new name, then an Update tag for it (its EditorTag was 0); nothing for 902.
            Assert.Equal(2, store.Written.Count);
            Assert.Contains("夏季应用", store.Written[0]);
            Assert.Contains("901", store.Written[1]);
            Assert.All(store.Written, s => Assert.DoesNotContain("902", s));
        }

        [Fact]
        public void AccountIndustry_AnAccountWithNoRowGivesZero_AndARowGivesItsIndustry()
        {
            // As the iOS-app component screen presets its app type (BAccount.GetObject through GetAccountReader).
            store.Header = new[] { Hc.Account.Industry1.Name };
            Assert.Equal(0, Prilarix.HuiChuan.Bll.BAccount.GetObject(8812).IndustryId);
            store.Rows.Add(new DataReaderValue[] { 30L });
            Assert.Equal(30, Prilarix.HuiChuan.Bll.BAccount.GetObject(8812).IndustryId);
        }

        [Fact]
        public void GroupSeniorReplaceName_WritesTheNewNameOnTheEditedGroupsRow()
        {
            // As the group screen's senior replace calls it (GroupControl → BGroup.SeniorReplaceName): group 321, already
            // edited (EditorTag 2), holds the word.
            var g = Hc.GroupEditor;
            store.Header = new[] { g.GroupId.Name, g.GroupName.Name, g.EditorTag.Name, g.LocalStatus.Name };
            store.Rows.Add(new DataReaderValue[] { 321L, "春季花展组", 2, "" });
            store.Scalar = 1;   // the paged read's row count
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8813);
            store.Written.Clear();

            var chosen = new Prilarix.Editor.SogouSEM.Model.GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 8813L, new List<long> { 321L } } } };
            var model = new WordReplaceSeniorModel { ROpt = EWordReplaceOpt.None, Dic = new System.Collections.Concurrent.ConcurrentDictionary<string, string> { ["春季"] = "夏季" } };
            var result = Prilarix.HuiChuan.Bll.BGroup.SeniorReplaceName(new Progress("Replace"), 8813, chosen, model);

            // The screen is told of the new name, and the group's editor row is written with it.
            Assert.Contains(result, r => r.Value == "夏季花展组");
            Assert.Contains(store.Written, s => s.Contains("夏季花展组") && s.Contains("321"));
        }

        [Fact]
        public void GroupName_ReadPastTheCacheAfterARename_LaterReadsGetTheNewName()
        {
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8814);
            store.Scalar = "春季组";
            Assert.Equal("春季组", Prilarix.HuiChuan.Bll.BGroup.GetGroupName(8814, 331));

            // The group is renamed and its name read past the cache; the cached name is refreshed with it.
            store.Scalar = "夏季组";
            Assert.Equal("夏季组", Prilarix.HuiChuan.Bll.BGroup.GetGroupName(8814, 331, false));
            Assert.Equal("夏季组", Prilarix.HuiChuan.Bll.BGroup.GetGroupName(8814, 331));
        }

        [Fact]
        public void FormGetSelectedItem_OfAComponentWithNoRow_GivesNull()
        {
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8863);

            // The store holds no row for the form component: the answer is null, as the nullable return promises.
            Assert.Null(Prilarix.HuiChuan.Bll.BComponentForm.GetSelectedItem(8863, 930201));
        }

        [Fact]
        public void KeywordEditPrice_WritesTheNewPriceOfAChangedRow_AlsoAfterARowThatKeepsItsPrice()
        {
            var k = Hc.KeywordEditor;
            store.Header = new[] { k.Price.Name, k.EditorTag.Name, k.KeywordId.Name, Hc.KeywordList.PlanId.Name, Hc.KeywordList.GroupId.Name, k.LocalStatus.Name };
            store.Rows.Add(new DataReaderValue[] { (DataReaderValue)1.5, 0, 4201L, 721L, 72L, "" });
            store.Rows.Add(new DataReaderValue[] { (DataReaderValue)2.0, 0, 4202L, 721L, 72L, "" });
            store.Scalar = 2L; // the row count of the paged read, and the plan budget
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8871);
            store.Written.Clear();

            // The keyword grid's price edit sets 1.5 on both: the first holds it already, the second is written with it.
            var chosen = new Prilarix.Editor.SogouSEM.Model.GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 8871L, new List<long> { 4201, 4202 } } } };
            Prilarix.HuiChuan.Bll.BKeyword.EditPrice(new Progress("Edit"), 8871, chosen, new MEditPriceItem { Type = EEditPriceType.Price, Value = 1.5 });
            Assert.Contains(store.Written, s => s.Contains("1.5") && s.Contains("4202"));
        }

        [Fact]
        public void KeywordUpdataEditor_UpdatesEveryChosenRow_CountsThem_AndGivesTheirParents()
        {
            var k = Hc.KeywordEditor;
            store.Header = new[] { k.Price.Name, k.EditorTag.Name, Hc.KeywordList.GroupId.Name, Hc.KeywordList.KeywordId.Name, Hc.KeywordList.PlanId.Name, k.LocalStatus.Name };
            store.Rows.Add(new DataReaderValue[] { (DataReaderValue)1.0, 2, 73L, 4301L, 731L, "" });
            store.Rows.Add(new DataReaderValue[] { (DataReaderValue)1.0, 0, 73L, 4302L, 731L, "" });
            store.Scalar = 2L;
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8872);
            store.Written.Clear();

            // The keyword edit screen sets a price of 2.5 on an edited keyword, read first, and an unedited one.
            var chosen = new Prilarix.Editor.SogouSEM.Model.GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 8872L, new List<long> { 4301, 4302 } } } };
            Assert.Equal(2, Prilarix.HuiChuan.Bll.BKeyword.UpdataEditor(8872, chosen, k.Price, 2.5, new Progress("Edit"), out List<long> planIds, out List<long> groupIds));
            Assert.Equal(new long[] { 731 }, planIds.ToArray());
            Assert.Equal(new long[] { 73 }, groupIds.ToArray());
            Assert.Contains(store.Written, s => s.Contains("2.5") && s.Contains("4301"));
            Assert.Contains(store.Written, s => s.Contains("2.5") && s.Contains("4302"));
        }

        [Fact]
        public void AddId_AfterTheCountersFailedToLoad_LoadsThemAgain()
        {
            var u = Hc.UUID;
            store.Header = new[] { u.PlanUUID.Name, u.GroupUUID.Name, u.KeywordUUID.Name, u.IdeaUUID.Name, u.ComponentUUID.Name };
            store.Rows.Add(new DataReaderValue[] { -7, -3, -3, -3, -3 });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8873);
            bool fail = true;
            store.Keep = (sql, row) => fail ? throw new IOException("read failed") : true;

            // The first read of the account's counters fails; once the store answers again, a new plan gets the stored -7.
            Assert.ThrowsAny<Exception>(() => Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(8873, Prilarix.HuiChuan.Model.ELocalMateriayType.Plan));
            fail = false;
            Assert.Equal(-7, Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(8873, Prilarix.HuiChuan.Model.ELocalMateriayType.Plan));
        }

        [Fact]
        public void ProceduralReplicateIdea_CopiesTheSourcePlansCreativeUnderTheTargetPlan()
        {
            var p = Hc.ProceduralIdeaEditor;
            store.Header = new[] { p.PlanId.Name, p.EditorTag.Name, p.LocalStatus.Name, p.TitleContent.Name };
            store.Rows.Add(new DataReaderValue[] { 901L, 0, "", "[\"源计划标题\"]" });
            // Only a read of plan 901 (the source) finds its creative.
            store.Keep = (sql, row) => sql.Contains("901");
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8891);
            store.Written.Clear();

            // The plan copy (BPlan.ReAddStates/.Migration) moves plan 901's procedural creative to plan 902 of group 91.
            Prilarix.HuiChuan.Bll.BProceduralIdea.ReplicateIdea(8891, 901, 91, 902, new Progress("Paste"));

            // The source's creative is written again under plan 902 before the source is removed.
            Assert.Contains(store.Written, s => s.Contains("源计划标题") && s.Contains("902"));
        }

        [Fact]
        public void ProceduralUpdataMaterial_SixTitlesTwoARow_GivesEachRowItsOwnTwo()
        {
            var p = Hc.ProceduralIdeaEditor;
            store.Header = new[] { p.PlanId.Name, p.EditorTag.Name, p.LocalStatus.Name, p.TitleContent.Name, Hc.PlanList.GroupId.Name };
            foreach (long plan in new long[] { 901, 902, 903 })
            {
                store.Rows.Add(new DataReaderValue[] { plan, 0, "", "[]", 91L });
            }
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8892);
            store.Written.Clear();

            // The procedural title edit with six titles matched two to a creative.
            var titles = new List<string> { "t1", "t2", "t3", "t4", "t5", "t6" };
            Prilarix.HuiChuan.Bll.BProceduralIdea.UpdataMaterial(8892, p.TitleContent, new List<long> { 901, 902, 903 }, titles, 2, new Progress("Edit"));

            Assert.Contains(store.Written, s => s.Contains("[\"t1\",\"t2\"]") && s.Contains("901"));
            Assert.Contains(store.Written, s => s.Contains("[\"t3\",\"t4\"]") && s.Contains("902"));
            Assert.Contains(store.Written, s => s.Contains("[\"t5\",\"t6\"]") && s.Contains("903"));
        }

        [Fact]
        public void AndroidDetailPaste_WithParameterIntoATypeFourPlan_WritesTheUrlWithTheParameter()
        {
            // The plan paste chain pastes plan 70's detail creative into plan 80 (a type 4 plan: the count read
            // answers 1) "with parameter": the app fields come from the plan, the landing URL gets the parameter.
            store.Header = IdeaHeader;
            store.Rows.Add(Idea(631, 70, 71, "安卓详情"));
            store.Scalar = 1L;
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8871);
            store.Written.Clear();

            Prilarix.HuiChuan.Bll.BSEMSeniorAndroidDetail.PasteIdeaDetailsByParent(8871, 70, 8871, 80, 81, Prilarix.HuiChuan.Model.Import.ParameterOperat.Yes);

            Assert.Contains(store.Written, s => s.Contains("'安卓详情'") && s.Contains("http://a.example/p?globalid_8871=1"));
        }

        [Fact]
        public void GoodsHologramAndIndustrySeniorSelectedItem_OfAnIdeaWithNoEditorRow_IsNull()
        {
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8876);

            // The edit screens ask for a creative the account's editor table does not hold: no row, so null.
            Assert.Null(Prilarix.HuiChuan.Bll.BSEMSeniorGoodsHologram.GetSelectedItem(8876, 940201));
            Assert.Null(Prilarix.HuiChuan.Bll.BSEMSeniorIndustrySenior.GetSelectedItem(8876, 940201));
        }

        [Fact]
        public void GoldenzonePlanSync_TagsAnEditedSourceRowForDeletion_AndNotANeverUploadedAddedOne()
        {
            // The group copy (BPlan.CopyActions/.CutJobs) syncs plan 94's golden-zone creatives into plan 96 of another account:
            // 940101 was added here (EditorTag Add), 940102 was synced and then edited (EditorTag Update).
            var t = Hc.SEMSeniorGoldenzoneEditor;
            store.Header = new[] { t.IdeaId.Name, Hc.IdeaList.PlanId.Name, Hc.IdeaList.GroupId.Name, t.Title.Name, t.EditorTag.Name, t.LocalStatus.Name, t.RepeatTag.Name };
            store.Rows.Add(new DataReaderValue[] { 940101L, 94L, 95L, "金区新增", (int)Prilarix.HuiChuan.ETagType.Add, "", "" });
            store.Rows.Add(new DataReaderValue[] { 940102L, 94L, 95L, "金区修改", (int)Prilarix.HuiChuan.ETagType.Update, "", "" });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8877);
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8878);
            store.Written.Clear();

            Prilarix.HuiChuan.Bll.BSEMSeniorGoldenzone.SyncGoldenzoneEditors(8877, 94, 95, 8878, 96, 97);

            // The synced one stays in the source marked Delete for the platform; the added one is removed outright.
            Assert.Contains(store.Written, s => s.Contains("EditorTag=3") && s.Contains("940102"));
            Assert.DoesNotContain(store.Written, s => s.Contains("EditorTag=3") && s.Contains("940101"));
        }
    }
}
