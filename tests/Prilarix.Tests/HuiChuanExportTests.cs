using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using CsvHelper;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.ImportExport;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Export;
using Xunit;
using HcTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// HuiChuan account export (032 AccountExport, as the client's export screen starts it): the
    /// title row it writes to the CSV file, read back through the import's CSV settings.
    /// </summary>
    public class HuiChuanExportTests
    {
        [Fact]
        public void AccountExport_WritesTitleRow_LevelIdNameThenPlanColumns()
        {
            var path = Path.Combine(Path.GetTempPath(), "hc-export-" + Path.GetRandomFileName() + ".csv");
            try
            {
                var model = new ExportSelectModel
                {
                    FilePath = path,
                    SelectPlanIds = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>(),
                    ExportType = EExportSelectType.Small,
                    NeedID = true,
                    DataTypes = new List<ELocalMateriayType> { ELocalMateriayType.Plan },
                };
                Assert.True(new AccountExport(new Progress("Export", null), model).Export());

                // The writer thread sets its finish flag before it closes the file: wait for the row.
                string[] header = null;
                for (int i = 0; i < 100 && header == null; i++)
                {
                    Thread.Sleep(20);
                    using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var sr = new StreamReader(fs, Encoding.Default))
                    using (var reader = new CsvReader(sr, CSVConfig.GetConfig()))
                    {
                        if (reader.Read() && reader.ReadHeader()) header = reader.HeaderRecord;
                    }
                }

                Assert.NotNull(header);
                Assert.Equal(3 + ExportColumnConfig.Plan_Small.Count, header.Length);
                Assert.False(string.IsNullOrEmpty(header[0]));
                Assert.Equal(HcTables.Account.AccountId.Title, header[1]);
                Assert.Equal(HcTables.Account.AccountName.Title, header[2]);
            }
            finally { File.Delete(path); }
        }
    }
}
