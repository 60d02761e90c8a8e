using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.ExControl;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor (issue 25, parts 029/030): the jobs the client's screens start, followed under
    /// the screens (Mono has no WPF).
    /// </summary>
    public class SogouScreensTests
    {
        [Fact]
        public void BatchAdd_SpreadsSelectRowsOverEverySelectedGroup_AndCountsContainRowsOfAnUnknownAccountAsFailed()
        {
            // ModuleBatchAdd's submit → BatchAddManager.Add → BBatchWorkData.KeywordBatchAdd per group:
            // two keyword lines (numbered as the editor numbers them) go to each of the two selected groups.
            var select = new BatchEditSelectInfo
            {
                BatchType = EBatchEditSelectType.Select,
                SplitType = '\t',
                TypeOfAdd = AddType.NewAdd,
                Document = new[] { "1.kw1\t1\t0.5", "2.kw2", "" },
                SelectParent = new Dictionary<long, Dictionary<long, List<long>>> { { 7, new Dictionary<long, List<long>> { { 70, new List<long> { 700, 701 } } } } },
            };
            var progress = new Prilarix.Common.Progress("batch add");
            List<long> accounts = BatchAddManager.Add(progress, select, ELocalMateriayType.Keyword, out int rows);
            Assert.Equal(new List<long> { 7 }, accounts);
            Assert.Equal(4, rows);
            Assert.Equal(8, progress.TotalValue);

            // Add rows name their account, plan and group first: an account the client does not hold is one failure, and nothing is added.
            var contain = new BatchEditSelectInfo
            {
                BatchType = EBatchEditSelectType.Contain,
                SplitType = ',',
                TypeOfAdd = AddType.NewAdd,
                Document = new[] { "nobody,plan,group,kw1" },
            };
            progress = new Prilarix.Common.Progress("batch add");
            accounts = BatchAddManager.Add(progress, contain, ELocalMateriayType.Keyword, out rows);
            Assert.Empty(accounts);
            Assert.Equal(0, rows);
            Assert.Equal(1, Prilarix.Common.MyConvert.ToInt(progress.Tag, 0));
        }

        /// <summary> The account's store: reads answer the rows given, writes are kept; the rest goes to the real server. </summary>
        private sealed class Store : IOperation
        {
            private readonly IOperation real;
            public Store(IOperation real) { this.real = real; }
            public string[] Header = new string[0];
            public List<DataReaderValue[]> Rows = new List<DataReaderValue[]>();
            public readonly List<string> Written = new List<string>();
            public DataReader ExecuteDataReader(DBIndex index, string sqlText)
            {
                var reader = new DataReader();
                reader.SetHeader(Header);
                lock (Written) Rows.ForEach(reader.Add);
                return reader;
            }
            public int ExecuteNonQuery(DBIndex index, params string[] sqlTexts) { lock (Written) Written.AddRange(sqlTexts); return sqlTexts.Length; }
            public DBSetting GetSetting(string dbName) => real.GetSetting(dbName);
            public void AsyncExecuteNonQuery(DBIndex index, string sqltext) => ExecuteNonQuery(index, sqltext);
            public object ExecuteScalar(DBIndex index, string sqlCommand) => null;
            public bool ConnectionClose(DBIndex index) => real.ConnectionClose(index);
            public int GetVersion(DBIndex index) => real.GetVersion(index);
            public int SetVersion(DBIndex index, int version) => real.SetVersion(index, version);
            public List<MTableIndex> GetTableIndexs(DBIndex index, string tablename) => real.GetTableIndexs(index, tablename);
            public List<MColumn> GetColumns(DBIndex index, string tablename) => real.GetColumns(index, tablename);
            public object ExecuteScalarWithNewConn(DBIndex index, string sqlCommand) => null;
            public void OpenNewConn(DBIndex index, string aPath) => real.OpenNewConn(index, aPath);
        }

        [Fact]
        public void WordEditReplace_OfIdeas_WritesTheNewTitleOfTheRowsThatHoldTheWord_AndNothingForTheOthers()
        {
            // ModuleWordEdit's replace → WordEditManager.WordEdit(Idea) → BIdea.WordEditReplace per selected account, on
            // the account's local V3 store (reads answer the rows here, writes are kept).
            var setting = Config.DefaultSetting;
            var server = Operation.Server;
            var folder = Path.Combine(Path.GetTempPath(), "sogou-wordedit-" + Guid.NewGuid().ToString("N"));
            var store = new Store(server);
            try
            {
                Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
                Operation.Server = store;
                DBIndex index = 7301L.GetTableIndex();
                store.Written.Clear();
                store.Header = new[] { "IdeaId", "GroupId", "AdgroupId", "PlanId", "LocalStatus", "Title" };
                store.Rows.Add(new DataReaderValue[] { 501L, 71L, 71L, 70L, "", "春季花展" });
                store.Rows.Add(new DataReaderValue[] { 502L, 71L, 71L, 70L, "", "秋季果园" });
                var selected = new GetExSelectedModel
                {
                    mIndexs = new List<SearchIndex> { new SearchIndex { Index = index } },
                    GetDic = new Dictionary<long, List<long>> { { 7301L, new List<long> { 501, 502 } } },
                };
                var model = new WordEditModel
                {
                    EWordEditType = EWordEditType.Replace,
                    WordReplaceEditModel = new WordReplaceEditModel { FindString = "春季", ReplaceString = "夏季", ROpt = EWordReplaceOpt.None, Columns = new List<SqlColumn> { Sem.IdeaEditor.Title } },
                };

                WordEditManager.WordEdit(ELocalMateriayType.Idea, new Prilarix.Common.Progress("WordEdit"), selected, model);

                Assert.Single(store.Written);
                Assert.Contains("夏季花展", store.Written[0]);
                Assert.DoesNotContain("秋季", store.Written[0]);
            }
            finally
            {
                Operation.Server = server;
                Config.DefaultSetting = setting;
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
