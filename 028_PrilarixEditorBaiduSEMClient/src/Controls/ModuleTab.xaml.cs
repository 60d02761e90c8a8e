/*
 * A popup loads one account's tabs from either the idea or the keyword business layer, shows them
 * in a grid and returns the chosen tab IDs with an edit mode. GetTabData reads the rows on a pool
 * thread and then binds the grid on the UI thread. SetMuiltyValue finds the tabs common to the
 * given rows on another thread and passes them to SetGridselect. If the grid is not bound yet,
 * SetGridselect parks the keys in _TabSelect, and GetTabData applies them after binding.
 * ResultFilter packs the selected keys and the mode into a TabEditModel.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using TabEditModel = Prilarix.Editor.SogouSEM.Model.TabEditModel;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleTab.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTab : UserControlPopup, IResultFilter<TabEditModel>
    {
        /// <summary>
        /// Account ID passed to GetSelectTab when the tabs are loaded.
        /// </summary>
        long _Acc=0;
        List<long> _TeminalAccs;
        //表头标签
        ObservableCollection<TabModel> _TabModels = new ObservableCollection<TabModel>();
        /// <summary>
        /// Taken from the combo key through MyConvert.ToInt, so a non-numeric key gives 0; the
        /// value 3 disables the grid.
        /// </summary>
        int _EditMode;//0 添加 1移除 2覆盖
        /// <summary>
        /// Chooses between BIdea and BKeyword in both GetTabData and SetMuiltyValue.
        /// </summary>
        bool _IsIdea;

        //初始化
        public ModuleTab(long acc, bool IsIdea = false)
        {
            InitializeComponent();
            _Acc = acc;
            _IsIdea = IsIdea;
            InitEvents();
        }
        private void InitEvents()
        {
            this.Loaded += ModuleTab_Loaded;
            // The key is set before the Selected handler is attached, so this initial choice never
            // reaches ComboBox_EditTab_Selected and _EditMode keeps its default of 0.
            this.ComboBox_EditTab.SetSelectedByKey("0");
            this.ComboBox_EditTab.Selected += ComboBox_EditTab_Selected;
        }
        /// <summary>
        /// 操作模式修改
        /// </summary>
        /// <param name="a"></param>
        private void ComboBox_EditTab_Selected(JwComboBoxItem a)
        {
            _EditMode = MyConvert.ToInt(this.ComboBox_EditTab.GetSelectedKey(), 0);
            // Mode 3 disables the grid and clears its selection, so GetValue then returns an empty
            // Tabs list with EditMode 3.
            if (_EditMode == 3)
            {
                DataGrid_Tab.IsEnabled = false;
                this.DataGrid_Tab.SetSelectedNone();
            }
            else
            {
                DataGrid_Tab.IsEnabled = true;
            }
        }

        /// <summary>
        /// 排序事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_SortChanged(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
        {
            try
            {
                ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(DataGrid_Tab.ItemsSource);
                // Earlier descriptions are cleared first, so only one column sorts at a time; when
                // the column has no direction, the view is left unsorted.
                view.SortDescriptions.Clear();

                if (!e.Column.SortDirection.HasValue)
                    return;

                view.SortDescriptions.Add(new System.ComponentModel.SortDescription
                {
                    Direction = e.Column.SortDirection.Value,
                    PropertyName = e.Column.SortMemberPath
                });
            }
            catch (Exception ex)
            {
                Common.Log.Error("创意管理-售后状态-排序异常", ex);
            }
        }

        void ModuleTab_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // QueueUserWorkItem only queues the work, so errors raised inside GetTabData are
                // not caught here but by GetTabData's own handler.
                ThreadPool.QueueUserWorkItem(GetTabData);
            }
            catch (Exception ex)
            {
                Common.Log.Error("初始化tab标签异常", ex);
            }
        }

        /// <summary>
        /// 获取tab数据
        /// </summary>
        /// <param name="arg1"></param>
        void GetTabData(Object arg1)
        {
            try
            {
                DataReader dr  = new DataReader();
                if (_IsIdea)
                {
                    dr = BIdea.GetSelectTab(_Acc);
                }
                else
                {
                    dr = BKeyword.GetSelectTab(_Acc);
                }

                // Each row becomes a TabModel. The ID cast needs the column to hold a boxed int;
                // otherwise the exception goes to the catch and the grid is never bound.
                foreach (DataReaderItem item in dr.Read())
                {
                    BrushConverter converter = new BrushConverter();
                    var model = new TabModel()
                    {
                        ID = (int)item[TabsEditor.TabId],
                        IsShowDesc = true,
                        TabDesc = (string)item[TabsEditor.TabName],
                        TabFill = (string)item[TabsEditor.tabColor]
                    };
                    // Rows are added on the pool thread, before the collection is bound to the
                    // grid.
                    this._TabModels.Add(model);
                }

                // ItemsSource must be set on the UI thread. Any keys that SetGridselect parked
                // before this point are applied here and then cleared, so they are not applied
                // twice.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.DataGrid_Tab.ItemsSource = this._TabModels;
                    if (this._TabSelect != null && this._TabSelect.Count > 0)
                    {
                        this.DataGrid_Tab.SetSelectedKeys(this._TabSelect.ToArray());
                        this._TabSelect = null;
                    }
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Common.Log.Error("tab标签加载异常", ex);
                // This runs on a pool thread, where an unhandled exception normally ends the
                // process, so the error is only logged.
                return;
            }
            
        }

        #region IResultFilter 接口申明
        /// <summary>
        /// 接口返回
        /// </summary> 
        public Result<TabEditModel> Result { get; private set; } = new Result<TabEditModel>();
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取tab标签
        /// </summary>
        /// <returns></returns>
        public Result<TabEditModel> GetValue()
        {
            var model = new TabEditModel();
            var selectValues = new List<int>();
            // Keys that do not parse become 0.
            foreach (var item in this.DataGrid_Tab.GetSelectedKeysList())
            {
                selectValues.Add(MyConvert.ToInt(item, 0));
            }
            model.Tabs = selectValues;
            model.EditMode = _EditMode;
            return this.Result.Success(model);

        }
        /// <summary>
        /// 修改模式啊
        /// </summary>
        /// <param name="item"></param>
        public void SetValue(TabEditModel item)
        {

        }

        /// <summary>
        /// 处理标签多选
        /// </summary>
        /// <param name="_Accs">表格全选列表</param>
        /// <param name="_Id">单行id</param>
        public void SetMuiltyValue(GetExSelectedModel _Accs ,long _Id=0)
        {
            try
            {
                ThreadHelper.NewThread(()=> {
                    List<string> _AllExModel = null;
                    long _CopId = 0;
                    // A nonzero _Id picks that single row. Otherwise the first entry in
                    // _Accs.mIndexs is used, so with _Id 0 and mIndexs[0].Index.ID 42, the
                    // reference row is 42.
                    if (_Id != 0)
                    {
                        _CopId = _Id;
                    }
                    else
                    {
                        _CopId = _Accs.mIndexs[0].Index.ID;
                    }
                    List<string> _SameTabs = new List<string>();
                    if (_IsIdea)
                    {
                        _SameTabs = BIdea.GetSameTabs(_CopId, _Accs);
                    }
                    else
                    {
                        _SameTabs = BKeyword.GetSameTabs(_CopId, _Accs);
                    }
                    // A null result from GetSameTabs returns without touching the grid, so the
                    // current selection stays as it is.
                    if (_SameTabs == null)
                    {
                        if (_AllExModel != null)
                        {
                            _AllExModel.Clear();
                        }
                        return;
                    }
                    if (_AllExModel == null)
                    {
                        _AllExModel = _SameTabs;
                    }
                    else
                    {
                        _AllExModel = _AllExModel.Intersect(_SameTabs).ToList();
                    }
                    // SetGridselect reads and changes the grid, so it is marshalled to the UI
                    // thread.
                    InvokeHelper.Invoke(() =>
                    {
                        if (_AllExModel != null)
                        {
                            this.SetGridselect(_AllExModel);
                        }
                    }, null, true, DispatcherPriority.Normal);
                },"");
            }
            catch (Exception ex)
            {

                Common.Log.Error("处理标签多选异常", ex);

            }
        }

        /// <summary>
        /// 表格选中
        /// </summary>
        List<string> _TabSelect;
        /// <summary>
        /// Stores the keys until GetTabData's UI callback binds the grid; once the grid is bound
        /// they are applied at once.
        /// </summary>
        public void SetGridselect(List<string> item)
        {
            _TabSelect = item;
            // If the grid is bound and the list is not empty, the keys are applied now and the
            // pending copy is dropped. An empty list is stored but never applied, because
            // GetTabData also skips an empty pending list.
            if (this.DataGrid_Tab.ItemsSource != null && item != null && item.Count > 0)
            {
                this.DataGrid_Tab.SetSelectedKeys(item.ToArray());
                _TabSelect = null;
            }
        }
        #endregion
    }
}
