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
    /// HuiChuan Bll (part 032), the entry points the 033 screens call that were written on the families' workers: run
    /// through the family on the account's local V3 store, which answers the family's reads with the rows given here and
    /// keeps the statements that the family writes (the fixture of HuiChuanBllSeniorTests).
    /// </summary>
    public class HuiChuanEntryPointsTests : IDisposable
    {
        private readonly GetSettingEvent setting = Config.DefaultSetting;
        private readonly IOperation server = Operation.Server;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "hc-entry-" + Guid.NewGuid().ToString("N"));
        private readonly Store store;

        public HuiChuanEntryPointsTests()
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
    }
}
