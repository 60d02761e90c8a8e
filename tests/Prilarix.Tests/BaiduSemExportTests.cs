using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Export;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Export;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Baidu SEM editor export (028 ExportWindow → ImportExportManager.Export → 027 AccountExport): the
    /// chosen structure's title row is written to the file the window picked; a selection holding no
    /// loaded account writes no rows under it.
    /// </summary>
    public class BaiduSemExportTests
    {
        [Fact]
        public void AccountExport_WritesTitleRow_ToTheChosenFile()
        {
            var path = Path.Combine(Path.GetTempPath(), "baidusem_export_" + System.Guid.NewGuid().ToString("N") + ".csv");
            var model = new ExportSelectModel
            {
                FilePath = path,
                ExportType = EExportSelectType.Account,
                FileType = EExportFileType.CSV,
                DataTypes = new List<ELocalMateriayType> { ELocalMateriayType.Plan },
                SelectGroupIds = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>(),
            };
            Assert.True(new AccountExport(new Prilarix.Common.Progress("export"), model).Export());
            // Export returns once the writer has taken the last row; the file is closed just after.
            string[] lines = new string[0];
            for (int i = 0; i < 100 && lines.Length == 0; i++)
            {
                System.Threading.Thread.Sleep(20);
                try { lines = File.ReadAllLines(path); } catch (IOException) { }
            }
            File.Delete(path);
            Assert.Single(lines);
            Assert.StartsWith("推广计划名称,", lines[0]);
        }
    }
}
