/*
 * A WPF control for choosing where selected items are copied. On load it shows how many accounts
 * the caller's selection holds. Checking the "appoint" radio button loads the configured accounts
 * into the MyAccountTitle selector on a thread-pool worker. Choosing an account rebuilds a plan →
 * group tree for it in the background and stores it in dataList. The search box then filters that
 * list by name and sends the result to LeftTree on the UI thread. Background code reaches the UI
 * only through InvokeHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Runtime.CompilerServices;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.Baidu.Feed.Client.Controls.AccountSelector;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using Prilarix.Common;
namespace Prilarix.Baidu.Feed.Client.Controls.Idea
{
    /// <summary>
    /// 复制计划设置
    /// </summary>
    public partial class CopySet : UserControl
    {

        #region 字段
        /// <summary>
        /// 要复制的选中列表
        /// </summary>
        Func<List<SelectedIndex<long>>> actFunc;

        /// <summary>
        /// 刷新计划列表
        /// </summary>
        Action actFresh;

        /// <summary>
        /// 当前显示的数据
        /// </summary>
        List<JwTreeViewItemData> dataList = new List<JwTreeViewItemData>();

        /// <summary>
        /// 是否已绑定账户
        /// </summary>
        bool isBind;
        #endregion




        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="action">获取要复制的选中列表</param>
        /// <param name="fresh">刷新列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CopySet(Func<List<SelectedIndex<long>>> action, Action fresh)
        {
            // InitializeComponent must run before Init_Event, because the handlers attach to named
            // XAML elements that are null until it runs.
            InitializeComponent();

            // The delegates are only stored here. actFunc is called when the control loads, so the
            // count reflects the selection at that moment.
            actFunc = action;
            actFresh = fresh;
            Init_Event();
        }

        #region Event



        /// <summary>
        /// 绑定事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init_Event()
        {
            Loaded += Self_Loaded;

            RadioButton_Belong.Checked += RadioButton_Belong_Checked;
            RadioButton_Appoint.Checked += RadioButton_Appoint_Checked;

            Button_Ok.Click += Button_Ok_Click;
            Button_Close.Click += Button_Close_Click;

            TextBox_Search.TextChanged += TextBox_Search_TextChanged;
            MyAccountTitle.SelectionChanged += UMyAccTitle_SelectionChanged;
            // The selector starts with nothing chosen. This assignment comes after the handler is
            // attached, so any SelectionChanged it raises reaches UMyAccTitle_SelectionChanged.
            MyAccountTitle.SelectedItem = null;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Self_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null actFunc or an empty result leaves TextBlock_Info unchanged. The count
                // sums keys over every entry and skips null key lists. For example, entries with
                // 3, null and 2 keys give "当前复制 5 个账户".
                List<SelectedIndex<long>> indexs = actFunc?.Invoke();
                if (indexs != null && indexs.Count > 0)
                {
                    int count = 0;
                    foreach (var v in indexs)
                    {
                        if (v.keys != null)
                        {
                            count += v.keys.Count;
                        }
                    }
                    TextBlock_Info.Text = "当前复制 " + count + " 个账户";
                }
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:Self_Loaded", ex);
            }
        }

        #region 搜索区

        /// <summary>
        /// 绑定搜索
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_Search_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Every keystroke reruns the filter against whatever dataList currently holds,
                // without reloading from the database.
                SelectPlanFilter();
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:TextBox_Search_TextChanged", ex);
            }
        }
        #endregion

        /// <summary>
        /// 关闭
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            // Closes the whole hosting window, not just this control.
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// 复制
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion



        #region 复制选定方式


        /// <summary>
        /// 选择指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RadioButton_Appoint_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearError("");
                Border_SelectAcc.Visibility = Visibility.Visible;
                // isBind makes the account list load at most once per control. Later re-checks
                // only show the border again. The flag is set before the work is queued, so a
                // failed load is not retried.
                if (!isBind)
                {
                    isBind = true;
                    // In the shown code, SetLoading(false) is called only from the account-switch
                    // work.
                    SetLoading(true);
                    ThreadPoolHelper.Work(BindMyAccount, "");

                }
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:RadioButton_Appoint_Checked", ex);
            }
        }

        /// <summary>
        /// 选择属于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RadioButton_Belong_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearError("");
                // Hiding the picker leaves dataList and the tree as they were.
                Border_SelectAcc.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:RadioButton_Belong_Checked", ex);
            }

        }
        #endregion



        /// <summary>
        /// 我的账户切换
        /// </summary>
        /// <param name="obj"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UMyAccTitle_SelectionChanged(long obj)
        {
            try
            {
                SetLoading(true);
                // productData and SelectPlanFilter run one after the other on the same worker, so
                // the filter sees the freshly rebuilt list. The finally block hides the indicator
                // even if either step throws.
                ThreadPoolHelper.Work(() =>
                {
                    try
                    {
                        productData(obj);
                        SelectPlanFilter();

                    }
                    catch (Exception ex)
                    {
                        Log.Error("CopySet:UMyAccTitle_SelectionChanged", ex);
                    }
                    finally
                    {
                        SetLoading(false);
                    }
                }, "");
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:UMyAccTitle_SelectionChanged", ex);
            }
        }
        #region 制作组计划数据

        /// <summary>
        /// 根据指定条件生成数据
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void productData(long aid)
        {

            try
            {
                // The value 9 is passed through as selectPlat and stamped on every node's Plat.
                // dataList is cleared only after the query returns, and a null result (a failed
                // query) leaves it empty rather than holding the previous account's tree.
                List<JwTreeViewItemData> data = CreateGroupDataByAccount(9, aid);
                dataList.Clear();
                if (data != null)
                {
                    dataList.AddRange(data);
                }
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:productData", ex);
            }


        }


        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="source"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetDatasource(List<JwTreeViewItemData> source)
        {
            try
            {
                InvokeHelper.BeginInvoke(delegate
                {
                    // The tree is first set to an empty list and then to source, so a null source
                    // leaves it empty. BeginInvoke queues this, so the tree changes after the
                    // caller has already returned.
                    LeftTree.SetDataSource(new List<JwTreeViewItemData>());
                    if (source!=null)
                    {
                         LeftTree.SetDataSource(source);
                    }
                   
                });
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:ResetDatasource", ex);
            }
        }

        /// <summary>
        /// 制作账户组计划数据
        /// </summary>
        /// <param name="selectPlat"></param>
        /// <param name="aid"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemData> CreateGroupDataByAccount(int selectPlat, long aid)
        {
            try
            {
                // 集合
                List<JwTreeViewItemData> _list = new List<JwTreeViewItemData>();
                // 遍历
                IEnumerable<DataReaderItem> planItems = BPlan.Select(selectPlat, aid
                        , BaiduFeed.Plan.PlanId
                        , BaiduFeed.PlanList.PlanName
                        , BaiduFeed.Plan.Pause);
                // Enumerable.Count walks the sequence once before the foreach walks it again. No
                // rows yields an empty list, not null.
                if (planItems == null || (Enumerable.Count(planItems)) <= 0)
                {
                    return _list;
                }

                foreach (var v in planItems)
                {
                    // 添加计划节点
                    var _planNode = new JwTreeViewItemData();
                    // Plan nodes get no Id. The plan id read from the row is used only to query
                    // that plan's groups. The direct casts throw if a column has another type, and
                    // then the catch returns null for the whole account.
                    _planNode.Plat = selectPlat;
                    _planNode.Name = (string)v[BaiduFeed.PlanList.PlanName];
                    _planNode.Pause = (int)v[BaiduFeed.Plan.Pause];

                    // 添加组节点
                    _planNode.SetChild(CreateGroupData(selectPlat, aid, (long)v[BaiduFeed.Plan.PlanId]));
                    _list.Add(_planNode);
                }
                return _list;
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:CreateGroupDataByAccount", ex);
                return null;
            }
        }

        /// <summary>
        /// 制作组数据
        /// </summary>
        /// <param name="selectPlat"></param>
        /// <param name="aid"></param>
        /// <param name="pid"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<JwTreeViewItemData> CreateGroupData(int selectPlat, long aid, long pid)
        {
            try
            {

                // 初始化
                List<JwTreeViewItemData> _list = new List<JwTreeViewItemData>();

                //遍历
                IEnumerable<DataReaderItem> items = BGroup.SelectByPlan(selectPlat, aid, pid
                    , BaiduFeed.Group.GroupId
                    , BaiduFeed.GroupList.GroupName
                    , BaiduFeed.Group.Pause);
                if (items != null && Enumerable.Count(items) > 0)
                {
                    foreach (var i in items)
                    {
                        // 添加组节点
                        var groupNode = new JwTreeViewItemData();
                        // Group columns arrive as strings and are converted with 0 as the fallback
                        // value, so an id that cannot be parsed becomes 0.
                        groupNode.Id = MyConvert.ToLong((string)i[BaiduFeed.Group.GroupId], 0L);
                        groupNode.Plat = selectPlat;
                        groupNode.Name = (string)i[BaiduFeed.GroupList.GroupName];
                        groupNode.Pause = MyConvert.ToInt((string)i[BaiduFeed.Group.Pause], 0);
                        _list.Add(groupNode);
                    }
                }
                return _list;
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:CreateGroupData", ex);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 设置提示
        /// </summary>
        /// <param name="tip"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearError(string tip)
        {
            // BeginInvoke queues the label update, so this can be called from any thread.
            InvokeHelper.BeginInvoke(delegate
            {
                Label_ErrorTip.Content = tip;
            });
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="isShow"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLoading(bool isShow)
        {
            try
            {
                // The visibility change is queued to the UI thread, so SetLoading can be called
                // from worker threads such as the account-switch work.
                InvokeHelper.BeginInvoke(delegate
                {
                    if (isShow)
                    {
                        Image_Loading_Count.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Image_Loading_Count.Visibility = Visibility.Collapsed;
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error("7358:Self_Loaded", ex);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindMyAccount()
        {

            try
            {
                // With no configured accounts the method returns before touching the selector, so
                // the account list stays empty.
                var all = AppConfig.AccountList;
                if (all == null || all.Count == 0)
                {
                    return;
                }
                List<MAccountSelect> _AccList = new List<MAccountSelect>();
                foreach (var v in all)
                {

                    var aItem = new MAccountSelect();
                    aItem.AccountID = v.Aid;
                    aItem.AccountName = v.AName;
                    // VName and AccountName both take the account's AName.
                    aItem.VName = v.AName;
                    _AccList.Add(aItem);
                }
                // Invoke runs this on the UI thread and waits. The early return guarantees
                // _AccList has at least one item, so the first account is always preselected.
                InvokeHelper.Invoke(delegate
                {
                    MyAccountTitle.LoadData(_AccList);
                    MyAccountTitle.ToSelect(_AccList[0]);
                });
            }
            catch (Exception ex)
            {
                Log.Error("CopySet:Self_Loaded", ex);
            }



        }

        /// <summary>
        /// 塞选计划
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectPlanFilter()
        {

            try
            {
                string filter = string.Empty;
                // The text box is read through Invoke because this method runs both from
                // TextChanged on the UI thread and from worker threads.
                InvokeHelper.Invoke(delegate
                {


                    filter = TextBox_Search.Text.Trim();
                });

                List<JwTreeViewItemData> _tmpShowData = new List<JwTreeViewItemData>();
                // A plan whose name contains the filter is kept whole with all its groups.
                // Otherwise a new plan node is built holding only the matching groups. Contains is
                // case-sensitive. For example, with filter "A", plan "A1" is kept as is, while
                // plan "B" with groups "Ax" and "z" becomes a copy of "B" holding only "Ax". The
                // copy carries Id, Name and Plat but not Pause.
                if (!string.IsNullOrEmpty(filter))
                {
                    foreach (var v in dataList)
                    {
                        if (v.Name.Contains(filter))
                        {
                            _tmpShowData.Add(v);
                            continue;
                        }
                        // A plan or group with a null Name makes Contains throw. The catch logs it
                        // and the tree is not refreshed.
                        if (v.Child != null)
                        {
                            List<JwTreeViewItemData> _tmpPlanItems = new List<JwTreeViewItemData>();
                            foreach (var j in v.Child)
                            {
                                if (j.Name.Contains(filter))
                                {
                                    _tmpPlanItems.Add(j);
                                }
                            }
                            if (_tmpPlanItems.Count > 0)
                            {
                                JwTreeViewItemData jwItemData = new JwTreeViewItemData();
                                jwItemData.Id = v.Id;
                                jwItemData.Name = v.Name;
                                jwItemData.Plat = v.Plat;
                                jwItemData.SetChild(_tmpPlanItems);
                                _tmpShowData.Add(jwItemData);
                            }
                        }
                    }
                }
                else
                {
                    // An empty filter shows every plan. The list holds the same node objects as
                    // dataList, not copies.
                    _tmpShowData.AddRange(dataList);
                }



                // Hands the result to ResetDatasource, which applies it asynchronously on the UI
                // thread.
                ResetDatasource(_tmpShowData);

            }
            catch (Exception ex)
            {
                Log.Error("CopySet:Self_Loaded", ex);
            }
        }
    }
}
