using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor (030 over 029): the group grid's browse under a plan, the keyword paste and the crown list's
    /// delete-and-re-add, followed from the 030 screens into the calls they make. The statements' keywords are hidden
    /// texts, so the account's store is a test store: a read answers the rows put under a table it names (and under
    /// the parent it filters on), and what a job writes is kept.
    /// </summary>
    public class SogouBrowsePasteTests : IDisposable
    {
        private readonly GetSettingEvent setting = Config.DefaultSetting;
        private readonly IOperation server = Operation.Server;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "sogou-browse-" + Guid.NewGuid().ToString("N"));
        private readonly Store store;

        public SogouBrowsePasteTests()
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

        private DBIndex Account(long acc)
        {
            var index = DBKeyHelper.GetTableIndex(acc);   // the account's store is set up first
            store.Written.Clear();
            return index;
        }

        private static GetExSelectedModel Chosen(long acc, params long[] ids) => new GetExSelectedModel
        {
            GetDic = new Dictionary<long, List<long>> { { acc, ids.ToList() } },
            mIndexs = new List<SearchIndex>(),
        };

        private string Writes => string.Join(Environment.NewLine, store.Written);

        [Fact]
        public void GroupGrid_APlansNameClicked_ListsThatPlansGroupsOnly()
        {
            // PlanControl's plan name → MainControl.Control_Plan_ClickPlanNameEvent filters the group grid on PlanList.PlanId;
            // GroupControl.JwDataGrid_LoadData → SearchDataIndex (the grid's where on the account's index) →
            // SearchCache(GetCommand(), Account.AccountId, GroupList.GroupId).GetIndexs<GroupItem>. Plan 301 has groups 3011, 3012; plan 302 has 3021.
            var index = Account(8831);
            var h = new[] { Sem.Account.AccountId.Name, Sem.GroupList.GroupId.Name, Sem.GroupList.PlanId.Name, Sem.GroupEditor.GroupName.Name };
            store.Put("GroupList", "PlanId=301|GroupId=3011", h, 8831L, 3011L, 301L, "鲜花组");
            store.Put("GroupList", "PlanId=301|GroupId=3012", h, 8831L, 3012L, 301L, "绿植组");
            store.Put("GroupList", "PlanId=302|GroupId=3021", h, 8831L, 3021L, 302L, "果篮组");
            // GroupControl.GetCommand.
            var cmd = Sem.GroupList.Select(BGroup.DisplayColumn.Values.ToArray());
            cmd.InnerJoin(Sem.PlanList, Sem.PlanEditor, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
            cmd.InnerJoin(Sem.PlanList, Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            cmd.InnerJoin(Sem.GroupList, Sem.PlanList, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId));
            cmd.InnerJoin(Sem.GroupList, Sem.GroupEditor, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            cmd.LeftJoin(Sem.GroupList, Sem.GroupReportConvertStatis, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupReportConvertStatis.GroupId));
            var cache = new SearchCache(cmd, new Column[] { Sem.Account.AccountId, Sem.GroupList.GroupId });

            var rows = cache.GetIndexs<Prilarix.Editor.SogouSEM.Client.Controls.GroupItem>(new SearchIndex { Index = index, Where = (WhereBuilder)(Sem.PlanList.PlanId == 301L) });

            Assert.Equal(new[] { 3011L, 3012L }, rows.Select(r => r.groupid).OrderBy(id => id).ToArray());
            // Each row's cells are read by its key: its plan, account and name.
            Assert.All(rows, r => Assert.Equal(301L, r.planid));
            Assert.All(rows, r => Assert.Equal(8831L, r.accountid));
            Assert.Equal(new[] { "鲜花组", "绿植组" }, rows.OrderBy(r => r.groupid).Select(r => r.groupname).ToArray());
        }

        [Fact]
        public void KeywordPaste_CopiedKeywordLandsInTheTargetGroup_AsALocalAdd()
        {
            // KeywordControl's paste (CopyManager.PasteKeyword; KeywordControl.Copy) → BKeyword.Paste(progress, target account,
            // { plan: groups }, Copy, { source account: keyword ids }): keyword 5001 of group 500 copied into group 620 of plan 61.
            Account(8832);
            var k = Sem.KeywordEditor;
            var h = new[] { k.KeywordId.Name, k.Keyword.Name, k.KeyWordCount.Name, k.Price.Name, k.PriceType.Name, k.PcDestinationUrl.Name, k.MobileDestinationUrl.Name,
                k.MatchType.Name, k.Status.Name, k.Pause.Name, k.RepeatTag.Name, k.LocalStatus.Name, k.Repeat.Name, k.MiniProgramUrl.Name, k.LeftPriceGuide.Name,
                k.MPriceGuide.Name, k.Tag.Name, k.Tabs.Name, k.PcQuality.Name, k.MobileQuality.Name };
            store.Put("KeywordEditor", "5001", h, 5001L, "鲜花速递", 8, "1.5", "0", "http://a.com/", "", "1", 1, "0", "", "", "", "", "", "", 0, "", 1, 1);

            BKeyword.Paste(null, 8832, new Dictionary<long, List<long>> { { 61L, new List<long> { 620L } } }, CopyCutPasteType.Copy,
                new Dictionary<long, List<long>> { { 8832L, new List<long> { 5001L } } });

            // The copy under a new local (negative) id: its list row under plan 61, group 620, its editor row marked added
            // (tag 1, status 1000), and its add tag (keyword, added) in group 620 of plan 61. The statements read "Table(columns)(values)".
            int add = (int)ETagType.Add;
            Assert.True(store.Written.Any(s => s.StartsWith("KeywordList") && s.EndsWith("(61,620,-2,'鲜花速递')")), Writes);
            Assert.True(store.Written.Any(s => s.StartsWith("KeywordEditor") && s.Contains("(-2,'鲜花速递','1.5','0','http://a.com/'") && s.Contains($",{add},1000,")), Writes);
            Assert.True(store.Written.Any(s => s.StartsWith("Tag") && s.Contains($"(-2,{(int)ELocalMateriayType.Keyword},{add},") && s.EndsWith(",620,61)")), Writes);
        }

        [Fact]
        public void CrownListDeleteReAdd_TheCardIsCopiedAsAnAddUnderItsGroup_AndTheOldOneMarkedDeleted()
        {
            // CrownListControl's 删除再添加 → DeleteManager.DeleReAdd(…, BCrownList.DeleteReAdd): crown list card 7001 of group 500, plan 50.
            Account(8833);
            var c = Sem.CrownListEditor;
            var h = new[] { c.Id.Name, c.PlanId.Name, c.GroupId.Name, c.Tag.Name, c.LocalStatus.Name, c.Row1_1Text.Name, c.FinallyUrl.Name };
            store.Put("CrownListEditor", "7001", h, 7001L, 50L, 500L, 0, "", "春季鲜花", "http://a.com/");

            Assert.Equal(1, BCrownList.DeleteReAdd(8833, Chosen(8833, 7001), out List<long> plans, null));

            Assert.Equal(new[] { 50L }, plans);
            // The card again under a new local id (the creatives' sequence), marked added in the same plan and group, with its
            // styles-list row and its add tag (crown list, added); the old card marked deleted.
            int add = (int)ETagType.Add;
            Assert.True(store.Written.Any(s => s.StartsWith("CrownListEditor") && s.Contains(",'http://a.com/',") && s.Contains(",'春季鲜花',") && s.EndsWith($",-2,{add},50,500)")), Writes);
            Assert.True(store.Written.Any(s => s.StartsWith("AdvancedStylesList") && s.EndsWith("(-2,500,50)")), Writes);
            Assert.True(store.Written.Any(s => s.StartsWith("Tag") && s.Contains($"(-2,{(int)ELocalMateriayType.CrownList},{add},") && s.EndsWith(",500,50)")), Writes);
            Assert.Contains($"CrownListEditorTag={(int)ETagType.Delete} where Id=7001", store.Written);
        }

        [Fact]
        public void CrownListUrlEdit_TheTypedUrlWrittenAsItIs_RowTaggedAsEdited()
        {
            // CrownListEdit's column edit (one URL for the chosen cards) → BCrownList.UpdataEditor(acc, FinallyUrl, url, …): card 7002 of group 510, plan 51.
            Account(8834);
            var c = Sem.CrownListEditor;
            store.Put("CrownListEditor", "7002", new[] { c.Id.Name, c.PlanId.Name, c.GroupId.Name, c.Tag.Name, c.FinallyUrl.Name }, 7002L, 51L, 510L, 0, "http://a.com/");

            Assert.Equal(1, BCrownList.UpdataEditor(8834, c.FinallyUrl, "http://b.com/", null, Chosen(8834, 7002), out List<long> groups, out List<long> plans));

            Assert.Equal(new[] { 510L }, groups);
            Assert.Contains($"CrownListEditorFinallyUrl='http://b.com/',Tag={(int)ETagType.Update} where Id=7002", store.Written);
        }

        /// <summary>
        /// The account's store: a read answers the rows put under a table its statement names and a text it holds
        /// (the parent or the id a where picks), a count answers their number; writes are kept.
        /// </summary>
        private sealed class Store : IOperation
        {
            private readonly IOperation real;
            private readonly List<(string Table, string Where, string[] Header, DataReaderValue[] Row)> rows = new List<(string, string, string[], DataReaderValue[])>();
            public readonly List<string> Written = new List<string>();
            public Store(IOperation real) { this.real = real; }
            /// <summary> A row of the table, answered to a statement holding any of the texts in where ('|' between them). </summary>
            public void Put(string table, string where, string[] header, params object[] row) =>
                rows.Add((table, where, header, row.Select(v => new DataReaderValue(v)).ToArray()));
            private List<(string Table, string Where, string[] Header, DataReaderValue[] Row)> Matching(string sql) =>
                rows.Where(r => sql.Contains(r.Table) && r.Where.Split('|').Any(sql.Contains)).ToList();
            public DataReader ExecuteDataReader(DBIndex index, string sqlText)
            {
                var found = Matching(sqlText);
                var reader = new DataReader();
                reader.SetHeader(found.Count > 0 ? found[0].Header : new string[0]);
                found.ForEach(r => reader.Add(r.Row));
                return reader;
            }
            public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts) { lock (Written) Written.AddRange(sqlTexts); return sqlTexts.Length; }
            public DBSetting GetSetting(string dbName) => real.GetSetting(dbName);
            public void AsyncExecuteNonQuery(DBIndex index, string sqltext) => ExecuteNonQuery(index, sqltext);
            public object ExecuteScalar(DBIndex index, string sqlCommand) => Matching(sqlCommand).Count.ToString();
            public bool ConnectionClose(DBIndex index) => real.ConnectionClose(index);
            public int GetVersion(DBIndex index) => real.GetVersion(index);
            public int SetVersion(DBIndex index, int version) => real.SetVersion(index, version);
            public List<MTableIndex> GetTableIndexs(DBIndex index, string tablename) => real.GetTableIndexs(index, tablename);
            public List<MColumn> GetColumns(DBIndex index, string tablename) => real.GetColumns(index, tablename);
            public object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand) => ExecuteScalar(index, sqlCommand);
            public void OpenNewConn(DBIndex index, string aPath) => real.OpenNewConn(index, aPath);
        }
    }
}
