using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Manager;
using Prilarix.HuiChuan.Model;
using Xunit;
using Hc = Prilarix.Data.V3.HuiChuan;
using ETagType = Prilarix.HuiChuan.ETagType;

namespace Prilarix.Tests
{
    /// <summary>
    /// The HuiChuan client's upload of local changes (033 Controls/Upload/UploadWindow): before anything is
    /// sent, Manager/UploadCheckManager reads the account's staged Tag rows from its local V3 store and sorts
    /// them into the change set that UploadManager.UploadContent uploads; rows that carry a local error stay
    /// out. The store answers the reads with the rows given here.
    /// </summary>
    public class HuiChuanUploadTests : IDisposable
    {
        private readonly GetSettingEvent setting = Prilarix.Data.V3.Config.DefaultSetting;
        private readonly IOperation server = Operation.Server;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "hc-upload-" + Guid.NewGuid().ToString("N"));
        private readonly Store store;

        public HuiChuanUploadTests()
        {
            Prilarix.Data.V3.Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
            store = new Store(server);
            Operation.Server = store;
        }

        public void Dispose()
        {
            Operation.Server = server;
            Prilarix.Data.V3.Config.DefaultSetting = setting;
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
        public void UploadCheck_PutsTheCleanChangedPlanIntoTheUploadSet_AndLeavesThePlanWithALocalErrorOut()
        {
            store.Header = new[] { Hc.Tag.DataTypes.Name, Hc.Tag.Id.Name, Hc.Tag.Tags.Name, Hc.Tag.LocalStatus.Name, Hc.Tag.RepeatStatus.Name };
            int plan = (int)ELocalMateriayType.Plan, update = (int)ETagType.Update;
            store.Rows.Add(new DataReaderValue[] { plan, 31L, update, "", 0 });
            store.Rows.Add(new DataReaderValue[] { plan, 32L, update, "[{\"code\":1}]", 0 });

            var check = new UploadCheckManager(new ProgressGroup("检查") { Tag = 8801L });
            check.Check(new List<long> { 31, 32 }, ELocalMateriayType.Plan);

            var deadline = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < deadline && !check.GetResult().ContainsKey(ELocalMateriayType.Plan)) Thread.Sleep(50);
            Thread.Sleep(200);

            var result = check.GetResult();
            Assert.True(result.ContainsKey(ELocalMateriayType.Plan));
            Assert.Equal(new long[] { 31 }, result[ELocalMateriayType.Plan][ETagType.Update].ToArray());
        }

        [Fact]
        public void UploadCheck_PutsAGroupWhoseKeywordsFallInTwoChunksIntoTheUploadSetOnce()
        {
            // Keywords 41 and 42 of group 7 are read in chunks of one id; the store answers each read with group 7's row.
            store.Header = new[] { Hc.Tag.DataTypes.Name, Hc.Tag.Id.Name, Hc.Tag.GroupID.Name, Hc.Tag.PlanID.Name, Hc.Tag.Tags.Name, Hc.Tag.LocalStatus.Name, Hc.Tag.RepeatStatus.Name };
            store.Rows.Add(new DataReaderValue[] { (int)ELocalMateriayType.Group, 7L, 7L, 3L, (int)ETagType.Update, "", 0 });
            int taskCount = Prilarix.HuiChuan.AppConfig.TaskCount;
            Prilarix.HuiChuan.AppConfig.TaskCount = 1;
            try
            {
                var check = new UploadCheckManager(new ProgressGroup("检查") { Tag = 8801L });
                check.Check(new List<long> { 41, 42 }, ELocalMateriayType.Keyword);

                var deadline = DateTime.Now.AddSeconds(20);
                while (DateTime.Now < deadline && !check.GetResult().ContainsKey(ELocalMateriayType.Keyword)) Thread.Sleep(50);

                var result = check.GetResult();
                Assert.True(result.ContainsKey(ELocalMateriayType.Keyword));
                Assert.Equal(new long[] { 7 }, result[ELocalMateriayType.Group][ETagType.Update].ToArray());
            }
            finally { Prilarix.HuiChuan.AppConfig.TaskCount = taskCount; }
        }
    }
}
