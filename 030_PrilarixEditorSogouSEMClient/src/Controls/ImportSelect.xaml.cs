// The import popup QuickAction opens (SetTree: the accounts checked in the left tree are the import's targets),
// which no file of this part held: written in its plainest form from ImportManager.Import and ImportCsv, after the
// Baidu SEM editor's ImportSelect (part 028). It holds the CSV import only (the source platform and the file,
// ImportCsv) and the import setting (ImportSetting, as 028's); its submit hands the choice to ImportManager.Import.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Model.Import;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ImportSelect : UserControlPopup, IResultFilter<ImportSelectResult>
    {
        /// <summary>The source platforms ImportCsv knows the columns of, in the order the combo lists them.</summary>
        private static readonly Prilarix.Common.EPlatform[] Plats =
            { Prilarix.Common.EPlatform.Sogou, Prilarix.Common.EPlatform.Baidu, Prilarix.Common.EPlatform.Qh360, Prilarix.Common.EPlatform.Velsalix, Prilarix.Common.EPlatform.HuiChuan };
        private List<long> mAccs = new List<long>();

        public Result<ImportSelectResult> Result { get; } = new Result<ImportSelectResult>();

        public ImportSelect()
        {
            InitializeComponent();
            ComboBox_Plat.ItemsSource = new[] { "搜狗", "百度", "点睛", "神马", "汇川" };
            ComboBox_Plat.SelectedIndex = 0;
            ComboBox_Plat.SelectionChanged += (s, e) => MyImportCsv.UpdateColumnSource();
            MyImportCsv.GetPlatformType += GetPlatform;
            this.SetButton(ButtonType.Submit, "导入");
            this.ClickSubmit += ImportSelect_ClickSubmit;
        }

        internal void SetTree(List<long> aIds)
        {
            mAccs = aIds ?? new List<long>();
            TextBlock_Accounts.Text = "导入到：" + string.Join("，", mAccs.Select(id =>
                AppConfig.AccountList.Find(r => MyConvert.ToLong(r.Aid) == id)?.AName ?? id.ToString()));
        }

        private Prilarix.Common.EPlatform GetPlatform() => Plats[Math.Max(0, ComboBox_Plat.SelectedIndex)];

        private IResult ImportSelect_ClickSubmit(ButtonType button, UserControlPopup pop)
        {
            try
            {
                if (Result.State != ResultState.Success) return Result;
                if (Result.Data == null) return Result.Fail("没有获取到导入的数据。");
                var data = Result.Data;
                ThreadPoolHelper.Work(() => ImportManager.Import(data));
                return Result;
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("ImportSelect.ClickSubmit", ex);
                return Result.Fail(ex.Message);
            }
        }

        public override IResult ResultFilter() => GetValue();

        public Result<ImportSelectResult> GetValue()
        {
            if (mAccs.Count == 0) return Result.Fail("没有选择账户。");
            var result = new ImportSelectResult
            {
                TargetAccs = mAccs,
                PlatformType = GetPlatform(),
                ImportType = EImportType.Csv,
                CsvPath = MyImportCsv.GetPath(),
                CsvColumns = MyImportCsv.GetCsvColumns(),
                Setting = MyImportSetting.GetSetting()
            };
            if (string.IsNullOrEmpty(result.CsvPath)) return Result.Fail("请先选择cvs文件");
            return Result.Success(result);
        }

        public void SetValue(ImportSelectResult data)
        {
        }
    }
}
