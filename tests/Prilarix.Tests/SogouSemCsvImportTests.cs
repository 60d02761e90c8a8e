using System.IO;
using System.Linq;
using System.Text;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model;
using Xunit;
using static Prilarix.Data.V3.Sem;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor CSV import (part 029): a Sogou sheet made here passes the import's
    /// format check (CsvImportHelper.Check, as ImportManager calls it), and its headings map through
    /// ImportColumnSource's Sogou table to the editor fields SogouCsvImport fills, each under its
    /// material type; a sheet of another platform is refused.
    /// </summary>
    public class SogouSemCsvImportTests : StoreTests
    {
        [Fact]
        public void SogouSheet_PassesTheCheck_AndItsHeadingsMapToPlanGroupAndKeywordFields()
        {
            var dir = Path.Combine(Path.GetTempPath(), "sogou-csv-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var sheet = Path.Combine(dir, "sogou.csv");
            File.WriteAllText(sheet, "推广计划名称,推广单元名称,关键词/创意,出价,创意ID\r\n计划一,组一,鲜花,1.5,\r\n", new UTF8Encoding(true));

            Assert.Equal("", CsvImportHelper.Check(sheet, EPlatform.SogouPc));
            var columns = ImportColumnSource.GetColumns(EPlatform.SogouPc);
            var mapped = CsvImportHelper.Header(sheet).Where(columns.ContainsKey).Select(h => columns[h]).ToList();
            Assert.Equal(4, mapped.Count);
            Assert.Equal(ELocalMateriayType.Plan, mapped[0].DataType);
            Assert.Equal(PlanEditor.PlanName.Name, mapped[0].Column.Name);
            Assert.Equal(ELocalMateriayType.Group, mapped[1].DataType);
            Assert.Equal(GroupEditor.GroupName.Name, mapped[1].Column.Name);
            Assert.Equal(KeywordEditor.Keyword.Name, mapped[2].Column.Name);
            Assert.Equal(typeof(double), mapped[3].ValueType);

            var other = Path.Combine(dir, "other.csv");
            File.WriteAllText(other, "推广计划名称,出价\r\n计划一,1\r\n", new UTF8Encoding(true));
            Assert.Equal("导入格式为其他平台", CsvImportHelper.Check(other, EPlatform.SogouPc));
        }

        /// <summary> The sheet import validates each imported keyword (KeywordValid.CsvImportValid, as SogouCsvImport calls it)
        /// under the columns its headings map to: an empty word under the keyword heading is reported. </summary>
        [Fact]
        public void CsvImportValid_EmptyWordUnderTheKeywordHeading_IsReported()
        {
            var package = new System.Collections.Generic.List<ImportDataModel> { new ImportDataModel { Column = KeywordEditor.Keyword } };
            var errors = Prilarix.Editor.SogouSEM.Valid.KeywordValid.CsvImportValid(new MKeyword { Keyword = "" }, package, 0);
            Assert.Contains(errors, e => e.ErrorCode == 901633);
        }

        /// <summary> The Baidu sheet import (ImportManager: new CsvImport(progress, selection).Import()): a target
        /// account that no loaded account list holds fails the run; a selection without accounts succeeds. </summary>
        [Fact]
        public void CsvImport_BaiduSheet_UnknownTargetAccountFails_NoAccountsSucceeds()
        {
            var sheet = Path.Combine(Path.GetTempPath(), "baidu-csv-" + System.Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(sheet, "推广计划名称,推广单元名称,关键词\r\n计划一,组一,鲜花\r\n", new UTF8Encoding(true));
            var failed = new Prilarix.Editor.SogouSEM.ImportExport.Import.CsvImport(null, new ImportSelectResult { CsvPath = sheet, PlatformType = EPlatform.Baidu, TargetAccs = new System.Collections.Generic.List<long> { 987654321L } }).Import();
            Assert.False(failed.Result);
            var empty = new Prilarix.Editor.SogouSEM.ImportExport.Import.CsvImport(null, new ImportSelectResult { CsvPath = sheet, PlatformType = EPlatform.Baidu, TargetAccs = new System.Collections.Generic.List<long>() }).Import();
            Assert.True(empty.Result);
        }

        /// <summary> 030's import (QuickAction → ImportSelect → ImportManager.Import) of a Sogou sheet into an account the shell
        /// handed over: the popup's selection with its ImportSetting untouched (each choice on its option 0), then the progress
        /// popup's body as ImportManager runs it (the check, then new CsvImport(progress, selection).Import()); the account's
        /// region is its stored one. The plan reaches the account's store (its name, budget, groups and keywords do not: README). </summary>
        [Fact]
        public void ImportPopup_SogouSheet_WithThePopupsSetting_PlanReachesTheAccountsStore()
        {
            Prilarix.Editor.SogouSEM.Client.Sogou.AddAcc(new Prilarix.IPC.IpcReqHead(), new Prilarix.IPC.ReqAddAcc { Acc = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(new Prilarix.Login.V3.ResAccList { Plat = EPlatform.Sogou, Aid = 8864, AName = "sg" }, "") });
            store.Header = new[] { Account.RegionTarget.Name };
            store.Rows.Add(new Prilarix.Data.V3.DataReaderValue[] { "[]" });
            store.Answers = sql => sql.StartsWith(Account.RegionTarget.Name);
            var sheet = Path.Combine(Path.GetTempPath(), "sogou-import-" + System.Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(sheet, "推广计划名称,推广计划预算,推广单元名称,关键词/创意,出价,创意ID\r\n计划一,300,,,,\r\n计划一,,组一,,,\r\n计划一,,组二,,,\r\n" +
                "计划一,,组一,鲜花,1.5,\r\n计划一,,组一,玫瑰,2,\r\n计划一,,组二,百合,1.2,\r\n计划一,,组二,郁金香,0.8,\r\n", new UTF8Encoding(true));
            var selection = new ImportSelectResult { TargetAccs = new System.Collections.Generic.List<long> { 8864 }, PlatformType = EPlatform.Sogou, ImportType = Prilarix.Editor.SogouSEM.Model.Import.EImportType.Csv,
                CsvPath = sheet, CsvColumns = CsvImportHelper.Header(sheet).ToDictionary(h => h), Setting = new Prilarix.Editor.SogouSEM.Model.Import.ImportSettingModel() };

            Assert.Equal("", CsvImportHelper.Check(sheet, selection.PlatformType));
            Assert.True(new Prilarix.Editor.SogouSEM.ImportExport.Import.CsvImport(new Prilarix.Common.Progress("导入"), selection).Import().Result);
            Assert.Contains(store.Written, s => s.StartsWith("PlanList") && s.EndsWith(",8864)"));
        }
    }
}
