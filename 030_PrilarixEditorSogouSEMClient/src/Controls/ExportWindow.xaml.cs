// The export popup QuickAction opens on the left tree's map (GetSelectId), which no file of this part held:
// written in its plainest form from ImportExportManager.Export and ExportSelectModel, after the Baidu SEM editor's
// ExportWindow (part 028). It asks the structure (EExportSelectType) and whether ids are written; its submit asks
// for a CSV file and hands the choice to ImportExportManager.Export (029 AccountExport). An account whose plan map
// is empty (the left tree checks whole accounts) is taken with all its local plans and their groups.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.Win32;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Export;
using EExportSelectType = Prilarix.Editor.SogouSEM.Common.EExportSelectType;
using EExportFileType = Prilarix.Editor.SogouSEM.Common.EExportFileType;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ExportWindow : UserControlPopup, IResultFilter<ExportSelectModel>
    {
        /// <summary>The structures AccountExport writes, in the order the combo lists them.</summary>
        private static readonly EExportSelectType[] Types = { EExportSelectType.Small, EExportSelectType.Basic, EExportSelectType.All };

        public Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectId;

        public Result<ExportSelectModel> Result { get; } = new Result<ExportSelectModel>();

        public ExportWindow()
        {
            InitializeComponent();
            ComboBox_ExportStructure.ItemsSource = new[] { "账户结构", "基本结构", "全部结构" };
            ComboBox_ExportStructure.SelectedIndex = 1;
            this.SetButton(ButtonType.Submit, "导出");
            this.ClickSubmit += ExportWindow_ClickSubmit;
        }

        private IResult ExportWindow_ClickSubmit(ButtonType button, UserControlPopup target)
        {
            try
            {
                if (Result.State != ResultState.Success) return Result;
                if (Result.Data == null) return Result.Fail("数据为空");
                var data = Result.Data;
                var dialog = new SaveFileDialog
                {
                    InitialDirectory = AppConfig.Method.GetExportPathEvent(),
                    FileName = "SEM_" + DateTime.Now.ToString("yyyyMMdd"),
                    DefaultExt = ".csv",
                    Filter = "csv文件(.csv)|*.csv"
                };
                if (dialog.ShowDialog() == true)
                {
                    data.FilePath = dialog.FileName;
                    ThreadPoolHelper.Work(() => ImportExportManager.Export(data), "");
                }
                return Result;
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("ExportWindowOnSubmit方法错误!", ex);
                return Result.Fail(ex.Message);
            }
        }

        public override IResult ResultFilter() => GetValue();

        public Result<ExportSelectModel> GetValue()
        {
            var trees = GetSelectId?.Invoke();
            if (trees == null || trees.Count == 0) return Result.Fail("没有选择账户。");
            foreach (var acc in trees)
            {
                if (acc.Value.Count != 0) continue;
                foreach (var plan in BPlan.Select(acc.Key, new SqlColumn[] { Sem.PlanEditor.PlanId }).Read())
                {
                    var planId = (long)plan[Sem.PlanEditor.PlanId];
                    var groups = new List<long>();
                    foreach (var g in BGroup.SelectByPlanId(acc.Key, planId, new SqlColumn[] { Sem.GroupEditor.GroupId }).Read())
                        groups.Add((long)g[Sem.GroupEditor.GroupId]);
                    acc.Value[planId] = groups;
                }
            }
            return Result.Success(new ExportSelectModel
            {
                SelectGroupIds = trees,
                ExportType = Types[Math.Max(0, ComboBox_ExportStructure.SelectedIndex)],
                FileType = EExportFileType.CSV,
                NeedID = CheckBox_WithID.IsChecked == true,
                DataTypes = new List<ELocalMateriayType> { ELocalMateriayType.Plan, ELocalMateriayType.Group, ELocalMateriayType.Keyword, ELocalMateriayType.Idea }
            });
        }

        public void SetValue(ExportSelectModel data)
        {
        }
    }
}
