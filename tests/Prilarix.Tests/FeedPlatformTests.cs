using System;
using System.Text;
using Prilarix.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Feed platforms (issue 7). The platform service classes (Toutiao, Lanmenia, BelnoDex, Kuaishou,
    /// Ellanix account server) do not compile yet: every one of them serialises through
    /// Prilarix.Common.MyJson, which no part holds. What runs here is the report-file reading that
    /// the report download jobs rest on.
    /// </summary>
    public class FeedPlatformTests
    {
        [Fact]
        public void ReportCsv_RowsAreReadByTitle_GroupColumnsAndEmptyCells()
        {
            // A report file as the platform sends it: UTF-8 with BOM, a quoted cell holding the
            // separator and a line break, a "Stat" column group, an empty cell.
            var csv = "Date,GroupId,GroupName,Cost,Stat.Show,Stat.Click,ConvType\r\n"
                    + "20240105,1001,\"a,b\r\nc\",12.5,\"1,200\",30,\r\n"
                    + "20240106,1002,plain,0,7,,x\r\n";
            var bytes = Encoding.UTF8.GetPreamble();
            var data = new byte[bytes.Length + Encoding.UTF8.GetByteCount(csv)];
            bytes.CopyTo(data, 0);
            Encoding.UTF8.GetBytes(csv, 0, csv.Length, data, bytes.Length);

            var rows = CsvItems.Load(data);

            Assert.Equal(2, rows.Length);
            var r = rows[0];
            Assert.Equal(new DateTime(2024, 1, 5), (DateTime)r["Date"]);
            Assert.Equal(1001L, (long)r["GroupId"]);
            Assert.Equal("a,b\r\nc", (string)r["GroupName"]);
            Assert.Equal(12.5, (double)r["Cost"]);
            Assert.Equal(1200, (int)r["Stat", "Show"]);
            Assert.Equal(30, (int)r["Stat", "Click"]);
            Assert.Null((string)r["ConvType"]);
            Assert.Equal(0, (int)rows[1]["Stat", "Click"]);
            Assert.Null((int?)rows[1]["Stat", "Click"]);
            Assert.Equal(0, (int)r["NoSuchColumn"]);
        }
    }
}
