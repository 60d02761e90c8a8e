using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using SqliteAccess;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The data layer as the SEM statistics use it: a Sem report table (a SEM.TableReport)
    /// filled with an account's daily rows per device and summed back over PC and mobile with the
    /// where-builder the statistics write (Device == new Value[] { PC, Mobile }), against in-memory
    /// SQLite; the statement frame is written here, as in SemTablesTests (the SQL keywords of the
    /// ORM stand in the hidden string table). Then the rules the queries rest on.
    /// </summary>
    public class DataLayerTests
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

        [Fact]
        public void SemAccountReport_DailyRowsPerDevice_SummedOverPcAndMobileOnly()
        {
            var t = Sem.AccountReport;
            Assert.IsAssignableFrom<Prilarix.Data.V3.SEM.TableReport>(t);
            Assert.Same(t.Device, t["device"]);
            int day = new DateTime(2024, 3, 5).GetDay();
            Assert.Equal(Tools.GetDate(new DateTime(2024, 3, 5)).Day, day);

            var insert = t.Insert(
                new Parameters(t.AccountId == 7L, t.Day == day, t.Device == (int)EDevice.All, t.Click == 9, t.Cost == 4.5),
                new Parameters(t.AccountId == 7L, t.Day == day, t.Device == (int)EDevice.PC, t.Click == 5, t.Cost == 3.0),
                new Parameters(t.AccountId == 7L, t.Day == day, t.Device == (int)EDevice.Mobile, t.Click == 4, t.Cost == 1.5),
                new Parameters(t.AccountId == 8L, t.Day == day, t.Device == (int)EDevice.PC, t.Click == 1, t.Cost == 1.0));
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (type, v) => v.ToString(), out string names, out string values));

            var accounts = new[] { 7L };
            WhereBuilder where = t.Day >= day & t.Day <= day
                & t.Device == new Value[] { (int)EDevice.PC, (int)EDevice.Mobile }
                & t.AccountId == accounts.Select(o => o.ToValue()).ToArray();

            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Assert.Equal(new[] { "9|4.5" }, Run(source,
                $"CREATE TABLE AccountReport ({string.Join(", ", t.GetColumns().Select(c => c.Name))})",
                $"INSERT INTO AccountReport ({names}) VALUES {values}",
                $"SELECT SUM(Click), SUM(Cost) FROM AccountReport{where.GetText(Index, ColumnNameStyle.Name)}"));
        }

        [Fact]
        public void QueryRules_InLists_Casts_RowReads_RepeatTags_AndSearchPlatforms()
        {
            var t = Sem.AccountReport;
            // An IN list, from values or from literal columns; one value stays an equality.
            Assert.Equal(" where Device IN (1,2)", ((WhereBuilder)(t.Device == new Value[] { 1, 2 })).GetText(Index, ColumnNameStyle.Name));
            Assert.Equal(" where AccountId NOT IN (3,4)", ((WhereBuilder)(t.AccountId != new[] { 3L, 4L }.Select(o => o.ToValue()).ToArray())).GetText(Index, ColumnNameStyle.Name));
            Assert.Equal(" where Device=2", ((WhereBuilder)(t.Device == new Value[] { 2 })).GetText(Index, ColumnNameStyle.Name));

            // A quotient cast to double and a collection-initialized parameter list.
            SqlColumn cost = ((SqlColumn)t.Cost / t.Click).To<double>();
            Assert.Equal(SqlFunction.CAST, cost.Function);
            Assert.Equal(CastType.Float, cost.Value);
            Assert.Equal(CastType.Int, ((SqlColumn)t.Click).To<long>().Value);
            var row = new ParameterArray { t.AccountId == 7L, { t.Click, 3 } };
            Assert.Equal(2, row.Count);
            Assert.Equal(2, ((Parameters)row).ToArray().Length);

            // Row reads by name and by column.
            var header = new DataFields(3);
            header.SetIndex("Id", 0);
            header.SetIndex("MD5", 1);
            header.SetIndex("Time", 2);
            var item = new DataReaderItem(header,
                new[] { new DataReaderValue(12L), new DataReaderValue("ab"), new DataReaderValue(null) });
            Assert.Equal(12L, item.Get<long>("Id"));
            Assert.Equal(12, item.Get<int>("Id"));
            Assert.Equal("ab", item.Get<string>("MD5"));
            Assert.Null(item.Get<DateTime?>("Time"));
            Assert.Equal(0L, item.Get<long>("Missing"));

            // Repeat tags: the same text gives the same tag, no text gives 0.
            Assert.Equal(MyMD5.GetRepeatTag("鲜花"), MyMD5.GetRepeatTag(new[] { "鲜花" }));
            Assert.NotEqual(MyMD5.GetRepeatTag("鲜花"), MyMD5.GetRepeatTag("绿植"));
            Assert.Equal(0L, MyMD5.GetRepeatTag(new[] { "" }));
            Assert.Equal(0L, MyMD5.GetRepeatTag((string)null));

            // Only search platforms carry keyword and search-word statistics.
            Assert.True(ReportManager.IsSearch(QuaveNor.EPlatform.Baidu));
            Assert.True(ReportManager.IsSearch(QuaveNor.EPlatform.HuiChuan));
            Assert.False(ReportManager.IsSearch(QuaveNor.EPlatform.TouTiao));
            Assert.False(ReportManager.IsSearch(QuaveNor.EPlatform.BaiduFeed));
        }
    }
}
