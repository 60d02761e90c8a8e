using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using SqliteAccess;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu SEM editor's Bll (027): a copied or imported idea gets its IdeaList row
    /// through BIdeaList, and a removed one loses it, run against in-memory SQLite with the
    /// statement frame written here, as DataLayerTests does.
    /// </summary>
    public class BaiduSemEditorBllTests
    {
        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = Sem.db_name };

        private static List<string> Run(SqliteConnectionSource source, params string[] sqls)
        {
            var rows = new List<string>();
            Assert.True(source.InvokeWithConnection(conn =>
            {
                foreach (var sql in sqls)
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        using (DbDataReader reader = cmd.ExecuteReader())
                            while (reader.Read())
                                rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
                    }
            }));
            return rows;
        }

        private static string Values(Command insert, out string names)
        {
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (type, v) => v.ToString(), out names, out string values));
            return values;
        }

        [Fact]
        public void IdeaCopy_ListRowCarriesTextsAndTemplate_DeleteRemovesEveryListedIdea()
        {
            var t = Sem.IdeaList;
            string names;
            string copied = Values(BIdeaList.InsertCommand(11L, 22L, 33L, "鲜花速递", "d1", "d2", 5), out names);
            // A row copied with the title only keeps no descriptions and template 0.
            string titled = Values(BIdeaList.InsertCommand(12L, 22L, 33L, "花店"), out string names2);
            Assert.Equal(names, names2);
            // The ids come as a List<long>: one IN list over all of them (Column == long[]).
            string delete = BIdeaList.DeleteCommand(new List<long> { 11L, 12L }).WhereBuilder.GetText(Index, ColumnNameStyle.Name);
            Assert.Equal(" where IdeaId IN (11,12)", delete);

            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Assert.Equal(new[] { "11|22|33|鲜花速递|d1|d2|5", "12|22|33|花店|||0", "0" }, Run(source,
                $"CREATE TABLE IdeaList ({string.Join(", ", t.GetColumns().Select(c => c.Name))})",
                $"INSERT INTO IdeaList ({names}) VALUES {copied}",
                $"INSERT INTO IdeaList ({names}) VALUES {titled}",
                "SELECT IdeaId, GroupId, PlanId, Title, Description1, Description2, TemplateId FROM IdeaList ORDER BY IdeaId",
                $"DELETE FROM IdeaList{delete}",
                "SELECT COUNT(*) FROM IdeaList"));
        }

        /// <summary> The store the plan edits run on (as in HuiChuanBllSeniorTests): reads answer the rows given, writes are kept. </summary>
        internal sealed class Store : IOperation
        {
            private readonly IOperation real;
            public Store(IOperation real) { this.real = real; }
            public string[] Header = new string[0];
            public List<DataReaderValue[]> Rows = new List<DataReaderValue[]>();
            /// <summary> The reads that the rows answer (all by default); the others read no row. </summary>
            public Func<string, bool> Answers = sql => true;
            public readonly List<string> Written = new List<string>();
            public readonly List<string> Read = new List<string>();
            public DataReader ExecuteDataReader(DBIndex index, string sqlText)
            {
                lock (Read) Read.Add(sqlText);
                var reader = new DataReader();
                reader.SetHeader(Header);
                if (Answers(sqlText)) Rows.ForEach(reader.Add);
                return reader;
            }
            public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts) { lock (Written) Written.AddRange(sqlTexts); return sqlTexts.Length; }
            public DBSetting GetSetting(string dbName) => real.GetSetting(dbName);
            public void AsyncExecuteNonQuery(DBIndex index, string sqltext) => ExecuteNonQuery(index, sqltext);
            // The row count the paged read asks for (a plan's stored word list reads as this too, i.e. none).
            public object ExecuteScalar(DBIndex index, string sqlCommand) => Rows.Count.ToString();
            public bool ConnectionClose(DBIndex index) => real.ConnectionClose(index);
            public int GetVersion(DBIndex index) => real.GetVersion(index);
            public int SetVersion(DBIndex index, int version) => real.SetVersion(index, version);
            public List<MTableIndex> GetTableIndexs(DBIndex index, string tablename) => real.GetTableIndexs(index, tablename);
            public List<MColumn> GetColumns(DBIndex index, string tablename) => real.GetColumns(index, tablename);
            public object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand) => ExecuteScalar(index, sqlCommand);
            public void OpenNewConn(DBIndex index, string aPath) => real.OpenNewConn(index, aPath);
        }

        [Fact]
        public void PlanEdit_NegativeWordsAndRegionTarget_WrittenToThePlanEditorRow_TaggedAndErrorCleared()
        {
            // 028 PlanEdit.DoEditor: the chosen plan (301 of account 9301) gets its negative words and then a
            // region target; its row carries an earlier region target error in its local status.
            var setting = Config.DefaultSetting;
            var server = Operation.Server;
            string folder = Path.Combine(Path.GetTempPath(), "bsem-planedit-" + Guid.NewGuid().ToString("N"));
            var store = new Store(server);
            try
            {
                Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
                Operation.Server = store;
                var p = Sem.PlanEditor;
                store.Header = new[] { p.NegativeWords.Name, p.ExactNegativeWords.Name, p.RegionTarget.Name, p.RegionType.Name, p.PlanId.Name, p.PlanName.Name, p.LocalStatus.Name, p.Tag.Name };
                store.Rows.Add(new DataReaderValue[] { "[]", "[]", "[]", 0, 301L, "鲜花计划", "[{\"ColumnName\":\"RegionTarget\",\"ErrorCode\":901243}]", 0 });
                Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9301);   // the account's store is set up first
                store.Written.Clear();
                var chosen = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { 9301L, new List<long> { 301L } } } };

                var words = new MNegativeWords();
                words.NegativeWords.NegativeWords.AddRange(new[] { "便宜", "免费" });
                Assert.Equal(1, BPlan.EditNegativeWords(9301, chosen, words, null, out List<long> negativeIds));
                Assert.Equal(new[] { 301L }, negativeIds);
                // The editor row's update with the words, tagged as edited, and its tag row (Update).
                int upd = (int)Prilarix.Editor.BaiduSEM.ETagType.Upd;
                Assert.Equal(2, store.Written.Count);
                Assert.Contains(store.Written, s => s.Contains("NegativeWords='[\"便宜\",\"免费\"]'") && s.Contains($"Tag={upd} where PlanId=301"));
                Assert.Contains(store.Written, s => s.Contains($",{upd},NULL,NULL,0,301)"));

                store.Written.Clear();
                var region = new Prilarix.Editor.BaiduSEM.Model.RegionEditModel { rtype = 1, regions = new[] { 1000, 2000 } };
                Assert.Equal(1, BPlan.EditRegionTarget(9301, chosen, p.RegionTarget, region, null, out List<long> regionIds));
                Assert.Equal(new[] { 301L }, regionIds);
                Assert.Equal(2, store.Written.Count);
                // The passing target is written, the row's old RegionTarget error is gone and the row is tagged as edited.
                Assert.Contains(store.Written, s => s.Contains("RegionTarget='[1000,2000]'") && s.Contains($"LocalStatus='',Tag={upd} where PlanId=301"));
                Assert.Contains(store.Written, s => s.Contains($",{upd},NULL,NULL,0,301)"));
            }
            finally
            {
                Operation.Server = server;
                Config.DefaultSetting = setting;
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void KeywordAdd_NewKeyword_EditorListAndTagRowsWritten_PlanAndGroupReturned()
        {
            // 028 KeywordAdd's create: a keyword for group 401 of plan 301 in account 9302 (BKeyword.Add, BKeyword.CopyCut).
            var setting = Config.DefaultSetting;
            var server = Operation.Server;
            string folder = Path.Combine(Path.GetTempPath(), "bsem-kwadd-" + Guid.NewGuid().ToString("N"));
            var store = new Store(server);
            try
            {
                Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
                Operation.Server = store;
                Prilarix.Editor.BaiduSEM.DBKeyHelper.GetTableIndex(0, 9302);
                store.Written.Clear();
                var word = new MKeyword { Keyword = "鲜花速递", Price = 1.5, MatchType = 1, PlanId = 301L, GroupId = 401L };
                Assert.True(BKeyword.Add(9302, new[] { word }, null, out List<long> planIds, out List<long> groupIds));
                Assert.Equal(new[] { 301L }, planIds);
                Assert.Equal(new[] { 401L }, groupIds);
                Assert.Contains(store.Written, s => s.Contains("KeywordEditor") && s.Contains("'鲜花速递'"));
                Assert.Contains(store.Written, s => s.Contains("KeywordList") && s.Contains("'鲜花速递'") && s.Contains("401"));
                Assert.Contains(store.Written, s => s.Contains("Tag") && s.Contains("401") && s.Contains("301"));
            }
            finally
            {
                Operation.Server = server;
                Config.DefaultSetting = setting;
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void TrackingParameter_AddedBeforeTheFragment_StrippedAgain()
        {
            // The URL edit of the editor's keywords and creatives: the "@" tracking parameter goes in
            // first (EditorConfig.ParaPosition 0), before the "#" part, and GetDelNewUrl takes it out.
            var added = Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl("http://a.com/p?x=1#top", "@k=1");
            Assert.True(added.Result);
            Assert.Equal("http://a.com/p?@k=1&x=1#top", added.NewValue);

            var stripped = Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetDelNewUrl(added.NewValue);
            Assert.True(stripped.Result);
            Assert.Equal("http://a.com/p?x=1#top", stripped.NewValue);
        }

        [Fact]
        public void TrackingParameter_Rules_ReplaceOldOne_PositionSetting_NoQuery_NoUrl()
        {
            // An earlier "@" parameter is replaced, not repeated.
            Assert.Equal("http://a.com?@k=2&x=1", Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl("http://a.com?@old=1&x=1", "@k=2").NewValue);
            // A URL without a query gets one.
            Assert.Equal("http://a.com?@k=2", Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl("http://a.com", "@k=2").NewValue);
            // Any other ParaPosition puts the parameter last.
            int position = Prilarix.Editor.BaiduSEM.Client.Config.EditorConfig.ParaPosition;
            try
            {
                Prilarix.Editor.BaiduSEM.Client.Config.EditorConfig.ParaPosition = 1;
                Assert.Equal("http://a.com?x=1&@k=2", Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl("http://a.com?x=1", "@k=2").NewValue);
            }
            finally
            {
                Prilarix.Editor.BaiduSEM.Client.Config.EditorConfig.ParaPosition = position;
            }
            // No URL: a failed result; stripping the only parameter drops the "?" too.
            Assert.False(Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetNewUrl(null, "@k=2").Result);
            Assert.Equal("a.com", Prilarix.Editor.BaiduSEM.Helper.TrackURLSplit.GetDelNewUrl("a.com?@x").NewValue);
        }
    }

    /// <summary> A test class on the store: the account databases go to a fresh folder and every statement to a Store; both are put back after each test. </summary>
    public abstract class StoreTests : IDisposable
    {
        private readonly GetSettingEvent setting = Config.DefaultSetting;
        private readonly IOperation server = Operation.Server;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N"));
        internal readonly BaiduSemEditorBllTests.Store store;

        protected StoreTests()
        {
            Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
            store = new BaiduSemEditorBllTests.Store(server);
            Operation.Server = store;
        }

        public virtual void Dispose()
        {
            Operation.Server = server;
            Config.DefaultSetting = setting;
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}
