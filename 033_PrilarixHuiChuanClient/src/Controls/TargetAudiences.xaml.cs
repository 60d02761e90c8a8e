/*
 * Shows the current advertiser's audience packages in two grids, one for audiences to target and
 * one for audiences to exclude, and turns the checked rows into a list of conditions. Both grids
 * load their rows through GetAudienceData, which reads from the database chosen by the stored
 * advertiser index. TargetEvent.ConditionChangedEvent updates that index and refreshes both grids,
 * and each group box shows or hides its own grid. GetValue reads the checked rows of each grid but
 * keeps them only while the matching group box key is not 0.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;
using Column = Prilarix.Data.V3.Column;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 定向-受众
    /// </summary>
    public partial class TargetAudiences : UserControl, IEditor
    {
        /// <summary>
        /// 广告主索引
        /// </summary>
        private long _adverIndex;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TargetAudiences()
        {
            InitializeComponent();
            // RegisterEvent runs after InitializeComponent because it uses the group boxes and
            // grids that the markup creates.
            RegisterEvent();
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            //监听修改活动事件
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            // Loaded removes the handler before adding it again, so the constructor's subscription
            // and any earlier load leave exactly one handler attached, and one event does not
            // refresh the grids twice.
            this.Loaded += (s, e) =>
            {
                TargetEvent.ConditionChangedEvent -= TargetEvent_ConditionChangedEvent;
                TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            };
            // Unloading detaches the handler so a control taken out of the visual tree no longer
            // refreshes on condition changes; a later Loaded attaches it again.
            this.Unloaded += (s, e) => TargetEvent.ConditionChangedEvent -= TargetEvent_ConditionChangedEvent;

            //样式切换
            GroupBox_Include.SelectionChanged += GroupBox_Include_SelectionChanged;
            GroupBox_Exclude.SelectionChanged += GroupBox_Exclude_SelectionChanged;

            //绘制表格
            List<ExGridMemoryColumn> lstColumn = new List<ExGridMemoryColumn>();
            // The ID column sorts numerically and the others sort as text; the type and
            // creation-time columns are shown as strings because GetAudienceData fills them with
            // formatted text.
            lstColumn.Add(new ExGridMemoryColumn(Res.SerialNumber, Res.Column_ID, aSort: new ExGridSortDigit()));
            lstColumn.Add(new ExGridMemoryColumn(Res.RecWord_Name, Res.Column_Name, aSort: new ExGridSortText()));
            lstColumn.Add(new ExGridMemoryColumn(Res.RecWord_Type, Res.Column_Type, aSort: new ExGridSortText(), aTemplateType: ExTemplateType.String));
            lstColumn.Add(new ExGridMemoryColumn(Res.RecWord_CreateTime, Res.Column_CreateTime, aSort: new ExGridSortText(), aTemplateType: ExTemplateType.String));
            ExGrid_Include.InitDataGrid(lstColumn, aDefaultColumnSort: new Prilarix.Control.JwColumnSort(Res.Column_Name, System.ComponentModel.ListSortDirection.Descending));
            // Both grids use GetAudienceData as their source, so they list the same audience rows;
            // this first refresh runs with the advertiser index still at its default of 0.
            ExGrid_Include.LoadDataSource = () => GetAudienceData().ToArray();
            ExGrid_Include.ToRefreshData();

            // The exclude grid gets its own column list with the same four columns instead of
            // sharing the first list.
            List<ExGridMemoryColumn> lstColumn2 = new List<ExGridMemoryColumn>();
            lstColumn2.Add(new ExGridMemoryColumn(Res.SerialNumber, Res.Column_ID, aSort: new ExGridSortDigit()));
            lstColumn2.Add(new ExGridMemoryColumn(Res.RecWord_Name, Res.Column_Name, aSort: new ExGridSortText()));
            lstColumn2.Add(new ExGridMemoryColumn(Res.RecWord_Type, Res.Column_Type, aSort: new ExGridSortText(), aTemplateType: ExTemplateType.String));
            lstColumn2.Add(new ExGridMemoryColumn(Res.RecWord_CreateTime, Res.Column_CreateTime, aSort: new ExGridSortText(), aTemplateType: ExTemplateType.String));
            ExGrid_Exclude.InitDataGrid(lstColumn2, aDefaultColumnSort: new Prilarix.Control.JwColumnSort(Res.Column_Name, System.ComponentModel.ListSortDirection.Descending));
            ExGrid_Exclude.LoadDataSource = () => GetAudienceData().ToArray();
            ExGrid_Exclude.ToRefreshData();
        }

        /// <summary>
        /// 监听修改活动事件
        /// </summary>
        private void TargetEvent_ConditionChangedEvent(long arg1, EOptTarget arg2, EObjectiveType arg3)
        {
            // Only the advertiser index is kept; the target and objective type arguments are not
            // used here.
            _adverIndex = arg1;
            ExGrid_Include.ToRefreshData();
            ExGrid_Exclude.ToRefreshData();
        }


        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        private List<GridAudienceItem> GetAudienceData()
        {
            List<GridAudienceItem> lst = new List<GridAudienceItem>();

            Column[] columns = new Column[] 
            {
                     FeedHuiChuan.Material_Audience.Id,
                     FeedHuiChuan.Material_Audience.PackageType,
                     FeedHuiChuan.Material_Audience.Name,
                     FeedHuiChuan.Material_Audience.CreateTime
            };

            // DBKeyHelper.GetDBIndex maps the advertiser index to the database to query, so the
            // rows depend on the last index received from the event.
            var data = FeedHuiChuan.Material_Audience.Select(DBKeyHelper.GetDBIndex(_adverIndex), columns).ExecuteDataRows();
            foreach (Prilarix.Data.V3.DataReaderItem item in data)
            {
                GridAudienceItem model = new GridAudienceItem();
                model.AudienceId = item[FeedHuiChuan.Material_Audience.Id].ToInt();
                // The stored package type number is cast to EAudiencePackageType and shown as its
                // ToDesc text; a number with no matching enum member still casts.
                int packageType = item[FeedHuiChuan.Material_Audience.PackageType].ToInt();
                model.AudienceType = ((EAudiencePackageType)packageType).ToDesc();
                model.AudienceName = item[FeedHuiChuan.Material_Audience.Name].ToString();
                // This cast needs the creation time to be a DateTime, and the grid text keeps only
                // the date part.
                model.CreateTime = ((DateTime)item[FeedHuiChuan.Material_Audience.CreateTime]).ToString("yyyy-MM-dd");
                lst.Add(model);
            }
            return lst;
        }



        /// <summary>
        /// 排除类型样式变化
        /// </summary>
        private void GroupBox_Exclude_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //不启用排除
            if (GroupBox_Exclude.GetSelectedKey<int>() == 0)
            {
                // Key 0 means exclusion is off, so the grid is hidden; any other key shows it.
                ExGrid_Exclude.Visibility = Visibility.Collapsed;
            }
            else
            {
                ExGrid_Exclude.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 定向类型样式变化
        /// </summary>
        private void GroupBox_Include_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //不针对任何人
            if (GroupBox_Include.GetSelectedKey<int>() == 0)
            {
                // Key 0 means no audience is targeted, so the include grid is hidden; any other
                // key shows it.
                ExGrid_Include.Visibility = Visibility.Collapsed;
            }
            else
            {
                ExGrid_Include.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// 获取数据
        /// </summary>
        public Result GetValue()
        {
            List<AudienceTypeHc> list = new List<AudienceTypeHc>();
            // Checked rows are read before the key test but added only when the include key is not
            // 0; the if has no braces and covers the whole foreach.
            var IncludeModel = ExGrid_Include.GetSelectedDataFlow<GridAudienceItem>();
            if (GroupBox_Include.GetSelectedKey<int>() != 0)
            foreach (GridAudienceItem item in IncludeModel)
            {
                AudienceTypeHc audienceHc = new AudienceTypeHc();
                // Mode 1 marks an audience to target; the exclude loop below builds the same kind
                // of entry with Mode 2.
                audienceHc.Mode = 1;
                audienceHc.Audience = item.AudienceId;
                list.Add(audienceHc);
            }

            // Rows come from the grid's selection only when the group box enables exclusion, so a
            // collapsed grid adds no entries.
            var ExcludeModel = ExGrid_Exclude.GetSelectedDataFlow<GridAudienceItem>();
            if (GroupBox_Exclude.GetSelectedKey<int>() != 0)
            foreach (GridAudienceItem item in ExcludeModel)
            {
                AudienceTypeHc audienceHc = new AudienceTypeHc();
                audienceHc.Mode = 2;
                audienceHc.Audience = item.AudienceId;
                list.Add(audienceHc);
            }
            // The result is always Success, even with an empty list; for example, include on with
            // audiences 5 and 8 checked and exclusion off gives two entries, both Mode 1.
            return new Result() { State = ResultState.Success, Data = list.ToArray() };
        }

        /// <summary>
        /// 设置已有条件
        /// </summary>
        public void SetValue(object data)
        {
        }
    }
}
