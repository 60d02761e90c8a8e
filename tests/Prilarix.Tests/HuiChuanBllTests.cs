using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.ImportExport;
using Prilarix.HuiChuan.Valid;
using Xunit;
using EObjectiveType = QuaveNor.Feed.Lanmenia.EObjectiveType;
using EOptTarget = QuaveNor.Feed.Lanmenia.EOptTarget;
using HcTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// HuiChuan Bll (part 032). The import and export of the client read and write their CSV
    /// files through CSVConfig.GetConfig (HuiChuanCsvImport, CsvUpdate, the grids' exports);
    /// these tests run a file through those settings as the import and export do.
    /// </summary>
    public class HuiChuanBllTests
    {
        private static string TempFile(string text)
        {
            var path = Path.Combine(Path.GetTempPath(), "hc-" + Path.GetRandomFileName() + ".csv");
            File.WriteAllText(path, text, new UTF8Encoding(false));
            return path;
        }

        [Fact]
        public void Import_ReadsTabFile_ByHeader_ShortRowsAndStrayQuotesPass()
        {
            var path = TempFile("计划名称\t预算\t推广方式\nPlanA\t100\t搜索\nPlan\"B\t20\n");
            try
            {
                var rows = new List<(string name, string budget, string mode)>();
                using (var sr = new StreamReader(path, Encoding.UTF8))
                using (var reader = new CsvReader(sr, CSVConfig.GetConfig("\t")))
                {
                    reader.Read();
                    reader.ReadHeader();
                    while (reader.Read())
                        rows.Add((reader.GetField("计划名称"), reader.GetField("预算"), reader.GetField("推广方式")));
                }

                Assert.Equal(2, rows.Count);
                Assert.Equal(("PlanA", "100", "搜索"), rows[0]);
                // The second row lacks its last field and holds a stray quote: both are let through.
                Assert.Equal("Plan\"B", rows[1].name);
                Assert.Equal("20", rows[1].budget);
                Assert.Null(rows[1].mode);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void Export_WritesHeaderAndRows_ThatTheImportReadsBack()
        {
            var path = Path.Combine(Path.GetTempPath(), "hc-" + Path.GetRandomFileName() + ".csv");
            try
            {
                using (var writer = new StreamWriter(path, false, new UTF8Encoding(false)))
                using (var csv = new CsvWriter(writer, CSVConfig.GetConfig()))
                {
                    foreach (var h in new[] { "关键词", "出价", "URL" }) csv.WriteField(h);
                    csv.NextRecord();
                    foreach (var f in new[] { "鲜花,速递", "1.5", "http://shop.example/a?x=1" }) csv.WriteField(f);
                    csv.NextRecord();
                }

                using (var sr = new StreamReader(path, Encoding.UTF8))
                using (var reader = new CsvReader(sr, CSVConfig.GetConfig()))
                {
                    reader.Read();
                    reader.ReadHeader();
                    Assert.Equal(new[] { "关键词", "出价", "URL" }, reader.HeaderRecord);
                    Assert.True(reader.Read());
                    // A comma inside a field is quoted on export, so the field comes back whole.
                    Assert.Equal("鲜花,速递", reader.GetField("关键词"));
                    Assert.Equal("1.5", reader.GetField("出价"));
                    Assert.False(reader.Read());
                }
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void Validate_GroupName_PassesAName_AndFlagsAnEmptyOne()
        {
            // The group editor validates a column by its name, as the add and edit screens call it.
            var column = new Column("GroupName");
            Assert.Null(GroupValid.ValidColumn(column, "春季促销"));

            var error = GroupValid.ValidColumn(column, "   ");
            Assert.NotNull(error);
            Assert.True(error.IsError);
            Assert.Equal(9012001, error.ErrorCode);
        }

        [Fact]
        public void AndroidAppError_RowWithoutErrors_KeepsTheNewAppsErrors()
        {
            // The plan's app change (BPlan.ObjectiveSync) merges the row's LocalStatus with the new app's
            // errors; a row that had no error yet must still get them.
            var appErrors = Prilarix.Common.MyJson.SerializeObject(new List<Prilarix.HuiChuan.Common.LocalStatusModel> { new Prilarix.HuiChuan.Common.LocalStatusModel { ColumnName = HcTables.SEMSeniorAndroidDetailEditor.Appname.Name, ErrorCode = 919401 } });
            var merged = Prilarix.Common.MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>(SEMSeniorAndroidDetailValid.AppError("", appErrors));
            Assert.Equal(919401, Assert.Single(merged).ErrorCode);
            merged = Prilarix.Common.MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>(SEMSeniorAndroidValid.AppError("", appErrors));
            Assert.Equal(919401, Assert.Single(merged).ErrorCode);
        }

        [Fact]
        public void ValidObjective_CardPage_WantsAnHttpUrlOrSite_AndAnApp_WantsItsKey()
        {
            // The objective check reads the account's whitelist flag first; account 0 is not on it.
            Prilarix.HuiChuan.AppConfig.AccountWhiteList[0] = false;
            var none = PlanValid.ValidObjective(0, new Dictionary<Column, object>(), EObjectiveType.卡片页, EOptTarget.EOptTarget_UNKNOWN);
            Assert.Contains(none, r => r.ErrorCode == 9020038);

            var ftp = new Dictionary<Column, object> { { HcTables.PlanEditorObjective.TargetUrl, "ftp://a.example" } };
            var notHttp = PlanValid.ValidObjective(0, ftp, EObjectiveType.卡片页, EOptTarget.EOptTarget_UNKNOWN);
            Assert.Contains(notHttp, r => r.ErrorCode == 90200381);
            Assert.DoesNotContain(notHttp, r => r.ErrorCode == 9020038);

            var app = PlanValid.ValidObjective(0, new Dictionary<Column, object>(), EObjectiveType.应用, EOptTarget.EOptTarget_UNKNOWN);
            Assert.Contains(app, r => r.ErrorCode == 9020049);
        }

        [Fact]
        public void KeywordTrackUrl_AppendsTheSuffix_ToTheVisitUrl_AndQueuesIt()
        {
            // The track-URL batch rewrites a keyword's visit URL when the link column is selected.
            var template = new Prilarix.HuiChuan.Common.MConditionTemplate();
            template.URLModel.Columns = new List<SqlColumn> { new Column("jwnameurl") };
            template.URLModel.URLOpt = Prilarix.ExControl.EURLEditOpt.添加后缀;
            template.URLModel.Str = "from=hc";
            var keyword = new Prilarix.HuiChuan.Model.AddModel.MKeyword { VisitUrl = "http://a.example/p" };
            var parameters = new ParameterArray();

            Assert.True(Prilarix.HuiChuan.Bll.BKeyword.URLTrackFun(keyword, template, ref parameters));
            Assert.StartsWith("http://a.example/p", keyword.VisitUrl);
            Assert.EndsWith("from=hc", keyword.VisitUrl);
            Assert.Single(parameters);
        }

        [Fact]
        public void Store_AccountIndex_CarriesTheHuichuanName_UnderWhichItsSettingRegisters()
        {
            // DataMethods opens an account's store through HuiChuan.GetDBIndex; the stores' folder is the test's own.
            var saved = Config.DefaultSetting;
            var folder = Path.Combine(Path.GetTempPath(), "hc-store-" + Path.GetRandomFileName());
            Config.DefaultSetting = name => new DBSetting(SqlType.Sqlite, folder);
            try
            {
                var index = HcTables.GetDBIndex(9141, 4, 772);
                Assert.Equal(HcTables.db_name, index.Name);

                Config.SetSetting(SqlType.Sqlite, HcTables.DataBase, folder);
                Assert.True(Config.GetDatabase(index.Name, out Database db));
                Assert.Same(HcTables.DataBase, db);
            }
            finally
            {
                Config.DefaultSetting = saved;
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SubChainGrid_DisplayColumns_KeyTheAccountPlanEditorAndReportColumns()
        {
            // SEMSubChainControl builds its grid and its select from BSEMSubChain.DisplayColumn.
            var columns = Prilarix.HuiChuan.Bll.BSEMSubChain.DisplayColumn;
            Assert.Same(HcTables.Account.AccountId, columns[Prilarix.HuiChuan.Bll.StructorBase.AccountId_AliasName].Column);
            Assert.Same(HcTables.PlanEditor.PlanName, columns[Prilarix.HuiChuan.Bll.StructorBase.PlanName_AliasName].Column);
            Assert.Same(HcTables.SEMSeniorSubChainEditor.Title, columns[HcTables.SEMSeniorSubChainEditor.Title.Name].Column);
            Assert.Same(HcTables.IdeaReportStatis.Click, columns[Prilarix.HuiChuan.Bll.StructorBase.Reports_Click_AliasName].Column);
            // One key each: a caption met twice would stop the class from loading.
            Assert.Equal(131, columns.Count);
        }

        [Fact]
        public void SubChainExport_ExportColumns_ReadTheSubChainEditorWithItsThreeLinks()
        {
            // The sub-chain export map names the sub-chain creatives' own editor columns, the third link included.
            var columns = Prilarix.HuiChuan.Bll.BSEMSubChain.ExportColumn;
            Assert.Same(HcTables.SEMSeniorSubChainEditor.Title, columns[Prilarix.HuiChuan.Bll.StructorBase.Title_AliasName].Column);
            Assert.Same(HcTables.SEMSeniorSubChainEditor.Target3, columns[HcTables.SEMSeniorSubChainEditor.Target3.Name].Column);
        }

        [Fact]
        public void ComponentPhoneGrid_DisplayColumns_ShareTheOtherComponentsCaptions()
        {
            // The phone component's grid names its columns with the captions of the other components' grids.
            var phone = Prilarix.HuiChuan.Bll.BComponentPhone.DisplayColumn;
            var hotGuide = Prilarix.HuiChuan.Bll.BComponentHotGuide.DisplayColumn;
            foreach (var shared in new Column[] { HcTables.Account.AccountId, HcTables.ComponentReportStatis.Click, HcTables.ComponentReportStatis.CTR })
                Assert.Equal(hotGuide.First(p => ReferenceEquals(p.Value.Column, shared)).Key, phone.First(p => ReferenceEquals(p.Value.Column, shared)).Key);
            Assert.Same(HcTables.ComponentPhoneEditor.Telphone, phone[Prilarix.HuiChuan.Bll.ComponentNameV3Converter.Telphone].Column);
        }

        [Fact]
        public void SearchThreePicGrid_DisplayColumns_LoadWithOneKeyAColumn()
        {
            // ComponentSearchThreePic builds its grid, export and paste from these lists, filled when the class loads:
            // a caption met twice would stop it from loading, and a missing one would leave a null column.
            var display = Prilarix.HuiChuan.Bll.BComponentSearchThreePic.DisplayColumn;
            Assert.Same(HcTables.Account.AccountId, display["账户ID"].Column);
            Assert.Same(HcTables.ComponentSeacherThreePicEditor.Pause, display[HcTables.ComponentSeacherThreePicEditor.PauseTxt].Column);
            Assert.DoesNotContain(null, display.Values);
            Assert.DoesNotContain(null, Prilarix.HuiChuan.Bll.BComponentSearchThreePic.mCopyColumn);
        }
    }
}
