using System.Collections.Generic;
using System.IO;
using System.Text;
using Prilarix.Common;
using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 061 QuaveNor.Ellanix.Download, the save step of a data-link report: the downloaded tab-separated
    /// UTF-8 file is read row by row by its titles (CsvManager.Read) and handed to the store in batches
    /// (DataManager.SaveData), as the step calls them.
    /// </summary>
    public class EllanixDownloadTests
    {
        class Row
        {
            public long PlanId;
            public string Name;
            public long Show;
        }

        [Fact]
        public void DatalinkSave_ReadsTheTabFileByTitle_SavesInBatches()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "PlanId\tName\tShow\r\n11\tplan a\t1,200\r\n12\t\"plan\tb\"\t0\r\n\r\n13\tplan c\t\r\n", Encoding.UTF8);
                var rows = CsvManager.Read(path, item => new Row { PlanId = item["PlanId"], Name = item["Name"], Show = item["Show"] }, Encoding.UTF8, '\t', 0, true);
                Assert.Equal(new long[] { 11, 12, 13 }, System.Array.ConvertAll(rows, r => r.PlanId));
                Assert.Equal("plan\tb", rows[1].Name);
                Assert.Equal(1200, rows[0].Show);
                Assert.Equal(0, rows[2].Show);

                var batches = new List<int>();
                var progress = new Progress("Down", null);
                Assert.True(DataManager.SaveData<Row>(null, rows, progress, (auth, batch) => { batches.Add(batch.Length); return batch.Length; }, 2));
                Assert.Equal(new[] { 2, 1 }, batches);

                // A store that throws fails the step.
                Assert.False(DataManager.SaveData<Row>(null, rows, progress, (auth, batch) => throw new IOException("disk"), 2));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
