/*
 * Declares the control's events and shared state, together with the calls that load or switch the
 * account shown. The constructor binds the grid once before any account is known. SetLoad or
 * RefreshData later set _accid and _modelLevel and rebuild the rows. RefreshData saves the
 * outgoing account's grid selection as pending marks, so switching accounts does not lose it.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.GridItem;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.AddGroups
{
    /// <summary>
    /// RightGuideTree.xaml 的交互逻辑
    /// </summary>
    public partial class RightGuideTree : System.Windows.Controls.UserControl
    {
        #region 事件委托
        /// <summary>
        /// 关闭弹窗代理
        /// </summary>
        public event Action StrategyCloseEvent;
        /// <summary>
        /// 打开编辑弹窗代理
        /// </summary>
        public event Action<ModelLevel, SmartCreateControlPopup> ListChangedEvent;

        #endregion

        #region 字段
        //账户ID
        private long _accid = 0;

        /// <summary>
        /// Accounts whose pending marks are committed on submit; this is null until SetAccids is
        /// called.
        /// </summary>
        private List<long> Accids; //多个账户ID
        //gridItem数据源
        private List<GridStrategyItem> GridItemSource = new List<GridStrategyItem>();
        //层级信息
        private ModelLevel _modelLevel = null;

        //文本数据展示
        private List<string> check = new List<string>();
        #endregion

        public RightGuideTree()
        {
            InitializeComponent();

            // Runs before any account is set, with _accid 0 and _modelLevel null; SetLoad or
            // RefreshData rebuild the rows later.
            SetDataSource();

            this.JwButton_Submit.Click += BtnSubmit_Click;
            this.JwButton_Cancle.Click += btnCancle_Click;
        }

        #region 界面逻辑

        //跨账户的
        public void SetAccids(List<long> accIds)
        {
            Accids = accIds;
        }

        //搜索
        void Search(string _search)
        {
            // Filters the last built list by substring of the name or conversion name and assigns
            // ItemsSource directly, without SetSelectedKeys.
            this.MyExGrid.ItemsSource = this.GridItemSource.FindAll((GridStrategyItem a) => a.StrategyName.Contains(_search) || a.TransName.ToString().Contains(_search)).ToArray();
        }

        //刷新组件
        public void RefreshData(long accid, ModelLevel modelLevel, bool isRestra = false)
        {
            try
            {
                // Selection is read before ClearDataSource because clearing drops the old rows;
                // these locals shadow the field check.
                var allSelected = MyExGrid.GetAllDataList<GridStrategyItem>();
                var check = MyExGrid.GetSelectedDataList<GridStrategyItem>();

                this._accid = accid;
                this._modelLevel = modelLevel;

                this.MyExGrid.ClearDataSource();
                //重新绑定列表
                this.MyExGrid.SetDataSource(this.GetStrategyList(isRestra), JwDataGridConditionType.Reload);

                //回显同计划的已选择
                this.MyExGrid.SetSelectedKeys(this.check.ToArray());

                if (allSelected.Count > 0)
                {
                    // allSelected still holds the previous account's rows, so the marks go to the
                    // account being left. Example: leaving account 1 with strategy X selected
                    // marks X pending under 1, and submit later commits it if 1 is in Accids.
                    var selectedAccid = allSelected[0].Accid;
                    if (PreviewItemData.GroupStrategyData.TryGetValue(selectedAccid, out var sources))
                    {
                        foreach (var item in sources)
                        {

                            if (check.Where(x => x.StrategyName == item.StrategyName).ToList().Count > 0)
                            {
                                item.IsAddTickExhibition = true;
                            }
                            else item.IsAddTickExhibition = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod(), ex);
            }
        }

        //加载
        public void SetLoad(long accid, ModelLevel modelLevel)
        {
            this._accid = accid;
            this._modelLevel = modelLevel;

            // Loads committed ticks for the given account, unlike RefreshData, which can use
            // pending ones.
            SetDataSource();
        }

        #endregion
    }
}
