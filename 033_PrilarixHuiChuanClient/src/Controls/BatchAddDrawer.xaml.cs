/*
 * Hosts a two-page batch publishing form inside a drawer and hands validation, step changes and
 * publishing to a BatchAddMain editor. Drafts are stored as one JSON list of BatchAddTemp under
 * the BatchAdd draft type: GetDraft reads the list, AddDrafts appends to it, and the import menu
 * lists, loads or deletes entries. Next step validates the form before switching panels. Publish
 * runs BatchAddMain.Publish on a pool thread and then turns its button into a close button. The
 * IsPublishSucessed flag is shared by the closing prompt and the publish button, and the account
 * map passed to SetValue supplies the ids sent with RefreshTree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// BatchAddDrawer.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddDrawer : UserControlPopup, IResultFilter<object>
    {


        #region 属性字段
        /// <summary>
        /// Drawer hosting this control. InitEvent hooks its Closing and Closed events and
        /// Drawer_Closed unhooks them; Close is called by the close button and by the publish
        /// button after a successful publish.
        /// </summary>
        JwDrawer Drawer { get; set; }

        /// <summary>
        /// Form editor created in the constructor but attached to the view only by the Loaded
        /// handler; every validation, step change, draft load and publish goes through it.
        /// </summary>
        BatchAddMain BatchAddMain { get; set; }

        /// <summary>
        /// 暂存列表
        /// </summary>
        List<BatchAddTemp> BatchAddTempList { get; set; } = new List<BatchAddTemp>();

        /// <summary>
        /// 状态事件反馈
        /// </summary>
        public static event Action<long, EOptTarget, EObjectiveType> ConditionChangedEvent;

        /// <summary>
        /// Raises the static event, so every subscriber is notified no matter which drawer instance
        /// calls it; with no handlers attached it does nothing.
        /// </summary>
        public static void ConditionChanged(long aAccID, EOptTarget aOptTarget, EObjectiveType aObjectiveType)
        {
            ConditionChangedEvent?.Invoke(aAccID, aOptTarget, aObjectiveType);
        }

        /// <summary>
        /// 树刷新事件
        /// </summary>
        public event Action<long[]> RefreshTree;
        /// <summary>
        /// 发布是否成功
        /// </summary>
        bool IsPublishSucessed { get; set; } = false;

        /// <summary>
        /// Backing store for the Result property, which hides the base member with new; GetValue
        /// returns Success() on it.
        /// </summary>
        Result<object> _Result = new Result<object>();
        /// <summary>
        /// 结果集
        /// </summary>
        public new Result<object> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        /// <summary>
        /// Map from account id to name, replaced by SetValue. It starts empty, so RefreshTree still
        /// gets an empty id array if SetValue was never called.
        /// </summary>
        Dictionary<long, string> sendAccountName = new Dictionary<long, string>();
        #endregion

        #region 构造函数

        public BatchAddDrawer(JwDrawer aDrawer)
        {
            Drawer = aDrawer;
            // The editor exists before InitializeComponent and InitEvent, which lets handlers
            // wired there use it even before it is displayed.
            BatchAddMain = new BatchAddMain();          
            InitializeComponent();
            InitEvent();
            // The popup's built-in Cancel and Submit buttons are hidden because this control
            // closes and publishes through its own buttons.
            SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Collapsed);
            SetButton(UserControlPopup.ButtonType.Submit, Visibility.Collapsed);
        }

        #endregion

        #region 控件事件

        void InitEvent()
        {
            try
            {
                JwButtonBoxItem_Save.Click += JwButtonBoxItem_Save_Click;
                JwButtonBoxItem_Import.PreviewMouseDown += JwButtonBoxItem_Import_PreviewMouseDown;
                Drawer.Closing += Drawer_Closing;
                Drawer.Closed += Drawer_Closed;
                JwButtonImage_Close.Click += JwButtonImage_Close_Click;
                this.Loaded += BatchAddDrawer_Loaded;
                JwButton_Clear.Click += JwButton_Clear_Click;
                JwButton_NextStep.Click += JwButton_NextStep_Click;
                JwButton_PreStep.Click += JwButton_PreStep_Click;
                JwButton_Publish.Click += JwButton_Publish_Click;
                JwCheckBox_Temp.Click += JwCheckBox_Temp_Click;
                // The default draft name is a fixed prefix plus the current time to the second.
                // Two saves in the same second therefore share a name and trigger the duplicate
                // suffix in AddDrafts.
                draftName.Text = "批量发布任务_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                var draftList = GetDraft();
                // With no stored drafts, the saved-time label and the import menu are hidden.
                // Otherwise the label shows the Time of the first entry in the stored list.
                if (draftList == null || draftList.Count == 0)
                {
                    JwLabel_TempTime.Content = string.Empty;
                    JwLabel_TempTime.Visibility = Visibility.Collapsed;
                    JwButtonBoxItem_Import.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwLabel_TempTime.Content = "保存于：" + draftList[0].Time.ToString("yyyy-MM-dd HH:mm:ss");
                    JwLabel_TempTime.Visibility = Visibility.Visible;
                    JwButtonBoxItem_Import.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {

                Util.LogUtil.LogCusEx("Initializing", ex);
            }
        }

        private void JwButtonBoxItem_Import_PreviewMouseDown(object obj, MouseButtonEventArgs args)
        {
            List<Prilarix.Control.JwButtonBoxItem> itemList = new List<JwButtonBoxItem>();
            JwButtonBoxItem tempDate = new JwButtonBoxItem();
            var objList = GetDraft();
            if (objList != null)
            {
                foreach (var item in objList)
                {
                    // Each menu entry gets a five-character random key, shows the draft name and
                    // carries the draft. A click loads it and the right button deletes it.
                    JwButtonBoxItem jwButtonBoxItem = new JwButtonBoxItem(new KeyValueItem(MyGuid.NewGuid().Substring(0, 5), item.draftName, item), null);
                    jwButtonBoxItem.RightImage = this.FindResource("delImg") as BitmapImage;
                    jwButtonBoxItem.Click += JwButtonBoxItem_Click;
                    jwButtonBoxItem.RightButtonClick += JwButtonBoxItem_RightButtonClick;
                    jwButtonBoxItem.RightToolTip = "删除";
                    itemList.Add(jwButtonBoxItem);
                }

                // Bubble sort on each Tag's BatchAddTemp.Time that swaps when the later entry is
                // newer, so the menu is newest first. For example, entries saved at 09:00, 11:00
                // and 10:00 end up as 11:00, 10:00, 09:00.
                for (int i = 0; i < itemList.Count - 1; i++)
                {
                    for (int j = 0; j < (itemList.Count - 1 - i); j++)
                    {
                        if (((BatchAddTemp)(itemList[j + 1].Tag)).Time > ((BatchAddTemp)(itemList[j].Tag)).Time)
                        {
                            tempDate = itemList[j + 1];
                            itemList[j + 1] = itemList[j];
                            itemList[j] = tempDate;
                        }
                    }
                }
            }
            // This runs on every press, so the menu is rebuilt from storage each time it opens;
            // with no drafts it gets an empty list.
            JwButtonBoxItem_Import.ItemsSource = itemList;
        }

        private void JwButtonBoxItem_RightButtonClick(object obj, RoutedEventArgs arg)
        {
            // Deletion matches on the displayed name, so every stored draft with that name is
            // removed.
            JwButtonBoxItem jwButtonBoxItem = obj as JwButtonBoxItem;
            var objList = GetDraft();
            // BatchAddTempList is a scratch buffer shared with AddDrafts and must be emptied
            // before each rebuild.
            BatchAddTempList.Clear();
            if (objList != null)
            {
                foreach (var item in objList)
                {
                    if (item.draftName != jwButtonBoxItem.Value)
                    {
                        BatchAddTempList.Add(item);
                    }
                }
            }
            else
            {
                JwButtonBoxItem_Import.ItemsSource = null;
            }
            // The filtered list replaces the stored JSON. When nothing was stored, this writes an
            // empty list.
            DataManager.Methods.SetDraftConfigEvent(AppDraftType.BatchAdd, MyJson.SerializeObject(BatchAddTempList));
        }


        private void JwButtonBoxItem_Click(object obj, RoutedEventArgs arg)
        {
            try
            {
                JwButtonBoxItem jwButtonBoxItem = obj as JwButtonBoxItem;
                if (BatchAddMain == null)
                {
                    return;
                }
                var itemList = GetDraft();
                if (itemList == null)
                {
                    BatchAddMain.Clear();
                    return;
                }
                // Only the first draft whose name matches the clicked entry is loaded; if none
                // matches, the form is left unchanged.
                foreach (var item in itemList)
                {
                    if (item.draftName == jwButtonBoxItem.Value)
                    {
                        // The draft's target and objective type are copied onto the editor before
                        // SetSelectedValue and SetValue are called.
                        BatchAddMain.OptTarget = item.Data.OptTarget;
                        BatchAddMain.ObjectiveType = item.Data.ObjectiveType;
                        BatchAddMain.SetSelectedValue();
                        BatchAddMain.SetValue(item.Data);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.LogCusEx("ImportData", ex);
            }
        }


        private void JwCheckBox_Temp_Click(object obj, RoutedEventArgs e)
        {
            // Checking the box shows the name field and resets it to a fresh default name, which
            // discards earlier typing. Unchecking only hides the field.
            if (JwCheckBox_Temp.IsChecked == true)
            {
                draftName.Visibility = Visibility.Visible;
                var t = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                draftName.Text = "批量发布任务_" + t;
            }
            else
            {
                draftName.Visibility = Visibility.Collapsed;
            }
        }

        private void JwButtonBoxItem_Save_Click(object obj, RoutedEventArgs args)
        {
            try
            {
                // Saves whether or not the checkbox is ticked; the checkbox only controls the
                // automatic save in the next-step handler.
                if (BatchAddMain == null)
                {
                    return;
                }
                AddDrafts();
            }
            catch (Exception ex)
            {
                LogUtil.LogCusEx("JwButtonBoxItem_Save_Click", ex);
            }
        }

        private void BatchAddDrawer_Loaded(object obj, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again when the control is reloaded, and the null check keeps the
                // editor from being assigned twice.
                if (ContentControl_BatchAdd.Content == null)
                {
                    // A new thread posts the assignment back at ApplicationIdle priority. The
                    // editor is therefore attached only after the dispatcher has cleared its
                    // higher-priority work.
                    ThreadHelper.NewThread(() =>
                    {
                        Dispatcher.BeginInvoke(new Action(delegate ()
                        {
                            ContentControl_BatchAdd.Content = BatchAddMain;
                        }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
                    });
                }
            }
            catch (Exception ex)
            {
                Util.LogUtil.LogCusEx("ThreadNewAdUcPageInit4", ex);
            }
        }

        private void JwButtonImage_Close_Click(object obj, RoutedEventArgs e)
        {
            try
            {
                Drawer.Close();
            }
            catch (Exception ex)
            {
                Util.LogUtil.LogCusEx("JwButtonImage_Close_Click", ex);
            }
        }

        private void Drawer_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both handlers are removed, so later Closing or Closed events on the same drawer
                // no longer reach this control.
                Drawer.Closing -= Drawer_Closing;
                Drawer.Closed -= Drawer_Closed;
            }
            catch (Exception ex)
            {
                LogUtil.LogCusEx("Drawer_Closed", ex);
            }
        }

        private void Drawer_Closing(object sender, CancelRoutedEventArgs e)
        {
            try
            {
                // Until a publish succeeds, closing asks for confirmation and any answer but Yes
                // cancels it. After success the drawer closes without asking.
                if (!IsPublishSucessed && JwMessageBox.Show("是否关闭当前页面？", "", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogUtil.LogCusEx("Drawer_Closing", ex);
            }
        }
        #endregion

        #region 结果集

        /// <summary>
        /// 结果集
        /// </summary>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, which marks the stored Result as successful regardless of the
            // form's content.
            return this.GetValue();
        }

        /// <summary>
        /// 结果集
        /// </summary>
        public Result<object> GetValue()
        {
            return this.Result.Success();
        }

        /// <summary>
        /// 设置显示
        /// </summary>
        public void SetValue(object data)
        {
            // The argument must be a Dictionary<long, string> or the cast throws. The same map
            // goes to the editor and is kept for RefreshTree.
            sendAccountName = (Dictionary<long, string>)data;
            BatchAddMain.SetSendAccountName(sendAccountName);
        }
        #endregion

        /// <summary>
        /// 暂存
        /// </summary>
        private void AddDrafts()
        {
            try
            {
                BatchAddTemp batchAddTemp = new BatchAddTemp();
                batchAddTemp.Time = DateTime.Now;
                var t = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Naming rules: a blank name becomes the default prefix plus time. Over 20
                // characters keeps only the first 10 plus an ellipsis, so a 25-character name
                // becomes 10 characters and the ellipsis. Any other name is used as typed.
                if (draftName.Text.Trim() == "")
                {
                    batchAddTemp.draftName = "批量发布任务_" + t;
                }
                else if (draftName.Text.Length > 20)
                {
                    batchAddTemp.draftName = draftName.Text.Substring(0, 10) + "……";
                }
                else
                {
                    batchAddTemp.draftName = draftName.Text;
                }

                batchAddTemp.Data = BatchAddMain.GetBatchAddTempData();
                var objList = GetDraft();
                if (objList != null)
                {
                    // Stored drafts are copied into the cleared buffer and the new draft is
                    // appended after all of them.
                    BatchAddTempList.Clear();
                    foreach (var item in objList)
                    {
                        // A clashing name gets "_" and a random digit from 0 to 9. The renamed
                        // value is then compared with the remaining drafts, so another match adds
                        // another suffix, e.g. name → name_3 → name_3_7.
                        if (item.draftName == batchAddTemp.draftName)
                        {
                            batchAddTemp.draftName = batchAddTemp.draftName + "_" + new Random().Next(0, 10).ToString();
                        }
                        BatchAddTempList.Add(item);
                    }
                    BatchAddTempList.Add(batchAddTemp);
                }
                else
                {
                    BatchAddTempList.Add(batchAddTemp);
                }
                // The whole list replaces the stored value, and the label and import menu are
                // shown for this save.
                DataManager.Methods.SetDraftConfigEvent(AppDraftType.BatchAdd, MyJson.SerializeObject(BatchAddTempList));
                JwLabel_TempTime.Content = "保存于：" + batchAddTemp.Time.ToString("yyyy-MM-dd HH:mm:ss");
                JwLabel_TempTime.Visibility = Visibility.Visible;
                JwButtonBoxItem_Import.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                LogUtil.LogCusEx("AddDrafts", ex);
            }
        }

        /// <summary>
        /// 获取草稿 null表示没有草稿
        /// </summary>
        private List<BatchAddTemp> GetDraft()
        {
            // An empty or missing stored string means there are no drafts and returns null, which
            // callers check before iterating.
            var msg = DataManager.Methods.GetDraftConfigEvent(AppDraftType.BatchAdd);
            if (string.IsNullOrEmpty(msg))
            {
                return null;
            }
            else
            {
                return MyJson.Deserialize<List<BatchAddTemp>>(msg);
            }
        }

        private void JwButton_Publish_Click(object obj, RoutedEventArgs e)
        {
            // IsPublishSucessed makes this a two-state button. After success it sends the account
            // ids to RefreshTree and closes the drawer instead of publishing again.
            if (IsPublishSucessed)
            {
                RefreshTree?.Invoke(sendAccountName.Select(p => p.Key).ToArray());
                Drawer.Close();
            }
            else
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 2018000L, "发布任务", "");
                // The previous-step button stays disabled after a successful publish; it is
                // re-enabled when the publish fails.
                JwButton_PreStep.IsEnabled = false;
                JwButton_Publish.IsEnabled = false;
                JwButton_Publish.IsLoading = true;
                // Publishing runs on a pool thread while the disabled button shows its loading
                // state.
                ThreadHelper.Pool(() =>
                {
                    TrackingManager.ClickAsync(ETrackCode.Click, 2018001L, "发布任务ViewModel", "");
                    // Starts false, so an exception from Publish counts as a failure.
                    bool isPublishSucessed = false;
                    try
                    {
                        isPublishSucessed = BatchAddMain.Publish();
                    }
                    catch (Exception ex)
                    {
                        LogUtil.LogCusEx("publishBatchAdDialog", ex);
                    }
                    finally
                    {
                        // On both outcomes, the finally block marshals the UI update back through
                        // InvokeHelper. Success relabels the button as close and sets the flag,
                        // failure enables the previous-step button again, and the publish button
                        // is re-enabled and stops loading either way.
                        InvokeHelper.BeginInvoke(new Action(delegate ()
                        {
                            if (isPublishSucessed)
                            {
                                JwButton_Publish.Content = $"关 闭";
                                IsPublishSucessed = true;
                            }
                            else
                            {
                                JwButton_PreStep.IsEnabled = true;
                            }
                            JwButton_Publish.IsEnabled = true;
                            JwButton_Publish.IsLoading = false;
                        }), JwButton_Publish);
                    }
                }, "publishBatchAd");
            }
        }

        private void JwButton_PreStep_Click(object obj, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2017000L, "返回设置", "");
            // Panels return to the first page only when the editor reports that stepping back
            // succeeded.
            if (BatchAddMain.SetPreStep())
            {
                StackPanel_Temp.Visibility = Visibility.Visible;
                StackPanel_Page1.Visibility = Visibility.Visible;
                StackPanel_Page2.Visibility = Visibility.Collapsed;
                TrackingManager.ClickAsync(ETrackCode.Click, 2017001L, "返回设置ViewModel", "");
            }
        }

        private void JwButton_NextStep_Click(object obj, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2002000L, "下一步", "");
            // If the editor's validation fails, the first failure message is shown, or a fallback
            // text when there is none, and the page stays as it is.
            var resultTry = BatchAddMain.GetValue();
            if (resultTry.State != ResultState.Success)
            {
                if (resultTry.Fails != null && resultTry.Fails.Count() > 0)
                {
                    TextBlock_Error.Text = resultTry.Fails[0].Message;
                }
                else
                {
                    TextBlock_Error.Text = "暂无提示信息";
                }
                return;
            }

            TextBlock_Error.Text = "";
            // The validated module goes to the editor for the second page, and the draft panel is
            // hidden together with the first page.
            ModuleBatchAdd aModuleBatchAdd = resultTry.Data;
            BatchAddMain.SetNextStep(aModuleBatchAdd);
            StackPanel_Temp.Visibility = Visibility.Collapsed;
            StackPanel_Page1.Visibility = Visibility.Collapsed;
            StackPanel_Page2.Visibility = Visibility.Visible;

            // With the checkbox ticked, a draft is saved automatically, but only after validation
            // has passed, using the current name field text.
            if (JwCheckBox_Temp.IsChecked == true)
            {
                AddDrafts();
            }
            TrackingManager.ClickAsync(ETrackCode.Click, 2002001L, "下一步设置", "");
        }

        private void JwButton_Clear_Click(object obj, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2015000L, "清空按钮", "");
            // The form is cleared only on Yes; the second tracking call is made whatever the
            // answer.
            if (JwMessageBox.Show("是否将当前页面参数全部清空？", "询问", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                BatchAddMain.Clear();
            }
            TrackingManager.ClickAsync(ETrackCode.Click, 2015001L, "清除设置ViewModel", "");
        }



    }



}
