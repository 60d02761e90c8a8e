/*
 * Shows a popup grid of one account's apps and returns the row the user picks. The constructor
 * sets up the grid columns and installs a load delegate. The first time the delegate runs, it
 * fetches every app of the account through paged calls and caches them in DataSource. Later runs
 * filter that cache by QueryWord. The search box writes QueryWord and refreshes the grid.
 * ResultFilter hands the first selected row back to the popup as a Result.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.GridItem;
using System;
using System.Collections.Generic;
using System.Linq;
using AppManagementApp = global::QuaveNor.Model.AppManagementApp;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// 应用选择
    /// </summary>
    public partial class AppSelector : UserControlPopup, IResultFilter<GridAppItem>
    {
        /// <summary>
        /// 查询关键词
        /// </summary>
        private string QueryWord = string.Empty;

        /// <summary>
        /// 数据集
        /// </summary>
        private List<GridAppItem> DataSource;

        /// <summary>
        /// 结果
        /// </summary>
        public Result<GridAppItem> Result { get; private set; } = new Result<GridAppItem>();

        /// <summary>
        /// 应用选择
        /// </summary>
        /// <param name="accountId"></param>
        public AppSelector(long accountId)
        {
            // This must run before InitData, which uses the grid and search box fields that the
            // XAML creates.
            InitializeComponent();

            // 初始化数据
            InitData(accountId);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="accountId"></param>
        private void InitData(long accountId)
        {
            // Only exceptions thrown while this method runs are logged here, including those from
            // the first ToRefreshData. DataSource is set to an empty list before the fetch. If the
            // fetch fails, later refreshes see a non-null cache and do not fetch again.
            try
            {
                #region 设置表格样式

                // 列头集合
                List<ExGridMemColumn> columns = new List<ExGridMemColumn>
                {
                    new ExGridMemColumn("PackageId", "应用ID", ExTemplateType.TextBlock, true, new ExGridMemSortText(), null, null, 100),
                    new ExGridMemColumn("AppName", "应用名称", ExTemplateType.TextBlock, true, new ExGridMemSortText(), null, null, 200),
                    new ExGridMemColumn("Version", "版本", ExTemplateType.Label, true, new ExGridMemSortText(), null, null, 110),
                    new ExGridMemColumn("PublishTime", "最后发布时间", ExTemplateType.Label, true, new ExGridMemSortText(), null, null, 110)
                };

                // The first argument of each column matches a GridAppItem property name, so
                // renaming PackageId, AppName, Version or PublishTime changes what the grid shows.
                // In the load delegate below, a search for "12" keeps rows whose AppName contains
                // "12" (case-sensitive) or whose PackageId text equals exactly "12". An empty or
                // null QueryWord returns the whole cache.
                JwDataGrid_Add_AppSelector.InitDataGrid(columns);

                #endregion

                #region 调取数据方法

                // 调取数据方法
                JwDataGrid_Add_AppSelector.LoadDataSource = new ExGridMem.LoadDataSourceDelegate<IExGridMemItem>(() =>
                {
                    // 判断是否存在缓存
                    if (DataSource == null)
                    {
                        // 初始化
                        DataSource = new List<GridAppItem>();

                        // 从接口获取数据
                        var result = OperManager.GetByPage((d, d1) => Tools.ListAppManagement(accountId, new AppManagementApp { AccountId = accountId, Page = d, PageSize = d1 }), 100);

                        // 判断数据类型是否不为空
                        if (result.Datas != null)
                        {
                            // 格式化数据
                            DataSource.AddRange(result.Datas.Select(a => new GridAppItem
                            {
                                AppCloudId = a.AppCloudId,
                                AppName = a.AppName,
                                CreateTime = a.CreateTime,
                                DownloadUrl = a.DownloadUrl,
                                IconUrl = a.IconUrl,
                                PackageId = a.PackageId,
                                PackageName = a.PackageName,
                                PublishTime = a.PublishTime,
                                ScheduledPublishTime = a.ScheduledPublishTime,
                                UpdateTime = a.UpdateTime,
                                Version = a.Version
                            }));
                        }
                    }

                    // 判断是否有关键字搜索词
                    if (string.IsNullOrEmpty(QueryWord))
                    {
                        // 返回数据集
                        return DataSource.ToArray();
                    }
                    else
                    {
                        // 查询数据
                        List<GridAppItem> datas_query = DataSource.FindAll(a => a.AppName.Contains(QueryWord) || a.PackageId.ToString() == QueryWord);

                        // 返回查询到的数据集
                        return datas_query.ToArray();
                    }
                });

                #endregion

                #region 搜索栏

                // 搜索栏执行函数
                JwTextBoxSearch_Search_QueryWord.SearchEvent = (d) =>
                {
                    // 获取表单头部搜索框的值
                    QueryWord = d;

                    // 搜索执行
                    JwDataGrid_Add_AppSelector.ToRefreshData();
                };

                #endregion

                // 导入数据
                JwDataGrid_Add_AppSelector.ToRefreshData();
            }
            catch (Exception ex)
            {
                // After logging, the constructor completes normally, so the popup can still open
                // with an empty or partly set up grid.
                Prilarix.TouTiao.Log.Error("应用选择控件调取初始化数据风格", ex);
            }
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public Result<GridAppItem> GetValue()
        {
            // 结果集
            return Result.Success(JwDataGrid_Add_AppSelector.GetSelectedDataFirst<GridAppItem>());
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(GridAppItem data)
        {
        }

        /// <summary>
        /// 结果过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // This delegates to GetValue, which calls Result.Success with the grid's first
            // selected row whether or not a row is selected.
            return GetValue();
        }
    }
}
