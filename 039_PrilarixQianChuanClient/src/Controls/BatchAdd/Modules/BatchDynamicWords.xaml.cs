/*
 * A popup control that shows a grid of creative word entries and hands back the entry the user
 * picked. Callers fill the grid with SetItemsSource, and then ResultFilter or GetValue reads the
 * grid's current selection. That selection is wrapped as a success in the shared Result object, or
 * as a failure with a prompt when nothing is selected. GetData fetches the entries for one account
 * through a fresh service instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.QianChuan.Client.Controls.BatchAdd.Modules;
using Prilarix.QianChuan.Client.Controls.Interface;
using System.Windows;
using Prilarix.ExControl;
using Prilarix.Control;

using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// 选择 动态词包 窗口
    /// </summary>
    public partial class BatchDynamicWords : UserControlPopup, IResultFilter<ToolsCreativeWordInfo>
    {
        #region 当前账户ID




        private List<long> AccountIDList = new List<long>();

        #endregion

        #region 推广组数据


        ToolsCreativeWordInfo m_groupAudienceInfo = new ToolsCreativeWordInfo();


        #endregion


        /// <summary>
        /// 推广组类型标识
        /// </summary>
        public Int32? UnionVideoType;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchDynamicWords()
        {
            // InitializeComponent must run first because it creates the XAML-defined elements,
            // such as Grid_BatchAddPolicy, that the rest of the class uses.
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
        }

        #endregion

        #region ItemsSource

        /// <summary>
        /// 列表数据源
        /// </summary>
        public List<ToolsCreativeWordInfo> ItemsSource { get; set; } = new List<ToolsCreativeWordInfo>();

        /// <summary>
        /// SetItemsSource
        /// </summary>
        /// <param name="items"></param>
        public void SetItemsSource(List<ToolsCreativeWordInfo> items)
        {
            // The list goes straight to the grid, so the ItemsSource property keeps its previous
            // contents after this call.
            Grid_BatchAddPolicy.SetDataSource(items, JwDataGridConditionType.ArrayValue);
           



        }

        #endregion

        #region Result

        /// <summary>
        /// The private setter keeps this one instance for the control's lifetime, and GetValue
        /// builds both its success and its failure outcomes through it.
        /// </summary>
        public Prilarix.QianChuan.Client.Controls.Models.Result<ToolsCreativeWordInfo> Result { get; private set; } = new Prilarix.QianChuan.Client.Controls.Models.Result<ToolsCreativeWordInfo>();

        #endregion






        #region 获取数据

        /// <summary>
        /// 获取账户下的动态词包
        /// </summary>
        /// <returns></returns>
        private List<ToolsCreativeWordInfo> GetData(long accountId)
        {
            // A new service object is created on every call and is not kept between calls.
            IToolsCreativeWordService service = new QianchuanService();

            // The list is returned exactly as the service gives it, with no null check or
            // filtering.
            List<ToolsCreativeWordInfo> list = service.GetToolsCreativeWordsByCerAdAccount(accountId);
            return list;


        }

        #endregion





      







        #region 获取值


        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // This returns the typed result of GetValue, so callers going through the IResult
            // interface see the same selection or failure.
            return this.GetValue();

        }


        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Prilarix.QianChuan.Client.Controls.Models.Result<ToolsCreativeWordInfo> GetValue()
        {
            // The grid reports its current selection as an untyped object, or null when no row is
            // selected.
            var audience = Grid_BatchAddPolicy.GetSelectedData();
            if (audience != null)
            {
                // The `as` cast gives null for a selection of another type, and that null is
                // passed on to Success.
                ToolsCreativeWordInfo info = audience as ToolsCreativeWordInfo;
                return Result.Success(info);
            }
            else
            {
                // This branch runs only when the grid has no selection, and the failure message
                // asks the user to choose a dynamic word package.
                return Result.Fail("请选择动态词包！");
            }

        }

        #endregion

        #region 设置值


        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(ToolsCreativeWordInfo data)
        {
            
        }


        #endregion
    }
}
