using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 列设置: the column setup popup of the screens and reports (ReportControl, MainControl), which no
    /// file held; written from its callers on ColumnConfigHelper's saved column sets: the columns of
    /// the shown level with the base and conversion figures, each shown or hidden; on submit the sets
    /// are saved and the open grid is refreshed.
    /// </summary>
    public partial class ColumnConfig : UserControlPopup
    {
        /// <summary> The open grid's column refresh (MainControl sets it). </summary>
        public static Action RefreshCurrentGrid;

        private readonly Dictionary<int, List<ExColumnConfigModel>> _configs;
        private List<ColumnConfigEnum> _types = new List<ColumnConfigEnum> { ColumnConfigEnum.Account, ColumnConfigEnum.Basic, ColumnConfigEnum.Convert };

        public Result<string> Result { get; } = new Result<string>();

        public ColumnConfig()
        {
            InitializeComponent();
            _configs = ColumnConfigHelper.GetColumnConfig() ?? new Dictionary<int, List<ExColumnConfigModel>>();
            ShowColumns();
        }

        /// <summary> The level whose columns are set (none: the account's). </summary>
        public void SetReportType(ELocalMateriayType? aType)
        {
            ColumnConfigEnum level;
            switch (aType)
            {
                case ELocalMateriayType.Plan: level = ColumnConfigEnum.Plan; break;
                case ELocalMateriayType.Group: level = ColumnConfigEnum.Group; break;
                case ELocalMateriayType.Keyword: level = ColumnConfigEnum.Keyword; break;
                case ELocalMateriayType.Idea: level = ColumnConfigEnum.Idea; break;
                default: level = ColumnConfigEnum.Account; break;
            }
            _types = new List<ColumnConfigEnum> { level, ColumnConfigEnum.Basic, ColumnConfigEnum.Convert };
            ShowColumns();
        }

        private void ShowColumns()
        {
            ListBox_Columns.ItemsSource = _types.Where(t => _configs.ContainsKey((int)t)).SelectMany(t => _configs[(int)t]).ToList();
        }

        public override IResult ResultFilter()
        {
            if (!ColumnConfigHelper.SaveColumnConfig(_configs))
            {
                return Result.Fail("列设置保存失败");
            }
            RefreshCurrentGrid?.Invoke();
            return Result.Success();
        }
    }
}
