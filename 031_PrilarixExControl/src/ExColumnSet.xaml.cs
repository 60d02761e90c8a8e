/*
 * Implements a column-configuration panel in which the host supplies type names, report types and
 * mode through SetSource, and column lists through the GetSource and GetAllSource delegates. On
 * load, WorkUI reads every type's stored columns into _ColumnTypeSource_Dic and builds one radio
 * button per type. Choosing a type merges a fresh GetSource list with the stored entries and fills
 * four bound collections: every column of the type, shown columns, fixed columns and grouped
 * report rows. Check boxes, delete buttons and drag-and-drop move items between these collections
 * and write IsShow, IsFixed and Index back into _ColumnTypeSource_Dic, which GetResult returns.
 * The IsClose_CheckedEvent flag keeps check-box handlers from reacting while the code itself sets
 * IsChecked, and SetSource and SetCurrentType must be called before the control loads for the type
 * buttons and first selection to appear.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using QuaveNor;
using QuaveNor.Ellanix;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Threading;
using log4net;


namespace Prilarix.ExControl
{
    /// <summary>
    /// ExColumnSet.xaml 的交互逻辑
    /// </summary>
    public partial class ExColumnSet : UserControl
    {
        public ExColumnSet()
        {
            // InitializeComponent has to run first so the named controls used below exist before
            // their handlers are attached.
            InitializeComponent();
            this.Loaded += UserControl_ColumnSet_Loaded;
            // Both list boxes forward wheel input to the outer ScrollViewer_Content through the
            // same handler.
            this.ListBox_FixedWidth.PreviewMouseWheel += ListBox_PreviewMouseWheel;
            this.ListBox_ShowFiled.PreviewMouseWheel += ListBox_PreviewMouseWheel;  //移动行，滚轮上下滚动 4-9
            // Each list box gets a DragEnter and Drop pair: DragEnter reorders the bound
            // collection while the item is dragged, and Drop writes the resulting position into
            // the stored configuration.
            this.ListBox_FixedWidth.Drop += ListBox_FixedWidth_Drop;
            this.ListBox_FixedWidth.DragEnter += ListBox_FixedWidth_DragEnter;
            this.ListBox_ShowFiled.Drop += ListBox_ShowFiled_Drop;
            this.ListBox_ShowFiled.DragEnter += ListBox_ShowFiled_DragEnter;
            // Clear reloads the current type from the host; the two CheckBox_All handlers show or
            // hide every column of the current type.
            this.Button_Clear.Click += Button_Clear_Click;
            this.CheckBox_All.Checked += CheckBox_All_Checked;
            this.CheckBox_All.Unchecked += CheckBox_All_Unchecked;
        }


        #region Property

        private static readonly ILog logger = LogManager.GetLogger(typeof(ExColumnSet));

        /// <summary>
        /// Host callback returning the column list for one type key; it is called on each type
        /// switch and by Button_Clear_Click, and a null result leaves the panels as they were.
        /// </summary>
        public Func<int, List<ExColumnConfigModel>> GetSource;

        /// <summary>
        /// 所有列字段配置
        /// </summary>
        public Func<Dictionary<int, List<ExColumnConfigModel>>> GetAllSource;



        /// <summary>
        /// ListView数据源
        /// </summary>
        ObservableCollection<ExColumnConfigModel> _ObservableCollection_Right = new ObservableCollection<ExColumnConfigModel>();

        /// <summary>
        /// 固定宽度 ListBox数据源   
        /// </summary>
        ObservableCollection<ExColumnConfigModel> _ObservableCollection_Fixed = new ObservableCollection<ExColumnConfigModel>();

        /// <summary>
        /// 左边列数据源
        /// </summary>
        ObservableCollection<ExColumnConfigModel> _ObservableCollection_Left = new ObservableCollection<ExColumnConfigModel>();

        /// <summary>
        /// 报表列 数据源
        /// </summary>
        ObservableCollection<ExReportColumnViewModel> _ObservableCollection_Report = new ObservableCollection<ExReportColumnViewModel>();


        /// <summary>
        /// 每个类型下字段配置数据源，初始时
        /// </summary>
        Dictionary<int, List<ExColumnConfigModel>> _ColumnTypeSource_Dic = new Dictionary<int, List<ExColumnConfigModel>>();

        /// <summary>
        /// 报表列数据源
        /// </summary>
        Dictionary<string, List<ExColumnConfigModel>> _Report_Dic = new Dictionary<string, List<ExColumnConfigModel>>();

        /// <summary>
        /// Checked，Unchecked 左侧全选/全不选按钮 的点击窗体效果 可以关闭 
        /// </summary>
        bool IsClose_CheckedEvent = false;

        /// <summary>
        /// 当前类型的字段配置
        /// </summary>
        List<ExColumnConfigModel> _CurrentColumnModels;

        /// <summary>
        /// 类型集合，一般是定义好的 比如：约定时间，申结时间
        /// </summary>
        Dictionary<int, string> _ColumnTypeSourceDic;

        /// <summary>
        /// 金融报表类型
        /// </summary>
        List<int> _ReportTypeList = new List<int>();

        /// <summary>
        /// 当前选中的类型
        /// </summary>
        int _CurrentType = 0;

        /// <summary>
        /// Customer type stored by SetSource; the SetSource documentation lists 1 and 2 as its
        /// values.
        /// </summary>
        int _CustomerType = 0;

        /// <summary>
        /// When true, the shown list keeps the order it is given instead of being sorted by Index,
        /// shown columns of every type are listed together, drops on the shown list leave Index
        /// values alone, the fixed caption is hidden, and unchecking all keeps the shown list.
        /// </summary>
        bool _IsReportTemplate = false;
        #endregion

        #region 公开

        /// <summary>
        /// 设置控件所需的数据源，必须
        /// </summary>
        /// <param name="aTypeSource">类型集合</param>
        /// <param name="aReportType">金融报表类型集合</param>
        /// <param name="aAccounType">客户类型 1 卖方客户 2 买方客户</param>
        public void SetSource(Dictionary<int, string> aTypeSource, List<int> aReportType, int aAccounType, bool aIsReportTemplate = false)
        {
            // Only stores the references. A later call does not rebuild radio buttons that WorkUI
            // already created, but _ReportTypeList and _IsReportTemplate are read when events
            // fire, so new values still take effect.
            _ColumnTypeSourceDic = aTypeSource;
            _ReportTypeList = aReportType;
            _CustomerType = aAccounType;
            _IsReportTemplate = aIsReportTemplate;
        }

        /// <summary>
        /// 获取当前用户选择的结果  每个Type设置之后，获取结果
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, List<ExColumnConfigModel>> GetResult()
        {
            // Returns the field itself, not a copy. The drag handlers replace a type's list value
            // in this dictionary, so a caller that keeps an inner list reference can end up
            // holding the list that was replaced.
            return _ColumnTypeSource_Dic;
        }

        /// <summary>
        /// 按钮切换，更改当前下标
        /// </summary>
        /// <param name="value"></param>
        public void SetCurrentType(int value)
        {
            // Only sets the key. WorkUI checks the button whose Tag equals it, so it must be set
            // before loading; after that it changes which type Clear and SetShowConfig act on, but
            // the panels are not refreshed.
            _CurrentType = value;
        }
        #endregion







        #region Method

        private void UserControl_ColumnSet_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                SetBusySign(true);
                // The four collections are bound once here, so every later Clear or Add on them
                // shows up without rebinding.
                ListBox_FixedWidth.ItemsSource = _ObservableCollection_Fixed;
                ListBox_ShowFiled.ItemsSource = _ObservableCollection_Left;
                ListView_Report.ItemsSource = _ObservableCollection_Report;
                ListView_Data.ItemsSource = _ObservableCollection_Right;
                // WorkUI is handed to ThreadHelper.Pool; the busy sign turned on above is turned
                // off at the end of WorkUI's invoked delegate.
                Prilarix.Common.ThreadHelper.Pool(WorkUI, "");
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 加载时执行，用RadioButton生成 ColumnType
        /// </summary>
        private void WorkUI()
        {
            // A missing GetAllSource or a null result leaves an empty dictionary; indexer lookups
            // by type such as in SetShowConfig then throw KeyNotFoundException, which the callers'
            // catch blocks log.
            _ColumnTypeSource_Dic = GetAllSource?.Invoke() ?? new Dictionary<int, List<ExColumnConfigModel>>();
            foreach (KeyValuePair<int, List<ExColumnConfigModel>> item in _ColumnTypeSource_Dic)
            {
                // Sorts each type's list in place by ascending Index, so Indexes 3, 1, 2 become 1,
                // 2, 3. List.Sort is not stable, so entries with equal Index may swap places.
                item.Value.Sort((x, y) =>
                {
                    if (x.Index > y.Index) { return 1; }
                    else if (x.Index == y.Index) { return 0; }
                    else { return -1; }
                });
            }

            // Buttons, rows and styles are WPF elements, so they are created inside the delegate
            // passed to InvokeHelper.Invoke together with the busy-sign reset.
            Prilarix.Control.InvokeHelper.Invoke(this, delegate()
            {
                int i = 0;

                // If SetSource was never called, no type buttons are created and only the trailing
                // row below is added.
                if (_ColumnTypeSourceDic != null)
                {
                    foreach (KeyValuePair<int, string> item in _ColumnTypeSourceDic)
                    {
                        this.Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                        RadioButton RadioButton_Type = new RadioButton();

                        // The Checked handler is attached before IsChecked is set below, so the
                        // preselected type runs RadioButton_Type_Checked at once and loads its
                        // columns.
                        RadioButton_Type.Checked += RadioButton_Type_Checked;
                        RadioButton_Type.Style = this.Resources["S_RadioButton_Column_Type"] as Style;

                        RadioButton_Type.Content = item.Value;
                        // Tag holds the int key, which the Checked handler converts back with
                        // MyConvert.ToInt.
                        RadioButton_Type.Tag = item.Key;

                        // If no key equals _CurrentType (0 unless SetCurrentType was called), no
                        // button starts checked and the panels stay empty until the user picks a
                        // type.
                        if (item.Key == _CurrentType)
                        {
                            RadioButton_Type.IsChecked = true;
                        }

                        this.Grid_ColumnTypes.Children.Add(RadioButton_Type);
                        // Each button sits in its own Auto-height row; with three types the
                        // buttons occupy rows 0, 1 and 2.
                        Grid.SetRow(RadioButton_Type, i);
                        Interlocked.Increment(ref i);
                    }
                }

                // A last row with the default star height takes the remaining space, so the
                // buttons stack at the top of the grid.
                Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition());

                SetBusySign(false);
            });
        }

        /// <summary>
        /// 根据字段配置生成报表列
        /// </summary>
        /// <param name="aModels"></param>
        private void ListView_Report_WorkUI(List<ExColumnConfigModel> aModels)
        {
            try
            {
                // _Dic groups the models by ColumnName, so entries that share a ColumnName
                // collapse into one report row whose IsShow, Name and Type come from the last of
                // them.
                Dictionary<string, ExReportColumnViewModel> _Dic = new Dictionary<string, ExReportColumnViewModel>();

                // _Report_Dic is rebuilt on each call and is only written under the single key
                // Report_Reverse_Type.ToString(), which gathers every model in aModels, duplicates
                // included.
                _Report_Dic.Clear();

                if (aModels != null && aModels.Count > 0)
                {
                    foreach (var item in aModels)
                    {
                        string _Name = item.ColumnName;
                        if (!_Dic.ContainsKey(_Name))
                        {
                            _Dic[_Name] = new ExReportColumnViewModel();
                        }
                        _Dic[_Name].IsShow = item.IsShow;
                        _Dic[_Name].Name = item.Name;

                        if (!_Report_Dic.ContainsKey(ExColumnType.Report_Reverse_Type.ToString()))
                        {
                            _Report_Dic[ExColumnType.Report_Reverse_Type.ToString()] = new List<ExColumnConfigModel>();
                        }

                        _Report_Dic[ExColumnType.Report_Reverse_Type.ToString()].Add(item);

                        _Dic[_Name].MainName = _Name;
                        _Dic[_Name].Type = item.Type;
                    }
                }

                // The report collection is replaced as a whole, then the report master box is set
                // from the tri-state result of HasAllShow_OrNotShow.
                Prilarix.Control.InvokeHelper.Invoke(this, delegate ()
                {
                    _ObservableCollection_Report.Clear();
                    foreach (ExReportColumnViewModel info in _Dic.Values)
                    {
                        _ObservableCollection_Report.Add(info);
                    }

                    // If aModels was null or empty the key was never added after the Clear above,
                    // so the lookup inside HasAllShow_OrNotShow throws KeyNotFoundException.
                    CheckBox_ReportAll.IsChecked = HasAllShow_OrNotShow(ExColumnType.Report_Reverse_Type.ToString());
                });
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        ///  判断是否该类型  FieldsName字段配置的所有字段都不展示 或者 所有字段都展示
        /// </summary>
        /// <returns></returns>
        private bool? HasAllShow_OrNotShow(string aKey)
        {
            // Tri-state value for a master check box: false when no model under the key is shown,
            // true when all are, null for a mix; 2 of 5 shown gives null, and an empty list gives
            // false because the zero-count test comes first.
            List<ExColumnConfigModel> _ExColumnConfigModels = _Report_Dic[aKey].FindAll(x => x.IsShow);

            if (_ExColumnConfigModels == null || _ExColumnConfigModels.Count == 0)
            {
                return false;
            }
            else if (_ExColumnConfigModels.Count == _Report_Dic[aKey].Count)
            {
                return true;
            }
            return null;
        }

        private void SetBusySign(bool aValue)
        {
            try
            {
                // The Visibility change goes through InvokeHelper.Invoke like every other UI write
                // made by the worker methods; the loaders turn the sign on before their work and
                // off on their normal exit paths.
                Prilarix.Control.InvokeHelper.Invoke(this, delegate()
                {
                    this.BusySign.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
                });
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 切换数据列、报表列和固定列的显示
        /// </summary>
        /// <param name="aShowFixText">是否显示固定列标题</param>
        private void SetPanelVisibility(bool aShowFixText)
        {
            try
            {
                // Both radio-button handlers get the same layout, with the data and fixed lists
                // visible and the report list collapsed; only the fixed caption differs, false for
                // report types and !_IsReportTemplate for normal types.
                ListView_Data.Visibility = Visibility.Visible;
                ListView_Report.Visibility = Visibility.Collapsed;
                ListBox_FixedWidth.Visibility = Visibility.Visible;
                TextBlock_Fix.Visibility = aShowFixText ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }


        #endregion




        #region EventHandler

        /// <summary>
        /// 固定列 向 数据列 移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Ctrl_Remove_Click(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The sender's Tag must hold an ExColumnConfigModel; any other Tag value makes the
                // cast throw and the catch logs it.
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }

                ExColumnConfigModel aModel = (ExColumnConfigModel)button.Tag;

                // Moves the model from the fixed collection to the end of the shown collection.
                _ObservableCollection_Fixed.Remove(aModel);
                _ObservableCollection_Left.Add(aModel);
                // SetisFixedConfig clears IsFixed on the stored entry, then
                // UpdateListBox_ShowFiled sorts by Index outside template mode, so the column
                // returns to its stored position instead of staying last.
                SetisFixedConfig(aModel, false);
                UpdateListBox_ShowFiled(_ObservableCollection_Left.ToList());
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 报表类型 RadioButton按钮组中RadioButton的(IsChecked属性)值 改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Report_Type_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                RadioButton RadioButton_Type = sender as RadioButton;
                if (RadioButton_Type == null)
                {
                    return;
                }

                // Report types use the data-list layout with the fixed caption hidden; their
                // report rows are filled by ShowReportFileds.
                SetPanelVisibility(false);

                // MyConvert.ToInt with default 0 turns the Tag back into the type key.
                int _Type = Prilarix.Common.MyConvert.ToInt(RadioButton_Type.Tag, 0);

                // Stored as current before loading because the check-box, drag and Clear handlers
                // later index _ColumnTypeSource_Dic with _CurrentType.
                _CurrentType = _Type;

                string aHeaderText = RadioButton_Type.Content.ToString();

                UpdateReportHeaderText(aHeaderText);
                // Loads on the pool thread helper and also rebuilds the report rows through
                // ListView_Report_WorkUI.
                ShowReportFileds(_Type);
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// Sets the report panel caption; it is the report counterpart of UpdateHeaderText.
        /// </summary>
        private void UpdateReportHeaderText(string aValue)
        {
            try
            {
                TextBlock_ReportHeader.Text = aValue;
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// 动态生成的 RadioButton按钮组中RadioButton的(IsChecked属性)值 改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Type_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                RadioButton RadioButton_Type = sender as RadioButton;
                if (RadioButton_Type == null)
                {
                    return;
                }

                // Same Tag-to-key conversion as the report handler; a Tag that does not convert
                // yields type 0.
                int _Type = Prilarix.Common.MyConvert.ToInt(RadioButton_Type.Tag, 0);

                // _CurrentType must be set before ShowFileds, because the handlers that run after
                // loading look up the stored list by it.
                _CurrentType = _Type;

                SetPanelVisibility(!_IsReportTemplate);

                string aHeaderText = RadioButton_Type.Content.ToString();

                UpdateHeaderText(aHeaderText);
                // ShowFileds merges the fresh GetSource list with the stored entries and fills the
                // right, shown and fixed collections.
                ShowFileds(_CurrentType);
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// Sets the caption of the normal type panel from the selected button's Content.
        /// </summary>
        private void UpdateHeaderText(string aValue)
        {
            try
            {
                TextBlock_Header.Text = aValue;
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// 显示的列 ListBox拖动进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox_ShowFiled_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Reordering happens live while dragging: the cursor point is hit-tested, the hit
                // visual is walked up to its ListBoxItem, and the dragged model is moved next to
                // that item in _ObservableCollection_Left.
                Point p = e.GetPosition(this.ListBox_ShowFiled);
                HitTestResult result = VisualTreeHelper.HitTest(ListBox_ShowFiled, p);
                if (result == null)
                {
                    logger.Error("DragEnter");
                    return;
                }
                ExColumnConfigModel aDataSource = e.Data.GetData(typeof(ExColumnConfigModel)) as ExColumnConfigModel;
                if (aDataSource == null)
                {
                    logger.Error("DragEnter");
                    return;
                }
                // Selecting the dragged model highlights it while it moves; Drop resets
                // SelectedItem to null.
                this.ListBox_ShowFiled.SelectedItem = aDataSource;
                ListBoxItem item = Utils.FindVisualParent<ListBoxItem>(result.VisualHit);
                if (item == null)
                {
                    logger.Error("DragEnter");
                    return;
                }
                ExColumnConfigModel aDataTarget = item.DataContext as ExColumnConfigModel;

                // Entering the dragged item's own container changes nothing.
                if (aDataTarget == aDataSource)
                {
                    return;
                }
                bool aDirection = false;  // false Down  true UP
                // When the target is above the source, the source is removed and inserted at the
                // target's index, taking its place (source 4, target 1 puts the source at 1).
                // Otherwise it is inserted after the target: with source 1 and target 3, the
                // removal moves the target to 2 and the source goes to 3.
                if (ListBox_ShowFiled.Items.IndexOf(aDataTarget) < ListBox_ShowFiled.Items.IndexOf(aDataSource))
                {
                    _ObservableCollection_Left.Remove(aDataSource);
                    _ObservableCollection_Left.Insert(ListBox_ShowFiled.Items.IndexOf(aDataTarget), aDataSource);
                    aDirection = true;
                }
                else
                {
                    _ObservableCollection_Left.Remove(aDataSource);
                    _ObservableCollection_Left.Insert(ListBox_ShowFiled.Items.IndexOf(aDataTarget) + 1, aDataSource);
                }
                //在这里处理从左边固定类型数据 移动到 右边数据类型，固定类型数据也应该删除
                if (_ObservableCollection_Fixed.Contains(aDataSource))
                {
                    // Contains compares by reference, so only the same object held by the fixed
                    // list is removed.
                    _ObservableCollection_Fixed.Remove(aDataSource);
                }
                var fromVertical = item;
                // Scrolls the outer viewer one fixed step in the move direction so the dragged
                // item stays in view; a null item means no scrolling.
                onChangeVertical(fromVertical, aDirection);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }

        }


        /// <summary>
        /// 显示的列 ListBox拖动完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox_ShowFiled_Drop(object sender, DragEventArgs e)
        {
            try
            {
                Point p = e.GetPosition(this.ListBox_ShowFiled);
                HitTestResult result = VisualTreeHelper.HitTest(ListBox_ShowFiled, p);
                if (result == null)
                {
                    return;
                }

                // Drop writes down what DragEnter already arranged: the dragged model is marked
                // shown and not fixed, and its neighbours in the shown collection tell
                // UpdateShowConfigs its new place.
                ExColumnConfigModel dtSource = e.Data.GetData(typeof(ExColumnConfigModel)) as ExColumnConfigModel;
                dtSource.IsShow = true;
                dtSource.IsFixed = false;
                int index = _ObservableCollection_Left.IndexOf(dtSource);
                ExColumnConfigModel previwModel = null;
                // At index 0 there is no previous neighbour and at the last index there is no next
                // one; in a three-item list, index 2 sets only previwModel.
                if (index != 0)
                {
                    previwModel = _ObservableCollection_Left[index - 1];
                }

                ExColumnConfigModel nextModel = null;
                if (index < _ObservableCollection_Left.Count - 1)
                {
                    nextModel = _ObservableCollection_Left[index + 1];
                }
                // In report-template mode both neighbours are passed as null, so UpdateShowConfigs
                // only copies IsShow and IsFixed and leaves every Index unchanged.
                if (_IsReportTemplate)
                {
                    UpdateShowConfigs(dtSource, null, null);
                }
                else
                {
                    UpdateShowConfigs(dtSource, previwModel, nextModel);
                }
                ListBox_ShowFiled.SelectedItem = null;
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 鼠标按住List 内部的数据项目 左键上下拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox_ShowFiled_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The sender is cast to ListBoxItem, so this handler belongs on the item
                // containers; any other sender returns without starting a drag.
                if (Mouse.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }
                ListBoxItem item = sender as ListBoxItem;
                if (item == null)
                {
                    return;
                }
                Point p = Mouse.GetPosition(this.ListBox_ShowFiled);
                // The item's DataContext, the model, becomes the drag payload that DragEnter and
                // Drop read back by type.
                DataObject dataObj = new DataObject(item.DataContext);
                // DoDragDrop blocks until the drag ends, and during it the DragEnter handlers of
                // both lists reorder their collections.
                DragDrop.DoDragDrop(item, dataObj, DragDropEffects.Move);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 根据TypeId标记更新TypeConfigs中的Configs的可显示属性
        /// </summary>
        /// <param name="aCurrendModel">当前配置对象</param>
        /// <param name="aPreviewModel">前集合</param>
        /// <param name="aNextModel">后集合</param>
        private void UpdateShowConfigs(ExColumnConfigModel aCurrendModel, ExColumnConfigModel aPreviewModel, ExColumnConfigModel aNextModel)
        {
            try
            {
                // IsShow and IsFixed are read from the dropped object first, because aCurrendModel
                // is then replaced by the stored entry with the same ColumnName and Type, and the
                // values are copied onto that entry.
                bool IsShow = aCurrendModel.IsShow;
                bool IsFixed = aCurrendModel.IsFixed;
                // The list is taken from the model's own Type key, not from _CurrentType.
                List<ExColumnConfigModel> columns = _ColumnTypeSource_Dic[aCurrendModel.Type];

                aCurrendModel = columns.Find(c => c.ColumnName.Equals(aCurrendModel.ColumnName) && c.Type == aCurrendModel.Type);

                aCurrendModel.IsShow = IsShow;

                aCurrendModel.IsFixed = IsFixed;


                // The rebuild walks the stored list in Index order, skips the moved entry,
                // reinserts it before its next neighbour or else after its previous one, and
                // renumbers from 1.
                List<ExColumnConfigModel> newColumns = new List<ExColumnConfigModel>();


                // For stored A1, B2, C3, D4 with D dropped before B: A becomes 1, D is inserted as
                // 2, B becomes 3 and C becomes 4.
                if (aNextModel != null)
                {
                    int i = 0;
                    foreach (var item in columns.OrderBy((x) => x.Index))
                    {
                        if (!item.ColumnName.Equals(aCurrendModel.ColumnName) || item.Type != aCurrendModel.Type)
                        {
                            if (item.ColumnName.Equals(aNextModel.ColumnName) && item.Type == aNextModel.Type)
                            {
                                aCurrendModel.Index = i + 1;
                                ++i;
                                newColumns.Add(aCurrendModel);
                            }
                            item.Index = i + 1;
                            newColumns.Add(item);
                            ++i;
                        }
                    }
                    columns = newColumns;
                }
                else if (aPreviewModel != null)
                {
                    // For stored A1, B2, C3 with A dropped after B: B becomes 1, A is inserted as
                    // 2, and C becomes 3.
                    int i = 0;
                    foreach (var item in columns.OrderBy((x) => x.Index))
                    {
                        if (!item.ColumnName.Equals(aCurrendModel.ColumnName) || item.Type != aCurrendModel.Type)
                        {
                            item.Index = i + 1;
                            newColumns.Add(item);
                            ++i;
                            if (item.ColumnName.Equals(aPreviewModel.ColumnName) && item.Type == aPreviewModel.Type)
                            {
                                aCurrendModel.Index = i + 1;
                                newColumns.Add(aCurrendModel);
                                ++i;
                            }
                        }
                    }
                    columns = newColumns;
                }

                // With neither neighbour, such as a drop into an empty list, the list is written
                // back in its existing order, so only the copied flags change.
                _ColumnTypeSource_Dic[aCurrendModel.Type] = columns;
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 固定列 ListBox拖动完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox_FixedWidth_Drop(object sender, DragEventArgs e)
        {
            try
            {
                Point p = e.GetPosition(this.ListBox_FixedWidth);
                HitTestResult result = VisualTreeHelper.HitTest(ListBox_FixedWidth, p);
                if (result == null)
                {
                    return;
                }

                // Uses the same neighbour rule as the shown list's Drop, but marks the model
                // fixed, passes it to UpdateFixedConfigs and makes no report-template exception.
                ExColumnConfigModel dtSource = e.Data.GetData(typeof(ExColumnConfigModel)) as ExColumnConfigModel;
                dtSource.IsShow = true;
                dtSource.IsFixed = true;
                int index = _ObservableCollection_Fixed.IndexOf(dtSource);
                ExColumnConfigModel previwModel = null;
                if (index != 0)
                {
                    previwModel = _ObservableCollection_Fixed[index - 1];
                }

                ExColumnConfigModel nextModel = null;
                if (index < _ObservableCollection_Fixed.Count - 1)
                {
                    nextModel = _ObservableCollection_Fixed[index + 1];
                }
                UpdateFixedConfigs(dtSource, previwModel, nextModel);
                ListBox_FixedWidth.SelectedItem = null;
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 固定列 ListBox拖动进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox_FixedWidth_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                Point p = e.GetPosition(this.ListBox_FixedWidth);
                HitTestResult result = VisualTreeHelper.HitTest(ListBox_FixedWidth, p);
                if (result == null)
                {
                    return;
                }

                ExColumnConfigModel aDataSource = e.Data.GetData(typeof(ExColumnConfigModel)) as ExColumnConfigModel;

                if (aDataSource == null)
                {
                    return;
                }

                this.ListBox_FixedWidth.SelectedItem = aDataSource;
                bool aDirection = false;
                // Unlike the shown list, a hit outside every item is allowed here: an empty fixed
                // list accepts the dragged model as its first item, and a non-empty one ignores
                // the enter.
                ListBoxItem item = Utils.FindVisualParent<ListBoxItem>(result.VisualHit);
                FrameworkElement fromVertical;

                if (item != null)
                {
                    ExColumnConfigModel aDataTarget = item.DataContext as ExColumnConfigModel;

                    if (aDataTarget == aDataSource)
                    {
                        return;
                    }
                    // The same remove-and-insert rule as the shown list: take the target's place
                    // when moving up, go after the target when moving down.
                    if (ListBox_FixedWidth.Items.IndexOf(aDataTarget) < ListBox_FixedWidth.Items.IndexOf(aDataSource))
                    {
                        _ObservableCollection_Fixed.Remove(aDataSource);
                        _ObservableCollection_Fixed.Insert(ListBox_FixedWidth.Items.IndexOf(aDataTarget), aDataSource);
                        aDirection = true;
                    }
                    else
                    {
                        _ObservableCollection_Fixed.Remove(aDataSource);
                        _ObservableCollection_Fixed.Insert(ListBox_FixedWidth.Items.IndexOf(aDataTarget) + 1, aDataSource);
                    }
                }
                else
                {
                    //表示没有任何数据
                    if (_ObservableCollection_Fixed == null || _ObservableCollection_Fixed.Count == 0)
                    {
                        _ObservableCollection_Fixed.Insert(0, aDataSource);
                    }
                    else
                    {
                        return;
                    }
                }
                // Moving into the fixed list removes the same object from the shown list, the
                // mirror of the shown list's DragEnter.
                if (_ObservableCollection_Left.Contains(aDataSource))
                {
                    _ObservableCollection_Left.Remove(aDataSource);
                }
                // item is null when the model went into the empty list, and onChangeVertical then
                // returns without scrolling.
                fromVertical = item;
                onChangeVertical(fromVertical, aDirection);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }





        /// <summary>
        /// 鼠标按住List 内部的数据项目 左键上下拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox_FixedWidth_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (Mouse.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }
                ListBoxItem item = sender as ListBoxItem;
                if (item == null)
                {
                    return;
                }
                // Starts a move drag with the item's model, the same way the shown list does, so
                // an item can be dragged from either list into the other.
                DataObject dataObj = new DataObject(item.DataContext);
                DragDrop.DoDragDrop(item, dataObj, DragDropEffects.Move);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 根据拖动位置更新固定列的顺序
        /// </summary>
        /// <param name="aCurrendModel">当前配置对象</param>
        /// <param name="aPreviewModel">前集合</param>
        /// <param name="aNextModel">后集合</param>
        private void UpdateFixedConfigs(ExColumnConfigModel aCurrendModel, ExColumnConfigModel aPreviewModel, ExColumnConfigModel aNextModel)
        {
            try
            {
                // Saves the fixed order: fixed entries are gathered from the stored list of the
                // model's Type and ordered by Index, the moved entry is taken out and put back by
                // its neighbours, and the list overload below renumbers.
                List<ExColumnConfigModel> columns = _ColumnTypeSource_Dic[aCurrendModel.Type];
                List<ExColumnConfigModel> fixedColumns = null;
                // With no neighbours, only fixed entries whose Type equals the model's are
                // gathered; otherwise the filter keeps fixed entries whose Type is _CurrentType or
                // is listed in _ReportTypeList.
                if (aPreviewModel == null && aNextModel == null)
                {
                    fixedColumns = columns.FindAll(c => c.IsFixed && c.Type == aCurrendModel.Type);
                }
                else
                {
                    fixedColumns = columns.FindAll(c => c.IsFixed && (c.Type == _CurrentType ||  _ReportTypeList.Contains(c.Type)));
                }
                fixedColumns = fixedColumns.OrderBy<ExColumnConfigModel, int>((x) => x.Index).ToList();
                bool IsShow = aCurrendModel.IsShow;
                bool IsFixed = aCurrendModel.IsFixed;
                // The flags are read before aCurrendModel is replaced by the stored entry, and
                // that entry is removed from fixedColumns so it is inserted only where the
                // branches below place it.
                aCurrendModel = columns.Find(c => c.ColumnName.Equals(aCurrendModel.ColumnName) && c.Type == aCurrendModel.Type);
                fixedColumns.Remove(aCurrendModel);
                aCurrendModel.IsShow = IsShow;
                aCurrendModel.IsFixed = IsFixed;

                if (aPreviewModel == null && aNextModel == null)
                {
                    // With no neighbours the model becomes the last fixed column.
                    fixedColumns.Add(aCurrendModel);
                    UpdateFixedConfigs(fixedColumns);
                }
                else if (aPreviewModel != null && aNextModel == null)
                {

                    ExColumnConfigModel newFixedPreviewModel = aPreviewModel;
                    // With only a previous neighbour whose Type is not above the model's, the
                    // anchor moves to the last gathered entry with a higher Index than the
                    // neighbour and a lower Type than the model; if none exists, the neighbour
                    // itself is the anchor.
                    if (aPreviewModel.Type <= aCurrendModel.Type)
                    {
                        var list = fixedColumns.FindAll(x => x.Index > aPreviewModel.Index && x.Type < aCurrendModel.Type);

                        if (list != null && list.Count > 0)
                        {
                            newFixedPreviewModel = list.Last();
                        }
                    }


                    List<ExColumnConfigModel> tmp2 = new List<ExColumnConfigModel>();

                    foreach (var item in fixedColumns)
                    {
                        if (!item.ColumnName.Equals(aCurrendModel.ColumnName) || item.Type != aCurrendModel.Type)
                        {
                            tmp2.Add(item);

                            // The anchor match compares ColumnName only, not Type, and the model
                            // is added right after each matching entry.
                            if (item.ColumnName.Equals(newFixedPreviewModel.ColumnName))
                            {
                                tmp2.Add(aCurrendModel);
                            }
                        }
                    }

                    UpdateFixedConfigs(tmp2);

                }
                else
                {
                    // With a next neighbour, the model is inserted before the entry whose
                    // ColumnName equals the neighbour's; fixed A, B, C with C dropped before B
                    // gives A, C, B.
                    List<ExColumnConfigModel> tmp = new List<ExColumnConfigModel>();
                    foreach (var item in fixedColumns)
                    {
                        if (!item.ColumnName.Equals(aCurrendModel.ColumnName) || item.Type != aCurrendModel.Type)
                        {
                            if (item.ColumnName.Equals(aNextModel.ColumnName))
                            {
                                tmp.Add(aCurrendModel);
                            }
                            tmp.Add(item);
                        }
                    }

                    UpdateFixedConfigs(tmp);
                }
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        private void UpdateFixedConfigs(List<ExColumnConfigModel> aModels)
        {
            try
            {
                // Numbers the given fixed entries 1 to n in list order, then appends every other
                // entry of the same type's stored list from n+1 on, so after this call the fixed
                // columns hold the lowest Indexes; fixed C, A over stored A, B, C, D gives C1, A2,
                // B3, D4.
                int j = 0;


                List<ExColumnConfigModel> tmp = new List<ExColumnConfigModel>();
                foreach (ExColumnConfigModel model in aModels)
                {
                    model.Index = j + 1;
                    ++j;
                    tmp.Add(model);
                }

                // The type key comes from the first entry; an empty list throws here, and the
                // catch leaves the stored list unchanged.
                int type = aModels[0].Type;

                // The other entries are appended in their current stored-list order, not by Index.
                foreach (var item in _ColumnTypeSource_Dic[type])
                {
                    if (tmp.Find(c => c.ColumnName.Equals(item.ColumnName) && c.Type == item.Type) == null)
                    {
                        item.Index = j + 1;
                        ++j;
                        tmp.Add(item);
                    }
                }

                // The rebuilt list replaces the dictionary value, so GetResult callers see it
                // through the same dictionary.
                _ColumnTypeSource_Dic[type] = tmp;
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 上移或下移后将拖动物品显示在视野内
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void onChangeVertical(FrameworkElement c, bool e)
        {
            try
            {
                if (c == null)
                {
                    return;
                }
                // Moves ScrollViewer_Content by a fixed step from its current offset: 27 down when
                // e is false, 29 up when e is true.
                var tmp = ScrollViewer_Content.VerticalOffset;
                var p = c.TransformToVisual(ScrollViewer_Content).Transform(new Point(c.Margin.Left, c.Margin.Top));
                if (!e)
                {
                    ScrollViewer_Content.ScrollToVerticalOffset(tmp + 27.0);
                }
                else
                {
                    ScrollViewer_Content.ScrollToVerticalOffset(tmp - 29.0);
                }
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 全部列   选中 或者  取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_All_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The flag stops re-entry, and while it is raised ListView_ColumnType_Method and
                // CheckBox_C_Unchecked return early, so the IsShow changes below are not processed
                // twice.
                if (IsClose_CheckedEvent)
                {
                    return;
                }
                IsClose_CheckedEvent = true;

                // For each column of the current type: hide it, hide its stored entry, clear the
                // stored fixed flag, and remove matching entries (same Type and ColumnName) from
                // the shown and fixed lists.
                foreach (ExColumnConfigModel item in _ObservableCollection_Right)
                {
                    item.IsShow = false;
                    SetShowConfig(item, false);
                    SetisFixedConfig(item, false);

                    ExColumnConfigModel aExColumnConfigModelInLeft = this._ObservableCollection_Left.Find(x => x.Type == item.Type && x.ColumnName == item.ColumnName);
                    ExColumnConfigModel aExColumnConfigModelInFix = _ObservableCollection_Fixed.Find(x => x.Type == item.Type && x.ColumnName == item.ColumnName);

                    if (aExColumnConfigModelInLeft != null)
                    {
                        _ObservableCollection_Left.Remove(aExColumnConfigModelInLeft);
                    }
                    if (aExColumnConfigModelInFix != null)
                    {
                        _ObservableCollection_Fixed.Remove(aExColumnConfigModelInFix);
                    }
                }

                // The fixed list is then emptied completely, including columns of other types.
                if (_ObservableCollection_Fixed.Count > 0)
                {
                    _ObservableCollection_Fixed.Clear();
                }

                // Outside report-template mode the shown list is emptied as well; in template mode
                // the shown columns of other types stay and are passed back through
                // UpdateListBox_ShowFiled.
                if (_ObservableCollection_Left.Count > 0)
                {
                    if (!_IsReportTemplate)
                    {
                        _ObservableCollection_Left.Clear();
                    }
                    UpdateListBox_ShowFiled(this._ObservableCollection_Left.ToList());
                }
                IsClose_CheckedEvent = false;
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        private void CheckBox_All_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsClose_CheckedEvent)
                {
                    return;
                }
                IsClose_CheckedEvent = true;

                // Marks every column of the current type shown, in the model and its stored entry,
                // and appends each to the shown list; UpdateListBox_ShowFiled then sorts outside
                // template mode.
                foreach (ExColumnConfigModel item in _ObservableCollection_Right)
                {
                    item.IsShow = true;
                    SetShowConfig(item, true);
                    _ObservableCollection_Left.Add(item);
                }

                UpdateListBox_ShowFiled(this._ObservableCollection_Left.ToList());
                IsClose_CheckedEvent = false;
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        private void ListView_ColumnType_Method(object sender, RoutedEventArgs e)
        {
            try
            {
                // Returns while a master toggle is running, so CheckBox_All_Checked's own IsShow
                // changes do not add rows a second time.
                if (IsClose_CheckedEvent)
                {
                    return;
                }
                CheckBox CheckBoxColumn = sender as CheckBox;

                if (CheckBoxColumn == null)
                {
                    return;
                }

                // The row's Tag must hold its ExColumnConfigModel; the model is shown in config,
                // appended to the shown list and the list is rebuilt.
                ExColumnConfigModel column = (ExColumnConfigModel)CheckBoxColumn.Tag;
                if (column == null)
                {
                    return;
                }

                SetShowConfig(column, true);

                _ObservableCollection_Left.Add(column);

                UpdateListBox_ShowFiled(_ObservableCollection_Left.ToList());

                // The master box becomes true when no column of _CurrentColumnModels is hidden,
                // with the flag raised so CheckBox_All_Checked returns at once; assigning null
                // raises Indeterminate, which neither All handler listens to.
                if (_CurrentColumnModels.ToList().Find(c => !c.IsShow) == null)
                {
                    IsClose_CheckedEvent = true;
                    CheckBox_All.IsChecked = true;
                    IsClose_CheckedEvent = false;
                }
                else
                {
                    CheckBox_All.IsChecked = null;
                }
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        private void CheckBox_C_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsClose_CheckedEvent)
                {
                    return;
                }

                CheckBox CheckBoxColumn = sender as CheckBox;
                if (CheckBoxColumn == null)
                {
                    return;
                }

                ExColumnConfigModel column = (ExColumnConfigModel)CheckBoxColumn.Tag;
                if (column == null)
                {
                    return;
                }

                // The row's stored entry loses both its shown and fixed flags, and matching
                // entries leave both the shown and fixed lists.
                SetShowConfig(column, false);
                SetisFixedConfig(column, false);

                ExColumnConfigModel aExColumnConfigModelInLeft = this._ObservableCollection_Left.Find(x => x.Type == column.Type && x.ColumnName == column.ColumnName);
                ExColumnConfigModel aExColumnConfigModelInFix = _ObservableCollection_Fixed.Find(x => x.Type == column.Type && x.ColumnName == column.ColumnName);
                if (aExColumnConfigModelInLeft != null)
                {
                    _ObservableCollection_Left.Remove(aExColumnConfigModelInLeft);
                }
                if (aExColumnConfigModelInFix != null)
                {
                    _ObservableCollection_Fixed.Remove(aExColumnConfigModelInFix);
                }


                // The master box becomes false with the flag raised when nothing in
                // _CurrentColumnModels is shown; otherwise it becomes indeterminate.
                if (_CurrentColumnModels.ToList().Find(c => c.IsShow) == null)
                {
                    IsClose_CheckedEvent = true;
                    CheckBox_All.IsChecked = false;
                    IsClose_CheckedEvent = false;
                }
                else
                {
                    CheckBox_All.IsChecked = null;
                }
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// 报表列 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_ReportAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsClose_CheckedEvent)
                {
                    return;
                }
                IsClose_CheckedEvent = true;

                // Only flips IsShow on each report row; this method updates neither the shown list
                // nor the stored config. While the flag is raised, CheckBoxIsCheckedHandler and
                // the master-box part of ListView_C_Unchecked_To_Report are skipped.
                foreach (ExReportColumnViewModel item in _ObservableCollection_Report)
                {
                    item.IsShow = true;
                }

                IsClose_CheckedEvent = false;
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// 报表列 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_ReportAll_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsClose_CheckedEvent)
                {
                    return;
                }
                IsClose_CheckedEvent = true;

                // Counterpart of the report select-all: clears IsShow on every report row under
                // the raised flag and changes nothing else.
                foreach (ExReportColumnViewModel item in _ObservableCollection_Report)
                {
                    item.IsShow = false;
                }

                IsClose_CheckedEvent = false;
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// 报表列 选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_C_Method(object sender, RoutedEventArgs e)
        {
            try
            {
                var aCheckBox = sender as CheckBox;
                if (aCheckBox == null)
                {
                    return;
                }
                var aModel = (ExReportColumnViewModel)aCheckBox.Tag;
                if (aModel == null)
                {
                    return;
                }
                // Maps the report row back to a config model by MainName (the grouped ColumnName)
                // and Type under the single _Report_Dic key; only the first match is shown even
                // when several models share the name.
                ExColumnConfigModel _Need = _Report_Dic[ExColumnType.Report_Reverse_Type.ToString()].Find(x => x.ColumnName.Equals(aModel.MainName) && x.Type == aModel.Type);
                if (_Need == null)
                {
                    return;
                }
                _Need.IsShow = true;
                SetShowConfig(_Need, true);
                // The model is appended inside InvokeHelper.Invoke; then UpdateListBox_ShowFiled
                // rebuilds the list and CheckBoxIsCheckedHandler sets the report master box.
                Prilarix.Control.InvokeHelper.Invoke(this, delegate ()
                {
                    this._ObservableCollection_Left.Add(_Need);
                });

                UpdateListBox_ShowFiled(_ObservableCollection_Left.ToList());
                Prilarix.Control.InvokeHelper.Invoke(this, () => CheckBoxIsCheckedHandler());

            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 报表列 Tap下的全部列全不选后，报表列全不选 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_C_Unchecked_To_Report(object sender, RoutedEventArgs e)
        {
            try
            {
                var aCheckBox = sender as CheckBox;
                if (aCheckBox == null)
                {
                    return;
                }

                var aModel = (ExReportColumnViewModel)aCheckBox.Tag;
                if (aModel == null)
                {
                    return;
                }

                ExColumnConfigModel _Need = _Report_Dic[ExColumnType.Report_Reverse_Type.ToString()].Find(x => x.ColumnName.Equals(aModel.MainName) && x.Type == aModel.Type);

                if (_Need == null)
                {
                    return;
                }

                // The matched model is hidden in place and in the stored config, its fixed flag is
                // cleared, and it is removed from the shown list.
                _Need.IsShow = false;
                SetShowConfig(_Need, false);
                SetisFixedConfig(_Need, false);


                Prilarix.Control.InvokeHelper.Invoke(this, delegate ()
                {
                    this._ObservableCollection_Left.Remove(_Need);

                    // While a report master toggle runs, the master box is left alone; otherwise
                    // it becomes false with the flag raised when no report model is shown, and
                    // indeterminate when some are.
                    if (IsClose_CheckedEvent)
                    {
                        return;
                    }

                    if (_Report_Dic[ExColumnType.Report_Reverse_Type.ToString()].Find(x => x.IsShow == true) == null)
                    {
                        IsClose_CheckedEvent = true;
                        CheckBox_ReportAll.IsChecked = false;
                        IsClose_CheckedEvent = false;
                    }
                    else
                    {
                        CheckBox_ReportAll.IsChecked = null;
                    }
                });
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// Button按钮交互23_1-23_5 删除左下角列单个字段  4-9
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_Del_Left(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var aButton = sender as Button;

                if (aButton == null)
                {
                    return;
                }

                // The delete button's Tag carries the shown model; it is removed from the shown
                // list, and the check mark is cleared according to where the column is listed.
                ExColumnConfigModel _Model = (ExColumnConfigModel)aButton.Tag;

                _ObservableCollection_Left.Remove(_Model);


                String _Name = _Model.ColumnName;

                // There are three cases: a model whose Type is not _CurrentType is hidden on
                // itself; a current non-report column hides the right-list row with the same
                // ColumnName; a current report column clears a flag on its report row.
                if (_Model.Type != _CurrentType)
                {
                    _Model.IsShow = false;
                }
                else if (!_ReportTypeList.Contains(_Model.Type))
                {
                    _ObservableCollection_Right.ToList().Find(x => x.ColumnName.Equals(_Model.ColumnName)).IsShow = false;
                }
                else
                {
                    // For report columns the Name suffix chooses the report-row flag to clear
                    // (IsCMPRShow, IsCMPVShow, IsCMPShow, or IsShow when no suffix matches); for
                    // the suffixed cases the last four characters of ColumnName are cut off to get
                    // MainName, so a 10-character ColumnName keeps its first 6.
                    int length = _Model.ColumnName.Length;

                    if (_Model.Name.EndsWith("(昨)"))
                    {
                        _Name = _Model.ColumnName.Remove(length - 4, 4);
                        _ObservableCollection_Report.ToList().Find(x => x.MainName.Equals(_Name)).IsCMPRShow = false;
                    }
                    else if (_Model.Name.EndsWith("(今)"))
                    {
                        _Name = _Model.ColumnName.Remove(length - 4, 4);
                        _ObservableCollection_Report.ToList().Find(x => x.MainName.Equals(_Name)).IsCMPVShow = false;
                    }
                    else if (_Model.Name.EndsWith("(总)"))
                    {
                        _Name = _Model.ColumnName.Remove(length - 4, 4);
                        _ObservableCollection_Report.ToList().Find(x => x.MainName.Equals(_Name)).IsCMPShow = false;
                    }
                    else
                    {
                        _ObservableCollection_Report.ToList().Find(x => x.MainName.Equals(_Name)).IsShow = false;
                    }
                }

                // Hides the stored entry; SetShowConfig searches only _CurrentType's list, so a
                // model of another type is found only if that list holds an entry with its Type
                // and ColumnName.
                SetShowConfig(_Model, false);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        private void ListBox_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            try
            {
                // A new MouseWheel event with the same device, timestamp and delta is raised on
                // ScrollViewer_Content with the list box as source, so wheel input over either
                // list scrolls the whole panel.
                System.Windows.Input.MouseWheelEventArgs eSon = new System.Windows.Input.MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);

                eSon.RoutedEvent = System.Windows.Controls.Control.MouseWheelEvent;
                eSon.Source = sender;

                ScrollViewer_Content.RaiseEvent(eSon);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);

            }
        }

        /// <summary>
        /// 清空配置，恢复默认字段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Clear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Asks the host for the current type's columns again; a null or empty answer keeps
                // the user's edits.
                List<ExColumnConfigModel> aExColumnConfigModels = GetSource?.Invoke(_CurrentType);
                if (aExColumnConfigModels == null || aExColumnConfigModels.Count == 0)
                {
                    return;
                }

                // Replacing the stored list drops every IsShow, IsFixed and Index edit for this
                // type, and ShowFileds then merges a fresh GetSource list against these replaced
                // entries.
                _ColumnTypeSource_Dic[_CurrentType] = aExColumnConfigModels;
                ShowFileds(_CurrentType);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }


        #endregion

        #region SetConfig



        /// <summary>
        /// 根据构造方法设置左边显示的列
        /// </summary>
        /// <param name="value"></param>
        private void SetShowConfig(ExColumnConfigModel aModel, bool value)
        {
            try
            {
                // Looks only in the _CurrentType list, matching on Type and ColumnName, and writes
                // IsShow on the stored entry, which may be a different object from aModel; with no
                // match it returns without a change.
                ExColumnConfigModel aListModel = _ColumnTypeSource_Dic[_CurrentType].Find(c => c.Type == aModel.Type && c.ColumnName == aModel.ColumnName);

                if (aListModel == null)
                {
                    return;
                }
                aListModel.IsShow = value;
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 根据构造方法设置右边固定宽度列
        /// </summary>
        /// <param name="value"></param>
        private void SetisFixedConfig(ExColumnConfigModel aModel, bool value)
        {
            try
            {
                // Same lookup as SetShowConfig; when no entry matches, the assignment throws and
                // the catch logs it.
                ExColumnConfigModel aListModel = _ColumnTypeSource_Dic[_CurrentType].Find(c => c.Type == aModel.Type && c.ColumnName == aModel.ColumnName);

                aListModel.IsFixed = value;
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }


        /// <summary>
        /// 外面来控制UI更新和数据重新赋值
        /// </summary>
        /// <param name="aType"></param>
        private void ShowFileds(int aType)
        {
            try
            {
                // Turns the busy sign on and hands UpdateFieldsWorkUI to ThreadHelper.Pool under
                // the name ShowFileds; the worker turns the sign off.
                SetBusySign(true);
                //后台执行完 数据准备 再更新 数据 UI
                Prilarix.Common.ThreadHelper.Pool(() => UpdateFieldsWorkUI(aType), "ShowFileds");
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }



        /// <summary>
        /// 后台准备字段配置数据，再更新界面
        /// </summary>
        /// <param name="c"></param>
        private void UpdateFieldsWorkUI(object c)
        {
            try
            {
                // The type arrives as object and is converted back with default 0.
                int aType = Prilarix.Common.MyConvert.ToInt(c, 0);

                List<ExColumnConfigModel> _Source = GetSource?.Invoke(aType);

                if (_Source == null)
                {
                    SetBusySign(false);
                    return;
                }
                // _CurrentColumnModels keeps the fresh list for the master-box checks in the row
                // check-box handlers.
                _CurrentColumnModels = _Source;

                List<ExColumnConfigModel> aListBoxShowModels = new List<ExColumnConfigModel>();
                List<ExColumnConfigModel> aListBoxFixModels = new List<ExColumnConfigModel>();

                Prilarix.Control.InvokeHelper.Invoke(this, delegate ()
                {
                    try
                    {
                        List<ExColumnConfigModel> _Dic;
                        // If the type is missing from the dictionary the merge is skipped, the
                        // _Source items keep the flags GetSource gave them, and the rest of the
                        // method still runs.
                        if (!_ColumnTypeSource_Dic.TryGetValue(aType, out _Dic))
                        {
                            return;
                        }

                        foreach (ExColumnConfigModel item in _Source)
                        {
                            // Merge rule: each fresh item takes IsShow, IsFixed, Index and Type
                            // from the stored entry with the same ColumnName and Type; an item
                            // without one falls back to IsDefaultShow and keeps its own IsFixed
                            // and Index.
                            ExColumnConfigModel result = _Dic.Find(x => x.ColumnName.Equals(item.ColumnName) && x.Type == item.Type);
                            if (result == null)
                            {
                                item.IsShow = item.IsDefaultShow;
                            }
                            else
                            {
                                item.IsShow = result.IsShow;
                                item.IsFixed = result.IsFixed;
                                item.Index = result.Index;
                                item.Type = result.Type;
                            }
                        }
                    }
                    catch (Exception aex)
                    {
                        logger.Error(GetLogMessage.Get(), aex);
                    }
                });

                // The right list is filled from the merged items, which may be different objects
                // from the stored entries; this is why the handlers write back through
                // SetShowConfig and SetisFixedConfig by lookup.
                UpdateColumnTypeAlls(_Source);

                // In report-template mode the split below uses every stored entry of every type
                // instead of the fresh list, so shown columns of all types appear together.
                if (_IsReportTemplate)
                {
                    _Source = new List<ExColumnConfigModel>();

                    foreach (var item in _ColumnTypeSource_Dic.Values)
                    {
                        foreach (ExColumnConfigModel model in item)
                        {
                            _Source.Add(model);
                        }
                    }
                }

                // Each shown item lands in one list, the fixed list when IsFixed and the shown
                // list otherwise; hidden items go to neither.
                foreach (var item in _Source)
                {
                    if (item.IsShow)
                    {
                        if (item.IsFixed)
                        {
                            aListBoxFixModels.Add(item);
                        }
                        else
                        {
                            aListBoxShowModels.Add(item);
                        }
                    }
                }

                // Both update methods sort by Index before replacing their collections, the shown
                // list only outside template mode.
                UpdateListBox_ShowFiled(aListBoxShowModels);
                UpdateListBox_FixedWidth(aListBoxFixModels);
                SetBusySign(false);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 报表类型：后台准备数据，再更新界面
        /// </summary>
        /// <param name="aType"></param>
        private void ShowReportFileds(int aType)
        {
            try
            {
                // Report counterpart of ShowFileds; the name passed to ThreadHelper.Pool is also
                // ShowFileds.
                SetBusySign(true);
                Prilarix.Common.ThreadHelper.Pool(() => UpdateReportFieldsWorkUI(aType), "ShowFileds");
            }
            catch (Exception aex)
            {
                logger.Error("", aex);
            }
        }

        /// <summary>
        /// 报表类型的字段配置赋值，并生成报表列
        /// </summary>
        /// <param name="c"></param>
        private void UpdateReportFieldsWorkUI(object c)
        {
            try
            {
                int aType = Prilarix.Common.MyConvert.ToInt(c, 0);

                List<ExColumnConfigModel> _Source = GetSource?.Invoke(aType);

                if (_Source == null)
                {
                    SetBusySign(false);
                    return;
                }
                _CurrentColumnModels = _Source;

                List<ExColumnConfigModel> aListBoxShowModels = new List<ExColumnConfigModel>();

                Prilarix.Control.InvokeHelper.Invoke(this, delegate ()
                {
                    List<ExColumnConfigModel> _Dic;
                    if (!_ColumnTypeSource_Dic.TryGetValue(aType, out _Dic))
                    {
                        return;
                    }

                    // Differs from the normal merge: an empty stored list skips the merge, Type is
                    // never copied, and IsFixed and Index are copied only from a stored match.
                    if (_Dic != null && _Dic.Count > 0)
                    {
                        foreach (ExColumnConfigModel item in _Source)
                        {
                            ExColumnConfigModel result = _Dic.Find(x => x.ColumnName.Equals(item.ColumnName) && x.Type == item.Type);
                            if (result != null)
                            {
                                item.IsShow = result.IsShow;
                                item.IsFixed = result.IsFixed;
                                item.Index = result.Index;
                            }
                            else
                            {
                                item.IsShow = item.IsDefaultShow;
                            }
                        }
                    }

                    // Fixed items are not split out here; every shown item goes into the shown
                    // list, and the fixed collection keeps its previous contents.
                    foreach (ExColumnConfigModel item in _Source)
                    {
                        if (item.IsShow)
                        {
                            aListBoxShowModels.Add(item);
                        }
                    }
                });

                UpdateListBox_ShowFiled(aListBoxShowModels);
                // ListView_Report_WorkUI then groups the whole fresh list, shown and hidden, into
                // report rows and rebuilds _Report_Dic.
                ListView_Report_WorkUI(_Source);
                SetBusySign(false);
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 按类型取出显示的列，分为数据列和固定列
        /// </summary>
        /// <param name="aType">类型</param>
        /// <param name="aListBoxShowModels">数据列</param>
        /// <param name="aListBoxFixModels">固定列，为空时全部放入数据列</param>
        /// <param name="aIsSkipCompare">是否跳过对比列</param>
        private void FillShowModels(int aType, List<ExColumnConfigModel> aListBoxShowModels, List<ExColumnConfigModel> aListBoxFixModels = null, bool aIsSkipCompare = false)
        {
            // Collects shown entries of one type from the stored dictionary; with no fixed list
            // they all go to aListBoxShowModels, otherwise they are split by IsFixed.
            List<ExColumnConfigModel> aModels = _ColumnTypeSource_Dic[aType].FindAll(c => c.IsShow && c.Type == aType);
            if (aModels == null)
            {
                return;
            }

            if (aListBoxFixModels == null)
            {
                aListBoxShowModels.AddRange(aModels);
                return;
            }

            foreach (ExColumnConfigModel item in aModels)
            {
                // With aIsSkipCompare set, entries whose ColumnName starts with any of the three
                // prefixes are left out of both lists; this filter runs only when a fixed list is
                // given.
                if (aIsSkipCompare && (item.ColumnName.StartsWith("Prefix_A") || item.ColumnName.StartsWith("Prefix_B") || item.ColumnName.StartsWith("Prefix_C")))
                {
                    continue;
                }

                if (item.IsFixed)
                {
                    aListBoxFixModels.Add(item);
                }
                else
                {
                    aListBoxShowModels.Add(item);
                }
            }
        }

        /// <summary>
        /// 为ColumnTypeAll赋值
        /// </summary>
        /// <param name="aExColumnConfigModels"></param>
        private void UpdateColumnTypeAlls(List<ExColumnConfigModel> aExColumnConfigModels)
        {
            try
            {
                // Ordering by OriIndex rather than Index keeps the right list in the columns'
                // original order, whatever order the user dragged them into.
                aExColumnConfigModels = aExColumnConfigModels.OrderBy<ExColumnConfigModel, int>((x) => x.OriIndex).ToList();

                Prilarix.Control.InvokeHelper.Invoke(this, delegate ()
                {
                    _ObservableCollection_Right.Clear();
                    foreach (ExColumnConfigModel item in aExColumnConfigModels)
                    {
                        _ObservableCollection_Right.Add(item);
                    }

                    // Master box: false when none are shown, true when all are, null otherwise; 0
                    // of 4 gives false, 4 of 4 true, 1 of 4 null, and an empty list false. The
                    // flag is not raised here, so a change to true or false runs the All handlers.
                    List<ExColumnConfigModel> aShowytConfigModels = aExColumnConfigModels.FindAll(c => c.IsShow);

                    if (aShowytConfigModels == null || aShowytConfigModels.Count == 0)
                    {
                        CheckBox_All.IsChecked = false;
                    }
                    else if (aShowytConfigModels.Count == aExColumnConfigModels.Count)
                    {
                        CheckBox_All.IsChecked = true;
                    }
                    else
                    {
                        CheckBox_All.IsChecked = null;
                    }
                });
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 为listView.ItemsSource赋值
        /// </summary>
        /// <param name="aListBoxShowModels"></param>
        private void UpdateListBox_ShowFiled(List<ExColumnConfigModel> aListBoxShowModels)
        {
            try
            {
                // Outside report-template mode the list is sorted by Index first; in template mode
                // the given order is kept. The collection is then cleared and refilled, so callers
                // pass _ObservableCollection_Left.ToList(), a copy that survives the Clear.
                if (!_IsReportTemplate)
                {
                    aListBoxShowModels = aListBoxShowModels.OrderBy<ExColumnConfigModel, int>((x) => x.Index).ToList();
                }
                Prilarix.Control.InvokeHelper.Invoke(this, delegate ()
                {
                    try
                    {
                        _ObservableCollection_Left.Clear();

                        foreach (ExColumnConfigModel item in aListBoxShowModels)
                        {
                            _ObservableCollection_Left.Add(item);
                        }
                    }
                    catch (Exception aex)
                    {
                        logger.Error(GetLogMessage.Get(), aex);
                    }
                });
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        /// <summary>
        /// 为FixedListBox.ItemsSource赋值
        /// </summary>
        /// <param name="aListBoxFixModels"></param>
        private void UpdateListBox_FixedWidth(List<ExColumnConfigModel> aListBoxFixModels)
        {

            try
            {
                // The fixed list is always sorted by Index, in template mode too, before the
                // collection is cleared and refilled.
                aListBoxFixModels = aListBoxFixModels.OrderBy<ExColumnConfigModel, int>((x) => x.Index).ToList();

                Prilarix.Control.InvokeHelper.Invoke(this, delegate ()
                {
                    try
                    {
                        _ObservableCollection_Fixed.Clear();

                        foreach (ExColumnConfigModel item in aListBoxFixModels)
                        {
                            _ObservableCollection_Fixed.Add(item);
                        }
                    }
                    catch (Exception aex)
                    {
                        logger.Error(GetLogMessage.Get(), aex);
                    }
                });
            }
            catch (Exception aex)
            {
                logger.Error(GetLogMessage.Get(), aex);
            }
        }

        #endregion

        /// <summary>
        /// 判断报表列是否全选了，全选显示勾，一旦有没有选中的要有一个取消
        /// </summary>
        private void CheckBoxIsCheckedHandler()
        {
            if (IsClose_CheckedEvent)
            {
                return;
            }
            // Sets the report master box to true under the raised flag when no report model is
            // hidden, so CheckBox_ReportAll_Checked returns at once; otherwise it becomes
            // indeterminate. It never sets false, which ListView_C_Unchecked_To_Report does.
            if (_Report_Dic[ExColumnType.Report_Reverse_Type.ToString()].Find(x => x.IsShow == false) == null)
            {
                IsClose_CheckedEvent = true;
                CheckBox_ReportAll.IsChecked = true;
                IsClose_CheckedEvent = false;
            }
            else
            {
                CheckBox_ReportAll.IsChecked = null;
            }
        }
    }
}
