/*
 * Popup control that collects copy options for the selected items: a copy count, and either
 * copying within the items' own parent or copying to chosen targets. SetShow must run first,
 * because both the Loaded handler and the first load branch on the material type it stores.
 * Checking the "appoint" radio button starts a one-time background load. In plan mode the
 * configured accounts become the candidates; in unit mode the accounts fill an account selector,
 * and each selection change loads that account's plans. Refresh filters the loaded candidates by
 * the search text and copies the matches into the bound collection on the UI thread, and GetValue
 * validates the inputs when the popup is confirmed.
 */
using Prilarix.Baidu.Feed.Bll;
using Log4netHelper = Prilarix.Baidu.Feed.LogHelper;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.AccountSelector;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed.Client.Controls.ActionControl
{
    /// <summary>   
    /// 复制的选项界面，有计划复制到计划
    /// </summary> 
    public partial class CopySet : UserControlPopup, IResultFilter<CopyModel>     
    {    
        /// <summary>
        /// Full candidate list. The loaders replace or clear it from worker threads, and both
        /// DoFilter and GetValue read it, so the selection check sees every candidate, including
        /// those hidden by the search.
        /// </summary>
        private List<SelectAcc> DataList = new List<SelectAcc>();//暂时存放的数据，用于过滤，并非显示的数据源   
        /// <summary>
        /// Collection bound to ListBox_Account. Only Refresh changes it, and only inside a
        /// UI-thread invoke, because an ObservableCollection bound to a control must be changed on
        /// the dispatcher thread.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<SelectAcc> List_Account = new System.Collections.ObjectModel.ObservableCollection<SelectAcc>();   
        /// <summary>
        /// Never reset, so the target list is loaded only on the first "appoint" check; later
        /// checks just show the panel again.
        /// </summary>
        private bool isLoadComponent = false;//组件加载完毕标识  
        /// <summary>
        /// Stays Account unless SetShow changes it. Neither switch in Loaded or
        /// RunSelectedTargetList handles Account, so the XAML labels are kept and no candidates are
        /// loaded.
        /// </summary>
        private EMaterialType AccType = EMaterialType.Account;//素材类别
        readonly Result<CopyModel> _result = new Result<CopyModel>();  //结果类

        /// <summary>
        /// 构造方法
        /// </summary>
        public CopySet()
        {
            // The named elements used below only exist after InitializeComponent, so the event
            // hookups must come after it.
            InitializeComponent();

            //基础事件
            this.Loaded += new RoutedEventHandler(CopySet_Loaded);
            RadioButton_Belong.Checked += new RoutedEventHandler(RadioButton_Belong_Checked);
            RadioButton_Appoint.Checked += new RoutedEventHandler(RadioButton_Appoint_Checked);
            TextBox_Search.TextChanged += new TextChangedEventHandler(TextBox_Search_TextChanged);
            // In unit mode this handler is what fills DataList with the chosen account's plans.
            MyAccountTitle.SelectionChanged += new Action<long>(MyAccountTitle_SelectionChanged);//选择账户后的事件
        }

        /// <summary>
        /// 加载控件
        /// </summary>
        private void CopySet_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //根据素材类别切换快捷转移的界面显示
                switch (AccType)
                {
                    //计划
                    case EMaterialType.Plan:
                        // Plan mode: the targets are whole accounts, so the account selector and
                        // the overwrite hint are hidden.
                        RadioButton_Belong.Content = "计划归属变为选定计划";
                        RadioButton_Appoint.Content = "复制到不同计划";
                        TextBox_Search.Watermark = "请输入要搜索的计划名称或ID";
                        MyAccountTitle.Visibility = Visibility.Collapsed;//不显示最外层账户
                        TextBlock_CopyTip.Visibility = Visibility.Collapsed;//不显示覆盖提示
                        break;
                    //推广单元
                    case EMaterialType.Unit:
                        // Unit mode: the targets are plans of one account picked in
                        // MyAccountTitle, so the selector is shown.
                        RadioButton_Belong.Content = "计划归属变为选定推广单元";
                        RadioButton_Appoint.Content = "复制到不同推广单元";
                        TextBox_Search.Watermark = "请输入要搜索的推广单元名称或ID";
                        MyAccountTitle.Visibility = Visibility.Visible;
                        TextBlock_CopyTip.Visibility = Visibility.Visible;//显示覆盖提示
                        break;
                }

                // Bound once. Refresh later swaps the collection's contents instead of replacing
                // ItemsSource.
                ListBox_Account.ItemsSource = List_Account;
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet.CopySet_Loaded", ex);
            }
        }

        /// <summary>
        /// 搜索关键词时触发
        /// </summary>
        private void TextBox_Search_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The handler runs on the UI thread, so Refresh filters there too; its invoke
                // calls then run on the dispatcher thread they target.
                Refresh();
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet.TextBox_Search_TextChanged", ex);
            }
        }

        /// <summary>
        /// 选择指定单元时触发
        /// </summary>
        private void RadioButton_Appoint_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears a message such as the one shown when no accounts are configured.
                ShowError("");//清空报错信息
                Border_SelectAcc.Visibility = Visibility.Visible;//显示指定账户界面
                if (!isLoadComponent)//首次加载数据
                {
                    // The flag is set before the background work starts, so quick repeated checks
                    // cannot queue a second load.
                    isLoadComponent = true;//标记组件已加载
                    SetImageVisual(true);//加载中显示

                    // The load runs off the UI thread. RunSelectedTargetList hides the spinner in
                    // its finally block.
                    ThreadPoolHelper.Work(new Action(() =>
                    {
                        RunSelectedTargetList();
                    }), "");
                }
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet.RadioButton_Appoint_Checked", ex);
            }
        }

        /// <summary>
        /// 选择默认复制单元时触发
        /// </summary>
        private void RadioButton_Belong_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ShowError("");//清空报错信息
                Border_SelectAcc.Visibility = Visibility.Collapsed;//隐藏指定账户界面
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet.RadioButton_Belong_Checked", ex);
            }
        }

        /// <summary>
        /// 账户选择器选中账户后事件
        /// </summary>
        private void MyAccountTitle_SelectionChanged(long aAccountID)
        {
            try
            {
                // The spinner shown here is always hidden in the finally block below, even if
                // loading the plans fails.
                SetImageVisual(true);//加载中
                //获取选中账户的信息
                ThreadPoolHelper.Work(new Action(() =>
                {
                    try
                    {
                        // The plan list replaces DataList, so earlier selections are dropped
                        // whenever a different account is chosen.
                        Tr1LoadAccList_Plan(aAccountID);//获取计划数据
                        Refresh();
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.LogError("CopySet.MyAccountTitle_SelectionChanged", ex);
                    }
                    finally
                    {
                        SetImageVisual(false);
                    }
                }), "");
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet.MyAccountTitle_SelectionChanged", ex);
            }
        }

        /// <summary>
        /// 获取当前账户下计划列表
        /// </summary>
        /// <param name="aAccountID">要获取计划的账户ID</param>
        private void Tr1LoadAccList_Plan(long aAccountID)
        {
            try
            {
                // Asks the data layer for this account's plans with the ID, name and pause-state
                // columns; only ID and name are copied into the candidates.
                var _AccList = BPlan.Select(BSession.SelectA, aAccountID, BaiduFeed.PlanList.PlanId, BaiduFeed.PlanList.PlanName, BaiduFeed.Plan.Pause);

                //整理数据
                List<SelectAcc> _Result = new List<SelectAcc>();
                // A null or empty result leaves _Result empty, so DataList is cleared and the list
                // shows nothing.
                if (_AccList != null && _AccList.Count() > 0)
                {
                    foreach (DataReaderItem _Plan in _AccList)
                    {
                        SelectAcc _PItem = new SelectAcc();
                        _PItem.ID = (long)_Plan[BaiduFeed.Plan.PlanId];
                        _PItem.Name = (string)_Plan[BaiduFeed.PlanList.PlanName];
                        _PItem.IsSelected = false;
                        _Result.Add(_PItem);
                    }
                }

                //加入底层数据
                DataList.Clear();//清空原数据
                if (_Result.Count > 0) { DataList.AddRange(_Result); }
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet.RunSelectedTargetList", ex);
            }
        }

        /// <summary>
        /// 获取添加到复制目标的账户列表
        /// </summary>
        private void RunSelectedTargetList()
        {
            try
            {
                switch (AccType)
                {
                    // Plan mode loads the accounts and displays them here. Unit mode only fills
                    // the selector, and its list appears once MyAccountTitle_SelectionChanged
                    // runs.
                    case EMaterialType.Plan: Tr1LoadAccList_Plan(); Refresh(); break;
                    case EMaterialType.Unit: Tr2LoadAccList(); break;
                }
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet.RunSelectedTargetList", ex);
            }
            finally
            {
                // Runs on success and on failure, so the spinner from RadioButton_Appoint_Checked
                // never stays visible.
                SetImageVisual(false);//加载中
            }
        }

        /// <summary>
        /// 获取全部账户列表
        /// </summary>
        private void Tr1LoadAccList_Plan()
        {
            try
            {
                List<AccItem> _AccList = AppConfig.AccountList;
                // With no configured accounts the error is shown and DataList keeps its current
                // contents.
                if (_AccList == null || _AccList.Count == 0) { ShowError("请先添加要使用的百度账户"); return; }

                // Assigns a new list instead of clearing the old one, so a DoFilter call already
                // looping over the old list is not disturbed.
                DataList = new List<SelectAcc>();
                foreach (var row in _AccList)
                {
                    SelectAcc _Item = new SelectAcc();
                    _Item.ID = row.Aid;
                    _Item.Name = row.AName;
                    _Item.IsSelected = false;//默认不选
                    DataList.Add(_Item);
                }
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet:Tr1LoadAccList", ex);
            }
        }

        /// <summary>
        /// 获取全部账户列表
        /// </summary>
        private void Tr2LoadAccList()
        {
            try
            {
                List<AccItem> _AccList = AppConfig.AccountList;
                // Returns without a message, unlike the plan-mode loader, so the selector simply
                // stays empty.
                if (_AccList == null || _AccList.Count == 0) { return; }

                List<MAccountSelect> _AccList_Combobox = new List<MAccountSelect>();

                foreach (var row in _AccList)
                {
                    MAccountSelect _Item = new MAccountSelect();
                    _Item.AccountID = row.Aid;
                    _Item.AccountName = row.AName;
                    _Item.VName = row.AName;
                    _AccList_Combobox.Add(_Item);
                }

                // Selector updates must run on the UI thread. Index 0 exists because the empty
                // case returned above.
                InvokeHelper.Invoke(() =>
                {
                    MyAccountTitle.LoadData(_AccList_Combobox);
                    MyAccountTitle.ToSelect(_AccList_Combobox[0]);//选中第一个
                }, null, true, DispatcherPriority.Normal);

            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet:Tr1LoadAccList", ex);
            }
        }

        /// <summary>
        /// 根据过滤条件刷新数据
        /// </summary>
        private void Refresh()
        {
            try
            {
                // Filtering runs on the calling thread; only the collection update below goes to
                // the dispatcher.
                List<SelectAcc> _Result = DoFilter();
                InvokeHelper.Invoke(() =>
                {
                    ///显示数据
                    List_Account.Clear();
                    foreach (SelectAcc item in _Result)
                    {
                        List_Account.Add(item);
                    }
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet.Refresh", ex);
            }
        }

        /// <summary>
        /// 按条件过滤结果列表
        /// </summary>
        /// <returns></returns>
        private List<SelectAcc> DoFilter()
        {
            try
            {
                string _Text = string.Empty;
                // _Text is used right after this call, so the filter depends on the delegate
                // having run before Invoke returns.
                InvokeHelper.Invoke(() =>
                {
                    _Text = TextBox_Search.Text;//搜索文本
                }, null, true, DispatcherPriority.Normal);//必需放到UI线程执行，避免出错

                List<SelectAcc> _Result = new List<SelectAcc>();
                // Matching is a case-sensitive substring test on the name or the plain decimal ID.
                // For example, "123" matches ID 51234, and an empty box returns every candidate.
                if (!string.IsNullOrEmpty(_Text))//搜索过滤
                {
                    _Result = new List<SelectAcc>();
                    foreach (SelectAcc item in DataList)
                    {
                        if (item.Name.Contains(_Text) || item.ID.ToString().Contains(_Text)) //格式转换后，有时搜显示格式和原格式不一样，比如整数类型，格式为整数1234->1,234
                        {
                            _Result.Add(item);
                        }
                    }
                }
                else//没有搜索词，显示全部
                {
                    _Result.AddRange(DataList);
                }
                return _Result;
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("CopySet:DoFilter", ex);
                // A failure, such as a candidate with a null name, yields an empty list, so
                // Refresh clears the displayed list.
                return new List<SelectAcc>();
            }
        }

        /// <summary>
        /// 显示报错
        /// </summary>
        /// <param name="tip"></param>
        private void ShowError(string tip)
        {
            // Queued rather than awaited, so callers on worker threads do not wait on the UI.
            InvokeHelper.BeginInvoke(() =>
            {
                Label_ErrorTip.Content = tip;
            }, null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 设置数据等待显示
        /// </summary>
        private void SetImageVisual(bool aIsShow)
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    if (aIsShow)
                    {
                        Image_Loading_Count.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Image_Loading_Count.Visibility = Visibility.Collapsed;
                    }
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Log4netHelper.LogError("copySet:SetImageVisual", ex);
            }
        }

        /// <summary>
        /// 界面跳转入口
        /// </summary>
        public void SetShow(int curNum,EMaterialType  aType)
        {
            // Must be called before the control loads and before "appoint" is checked, because
            // both read AccType.
            AccType = aType;
            TextBlock_Info.Text = "请选择要复制的 " + curNum.ToString() + " 项的目标投放单元：";
        }

        #region IResultFilter<CopyModel> 成员

        /// <summary>
        /// Always returns the same Result instance; GetValue reports through it with Fail or
        /// Success.
        /// </summary>
        public Result<CopyModel> Result
        {
            get { return _result; }
        }

        /// <summary>
        /// 结果验证 用于弹出窗口Popup点击确定按钮时验证回传返回结果
        /// 弹出窗口Popup的点击确定按钮和回车执行方法 rg：Grid层的回车事件也可以触发弹出窗口拥有控件的ResultFilter
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Runs when the popup's OK button or Enter is used, so a failed validation reaches the
            // popup as the returned result.
            return GetValue();
        }

        /// <summary>
        /// 获取界面设置结果
        /// </summary>
        /// <returns></returns>
        public Result<CopyModel> GetValue()
        {
            CopyModel rt = new CopyModel();

            #region 复制单元设置
            int _CopyNum = 0;
            // The text is trimmed first, so " 5 " parses to 5, while "abc" or an empty box fails
            // here.
            if (!int.TryParse(TextBox_CopyNum.Text.Trim(), out _CopyNum))
            {
                return this.Result.Fail("复制份数无效");
            }
            // The allowed range is 1 to 50 inclusive: 0 and 51 are rejected, 50 is accepted.
            if (_CopyNum < 1 || _CopyNum > 50)
            {
                return this.Result.Fail("复制份数最小为1，最大为50，请重新设置");
            }
            rt.CopyNum = _CopyNum;

            //确定复制目标
            List<SelectAcc> _SelectTarget = null;
            if (RadioButton_Appoint.IsChecked == true)
            {
                // IsSelected is read from DataList, not the filtered view, so ticked items hidden
                // by the current search are still included. FindAll returns an empty list rather
                // than null.
                _SelectTarget = DataList.FindAll(a => a.IsSelected);
                if (_SelectTarget == null || _SelectTarget.Count == 0) { return this.Result.Fail("没有选中任何账户"); }

                switch (AccType)
                {
                    // Plan mode: the selected candidates are accounts, and their IDs become the
                    // account targets.
                    case EMaterialType.Plan:rt.AccountTarget= _SelectTarget.Select(a => a.ID).ToList();break;
                    case EMaterialType.Unit:
                        var curAccInfo = MyAccountTitle.SelectedItem;
                        if (curAccInfo == null) { return this.Result.Fail("请先选择要复制的百度账户"); }
                        rt.SelectTarget = new List<SelectedIndex<long>>();
                        // Unit mode: the selected IDs are plans, grouped under the account
                        // currently chosen in MyAccountTitle.
                        rt.SelectTarget.Add(new SelectedIndex<long>(9, curAccInfo.AccountID, _SelectTarget.Select(a => a.ID).ToList()));
                        break;
                }
            }
            // If neither radio button is checked, no target is set and validation still succeeds.
            if (RadioButton_Belong.IsChecked == true)
            {
                rt.CopyToBelong = true;
            }
            #endregion
            return this.Result.Success();
        }

        /// <summary>
        /// 设置界面数据
        /// </summary>
        /// <param name="aType"></param>
        public void SetValue(CopyModel aType)
        {
        }
        #endregion
    }
}
