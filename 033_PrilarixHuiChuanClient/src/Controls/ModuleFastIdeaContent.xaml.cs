/*
 * Keeps a working list of ad ideas (IdeaGridItem) in DataGrid_Idea and lets the user build it: add
 * through a creation popup, import through a selection popup, edit one field per row or in bulk,
 * delete rows, and filter the grid by style from a group box. Two lists are shared by every
 * handler: _mDataList holds all ideas, and _mSelectedDataList mirrors the style-filtered subset
 * that the filter last produced. Edits change the row objects in place, so both lists see the new
 * values, and then rebind the grid. The host feeds in accounts, initial data, the plan count, plan
 * names and the local-video flag before the user acts. It reads the outcome through GetValue or
 * ResultFilter, which fail on an empty list and, when more than one plan was counted, on an empty
 * grid selection.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client;
using QuaveNor.Feed.Lanmenia;
using Prilarix.SDKV3.Huichuan;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Timer = System.Timers.Timer ;


namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleFastIdeaContent.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleFastIdeaContent : UserControlPopup, IResultFilter<List<IdeaGridItem>>
    {
        /// <summary>
        /// Passed to ModuleIdeaContentNew and ModuleIdeaSelect when they are built. The style
        /// filter also reads it to decide whether the HalfTitle column shows. Popups read it only
        /// when they are created, so a later change affects only popups opened afterwards.
        /// </summary>
        EObjectiveType _mObjectiveType = EObjectiveType.旅游推广;
        public EObjectiveType mObjectiveType
        {
            get { return _mObjectiveType; }
            set { _mObjectiveType = value; }
        }
        /// <summary>
        /// Used only when the import popup ModuleIdeaSelect is created.
        /// </summary>
        EOptTarget _mOptTarget = EOptTarget.点击;
        public EOptTarget mOptTarget
        {
            get { return _mOptTarget; }
            set { _mOptTarget = value; }
        }
        /// <summary>
        /// The keys are account ids. Every add, import and single-row edit handler stops with a
        /// prompt while this is null or empty. The add and single-row edit handlers forward only
        /// the keys to SetAccount, while the import popup receives the whole dictionary.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// The full idea list. SetValue and Clear empty it in place instead of replacing it, so
        /// this one instance stays shared by the grid bindings and every handler that indexes into
        /// it.
        /// </summary>
        List<IdeaGridItem> _mDataList = new List<IdeaGridItem>();
        /// <summary>
        /// Replaced by ShowPlanName. When it is non-empty, each idea returned by the creation popup
        /// is added once per name instead of once.
        /// </summary>
        List<string> mPlanNames = new List<string>();
        /// <summary>
        /// Rebuilt by the style filter from the subset it shows. Row edits patch it at the same
        /// position so the grid can be rebound to the filtered view.
        /// </summary>
        ObservableCollection<IdeaGridItem> _mSelectedDataList = new ObservableCollection<IdeaGridItem>();

        /// <summary>
        /// Set by GetCount. When it is greater than 1, GetValue returns only the rows selected in
        /// the grid rather than the whole list.
        /// </summary>
        int _SelectedItemCount = 0;


        /// <summary>
        /// 弹窗结果集
        /// </summary>
        public Result<List<IdeaGridItem>> Result { get; private set; } = new Result<List<IdeaGridItem>>();

        /// <summary>
        /// Attaches the add, clear and delete buttons, the grid's total-count event and the style
        /// filter. InitializeComponent must run first because the named elements it references are
        /// created there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleFastIdeaContent()
        {
            InitializeComponent();

            this.Button_IdeaAdd.Click += Button_IdeaAdd_Click;
            this.Button_IdeaClear.Click += Button_IdeaClear_Click;
            this.Button_IdeaDelete.Click += Button_IdeaDelete_Click;
            this.DataGrid_Idea.TotalCountChanged += DataGrid_FastIdea_TotalCountChanged;
            this.JwGroupBox_IdeaSelect.SelectionChanged += JwGroupBox_IdeaSelect_SelectionChanged;
        }

        /// <summary>
        /// obj is the count reported by the grid. Zero hides the four bulk-edit buttons and any
        /// other value shows them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DataGrid_FastIdea_TotalCountChanged(int obj)
        {
            JwButton_EditIdeaTitle.Visibility = obj == 0 ? Visibility.Collapsed : Visibility.Visible;
            JwButton_EditIdeaHalfTitle.Visibility = obj == 0 ? Visibility.Collapsed : Visibility.Visible;
            JwButton_EditIdeaSource.Visibility = obj == 0 ? Visibility.Collapsed : Visibility.Visible;
            JwButton_EditIdeaDescription.Visibility = obj == 0 ? Visibility.Collapsed : Visibility.Visible;

            // The summary counts come from _mDataList, not from obj, so while the grid shows a
            // filtered subset the text still reports the totals of the full list. For example,
            // three 图片 ideas and one 视频 idea give "创意(4个)；图片(3个)；组图(0个)；视频(1个)…".
            if (obj > 0 || _mDataList.Count > 0)
            {
                var allCount = _mDataList.Count;
                // Each style is counted with its own FindAll pass over the full list, so the list
                // is scanned once per style.
                var image = _mDataList.FindAll(t => t.Style == EIdeaStyle.图片).Count;
                var imagegroup = _mDataList.FindAll(t => t.Style == EIdeaStyle.组图).Count;
                var video = _mDataList.FindAll(t => t.Style == EIdeaStyle.视频).Count;
                var window = _mDataList.FindAll(t => t.Style == EIdeaStyle.弹窗).Count;
                var other = _mDataList.FindAll(t => t.Style == EIdeaStyle.侧边栏).Count;
                var wechatvideo = _mDataList.FindAll(t => t.Style == EIdeaStyle.广告化视频).Count;
                var sidebar = _mDataList.FindAll(t => t.Style == EIdeaStyle.微信视频号).Count;

                JwGroupBox_IdeaSelect.ItemsText = $"创意({allCount}个)；图片({image}个)；组图({imagegroup}个)；视频({video}个)；弹窗({window}个)；侧边栏({other})；视频号视频({wechatvideo}个)；广告化视频({sidebar}个)";
            }
            else
            {
                // This branch is reached only when both the grid count and the list are empty. It
                // shows fixed zero counts for the first five styles followed by 等等.
                JwGroupBox_IdeaSelect.ItemsText = $"创意(0个)；图片(0个)；组图(0个)；视频(0个)；弹窗(0个)等等";
            }
        }

        /// <summary>
        /// 获取结果集
        /// </summary>
        /// <returns></returns>
        public Result<List<IdeaGridItem>> GetValue()
        {
            // An empty list fails with a message before the grid selection is looked at.
            if (_mDataList.Count <= 0)
                return this.Result.Fail("没有添加创意！");
            else
            {
                // A new list is built from the same item references, so later adds or removals in
                // the control do not change the list that was returned. Edits to the items
                // themselves are still visible through it.
                List<IdeaGridItem> result = new List<IdeaGridItem>(_mDataList);

                // For example, after GetCount received three items and the user selected two rows,
                // only those two rows are returned. With a count of 0 or 1, the whole list is
                // returned.
                if (_SelectedItemCount > 1) //多个计划的情况选择创意，只取选中的，为1的时候，默认选中第一条
                {
                    var selectedItems = this.DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
                    if (selectedItems.Count == 0 || selectedItems == null)
                        return this.Result.Fail("请选择创意！");
                    else
                        result = selectedItems;
                }

                // Result is the same object on every call. Success and Fail are called on it, and
                // whatever they return is handed back.
                return this.Result.Success(result);
            }
        }

        /// <summary>
        /// 设置结果值
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(List<IdeaGridItem> aData)
        {
            // Passing null empties the list through Clear instead of binding null to the grid.
            if (aData == null)
            {
                this.Clear();
            }
            else
            {
                // The contents are replaced in place so the _mDataList instance stays the one
                // shared by the grid and the handlers.
                _mDataList.Clear();
                _mDataList.AddRange(aData);
                foreach (var t in _mDataList)
                {
                    // Rows with an existing IdeaID are disabled. The bulk title edit later skips
                    // rows whose RowIsDisabled is set.
                    if (t.IdeaID > 0)//有创意ID的时候
                    {
                        t.SetDisabled();

                    }
                }
                // _mSelectedDataList is not refreshed here, so it keeps the previous filtered
                // subset until the style selection changes.
                this.DataGrid_Idea.ItemsSource = _mDataList;
            }
        }

        /// <summary>
        /// The popup host calls this, so its success or failure follows the same rules as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Empties the full list in place and rebinds it, with no confirmation. Only the clear
        /// button asks first. _mSelectedDataList is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            _mDataList.Clear();
            DataGrid_Idea.ItemsSource = _mDataList;
        }

        #region 按钮事件

        /// <summary>
        /// Removes the rows selected in the grid from the full list. Any exception is logged and is
        /// not shown to the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Button_IdeaDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DataGrid_Idea.SelectedCount <= 0)
                    JwMessageBox.Show("请至少选择一个创意！");
                else
                {
                    // Rows are matched by GetKey, so every item whose key equals a selected row's
                    // key is removed, including any that share a key with a selected row.
                    List<string> _Keys = this.DataGrid_Idea.GetSelectedKeysList();
                    _mDataList.RemoveAll(t => { return _Keys.Contains(t.GetKey()); });
                    // Only the full list is rebound. _mSelectedDataList still holds the removed
                    // items until the filter runs again.
                    DataGrid_Idea.ItemsSource = _mDataList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除创意失败！", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Button_IdeaClear_Click(object sender, RoutedEventArgs e)
        {
            // Any answer other than Yes leaves the list untouched.
            if (JwMessageBox.Show("确定清除所有创意？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                this.Clear();
        }

        /// <summary>
        /// Opens the creation popup for the selected accounts and appends what it returns, fanned
        /// out over mPlanNames. Failures are logged only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Button_IdeaAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count <= 0)
                {
                    JwMessageBox.Show("请先选择账户！", "提示");
                    return;
                }

                // Only the account ids are collected. The account names in the dictionary values
                // are not passed to the creation popup.
                List<long> _Accs = new List<long>();

                var ideasNew = new ModuleIdeaContentNew(mObjectiveType)
                {
                    Width = 800,
                    Height = 585,
                };             

                List<ModuleIdeaContentValue> resultDatas;

                foreach (var t in DicSelectedAccs)
                {
                    _Accs.Add(t.Key);
                }

                // The accounts are set before the dialog is shown so the popup opens already
                // scoped to them.
                ideasNew.SetAccount(_Accs);

                // A false result means the dialog was cancelled, so nothing is added.
                if (ShellWindow.PopupShowDialog("新建创意", ideasNew, Window.GetWindow(this)) == false)
                    return;

                resultDatas = ideasNew.Result.Data;

                if (resultDatas == null)
                    return;

                // Each returned value becomes a grid row, and the value object itself is stored as
                // IdeaContent. The import handler stores r.Copy() instead.
                foreach (ModuleIdeaContentValue give in resultDatas)
                {
                    IdeaGridItem _idea = new IdeaGridItem
                    {
                        IdeaContent = give,
                        IdeaTitle = give.Title,
                        HalfTitle =  give.HalfTitle,
                        Source = give.Source,
                        Description = give.Description,
                        Image1 = give.Image1, 
                        Image2 = give.Image2,
                        Image3 = give.Image3,
                        Style = give.Style,
                        VideoUri = give.VideoUri,
                        Image1Name = give.Image1Name,
                        Image2Name = give.Image2Name,
                        Image3Name = give.Image3Name,
                        VideoName = give.VideoName,
                    };
                    // For example, two plan names and three returned ideas add six rows, each a
                    // CopyNew of the template with PlanName set. The template itself is never
                    // added in this branch.
                    if (mPlanNames != null && mPlanNames.Count > 0)
                    {
                        foreach (string planName in mPlanNames)
                        {
                            var _idea_plan = _idea.CopyNew();
                            _idea_plan.PlanName = planName;
                            _mDataList.Add(_idea_plan);
                        }
                    }
                    else
                        _mDataList.Add(_idea);
                }

                // The full list is rebound after adding, so the grid leaves any style filter that
                // was applied.
                DataGrid_Idea.ItemsSource = _mDataList;

                var type = ideasNew.JwGroupBox_Style.GetSelectedItem().Value;
            }
            catch (Exception ex)
            {
                LogHelper.Error("创建创意失败！", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Button_IdeaEdit_Click(object sender, RoutedEventArgs e)
        {
            // Imports existing ideas chosen in ModuleIdeaSelect for the selected accounts and
            // appends them. Failures are logged only.
            try
            {
                if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count <= 0)
                {
                    JwMessageBox.Show("请先选择账户！", "提示");
                    return;
                }


                // The import popup receives the whole account dictionary plus the objective type
                // and optimisation target.
                ModuleIdeaSelect _ModuleIdeaSelect = new ModuleIdeaSelect(DicSelectedAccs, mObjectiveType, mOptTarget)
                {
                    Width = 800,
                    Height = 425,
                };
                if (ShellWindow.PopupShowDialog("预览创意信息", _ModuleIdeaSelect, Window.GetWindow(this)) == false)
                    return;

                var results = _ModuleIdeaSelect.Result.Data;
                if (results == null)
                    return;

                // Imported rows get no PlanName, and unlike the add path they are not copied once
                // per entry in mPlanNames.
                foreach (var r in results)
                {
                    IdeaGridItem _new = new IdeaGridItem
                    {
                        IdeaContent = r.Copy(),
                        IdeaTitle = r.Title,
                        HalfTitle =  r.HalfTitle,
                        Source = r.Source,
                        Description = r.Description,
                        Image1 = r.Image1,
                        Image2 = r.Image2,
                        Image3 = r.Image3,
                        Style = r.Style,
                        VideoUri = r.VideoUri,
                        Image1Name = r.Image1Name,
                        Image2Name = r.Image2Name,
                        Image3Name = r.Image3Name,
                        VideoName = r.VideoName,
                    };
                    _mDataList.Add(_new);
                    // The grid is rebound once per imported item, inside the loop.
                    DataGrid_Idea.ItemsSource = _mDataList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑创意失败！", ex);
            }
        }

        //编辑单条创意
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ideaEdit_Click(object sender, RoutedEventArgs e)
        {
            // Opens the full editor for the row whose button was clicked and swaps in a new row
            // built from its result, keeping the old PlanName.
            try
            {
                if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count <= 0)
                {
                    JwMessageBox.Show("请先选择账户！", "提示");
                    return;
                }

                List<long> _Accs = new List<long>();

                foreach (var t in DicSelectedAccs)
                {
                    _Accs.Add(t.Key);
                }

                // The handler works only when sender is a JwButton whose Tag is the row's
                // IdeaGridItem. Anything else makes it return silently.
                var button = sender as JwButton;
                if (button == null)
                    return;

                var item = button.Tag as IdeaGridItem;
                if (item == null)
                    return;

                // The editor is preloaded with the row's IdeaContent. It receives the local-video
                // flag that the host set through ShowLocalVideo.
                ModuleIdeaContent _content = new ModuleIdeaContent
                {
                    Width = 800,
                    Height = 425,
                };
                _content.SetAccount(_Accs);
                _content.SetValue(item.IdeaContent);
                _content.ShowLocalVideo(ShowLocalVideoEdit);

                if (ShellWindow.PopupShowDialog("编辑创意", _content, Window.GetWindow(this)) == false)
                    return;

                var result = _content.Result.Data;
                if (result == null)
                    return;

                // A new object replaces the row, and PlanName is carried over explicitly because
                // the editor result does not supply it.
                IdeaGridItem newItem = new IdeaGridItem
                {
                    IdeaContent = result,
                    IdeaTitle = result.Title,
                    HalfTitle = result.HalfTitle,
                    Source = result.Source,
                    Description = result.Description,
                    Image1 = result.Image1,
                    Image2 = result.Image2,
                    Image3 = result.Image3,
                    Style = result.Style,
                    VideoUri = result.VideoUri,
                    Image1Name = result.Image1Name,
                    Image2Name = result.Image2Name,
                    Image3Name = result.Image3Name,
                    VideoName = result.VideoName,
                    PlanName = item.PlanName,
                };
                // IndexOf runs before Remove so the new row can be inserted at the old position,
                // which keeps the list order.
                var index = _mDataList.IndexOf(item);
                _mDataList.Remove(item);
                _mDataList.Insert(index, newItem);

                // This follows the same steps as ReplaceInSelected but assigns ItemsSource instead
                // of calling SetDataSource. When the row was in the filtered list, the filtered
                // view stays on screen; otherwise the full list is shown.
                index = _mSelectedDataList.IndexOf(item);
                _mSelectedDataList.Remove(item);
                if (index >= 0)
                {
                    _mSelectedDataList.Insert(index, newItem);
                    DataGrid_Idea.ItemsSource = _mSelectedDataList;
                }
                else
                    DataGrid_Idea.ItemsSource = _mDataList;
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改创意失败！", ex);
            }
        }

        //删除单条创意
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ideaDelete_Click(object sender, RoutedEventArgs e)
        {
            // Removes the clicked row from both lists. The Tag must be the row's IdeaGridItem, as
            // in the single-row edit.
            try
            {
                var button = sender as JwButton;
                if (button == null)
                    return;

                var item = button.Tag as IdeaGridItem;
                if (item == null)
                    return;

                _mDataList.Remove(item);
                _mSelectedDataList.Remove(item);

                // The filtered list is shown afterwards, not the full list.
                DataGrid_Idea.SetDataSource(_mSelectedDataList);
            }
            catch (Exception ex)
            {
                LogHelper.Error("移除创意失败！", ex);
            }
        }

        //左侧选着创意分类
        [MethodImpl(MethodImplOptions.NoInlining)]
        void JwGroupBox_IdeaSelect_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Filters the grid by the style key chosen on the left and sets which text columns are
            // visible for that style.
            try
            {
                List<IdeaGridItem> _ideaSelectedList = new List<IdeaGridItem>();

                // The selected key is converted to an int. A value of 0 or less shows the full
                // list itself rather than a copy, and a positive value is cast to EIdeaStyle and
                // matched exactly. For example, key 8 keeps only items whose Style equals
                // (EIdeaStyle)8.
                int _selectedIndex = MyConvert.ToInt(JwGroupBox_IdeaSelect.GetSelectedKey());

                if (_selectedIndex > 0)
                    _ideaSelectedList = _mDataList.FindAll(t => t.Style == (EIdeaStyle)(_selectedIndex));
                else
                    _ideaSelectedList = _mDataList;


                // The case values are 1, 2, 4, 8, 16, 32, 64 and 512, all powers of two. A key
                // that matches none of them, such as 3, falls to default and leaves every column
                // as it was.
                switch (_selectedIndex)
                {
                    // In this branch _selectedIndex is 0, so the last test in the condition makes
                    // the HalfTitle column visible whatever mObjectiveType is.
                    case 0://title:标题。desc:描述
                        Column_Title.Visibility = Visibility.Visible;
                        Column_Source.Visibility = Visibility.Visible;
                        Column_Desc.Visibility = Visibility.Collapsed;
                        if (mObjectiveType == EObjectiveType.智慧商城 || mObjectiveType == EObjectiveType.微信广告 || _selectedIndex == 0)//几种类型半标题有展示
                        {
                            Column_HalfTitle.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            Column_HalfTitle.Visibility = Visibility.Collapsed;
                        }
                        break;
                    // Cases 1, 2 and 4 behave the same way. Title and Source show, Desc hides, and
                    // HalfTitle shows only for the 智慧商城 and 微信广告 objectives.
                    case 1://标题，半标题，图片，描述
                        Column_Title.Visibility = Visibility.Visible;
                        Column_Source.Visibility = Visibility.Visible;
                        Column_Desc.Visibility = Visibility.Collapsed;
                        if (mObjectiveType == EObjectiveType.智慧商城 || mObjectiveType == EObjectiveType.微信广告)//几种类型半标题有展示
                        {
                            Column_HalfTitle.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            Column_HalfTitle.Visibility = Visibility.Collapsed;
                        }
                        break;
                    case 2:
                        Column_Title.Visibility = Visibility.Visible;
                        Column_Source.Visibility = Visibility.Visible;
                        Column_Desc.Visibility = Visibility.Collapsed;
                        if (mObjectiveType == EObjectiveType.智慧商城 || mObjectiveType == EObjectiveType.微信广告)//几种类型半标题有展示
                        {
                            Column_HalfTitle.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            Column_HalfTitle.Visibility = Visibility.Collapsed;
                        }
                        break;
                    case 4://标题。desc:描述
                        Column_Title.Visibility = Visibility.Visible;
                        Column_Source.Visibility = Visibility.Visible;
                        Column_Desc.Visibility = Visibility.Collapsed;
                        if (mObjectiveType == EObjectiveType.智慧商城 || mObjectiveType == EObjectiveType.微信广告 )//几种类型半标题有展示
                        {
                            Column_HalfTitle.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            Column_HalfTitle.Visibility = Visibility.Collapsed;
                        }
                        break;
                    // Only key 8 shows the Desc column, and it hides both HalfTitle and Source.
                    case 8:

                        Column_Title.Visibility = Visibility.Visible;
                        Column_HalfTitle.Visibility = Visibility.Collapsed;
                        Column_Source.Visibility = Visibility.Collapsed;
                        Column_Desc.Visibility = Visibility.Visible;
                        break;
                    // Keys 16 and 32 show Title, HalfTitle and Source whatever the objective type
                    // is.
                    case 16:

                        Column_Title.Visibility = Visibility.Visible;
                        Column_HalfTitle.Visibility = Visibility.Visible;
                        Column_Source.Visibility = Visibility.Visible;
                        Column_Desc.Visibility = Visibility.Collapsed;
                        break;
                    case 32:

                        Column_Title.Visibility = Visibility.Visible;
                        Column_HalfTitle.Visibility = Visibility.Visible;
                        Column_Source.Visibility = Visibility.Visible;
                        Column_Desc.Visibility = Visibility.Collapsed;
                        break;
                    // Keys 64 and 512 share one branch that shows Title and Source and hides
                    // HalfTitle and Desc.
                    case 64:
                    case 512:
                        Column_Title.Visibility = Visibility.Visible;
                        Column_HalfTitle.Visibility = Visibility.Collapsed;
                        Column_Source.Visibility = Visibility.Visible;
                        Column_Desc.Visibility = Visibility.Collapsed;
                        break;
                    default:
                        break;
                }

                // The grid is bound to the filter result here. _mSelectedDataList is then refilled
                // in the same order, so later edits can rebind to it and show the same rows.
                DataGrid_Idea.SetDataSource(_ideaSelectedList);

                _mSelectedDataList.Clear();
                foreach (var t in _ideaSelectedList)
                {
                    _mSelectedDataList.Add(t);
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the filter, including the key conversion, is logged and
                // leaves the grid as it was.
                LogHelper.Error("更改左侧下拉创意选项失败！", ex);
            }
        }

        /// <summary>
        /// Puts newItem where item was in the filtered list and shows that list; when item is not
        /// in the filtered list, it shows the full list instead.
        /// </summary>
        private void ReplaceInSelected(IdeaGridItem item, IdeaGridItem newItem)
        {
            // IndexOf must run before Remove, because the position is lost once item is taken out.
            // A value of -1 means item was not in the filtered list. The edit handlers pass the
            // same object as both item and newItem, so the net result is that object back at its
            // old position and a rebind.
            var index = _mSelectedDataList.IndexOf(item);
            _mSelectedDataList.Remove(item);
            if (index >= 0)
            {
                _mSelectedDataList.Insert(index, newItem);
                DataGrid_Idea.SetDataSource(_mSelectedDataList);
            }
            else
                DataGrid_Idea.SetDataSource(_mDataList);
        }

        //编辑创意标题
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ideaEditTitle_Click(object sender, RoutedEventArgs e)
        {
            // Edits one row's title through ModuleName and writes the result to both the row and
            // its IdeaContent.
            try
            {
                // The single-field handlers cast sender to Button, while the full-row edit and
                // delete handlers cast it to JwButton.
                var button = sender as Button;
                if (button == null)
                    return;

                var item = button.Tag as IdeaGridItem;
                if (item == null)
                    return;

                // _item is the same reference as item, so the assignments below change the row
                // object that both lists already hold.
                var _item = item;

                // The counter total and the tip limit are both 70, with a minimum length of 10.
                ModuleName _Name = new ModuleName();
                _Name.JwLabelCount_NameCount.Total = 70;
                _Name.SetValue(_item.IdeaTitle);
                _Name.SetTipName("创意标题", 70, false,false,"");
                _Name.MinLength(10);

                if (ShellWindow.PopupShowDialog("编辑创意", _Name, Window.GetWindow(this)))
                {
                    var result = _Name.Result.Data;
                    if (result != null)
                    {
                        // IdeaTitle feeds the grid, and IdeaContent.Title is updated too so the
                        // content object carries the same title. A null result leaves both
                        // unchanged, but the row is still rebound.
                        _item.IdeaTitle = result;

                        if (_item.IdeaContent != null)
                            _item.IdeaContent.Title = result;
                    }
                    // newItem is the same object as item, so removing it and inserting it at index
                    // keeps the list unchanged in content and order.
                    IdeaGridItem newItem = _item;
                    var index = _mDataList.IndexOf(item);
                    _mDataList.Remove(item);

                    _mDataList.Insert(index, newItem);

                    ReplaceInSelected(item, newItem);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑创意标题失败！", ex);
            }
        }

        //创意标题批量编辑标题
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Button_EditIdeaTitle_Click(object sender, RoutedEventArgs e)
        {
            // Sets the title on many rows at once. Selected key 0 means 统一设置, one value for all
            // rows; any other key means 批量输入, one value per selected row.
            try
            {
                ModuleEditIdeaItem _content = new ModuleEditIdeaItem();
                _content.SetTipName("创意标题", 70, DataGrid_Idea.SelectedCount, false);
                _content.JwTextBox_Name.Watermark = "请在下方输入您要设置的创意标题名称，操作后将修改您在【创意列表】中所选创意标题";
                _content.MinLength(10);
                if (ShellWindow.PopupShowDialog("编辑创意", _content, Window.GetWindow(this)))
                {
                    // The single value Data[0] is applied to every row of _mDataList whose
                    // RowIsDisabled is false, selected or not. A null or empty Data list throws,
                    // which ends in the catch.
                    if (MyConvert.ToInt(_content.JwGroupBox_Type.GetSelectedKey()) == 0) //选项-统一设置
                    {
                        var result1 = _content.Result.Data[0];
                        if (result1 == null)
                            return;

                        foreach (var t in _mDataList)
                        {
                            if (!t.RowIsDisabled)
                            {
                                t.IdeaTitle = result1;
                                if (t.IdeaContent != null)
                                    t.IdeaContent.Title = result1;
                            }
                        }

                        DataGrid_Idea.SetDataSource(_mSelectedDataList);

                    }
                    else //选项-批量输入
                    {
                        // results[i] is paired with the i-th selected row. For example, three
                        // selected rows and results A, B, C give the rows A, B and C in selection
                        // order. A disabled row still uses up its entry.
                        var results = _content.Result.Data;
                        if (results == null || results.Count == 0)
                            return;

                        var _list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();

                        // If there are fewer results than selected rows, results[i] throws partway
                        // through. Rows before that point keep their new titles, and the exception
                        // is logged.
                        for (int i = 0; i < _list.Count; ++i)
                        {
                            if (!_list[i].RowIsDisabled)
                            {
                                _list[i].IdeaTitle = results[i];
                                if (_list[i].IdeaContent != null)
                                    _list[i].IdeaContent.Title = results[i];
                            }
                        }
                        DataGrid_Idea.SetDataSource(_mSelectedDataList);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑标题失败！", ex);
            }
        }

        //编辑半标题
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ideaEditHalfTitle_Click(object sender, RoutedEventArgs e)
        {
            // Edits one row's half title with a 20-character limit and no minimum length. The
            // replace-and-rebind steps match the title edit.
            try
            {
                var button = sender as Button;
                if (button == null)
                    return;

                var item = button.Tag as IdeaGridItem;
                if (item == null)
                    return;

                var _item = item;

                ModuleName _Name = new ModuleName();
                _Name.JwLabelCount_NameCount.Total = 20;
                _Name.SetValue(_item.HalfTitle);
                _Name.SetTipName("创意半标题", 20, false, false, "");
                if (ShellWindow.PopupShowDialog("编辑创意半标题", _Name, Window.GetWindow(this)))
                {
                    var result = _Name.Result.Data;
                    if (result != null)
                    {
                        _item.HalfTitle = result;

                        if (_item.IdeaContent != null)
                            _item.IdeaContent.HalfTitle = result;
                    }
                    IdeaGridItem newItem = _item;
                    var index = _mDataList.IndexOf(item);
                    _mDataList.Remove(item);

                    _mDataList.Insert(index, newItem);

                    ReplaceInSelected(item, newItem);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑创意半标题失败！", ex);
            }
        }

        //批量编辑半标题
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Button_EditIdeaHalfTitle_Click(object sender, RoutedEventArgs e)
        {
            // Bulk half-title edit. Unlike the title edit, rows are chosen by Style and
            // RowIsDisabled is not checked.
            try
            {
                ModuleEditIdeaItem _content = new ModuleEditIdeaItem();
                _content.SetTipName("创意半标题", 20, DataGrid_Idea.SelectedCount, false);
                _content.JwTextBox_Name.Watermark = "请在下方输入您要设置的创意半标题名称，操作后将修改您在【创意列表】中所选创意半标题";
                if (ShellWindow.PopupShowDialog("编辑创意半标题", _content, Window.GetWindow(this)))
                {
                    if (MyConvert.ToInt(_content.JwGroupBox_Type.GetSelectedKey()) == 0) //选项-统一设置
                    {
                        var result1 = _content.Result.Data[0];
                        if (result1 == null)
                            return;

                        // The 统一设置 path changes only 广告化视频, 侧边栏 and 微信视频号 rows, across the whole
                        // list.
                        foreach (var t in _mDataList)
                        {
                            if (t.Style == EIdeaStyle.广告化视频 || t.Style == EIdeaStyle.侧边栏 || t.Style == EIdeaStyle.微信视频号)
                            {
                                t.HalfTitle = result1;

                                if (t.IdeaContent != null)
                                    t.IdeaContent.HalfTitle = result1;
                            }
                        }

                        DataGrid_Idea.SetDataSource(_mSelectedDataList);

                    }
                    else //选项-批量输入
                    {
                        var results = _content.Result.Data;
                        if (results == null || results.Count == 0)
                            return;

                        var _list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();

                        for (int i = 0; i < _list.Count; ++i)
                        {
                            // The 批量输入 path checks only 广告化视频 and 侧边栏, so 微信视频号 rows keep their
                            // half title here. Skipped rows still use up their results entry.
                            if (_list[i].Style == EIdeaStyle.广告化视频 || _list[i].Style == EIdeaStyle.侧边栏)
                            {
                                _list[i].HalfTitle = results[i];

                                if (_list[i].IdeaContent != null)
                                    _list[i].IdeaContent.HalfTitle = results[i];
                            }
                        }
                        DataGrid_Idea.SetDataSource(_mSelectedDataList);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑半标题失败！", ex);
            }
        }

        //编辑来源
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ideaEditSource_Click(object sender, RoutedEventArgs e)
        {
            // Edits one row's source with a 20-character limit. A 弹窗图片 row keeps its source even
            // when the dialog is confirmed.
            try
            {
                var button = sender as Button;
                if (button == null)
                    return;

                var item = button.Tag as IdeaGridItem;
                if (item == null)
                    return;

                var _item = item;

                ModuleName _Name = new ModuleName();
                _Name.JwLabelCount_NameCount.Total = 20;
                _Name.SetValue(_item.Source);
                _Name.SetTipName("推广来源", 20, false, false, "");
                if (ShellWindow.PopupShowDialog("编辑创意来源", _Name, Window.GetWindow(this)))
                {
                    var result = _Name.Result.Data;
                    if (result != null)
                    {
                        if(_item.Style != EIdeaStyle.弹窗图片)
                        {
                            _item.Source = result;

                            if (_item.IdeaContent != null)
                                _item.IdeaContent.Source = result;
                        }                       
                    }
                    IdeaGridItem newItem = _item;
                    var index = _mDataList.IndexOf(item);
                    _mDataList.Remove(item);

                    _mDataList.Insert(index, newItem);

                    ReplaceInSelected(item, newItem);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑创意来源失败！", ex);
            }
        }

        //批量编辑来源
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Button_EditIdeaSource_Click(object sender, RoutedEventArgs e)
        {
            // Bulk source edit. Every style except 弹窗图片 is changed, and RowIsDisabled is not
            // checked.
            try
            {
                ModuleEditIdeaItem _content = new ModuleEditIdeaItem();
                _content.SetTipName("推广来源", 20, DataGrid_Idea.SelectedCount, false);
                _content.JwTextBox_Name.Watermark = "请在下方输入您要设置的推广来源名称，操作后将修改您在【创意列表】中所选创意推广来源";
                if (ShellWindow.PopupShowDialog("编辑创意来源", _content, Window.GetWindow(this)))
                {
                    if (MyConvert.ToInt(_content.JwGroupBox_Type.GetSelectedKey()) == 0) //选项-统一设置
                    {
                        var result1 = _content.Result.Data[0];
                        if (result1 == null)
                            return;

                        // The 统一设置 path runs over the whole list, not just the selected rows.
                        foreach (var t in _mDataList)
                        {
                            if (t.Style != EIdeaStyle.弹窗图片)
                            {
                                t.Source = result1;

                                if (t.IdeaContent != null)
                                    t.IdeaContent.Source = result1;
                            }                           
                        }

                        DataGrid_Idea.SetDataSource(_mSelectedDataList);

                    }
                    else //选项-批量输入
                    {
                        var results = _content.Result.Data;
                        if (results == null || results.Count == 0)
                            return;

                        var _list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();

                        // Skipped 弹窗图片 rows still use up their results entry, so the pairing stays
                        // by selection position.
                        for (int i = 0; i < _list.Count; ++i)
                        {
                            if (_list[i].Style != EIdeaStyle.弹窗图片)
                            {
                                _list[i].Source = results[i];

                                if (_list[i].IdeaContent != null)
                                    _list[i].IdeaContent.Source = results[i];
                            }
                               
                        }
                        DataGrid_Idea.SetDataSource(_mSelectedDataList);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑创意来源失败！", ex);
            }
        }

        //编辑描述
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ideaEditDescription_Click(object sender, RoutedEventArgs e)
        {
            // Edits one row's description. Only a 弹窗图片 row takes the new text; other styles are
            // rebound unchanged.
            try
            {
                var button = sender as Button;
                if (button == null)
                    return;

                var item = button.Tag as IdeaGridItem;
                if (item == null)
                    return;

                var _item = item;

                ModuleName _Name = new ModuleName();
                // The counter total is set to 70 while SetTipName receives 24.
                _Name.JwLabelCount_NameCount.Total = 70;
                _Name.SetValue(_item.Description);
                _Name.SetTipName("创意描述", 24, false, false,"");
                if (ShellWindow.PopupShowDialog("编辑创意描述", _Name, Window.GetWindow(this)))
                {
                    var result = _Name.Result.Data;
                    if (result != null)
                    {
                        if (_item.Style == EIdeaStyle.弹窗图片)
                        {
                            _item.Description = result;

                            if (_item.IdeaContent != null)
                                _item.IdeaContent.Description = result;
                        }
                    }
                    IdeaGridItem newItem = _item;
                    var index = _mDataList.IndexOf(item);
                    _mDataList.Remove(item);

                    _mDataList.Insert(index, newItem);

                    // newItem is item, so the Add followed by Remove leaves the list as it was
                    // after the first Remove. The net effect matches ReplaceInSelected: the row
                    // goes back to its old filtered position, or the full list is shown when it
                    // was not filtered.
                    index = _mSelectedDataList.IndexOf(item);
                    _mSelectedDataList.Remove(item);
                    _mSelectedDataList.Add(newItem);
                    _mSelectedDataList.Remove(item);

                    if (index >= 0)
                    {
                        _mSelectedDataList.Insert(index, newItem);
                        DataGrid_Idea.SetDataSource(_mSelectedDataList);
                    }
                    else
                        DataGrid_Idea.SetDataSource(_mDataList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑创意来源失败！", ex);
            }
        }

        //批量编辑描述
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Button_EditIdeaDescription_Click(object sender, RoutedEventArgs e)
        {
            // Bulk description edit. Both paths change only 弹窗图片 rows, and other styles still use
            // up their 批量输入 entries.
            try
            {
                ModuleEditIdeaItem _content = new ModuleEditIdeaItem();
                _content.SetTipName("创意描述", 24, DataGrid_Idea.SelectedCount, false);
                _content.JwTextBox_Name.Watermark = "请在下方输入您要设置的创意描述，操作后将修改您在【创意列表】中所选创意描述";
                if (ShellWindow.PopupShowDialog("编辑创意描述", _content, Window.GetWindow(this)))
                {
                    if (MyConvert.ToInt(_content.JwGroupBox_Type.GetSelectedKey()) == 0) //选项-统一设置
                    {
                        var result1 = _content.Result.Data[0];
                        if (result1 == null)
                            return;

                        // The 统一设置 path runs over every 弹窗图片 row in the full list, selected or
                        // not.
                        foreach (var t in _mDataList)
                        {
                            if (t.Style == EIdeaStyle.弹窗图片)
                            {
                                t.Description = result1;

                                if (t.IdeaContent != null)
                                    t.IdeaContent.Description = result1;
                            }
                        }

                        DataGrid_Idea.SetDataSource(_mSelectedDataList);

                    }
                    else //选项-批量输入
                    {
                        var results = _content.Result.Data;
                        if (results == null || results.Count == 0)
                            return;

                        var _list = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();

                        for (int i = 0; i < _list.Count; ++i)
                        {
                            if (_list[i].Style == EIdeaStyle.弹窗图片)
                            {
                                _list[i].Description = results[i];

                                if (_list[i].IdeaContent != null)
                                    _list[i].IdeaContent.Description = results[i];
                            }
                        }
                        DataGrid_Idea.SetDataSource(_mSelectedDataList);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑创意来源失败！", ex);
            }
        }
        #endregion

        /// <summary>
        /// Builds a fresh list from the grid selection on each read.
        /// </summary>
        internal List<IdeaGridItem> SelectedIdeaList
        {
            get { return DataGrid_Idea.GetSelectedDataList<IdeaGridItem>(); }
        }

        //计算选择创意计划的情况没
        public void GetCount(List<MFastAdd> aSelectedItems)
        {
            // Only the count is kept. When it is above 1, GetValue requires a grid selection. A
            // null argument throws.
            _SelectedItemCount = aSelectedItems.Count;
        }

        /// <summary>
        /// The column toggle and the name list are independent. Adding fans out over aPlanNames
        /// whenever it is non-empty, even when aValue is false.
        /// </summary>
        public void ShowPlanName(bool aValue, List<string> aPlanNames)
        {
            Column_PlanName.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            mPlanNames = aPlanNames;
        }
        //播放视频类型
        public void ShowLocalVideo(bool aValue)
        {
            // The flag is read only by the single-row edit, which forwards it to
            // ModuleIdeaContent.ShowLocalVideo.
            ShowLocalVideoEdit = aValue;
        }
        private bool ShowLocalVideoEdit = false;
    }
}
