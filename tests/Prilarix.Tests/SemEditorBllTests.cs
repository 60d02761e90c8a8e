using System.Collections.Generic;
using System.IO;
using System.Text;
using CsvHelper;
using Prilarix.Editor.SogouSEM.ImportExport;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// SEM editor Bll (027 Baidu SEM, 029 Sogou SEM). The Sogou editor's importers
    /// (SogouCsvImport, BaiduCsvImport, QH360CsvImport, ...) read the chosen file through
    /// CsvConfig.GetConfig; these tests read a file through those settings as the import does.
    /// </summary>
    public class SemEditorBllTests
    {
        private static string TempFile(string text)
        {
            var path = Path.Combine(Path.GetTempPath(), "sem-" + Path.GetRandomFileName() + ".csv");
            File.WriteAllText(path, text, new UTF8Encoding(false));
            return path;
        }

        private static List<string[]> ReadAll(string path, string delimiter, params string[] columns)
        {
            var rows = new List<string[]>();
            using (var sr = new StreamReader(path, Encoding.UTF8))
            using (var reader = new CsvReader(sr, CsvConfig.GetConfig(delimiter)))
            {
                reader.Read();
                reader.ReadHeader();
                while (reader.Read())
                {
                    var row = new string[columns.Length];
                    for (int i = 0; i < columns.Length; i++) row[i] = reader.GetField(columns[i]);
                    rows.Add(row);
                }
            }
            return rows;
        }

        [Fact]
        public void Import_ReadsRowsByHeader_QuotedCommasStayInTheirField()
        {
            var path = TempFile("推广计划,推广组,关键词,出价\nPlanA,GroupA,\"鲜花,速递\",1.5\nPlanA,GroupB,花店,\n");
            try
            {
                var rows = ReadAll(path, ",", "推广计划", "推广组", "关键词", "出价");
                Assert.Equal(2, rows.Count);
                Assert.Equal(new[] { "PlanA", "GroupA", "鲜花,速递", "1.5" }, rows[0]);
                // An empty price stays an empty field: the importer then keeps the group's bid.
                Assert.Equal("", rows[1][3]);
            }
            finally { File.Delete(path); }
        }

        // The rules the import rests on: short rows and stray quotes are let through, the delimiter
        // is the one the importer passes, and a field that does not convert stops the read.
        [Fact]
        public void Import_Settings_ShortRowsPass_DelimiterIsHonoured_ConversionErrorsStopTheRead()
        {
            var tab = TempFile("关键词\t出价\t匹配方式\n花\"店\t2\nflowers\t3\t精确\n");
            var bad = TempFile("关键词,出价\n花店,abc\n");
            try
            {
                var rows = ReadAll(tab, "\t", "关键词", "出价", "匹配方式");
                Assert.Equal(2, rows.Count);
                Assert.Equal("花\"店", rows[0][0]);
                Assert.Null(rows[0][2]);
                Assert.Equal(new[] { "flowers", "3", "精确" }, rows[1]);

                using (var sr = new StreamReader(bad, Encoding.UTF8))
                using (var reader = new CsvReader(sr, CsvConfig.GetConfig()))
                {
                    reader.Read();
                    reader.ReadHeader();
                    Assert.True(reader.Read());
                    // The settings log the reading error and rethrow it.
                    Assert.ThrowsAny<CsvHelperException>(() => reader.GetField<double>("出价"));
                }
            }
            finally
            {
                File.Delete(tab);
                File.Delete(bad);
            }
        }
            private static readonly Prilarix.Data.V3.DBIndex FilterIndex = new Prilarix.Data.V3.DBIndex { SQLType = Prilarix.Data.V3.SqlType.Sqlite, Name = Prilarix.Data.V3.Sem.db_name };

        private static Prilarix.Control.MSearchFilterItem Filter(Prilarix.Control.EFilterSign sign, params object[] values)
        {
            var item = new Prilarix.Control.MSearchFilterItem { FilterSign = sign };
            foreach (var v in values) item.AddValue(v);
            return item;
        }

        [Fact]
        public void GridFilter_BuildsTheWhereOfTheSearch_RangeListAndTextMatches()
        {
            var price = Prilarix.Data.V3.Sem.KeywordEditor.Price;
            var word = Prilarix.Data.V3.Sem.KeywordEditor.Keyword;
            string Text(Prilarix.Data.V3.WhereBuilder w) => w.GetText(FilterIndex, Prilarix.Data.V3.ColumnNameStyle.Name);
            // 介于 with two values is the closed range; with one it is open at the top.
            Assert.Equal(" where Price>=1.5 and Price<=3", Text(Prilarix.Editor.SogouSEM.Helper.FilterWhereManager.FilterDoubleValue(price, Filter(Prilarix.Control.EFilterSign.介于, 1.5, 3))));
            Assert.Equal(" where Price>=1.5", Text(Prilarix.Editor.SogouSEM.Helper.FilterWhereManager.FilterDoubleValue(price, Filter(Prilarix.Control.EFilterSign.介于, 1.5))));
            // 包含 shares the equal case: the value is one of the list.
            Assert.Equal(" where Keyword IN ('花店','鲜花')", Text(Prilarix.Editor.SogouSEM.Helper.FilterWhereManager.FilterStringValue(word, Filter(Prilarix.Control.EFilterSign.包含, "花店", "鲜花"))));
            // 包含字符 matches the text anywhere.
            Assert.Equal(" where Keyword LIKE '%花%'", Text(Prilarix.Editor.SogouSEM.Helper.FilterWhereManager.FilterStringValue(word, Filter(Prilarix.Control.EFilterSign.包含字符, "花"))));
            // No value is no restriction.
            Assert.Equal(0, Prilarix.Editor.SogouSEM.Helper.FilterWhereManager.FilterDoubleValue(price, Filter(Prilarix.Control.EFilterSign.介于)).WhereCount);
        }
    }
}
