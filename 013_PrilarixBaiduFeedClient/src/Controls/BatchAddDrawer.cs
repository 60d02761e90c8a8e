/*
 * Hosts the two-step batch plan creation form inside a drawer and keeps named drafts of that form.
 * The inner BatchAddMain control does the form work: checking input, moving between steps,
 * publishing, and reading or applying draft data. This drawer wires buttons to those calls and
 * controls which step panel is shown. Drafts are stored as one JSON list under key 304, through
 * DataManager.Methods.GetDraftConfigEvent and SetDraftConfigEvent. A successful publish sets
 * _hasFinished, which skips the discard prompt on close and turns the publish button into a close
 * button.
 */
using CsvHelper.Configuration;
using Prilarix.Baidu.Feed.Client.Converter;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Common;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Data.V3;
using log4net.Repository.Hierarchy;
using ResultType = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BatchAddDrawer.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddDrawer : UserControlPopup, IResultFilter<Object>
    {
        #region 成员变量

        /// <summary>
        /// Host drawer whose Closing and Closed events this control subscribes to; Close() on it
        /// ends the form.
        /// </summary>
        Prilarix.Control.JwDrawer mDrawer;
        /// <summary>
        /// Inner form that does validation, step changes, publishing and draft data; set to null
        /// once the drawer is closing, and the handlers that check for null do nothing after that.
        /// </summary>
        BatchAddMain mContext;
        /// <summary>
        /// Shared scratch buffer for the draft list; each method that uses it clears it first, then
        /// fills it and writes it to storage.
        /// </summary>
        private List<BatchAddTemp> tempList = new List<BatchAddTemp>();
        /// <summary>
        /// Set by the owner; RefreshLeftTreeEvent forwards the inner form's refresh requests here.
        /// </summary>
        public Action<int , long> RefreshLeftTree;
        /// <summary>
        /// Static, so every subscriber stays attached across all drawer instances until it removes
        /// itself.
        /// </summary>
        private static Action<long,int,int> _ConditionChangedEvent;
        private bool _hasFinished = false;
        #endregion

        #region 构造方法及Load事件

        /// <summary>
        /// Custom add/remove over the static delegate, so any code can subscribe without holding a
        /// drawer instance.
        /// </summary>
        public static event Action<long,int,int> ConditionChangedEvent
        {
            add { _ConditionChangedEvent += value; }
            remove { _ConditionChangedEvent -= value; }
        }
        /// <summary>
        /// Raises ConditionChangedEvent with the account id, optimisation target and objective
        /// type; it does nothing when there are no subscribers.
        /// </summary>
        public static void ConditionChanged(long aAccID, int aOptTarget,int aObjectiveType)
        {
            _ConditionChangedEvent?.Invoke(aAccID, aOptTarget, aObjectiveType);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aDrawer"></param>
        public BatchAddDrawer(Prilarix.Control.JwDrawer aDrawer)
        {
            //成员初始化
            mDrawer = aDrawer;
            // The inner form is created before InitializeComponent, so it already exists when
            // InitEvents and Loaded run; its refresh callback is routed through this drawer.
            mContext = new BatchAddMain();
            mContext.RefreshLeftTree = (new Action<int, long>(RefreshLeftTreeEvent));

            // InitEvents must follow InitializeComponent because it attaches handlers to named
            // XAML controls.
            InitializeComponent();
            InitEvents();


            //设置主窗口的底部按钮
            this.SetButton(ButtonType.Cancel, Visibility.Collapsed, "");
            // The host's own Cancel and Submit buttons are hidden because this drawer supplies its
            // own step, save and publish buttons.
            this.SetButton(ButtonType.Submit, Visibility.Collapsed, "");

        }

        /// <summary>
        /// 初始化控件事件
        /// </summary>
        private void InitEvents()
        {
            try
            {
                //本页的两个按钮事件
                JwButtonBoxItem_Save.Click += JwButtonBoxItem_Save_Click;
                // Import uses PreviewMouseDown, so the dropdown items are rebuilt from storage
                // each time before the list opens.
                JwButtonBoxItem_Import.PreviewMouseDown += JwButtonBoxItem_Import_PreviewMouseDown;

                //主窗口的程序事件
                this.mDrawer.Closing += Drawer_Closing;
                this.mDrawer.Closed += Drawer_Closed;

                //界面按钮事件
                this.JwButtonImage_Close.Click += JwButtonImage_Close_Click;
                this.Loaded += BatchAddDrawer_Loaded;

                this.JwButton_Clear.Click += JwButton_Clear_Click;
                this.JwButton_NextStep.Click += JwButton_NextStep_Click;
                this.JwButton_PreStep.Click += JwButton_PreStep_Click;
                this.JwButton_Publish.Click += JwButton_Publish_Click;
                this.JwCheckBox_Temp.Click += JwCheckBox_Templet_Click;



                // Stored drafts decide the start state: with none, the last-saved label and the
                // import button are hidden; otherwise both are shown.
                var Jsonstring = GetDraftConfigEvent();
                if(Jsonstring == null)
                {
                    JwLabel_TempTime.Content = string.Empty;
                    JwLabel_TempTime.Visibility = Visibility.Collapsed;
                    JwButtonBoxItem_Import.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // The label shows the time of the first draft in the stored list. An empty
                    // list throws here, and the catch below logs it.
                    JwLabel_TempTime.Content = "【最近保存时间】：" + Jsonstring[0].Time.ToString("yy-MM-dd HH:mm:ss");
                    JwLabel_TempTime.Visibility = Visibility.Visible;
                    JwButtonBoxItem_Import.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                DLog.SetLog("BatchAddDrawer_InitEvents:" + ex.Message, ex);
            }


        }


        private void JwButtonBoxItem_Save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // After the drawer starts closing, mContext is null, so saving does nothing.
                if (mContext == null)
                {
                    return;
                }

                SaveToTemp();
            }
            catch (Exception ex)
            {
                DLog.SetLog("BatchAddDrawer_Save_Load:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 对话框加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchAddDrawer_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The inner form is attached only once, so loading again does not replace it.
                if (ContentControl_BatchAdd.Content == null)
                {
                    // The worker thread only queues the assignment back to the UI thread at
                    // ApplicationIdle priority, so the heavy inner form is attached after the
                    // drawer has rendered.
                    ThreadHelper.NewThread(delegate()
                    {
                        this.Dispatcher.BeginInvoke(new Action(delegate()
                        {
                            ContentControl_BatchAdd.Content = this.mContext;
                        }), DispatcherPriority.ApplicationIdle);
                    });
                }
            }
            catch (Exception ex)
            {
                DLog.SetLog("BatchAddDrawer_Loaded:" + ex.Message, ex);
            }
        }


        /// <summary>
        /// 关闭图片按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImage_Close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.mDrawer.Close();
            }
            catch (Exception ex)
            {
                DLog.SetLog("BatchAddDrawer_Close_Load:" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 抽屉已经关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Drawer_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removing both handlers stops the drawer from calling into this control once it
                // has closed.
                if (this.mDrawer != null)
                {
                    this.mDrawer.Closing -= Drawer_Closing;
                    this.mDrawer.Closed -= Drawer_Closed;
                }
            }
            catch (Exception ex)
            {
                DLog.SetLog("BatchAddDrawer_Close_Load:" + ex.Message, ex);
            }
        }
        /// <summary>
        /// 抽屉正在关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Drawer_Closing(object sender, CancelRoutedEventArgs e)
        {
            try
            {
                // 如果保存后，那么不提示
                if (!_hasFinished && JwMessageBox.Show("确认放弃创建新方案吗?", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (mContext != null)
                    {
                        // The inner form is marked closed and told so. Its refresh callback is
                        // cleared so it cannot reach the owner, and the reference is dropped.
                        this.mContext.IsCloseModel.IsClose = true;
                        this.mContext.DrawerClosed();
                        this.mContext.RefreshLeftTree = null;
                        mContext = null;

                    }
                }
            }
            catch (Exception ex)
            {
                DLog.SetLog("BatchAddDrawer_Close_Load:" + ex.Message, ex);
            }

        }


        #endregion


        #region IResultFilter成员

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<Object> Result { get; private set; } = new Result<Object>();
        /// <summary>
        /// 筛选/校验
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // No check happens here: this always returns GetValue's result, which is
            // Result.Success().
            return this.GetValue();
        }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<Object> GetValue()
        {
            return this.Result.Success();
        }
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Object data)
        {
            // Incoming data must be a Dictionary<long, string>; any other type throws
            // InvalidCastException. It is passed to the inner form as the default selection.
            mContext.SelectedSetValue((Dictionary<long, string>)data);// 一进来就设置默认项
        }
        #endregion

        private void JwButtonBoxItem_Import_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {

            // temp1 is only the swap slot for the sort below.
            List<JwButtonBoxItem> ImportTempList = new List<JwButtonBoxItem>();
            JwButtonBoxItem temp1 = new JwButtonBoxItem();
            List<BatchAddTemp> CorrectList = new List<BatchAddTemp>();
            List<BatchAddTemp> jsonList = GetDraftConfigEvent();
            if (jsonList != null)
            {
                foreach (var item in jsonList)
                {
                    // A random five-character key is made for each dropdown item. Matching is done
                    // later on the item's Value (the draft name), not this key.
                    var str = Prilarix.Common.MyGuid.NewGuid().Substring(0, 5);
                    //如果用户保存的模板存在一天之内，那么导入按钮下拉项能找到，超过24小时则不提供模板导入
                    TimeSpan tempTime = DateTime.Now - item.Time;
                    // Age is whole seconds since the draft was saved. For example, a draft saved
                    // 25 hours ago is 90000 seconds, which is over 86400, so it is left out.
                    var TimeInt = Prilarix.Common.MyConvert.ToInt(Math.Floor(tempTime.TotalSeconds).ToString(), 0);
                    if (Prilarix.Common.MyConvert.ToInt(TimeInt , 0) <= 60 * 60 * 24)
                    {
                        CorrectList.Add(item);
                        // The draft itself is carried as the item's data; the sort below reads it
                        // back from Tag as a BatchAddTemp.
                        var AddJwButtonBoxItemTemp = new JwButtonBoxItem(new Prilarix.Common.KeyValueItem(str, item.draftName, item), null);
                        AddJwButtonBoxItemTemp.RightImage = this.FindResource("Image:JwControl/Btn24Close") as BitmapImage;
                        AddJwButtonBoxItemTemp.Click += JwButtonBoxItemTemp_Click;
                        AddJwButtonBoxItemTemp.RightButtonClick += AddJwButtonBoxItemTemp_MouseDown;
                        AddJwButtonBoxItemTemp.RightToolTip = "清除该条创建的方案";
                        ImportTempList.Add(AddJwButtonBoxItemTemp);

                    }
                }
                if (CorrectList != null)
                {
                    //纠正超24小时模板存储后，会清除储存模板
                    tempList.Clear();
                    // Storage is rewritten with only the drafts that are at most 24 hours old, so
                    // expired drafts are removed each time the import list opens.
                    DataManager.Methods.SetDraftConfigEvent(304, MyJson.SerializeObject(CorrectList, ""));
                }
                //使用冒泡方法进行时间排序
                for (int i = 0; i < ImportTempList.Count - 1; i++)
                {
                    for (int j = 0; j < ImportTempList.Count - 1 - i; j++)
                    {

                        // Swaps when the later item is newer, so after n−1 passes the items are
                        // ordered newest first. For example, saves at 09:00, 11:00, 10:00 become
                        // 11:00, 10:00, 09:00.
                        if (((BatchAddTemp)ImportTempList[j + 1].Tag).Time > (((BatchAddTemp)ImportTempList[j].Tag).Time))
                        {
                            temp1 = ImportTempList[j + 1];
                            ImportTempList[j + 1] = ImportTempList[j];
                            ImportTempList[j] = temp1;
                        }

                    }
                }

            }
            // With no stored drafts, the dropdown gets an empty list.
            this.JwButtonBoxItem_Import.ItemsSource = ImportTempList;
        }
        private void AddJwButtonBoxItemTemp_MouseDown (object sender, RoutedEventArgs e) {

            JwButtonBoxItem TempJwButtonBoxItemTemp = sender as JwButtonBoxItem;
            // Runs from the item's right-side close icon, and only after the user confirms.
            if (JwMessageBox.Show("确定要清除" + TempJwButtonBoxItemTemp.Value+"吗？", "询问", JwMessageBoxButton.OkCancel) == MessageBoxResult.OK)
            {
                List<BatchAddTemp> jsonList = GetDraftConfigEvent();
                tempList.Clear();
                if (jsonList != null)
                {
                    foreach (var item in jsonList)
                    {
                        // Every stored draft whose name equals the clicked item's Value is
                        // removed, so drafts sharing a name go together.
                        if (item.draftName != TempJwButtonBoxItemTemp.Value)
                        {
                            tempList.Add(item);
                        }
                    }
                }
                else
                {
                    // With nothing stored, the dropdown is emptied and an empty list is written
                    // below.
                    this.JwButtonBoxItem_Import.ItemsSource = null;
                }
                DataManager.Methods.SetDraftConfigEvent(304, MyJson.SerializeObject(tempList, ""));
            }
        }
        /// <summary>
        /// Checking the box shows the draft name field and fills it with a default name built from
        /// the current time. Unchecking hides the field but keeps its text.
        /// </summary>
        private void JwCheckBox_Templet_Click(object sender , RoutedEventArgs e) {
            if (this.JwCheckBox_Temp.IsChecked == true)
            {
                this.draftName.Visibility = Visibility.Visible;
                string date = DateTime.Now.ToString("MM-dd HH:mm:ss");
                this.draftName.Text = "批量创建_" + date;
            }
            else
            {
                this.draftName.Visibility = Visibility.Collapsed;
            }
        }
        private void SaveToTemp()
        {
            try
            {
                BatchAddTemp BachTemp = new BatchAddTemp();
                BachTemp.Time = DateTime.Now;
                string date = DateTime.Now.ToString("MM-dd HH:mm:ss");
                // Name rules: a blank name gets the timestamped default; over 20 characters keeps
                // the first 10 plus "..."; otherwise the name is used as typed.
                if (this.draftName.Text.Trim() == "")
                {
                    BachTemp.draftName = "批量创建_" + date;
                }
                else if (this.draftName.Text.Length > 20)
                {
                    BachTemp.draftName = this.draftName.Text.Substring(0, 10) + "...";
                }
                else
                {
                    BachTemp.draftName = this.draftName.Text;

                }
                // Snapshot of the inner form's current state, taken by SetTempValue.
                BachTemp.Data = mContext.SetTempValue();

                // The new draft is appended to the existing stored list, not written alone.
                var ifSameUUID = GetDraftConfigEvent();
                if (ifSameUUID != null)
                {
                    tempList.Clear();
                    foreach (var item in ifSameUUID)
                    {
                        // On a name clash, "_" and a random digit from 0 to 9 are added. For
                        // example, "Plan" becomes "Plan_7". The new name is then compared with the
                        // remaining items only, so a clash with an earlier item is not checked
                        // again.
                        if (item.draftName == BachTemp.draftName)
                        {
                            var randomValue = new Random().Next(0, 10);
                            BachTemp.draftName = BachTemp.draftName + "_" + randomValue.ToString();
                        }
                        tempList.Add(item);
                    }
                    tempList.Add(BachTemp);
                }
                else
                {
                    tempList.Add(BachTemp);
                }
                // The whole list, old drafts plus the new one, replaces the stored value. The
                // label and import button then show that a draft exists.
                DataManager.Methods.SetDraftConfigEvent(304, MyJson.SerializeObject(tempList, ""));
                JwLabel_TempTime.Content = "【最近保存时间】：" + BachTemp.Time.ToString("yy-MM-dd HH:mm:ss");
                JwLabel_TempTime.Visibility = Visibility.Visible;
                JwButtonBoxItem_Import.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                DLog.SetLog("BatchAddDrawer_SaveToTemp_Load:" + ex.Message, ex);
            }
        }

        private void JwButtonBoxItemTemp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonBoxItem TempJwButtonBoxItemTemp = sender as JwButtonBoxItem;
                // No draft is loaded once the drawer is closing.
                if (this.mContext == null)
                {
                    return;
                }
                List<BatchAddTemp> jsonList = GetDraftConfigEvent();
                if (jsonList == null)
                {
                    // With nothing stored, the form is reset.
                    this.mContext.Clear();
                }
                else
                {
                    foreach (var item in jsonList)
                    {
                        if (item.draftName == TempJwButtonBoxItemTemp.Value)
                        {


                            // The draft's target and objective type are assigned before
                            // SetSelectedValue and SetValue, so those calls see the draft's
                            // settings. Only the first draft with a matching name is applied.
                            this.mContext.OptTarget = item.Data.OptTarget;
                            this.mContext.ObjectiveType = item.Data.ObjectiveType;        
                            mContext.SetSelectedValue();
                            this.mContext.SetValue(item.Data);
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DLog.SetLog("BatchAddDrawer_JwButtonBoxItemTemp_Click_Load:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 加载保存模板
        /// </summary>
        /// <returns></returns>
        private List<BatchAddTemp> GetDraftConfigEvent()
        {
            // Every draft read and write in this file uses the same key, 304.
            string temp = DataManager.Methods.GetDraftConfigEvent(304);
            // Returns null when nothing is stored or the stored string is empty; callers treat
            // null as "no drafts".
            if (string.IsNullOrEmpty(temp))
            {
                return null;
            }
            return MyJson.Deserialize<List<BatchAddTemp>>(temp);
        }

        /// <summary>
        /// 发布计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Publish_Click(object sender, RoutedEventArgs e)
        {

            // Tracking is sent only while the button still reads as publish, not after it has
            // become "完成".
            if (!this.JwButton_Publish.Content.Equals("完成"))
            {
                TrackingManager.ClickAsync(ETrackCode.Feed, 2018000, $"当前页面-方案创建-发布-完成按钮.JW", "");//导量成都分支埋点
            }

            // After a successful publish, the same button closes the drawer.
            if (_hasFinished)
            {
                //直接关闭批量创建界面
                this.mDrawer.Close();
                return;
            }

            // Both buttons are disabled so a second publish cannot start while one is running.
            // PreStep is enabled again when the publish fails, so the user can go back a step.
            this.JwButton_PreStep.IsEnabled = false;
            this.JwButton_Publish.IsEnabled = false;
            this.JwButton_Publish.IsLoading = true;
            // Publishing runs on a pool thread so the UI stays responsive. mContext.Publish() must
            // not touch UI controls directly.
            Prilarix.Common.ThreadHelper.Pool(delegate ()
            {

                bool isPublishSucessed = false;
                try
                {
                    //启动启动发布线程之后ToUI执行动作
                    isPublishSucessed = this.mContext.Publish();
                    // Tracking is sent only when Publish returns without throwing, whatever its
                    // result.
                    TrackingManager.ClickAsync(ETrackCode.Feed, 2018001, $"当前页面-方案创建-发布计划.JW", "");//导量成都分支埋点
                }
                catch (Exception ex)
                {
                    DLog.SetLog("BatchAddDrawer_Publish_Error:" + ex.Message, ex);
                }
                finally
                {

                    // The result is always marshalled back to the UI thread, even when Publish
                    // throws. A throw leaves isPublishSucessed false, which re-enables PreStep.
                    InvokeHelper.BeginInvoke(delegate ()
                    {

                        if (isPublishSucessed)
                        {
                            this.JwButton_Publish.Content = "完成";
                            this._hasFinished = true;
                        }
                        else
                        {
                            this.JwButton_PreStep.IsEnabled = true;
                        }

                        // Publish is enabled again either way. After success it acts as the close
                        // button.
                        this.JwButton_Publish.IsEnabled = true;
                        this.JwButton_Publish.IsLoading = false;

                    }, this.JwButton_Publish);
                }
            }, "BatchAdd_Publish");
        }

        /// <summary>
        /// 上一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_PreStep_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Feed, 2017000, $"当前页面-方案创建-设置自动生成规则-上一步.JW", "");//导量成都分支埋点
            // The panels switch back to step one only when the inner form accepts going back.
            if (!this.mContext.SetPreStep())
            {
                return;
            }

            this.StackPanel_Temp.Visibility = Visibility.Visible;
            this.StackPanel_Page1.Visibility = Visibility.Visible;
            this.StackPanel_Page2.Visibility = Visibility.Collapsed;
            TrackingManager.ClickAsync(ETrackCode.Feed, 2017001, $"当前页面-方案创建-设置自动生成规则-上一步_上一步成功.JW", "");//导量成都分支埋点
        }
        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_NextStep_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Feed, 2002000, $"当前页面-方案创建-设置批量创建-下一步.JW", "");//导量成都分支埋点
            this.TextBlock_Error.Text = "";
            // The inner form checks the step-one input. On failure, the first failure message is
            // shown, or a general prompt when there is none, and the step does not change.
            Result<ModuleBatchAdd> value = mContext.GetValue();
            if (value.State != ResultType.Successful)
            {
                if (value.Fails != null && value.Fails.Length > 0)
                {
                    this.TextBlock_Error.Text = value.Fails[0].Message;
                }
                else
                {
                    this.TextBlock_Error.Text = "请检查输入";
                }
                return;
            }
            ModuleBatchAdd moduleValue = value.Data;
            // Only valid data reaches SetNextStep; then step one and the draft panel are hidden
            // and step two is shown.
            mContext.SetNextStep(moduleValue);

            this.StackPanel_Temp.Visibility = Visibility.Collapsed;
            this.StackPanel_Page1.Visibility = Visibility.Collapsed;
            this.StackPanel_Page2.Visibility = Visibility.Visible;

            // With the draft box checked, moving forward also saves a draft, so the input that
            // just passed the check is kept.
            if (this.JwCheckBox_Temp.IsChecked == true)
            {
                SaveToTemp();
            }

            TrackingManager.ClickAsync(ETrackCode.Feed, 2002001, $"当前页面-方案创建-设置批量创建-下一步_成功进入设置完整规则.JW", "");//导量成都分支埋点
        }


        /// <summary>
        /// 清除筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Feed, 2015000, $"当前页面-方案创建-一键生成-清除按钮.JW", "");//导量成都分支埋点
            // The inner form is reset only after the user confirms; stored drafts are not changed.
            MessageBoxResult result = JwMessageBox.Show("此操作将会重置选择的配置信息，还有未保存内容丢失，是否确认要清除？", "提示", JwMessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                TrackingManager.ClickAsync(ETrackCode.Feed, 2015001, $"当前页面-方案创建-一键生成-清除按钮清除成功.JW", "");//导量成都分支埋点
                mContext.Clear();

            }


        }

        /// <summary>
        /// 先在批量创建抽屉调用方法，左侧账户tree也会监听到方法
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void RefreshLeftTreeEvent(int arg1 ,long arg2)
        {         
            // Does nothing when the owner has not set RefreshLeftTree, or after closing has cut
            // the inner form's link to this method.
            RefreshLeftTree?.Invoke(arg1, arg2);  //对此方法的触发
            
        }


    }
}
