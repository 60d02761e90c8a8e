/*
 * Runs a two-step batch video publish inside a drawer: page one hosts a BatchAddMain input control
 * and page two a BatchAddPreview control, both created once in the constructor and placed into
 * their content hosts when the control loads. Next validates the input through
 * BatchAddMain.GetValue and passes the data to the preview; Submit calls the preview's Publish on
 * a pool thread with the shared _BatchAddPublishInfo and marshals the outcome back to the UI
 * thread. Drafts are kept as one JSON list under config key 302, read by GetBatchTemps and
 * rewritten in full by AddBatchTemp and the delete handler. The _IsPublish flag, set only after a
 * successful publish, turns Submit into a close button and stops the closing prompt.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Ellanix.V4;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// BatchAddDrawer.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddDrawer : UserControlPopup, IResultFilter<BatchAddMainData>
    {
        #region 事件

        /// <summary>
        /// Raised on the UI thread after every publish attempt, successful or not, but only when
        /// the publish info holds at least one selected index.
        /// </summary>
        public event Action<List<SelectedIndex<long>>> ReloadTreeEvent;

        #endregion

        #region 字段

        /// <summary>
        /// 抽屉
        /// </summary>
        private JwDrawer _WinDrawer = null;

        /// <summary>
        /// 批量添加 数据输入界面
        /// </summary>
        private Controls.BatchAddMain _BatchAddMain;
        /// <summary>
        /// 批量添加 数据清洗界面
        /// </summary>
        private Controls.BatchAddPreview _BatchAddPreview;

        /// <summary>
        /// Scratch buffer that is cleared and refilled from storage before each draft write, then
        /// serialized whole; it is not a cache of what is stored.
        /// </summary>
        List<BatchAddTempData> _TempDataList = new List<BatchAddTempData>();

        /// <summary>
        /// Becomes true only after Publish reports success and is never reset, so from then on
        /// Submit closes the drawer and closing asks no question.
        /// </summary>
        private bool _IsPublish = false;

        /// <summary>
        /// One instance per drawer: Publish receives it, the finally block reads its
        /// SelectedIndexes, and the Closed handler sets its Cancel flag.
        /// </summary>
        private BatchAddPublishInfo _BatchAddPublishInfo = null;

        #endregion

        #region 构造

        /// <summary>
        /// The two child controls exist before InitializeComponent, but they are only attached to
        /// the visual tree in On_Loaded. aDrawer must not be null, because On_Init subscribes to
        /// its Closing and Closed events.
        /// </summary>
        public BatchAddDrawer(JwDrawer aDrawer)
        {
            this._WinDrawer = aDrawer;

            _BatchAddMain = new BatchAddMain();
            _BatchAddPreview = new BatchAddPreview();

            InitializeComponent();
            this.On_Init();
        }

        #endregion

        #region 方法

        /// <summary>
        /// Wires every handler, shows page one and sets the cached-time label from the stored
        /// drafts. When none are stored, the label and the import dropdown are hidden. Otherwise
        /// the label shows the Time of the first entry in the stored list. Any exception is logged
        /// and leaves the control partly wired.
        /// </summary>
        private void On_Init()
        {
            try
            {
                this._BatchAddPublishInfo = new BatchAddPublishInfo();
                this.StackPanel_Page1.Visibility = Visibility.Visible;
                this.StackPanel_Page2.Visibility = Visibility.Collapsed;
                this._WinDrawer.Closing += On_WinDrawer_Closing;
                this._WinDrawer.Closed += On_WinDrawer_Closed;


                this.JwButtonImage_Close.Click += On_WinDrawer_Close;
                this.Loaded += On_Loaded;
                this.JwButton_Clear.Click += On_Button_Remove_Click;
                this.JwButton_Next.Click += On_Button_Next_Click;
                this.JwButton_Prev.Click += On_Button_Prev_Click;
                this.JwButton_Submit.Click += On_Button_Submit_Click;
                this.JwButtonBoxItem_Save.Click += On_Temp_Save;
                // PreviewMouseDown rather than Click, so the dropdown items are rebuilt from
                // storage on every press before the list is shown.
                this.JwButtonBoxItem_Import.PreviewMouseDown += On_Temp_Import;

                var tempData = GetBatchTemps();
                if (tempData == null || tempData.Count == 0)
                {
                    this.JwLabel_TempTime.Content = string.Empty;
                    this.JwLabel_TempTime.Visibility = Visibility.Collapsed;
                    this.JwButtonBoxItem_Import.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwLabel_TempTime.Content = "上次缓存时间：" + tempData[0].Time.ToString("yyyy-MM-dd HH:mm:ss");
                    this.JwLabel_TempTime.Visibility = Visibility.Visible;
                    this.JwButtonBoxItem_Import.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("BatchAddComponent.On_Init", ex);
            }
        }

        /// <summary>
        /// Saves the current page-one input as a new draft; the null check only guards the field,
        /// which the constructor always sets.
        /// </summary>
        private void On_Temp_Save(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this._BatchAddMain == null)
                {
                    return;
                }
                this.AddBatchTemp();
            }
            catch (Exception ex)
            {
                LogHelper.Error("BatchAddComponent.On_Temp_Save", ex);
            }
        }

        /// <summary>
        /// A second press after success only closes the drawer. Otherwise Prev and Submit are
        /// disabled while Publish runs off the UI thread. The finally block re-enables Submit
        /// whether Publish returned false or threw, while Prev stays disabled after any attempt.
        /// </summary>
        private void On_Button_Submit_Click(object sender, RoutedEventArgs e)
        {
            if (this._IsPublish)
            {
                this._WinDrawer.Close();
                return;
            }

            TrackingManager.ClickAsync(ETrackCode.PUBLISH_VIDEOS, 2018000, "开始发布视频-点击", "");
            this.JwButton_Prev.IsEnabled = false;
            this.JwButton_Submit.IsLoading = true;
            this.JwButton_Submit.IsEnabled = false;

            ThreadHelper.Pool(() =>
            {
                // Stays false when Publish throws, so the button text and _IsPublish are left
                // unchanged and the user can press Submit again.
                bool isPublishSucessed = false;
                try
                {
                    isPublishSucessed = this._BatchAddPreview.Publish(_BatchAddPublishInfo);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("AddBatchDrawerComponent.On_Button_Submit", ex);
                }
                finally
                {
                    // The pool thread cannot touch WPF controls, so the UI updates are posted to
                    // the dispatcher that owns the Submit button.
                    InvokeHelper.BeginInvoke(this.JwButton_Submit, () =>
                    {
                        if (this._BatchAddPublishInfo.SelectedIndexes != null && this._BatchAddPublishInfo.SelectedIndexes.Count > 0)
                        {
                            this.ReloadTreeEvent?.Invoke(this._BatchAddPublishInfo.SelectedIndexes);
                        }

                        if (isPublishSucessed)
                        {
                            this.JwButton_Submit.Content = "发布成功";
                            this._IsPublish = true;

                            TrackingManager.ClickAsync(ETrackCode.PUBLISH_VIDEOS, 2018001, "开始发布视频-发布成功", "");
                        }
                        this.JwButton_Submit.IsEnabled = true;
                        this.JwButton_Submit.IsLoading = false;
                    });
                }
            });
        }

        /// <summary>
        /// 上一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_Button_Prev_Click(object sender, RoutedEventArgs e)
        {
            // Answering anything but Yes leaves the drawer on page two unchanged.
            var warningOptions = JwMessageBox.Show("如果直接返回上一步，页面将回到刚刚基础发布页，ta这次发布会话就结束啦，下次发布可从临时区哦~ 是否确认", "提示", JwMessageBoxButton.YesNo);


            if (warningOptions != MessageBoxResult.Yes)
            {
                return;
            }

            // Restores the page-one state; the preview keeps the data it was given and is only
            // hidden.
            this.JwButton_Next.IsLoading = false;
            this.JwButton_Clear.IsEnabled = true;
            this.StackPanel_Temp.Visibility = Visibility.Visible;
            this.StackPanel_Page1.Visibility = Visibility.Visible;
            this.StackPanel_Page2.Visibility = Visibility.Collapsed;

            this.ContentControl_BatchAdd.Visibility = Visibility.Visible;
            this.ContentControl_Preview.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_Button_Next_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.PUBLISH_VIDEOS, 2002000, "视频发布-发布视频-下一步-点击", "");
            this.JwButton_Next.IsLoading = true;
            this.JwButton_Clear.IsEnabled = false;
            // Validation happens here on the UI thread; only a Success state lets the flow reach
            // the preview.
            var _BatchAddMainResult = this._BatchAddMain.GetValue();

            //没输入完整
            if (_BatchAddMainResult.State != ResultState.Success)
            {
                // Only the first failure message is shown; a generic message covers a failure
                // result that carries no details.
                if (_BatchAddMainResult.Fails != null && _BatchAddMainResult.Fails.Length > 0)
                {
                    this.TextBlock_Error.Text = _BatchAddMainResult.Fails[0].Message;
                }
                else
                {
                    this.TextBlock_Error.Text = "基础发布失败，请联系管理员";
                }

                this.JwButton_Next.IsLoading = false;
                this.JwButton_Clear.IsEnabled = true;

                return;
            }

            // The work is posted back at ApplicationIdle priority, which runs after pending
            // rendering. This lets the loading state on Next appear before the preview is filled
            // and shown.
            ThreadHelper.NewThread(() =>
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.TextBlock_Error.Text = string.Empty;
                    this._BatchAddPreview.SetValue(_BatchAddMainResult.Data);
                    this.StackPanel_Temp.Visibility = Visibility.Collapsed;
                    this.StackPanel_Page2.Visibility = Visibility.Visible;
                    this.StackPanel_Page1.Visibility = Visibility.Collapsed;

                    this.ContentControl_BatchAdd.Visibility = Visibility.Collapsed;
                    this.ContentControl_Preview.Visibility = Visibility.Visible;

                    this.JwButton_Next.IsLoading = false;
                    this.JwButton_Clear.IsEnabled = true;

                    //如果标记了草稿，就直接保存至草稿
                    if (this.JwCheckBox_Temp.IsChecked == true)
                    {
                        // Saved after the page switch, from BatchAddMain's current data, which is
                        // still held even though page one is hidden.
                        this.AddBatchTemp();
                    }
                    TrackingManager.ClickAsync(ETrackCode.PUBLISH_VIDEOS, 2002001, "视频发布-发布视频-下一步-成功", "");
                }), DispatcherPriority.ApplicationIdle);
            });
        }

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_Button_Remove_Click(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer clears; ClearValue(true) acts on the page-one input and leaves the
            // preview and stored drafts alone.
            var result = JwMessageBox.Show("确认要清空所有数据吗？", "提示", JwMessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
            {
                this._BatchAddMain.ClearValue(true);
            }
        }

        #region 窗体相关(初始化，关闭)

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is re-added to a tree, so each child is
            // attached only while its host is still empty. Attaching is deferred to
            // ApplicationIdle so the drawer appears first.
            try
            {
                if (this.ContentControl_BatchAdd.Content == null)
                {
                    ThreadHelper.NewThread(() =>
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.ContentControl_BatchAdd.Content = this._BatchAddMain;
                        }), DispatcherPriority.ApplicationIdle);
                    });
                }
                if (this.ContentControl_Preview.Content == null)
                {
                    ThreadHelper.NewThread(() =>
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.ContentControl_Preview.Content = this._BatchAddPreview;
                        }), DispatcherPriority.ApplicationIdle);
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("BatchAddComponent.On_Loaded", ex);
            }
        }

        /// <summary>
        /// Close() still goes through On_WinDrawer_Closing, which may cancel it.
        /// </summary>
        private void On_WinDrawer_Close(object sender, RoutedEventArgs e)
        {
            try
            {
                this._WinDrawer.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error("BatchAddComponent.On_WinDrawer_Close", ex);
            }
        }

        /// <summary>
        /// 抽屉已经关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On_WinDrawer_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Marks the same publish-info object that Publish received as cancelled, then
                // unsubscribes so the drawer no longer references this control's handlers.
                this._BatchAddPublishInfo.Cancel = true;
                this._WinDrawer.Closing -= On_WinDrawer_Closing;
                this._WinDrawer.Closed -= On_WinDrawer_Closed;
            }
            catch (Exception ex)
            {
                LogHelper.Error("BatchAddComponent.On_WinDrawer_Closed", ex);
            }
        }

        #endregion

        /// <summary>
        /// Before a successful publish, closing asks for confirmation, and any answer other than
        /// Yes cancels the close. After success it closes without asking.
        /// </summary>
        private void On_WinDrawer_Closing(object sender, CancelRoutedEventArgs e)
        {
            try
            {
                if (this._IsPublish == false)
                {
                    var options = JwMessageBox.Show("退出后，填入的信息将不会保存，是否确认退出？", "退出发布视频", JwMessageBoxButton.YesNo);
                    if (options != MessageBoxResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("BatchAddComponent.On_Button_Check_Paste", ex);
            }
        }



        //导入缓存
        private void On_Temp_Import(object sender, MouseButtonEventArgs e)
        {
            // Each item gets a random five-character key. Its Value is later compared with
            // DraftName, and its Tag is cast back to BatchAddTempData for sorting.
            var items = new List<JwButtonBoxItem>();
            JwButtonBoxItem temp = new JwButtonBoxItem();
            List<BatchAddTempData> list = this.GetBatchTemps();
            if (list != null)
            {
                foreach (var item in list)
                {
                    JwButtonBoxItem jb = new JwButtonBoxItem(new Prilarix.Common.KeyValueItem(MyGuid.NewGuid().Substring(0, 5), item.DraftName,item), null);
                    jb.RightImage = this.FindResource("DeleteBtn") as BitmapImage;
                    jb.Click += On_Temp_Click;
                    jb.RightButtonClick += On_Temp_Delete_Click;
                    jb.RightToolTip = "删除此缓存";
                    items.Add(jb);
                    
                }

                // A bubble sort on Time, newest first. For times 10:00, 12:00, 11:00, the first
                // pass gives 12:00, 10:00, 11:00 and then 12:00, 11:00, 10:00; the second pass
                // makes no swap.
                for (int i = 0; i < items.Count - 1; i++)
                {
                    for (int j = 0; j < items.Count - 1 - i; j++)
                    {
                        if (((BatchAddTempData)items[j + 1].Tag).Time > ((BatchAddTempData)items[j].Tag).Time)
                        {
                            temp = items[j + 1];
                            items[j + 1] = items[j];
                            items[j] = temp;
                        }
                    }
                }
            }
            // With no stored drafts, the dropdown gets an empty list.
            this.JwButtonBoxItem_Import.ItemsSource = items;
        }

        //导入缓存
        private void On_Temp_Click(object sender, RoutedEventArgs e)
        {
            // Drafts are looked up again from storage by name rather than taken from the item's
            // Tag. If storage is empty, the page-one input is cleared instead.
            try
            {
                var item = sender as JwButtonBoxItem;
                if (this._BatchAddMain == null)
                {
                    return;
                }

                var list = this.GetBatchTemps();
                if (list == null)
                {
                    this._BatchAddMain.ClearValue(true);
                }
                else
                {
                    foreach (var ii in list)
                    {
                        // The first stored draft whose name equals the clicked item's Value is
                        // loaded; later drafts with the same name are ignored.
                        if (ii.DraftName == item.Value)
                        {
                            this._BatchAddMain.SetValue(ii.Data);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("BatchAddDrawer.On_Button_Batch", ex);
            }
        }

        //導入緩存的刪除按鈕
        private void On_Temp_Delete_Click(object sender, RoutedEventArgs e)
        {
            var item = sender as JwButtonBoxItem;

            // Deletes by name: every stored draft whose DraftName equals the item's Value is
            // dropped, and the remaining list is written back.
            var wa = JwMessageBox.Show("确定删除以下此缓存：" + item.Value + "？注：删除后无法恢复", "提示", JwMessageBoxButton.OKCancel);
            if (wa == MessageBoxResult.OK)
            {
                var list = this.GetBatchTemps();
                // When storage was empty, the buffer stays empty and an empty list is written. The
                // open dropdown is only cleared in that case; otherwise it refreshes on the next
                // press.
                _TempDataList.Clear();
                if (list != null)
                {
                    foreach (var ii in list)
                    {
                        if (ii.DraftName != item.Value)
                        {
                            _TempDataList.Add(ii);
                        }
                    }
                }
                else
                {
                    this.JwButtonBoxItem_Import.ItemsSource = null;
                }

                DataManager.Methods.SetDraftConfigEvent(302, MyJson.SerializeObject(_TempDataList));
            }
        }

        /// <summary>
        /// 添加临时草稿
        /// </summary>
        private void AddBatchTemp()
        {
            try
            {
                var data = new BatchAddTempData();
                data.Time = DateTime.Now;
                var time = DateTime.Now.ToString("yyyyMMdd_HH:mm:ss");
                // Blankness is tested on trimmed text, but the length limit and the stored name
                // use the untrimmed text.
                if (this.draftName.Text.Trim() == "")
                {
                    data.DraftName = "临时草稿_" + time;
                }
                else if (this.draftName.Text.Length > 20)
                {
                    data.DraftName = this.draftName.Text.Substring(0, 10) + "等";
                }
                else
                {
                    data.DraftName = this.draftName.Text;
                }

                // Takes data through GetNowUnCheckedData, not the validating GetValue used by
                // Next, so incomplete input can still be saved.
                data.Data = this._BatchAddMain.GetNowUnCheckedData();

                var lists = this.GetBatchTemps();
                if (lists != null)
                {
                    _TempDataList.Clear();
                    foreach (var list in lists)
                    {
                        // Each stored draft is compared in turn against the possibly
                        // already-renamed name. A clash appends "副本_" plus one random digit from 0
                        // to 9; for example "A" becomes "A副本_7".
                        if (list.DraftName == data.DraftName)
                        {
                            data.DraftName = data.DraftName + "副本_" + new Random().Next(0, 10).ToString();
                        }

                        _TempDataList.Add(list);
                    }

                    _TempDataList.Add(data);
                }
                else
                {
                    _TempDataList.Add(data);
                }

                // Writes the full list under key 302, then shows the new draft's time and makes
                // the import dropdown visible.
                DataManager.Methods.SetDraftConfigEvent(302, MyJson.SerializeObject(_TempDataList));
                this.JwLabel_TempTime.Content = "上次缓存时间：" + data.Time.ToString("yyyy-MM-dd HH:mm:ss");
                this.JwLabel_TempTime.Visibility = Visibility.Visible;
                this.JwButtonBoxItem_Import.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                LogHelper.Error("AddBatchDrawerComponent.AddBatchTemp", ex);
            }
        }

        /// <summary>
        /// 获取临时草稿列表
        /// </summary>
        private List<BatchAddTempData> GetBatchTemps()
        {
            // Returns null for missing or empty JSON, which every caller treats as no drafts;
            // otherwise it returns the deserialized list in stored order.
            var json = DataManager.Methods.GetDraftConfigEvent(302);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            return MyJson.Deserialize<List<BatchAddTempData>>(json);
        }

        #endregion

        #region IResultFilter<BatchAddMainData> 成员

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<BatchAddMainData> Result { get; private set; } = new Result<BatchAddMainData>();

        /// <summary>
        /// 返回结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Returns GetValue's result, so the filter does not read the drawer's inputs.
            return this.GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns>返回结果</returns>
        public Result<BatchAddMainData> GetValue()
        {
            // Returns Result.Success() on the shared Result instance without reading or validating
            // either child control.
            return this.Result.Success();
        }

        public void SetValue(BatchAddMainData data)
        {
            // Pre-fills the page-one input; the preview is only filled later, by Next.
            this._BatchAddMain.SetValue(data);
        }

        #endregion

    }
}
