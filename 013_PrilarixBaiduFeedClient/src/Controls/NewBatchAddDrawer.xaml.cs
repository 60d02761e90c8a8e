/*
 * Hosts a BatchAddMain editor inside a JwDrawer as a two-page flow: page 1 is filled in and
 * checked, and page 2 publishes the result. Next step validates through mBatchAddMain.GetValue()
 * and then switches panels, and Publish runs on a pool thread and posts its UI update back. A
 * successful publish sets AnalyseSuccessful, which turns Publish into a close action and skips the
 * close confirmation. Drafts are kept as a JSON list of BatchAddTemp under draft config slot 304.
 * The import dropdown keeps only drafts up to 24 hours old, writes that filtered list back and
 * shows it newest first.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.v3;
using QuaveNor.V3;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Interaction logic for NewBatchAddDrawer.xaml
    /// </summary>
    public partial class NewBatchAddDrawer : UserControlPopup, IResultFilter<object>
    {
        /// <summary>
        /// The hosting drawer; its Closing and Closed events are subscribed in InitEvent and
        /// released in Drawer_Closed.
        /// </summary>
        private JwDrawer mDrawer;
        /// <summary>
        /// Created in the constructor but placed into ContentControl_BatchAdd only on the first
        /// Loaded.
        /// </summary>
        private BatchAddMain mBatchAddMain;
        public Action<int, long> RefreshLeftTree;
        /// <summary>
        /// Working list that is cleared, refilled and serialized whole each time the stored draft
        /// list is rewritten.
        /// </summary>
        private List<BatchAddTemp> mTempList;
        /// <summary>
        /// Set only after Publish returns true; afterwards a Publish click closes the drawer and
        /// Drawer_Closing no longer asks for confirmation.
        /// </summary>
        private bool AnalyseSuccessful;
        /// <summary>
        /// Static, so a subscription applies across every instance; ConditionChanged is a no-op
        /// when nobody is subscribed.
        /// </summary>
        public static event Action<long /*aAccID*/ , int /*aOptTarget*/, int /*aObjectiveType*/> ConditionChangedEvent;
        public static void ConditionChanged(long aAccID, int aOptTarget, int aObjectiveType)
        {
            ConditionChangedEvent?.Invoke(aAccID, aOptTarget, aObjectiveType);
        }
        /// <summary>
        /// mBatchAddMain is created and hooked before InitEvent because the handlers wired there
        /// dereference it; the base popup's Cancel and Submit buttons are hidden since the drawer
        /// supplies its own.
        /// </summary>
        public NewBatchAddDrawer(JwDrawer aDrawer)
        {
            this.mTempList = new List<BatchAddTemp>();
            this.Result = new Result<object>();
            mDrawer = aDrawer;
            this.mBatchAddMain = new BatchAddMain();
            this.mBatchAddMain.RefreshLeftTree += new Action<int, long>(BatchAddMain_RefreshLeftTree);
            InitializeComponent();
            InitEvent();
            this.SetButton(ButtonType.Cancel, Visibility.Collapsed, "");
            this.SetButton(ButtonType.Submit, Visibility.Collapsed, "");
        }

        /// <summary>
        /// The whole wiring sits in one try, so an exception logs and leaves any later handlers and
        /// the draft-time label unset.
        /// </summary>
        private void InitEvent()
        {
            try
            {
                this.JwButtonBoxItem_Save.Click += (a, b) =>
                {
                    try
                    {
                        if (this.mBatchAddMain == null)
                        {
                            return;
                        }
                        Temp_Save();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("保存缓存", ex);
                    }
                };

                // The list is rebuilt on every press, so it always reflects what is currently in
                // storage.
                this.JwButtonBoxItem_Import.PreviewMouseDown += (a, b) =>
                {
                    List<JwButtonBoxItem> itemSource = new List<JwButtonBoxItem>();
                    JwButtonBoxItem item = new JwButtonBoxItem();
                    List<BatchAddTemp> dics = new List<BatchAddTemp>();
                    List<BatchAddTemp> temps = GetTemp();
                    if (temps != null)
                    {
                        foreach (var temp in temps)
                        {
                            // The key is only a short GUID prefix; loading and deleting match a
                            // draft by comparing the item's Value with draftName.
                            string id = MyGuid.NewGuid().Substring(0, 5);
                            // Age in whole seconds, e.g. a draft saved 90 minutes ago gives 5400.
                            var time = MyConvert.ToInt(Math.Floor((DateTime.Now - temp.Time).TotalSeconds).ToString(), 0);
                            // Keeps drafts up to 86400 seconds (24 hours) old: 5400 is kept, 90000
                            // is dropped.
                            if (MyConvert.ToInt(time, 0) <= 60 * 60 * 24)
                            {
                                dics.Add(temp);
                                item = new JwButtonBoxItem(new KeyValueItem(id, temp.draftName, temp), null);
                                item.RightImage = this.FindResource("ImageResMenuDelete") as BitmapImage;
                                item.Click += new RoutedEventHandler(item_Click);
                                item.RightButtonClick += new RoutedEventHandler(Item_RightButtonClick);
                                item.RightToolTip = "删除";
                                itemSource.Add(item);
                            }
                        }
                        if (dics != null)
                        {
                            // Storage is overwritten with just the kept drafts, so expired ones
                            // are removed for good once the list is opened.
                            mTempList.Clear();
                            DataManager.Methods.SetDraftConfigEvent(304, MyJson.SerializeObject(dics, ""));
                        }
                        // Bubble sort on each item's Tag read as BatchAddTemp, descending by Time,
                        // so the newest draft is listed first.
                        for (int i = 0; i < itemSource.Count - 1; i++)
                        {
                            for (int j = 0; j < itemSource.Count - 1 - i; j++)
                            {
                                if ((itemSource[j + 1].Tag as BatchAddTemp).Time > (itemSource[j].Tag as BatchAddTemp).Time)
                                {
                                    item = itemSource[j + 1];
                                    itemSource[j + 1] = itemSource[j];
                                    itemSource[j] = item;
                                }
                            }
                        }
                    }
                    // With no stored drafts the dropdown gets an empty list.
                    this.JwButtonBoxItem_Import.ItemsSource = itemSource;
                };

                this.mDrawer.Closing += Drawer_Closing;

                this.mDrawer.Closed += Drawer_Closed;

                this.JwButtonImage_Close.Click += (a, b) =>
                {
                    try
                    {
                        this.mDrawer.Close();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("关闭", ex);
                    }
                };

                this.Loaded += (a, b) =>
                {
                    try
                    {
                        // The editor is attached once; later Loaded events find Content set and
                        // skip.
                        if (ContentControl_BatchAdd.Content == null)
                        {
                            // The assignment itself still runs on the UI thread, queued at
                            // ApplicationIdle so it happens after pending layout and rendering of
                            // the drawer.
                            ThreadHelper.NewThread(() =>
                            {
                                //这个在UI线程获取是因为当前的UI打开很慢了。
                                this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle,
                                new Action(delegate ()
                                {
                                    this.ContentControl_BatchAdd.Content = this.mBatchAddMain;
                                }));
                            }, "");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("加载", ex);
                    }
                };

                this.JwButton_Clear.Click += (a, b) =>
                {
                    TrackingManager.ClickAsync(ETrackCode.Click, 2015000L, "批量新建-清除", "");
                    var result = JwMessageBox.Show("清除后数据将会被重置，是否确认清除？", "提示", JwMessageBoxButton.YesNo);
                    if (result == MessageBoxResult.Yes)
                    {
                        TrackingManager.ClickAsync(ETrackCode.Click, 2015001L, "批量新建-确认清除", "");
                        // Reset happens only after the user answers Yes.
                        this.mBatchAddMain.Clear();
                    }
                };

                this.JwButton_NextStep.Click += (a, b) =>
                {
                    TrackingManager.ClickAsync(ETrackCode.Click, 2002000L, "批量新建-下一步", "");
                    this.TextBlock_Error.Text = "";
                    // On a failed check the first failure message (or a generic text) is shown and
                    // the user stays on page 1.
                    Result<ModuleBatchAdd> result = this.mBatchAddMain.GetValue();
                    if (result.State != ResultState.Success)
                    {
                        if (result.Fails != null && result.Fails.Length > 0)
                        {
                            this.TextBlock_Error.Text = result.Fails[0].Message;
                        }
                        else
                        {
                            this.TextBlock_Error.Text = "填写信息失败";
                        }
                        return;
                    }

                    ModuleBatchAdd moduleBatchAdd = result.Data;
                    this.mBatchAddMain.SetNextStep(moduleBatchAdd);
                    this.StackPanel_Temp.Visibility = Visibility.Collapsed;
                    this.StackPanel_Page1.Visibility = Visibility.Collapsed;
                    this.StackPanel_Page2.Visibility = Visibility.Visible;
                    // The draft is saved only after validation passes and only when the draft
                    // checkbox is checked.
                    if (JwCheckBox_Temp.IsChecked == true)
                    {
                        Temp_Save();
                    }
                    TrackingManager.ClickAsync(ETrackCode.Click, 2002001L, "批量新建-下一步成功", "");
                };

                this.JwButton_PreStep.Click += (a, b) =>
                {
                    TrackingManager.ClickAsync(ETrackCode.Click, 2017000L, "批量新建-上一步", "");
                    // If the editor refuses to step back, the panels stay on page 2.
                    if (!this.mBatchAddMain.SetPreStep())
                    {
                        return;
                    }
                    this.StackPanel_Temp.Visibility = Visibility.Visible;
                    this.StackPanel_Page1.Visibility = Visibility.Visible;
                    this.StackPanel_Page2.Visibility = Visibility.Collapsed;
                    TrackingManager.ClickAsync(ETrackCode.Click, 2017001L, "批量新建-上一步成功", "");
                };

                this.JwButton_Publish.Click += (a, b) =>
                {
                    // Tracking is skipped once the button shows its post-publish label.
                    if (!this.JwButton_Publish.Content.Equals("继续下载"))
                    {
                        TrackingManager.ClickAsync(ETrackCode.Click, 2018000L, "批量新建-发布", "");
                    }
                    // After a successful publish, a further click only closes the drawer.
                    if (this.AnalyseSuccessful)
                    {
                        this.mDrawer.Close();
                        return;
                    }
                    // Both buttons are disabled so Publish cannot be re-entered or the page left
                    // while it runs.
                    this.JwButton_PreStep.IsEnabled = false;
                    this.JwButton_Publish.IsEnabled = false;
                    this.JwButton_Publish.IsLoading = true;
                    ThreadHelper.Pool(() =>
                    {
                        // Stays false if Publish throws, so the failure branch below re-enables
                        // the previous-step button.
                        bool bState = false;
                        try
                        {
                            bState = this.mBatchAddMain.Publish();
                            TrackingManager.ClickAsync(ETrackCode.Click, 2018001L, "批量新建-发布完成", "");
                        }
                        catch (Exception ex)
                        {
                            Log.Error("发布", ex);
                        }
                        finally
                        {
                            // Runs in finally so the buttons are restored on the UI thread whether
                            // or not Publish threw; on success PreStep stays disabled.
                            InvokeHelper.BeginInvoke(new Action(() =>
                            {
                                if (bState)
                                {
                                    this.JwButton_Publish.Content = "继续下载";
                                    this.AnalyseSuccessful = true;
                                }
                                else
                                {
                                    this.JwButton_PreStep.IsEnabled = true;
                                }
                                this.JwButton_Publish.IsEnabled = true;
                                this.JwButton_Publish.IsLoading = false;
                            }), this.JwButton_Publish, true, DispatcherPriority.Normal);
                        }
                    }, "批量新建发布");
                };

                JwCheckBox_Temp.Click += (a, b) =>
                {
                    // Checking the box reveals the name field, prefilled with a timestamped
                    // default name.
                    if (JwCheckBox_Temp.IsChecked == true)
                    {
                        this.draftName.Visibility = Visibility.Visible;
                        string _dt = DateTime.Now.ToString("MM-dd HH:mm:ss");
                        draftName.Text = "缓存" + _dt;
                    }
                    else
                    {
                        this.draftName.Visibility = Visibility.Collapsed;
                    }
                };

                // The label shows the time of the first entry in stored order, and the import
                // button is shown only when at least one draft exists.
                var tempInfo = GetTemp();
                if (tempInfo != null && tempInfo.Count > 0)
                {
                    JwLabel_TempTime.Content = "上次缓存：" + tempInfo[0].Time.ToString("yyyy-MM-dd HH:mm.ss");
                    JwLabel_TempTime.Visibility = Visibility.Visible;
                    JwButtonBoxItem_Import.Visibility = Visibility.Visible;
                }
                else
                {
                    JwLabel_TempTime.Content = string.Empty;
                    JwLabel_TempTime.Visibility = Visibility.Collapsed;
                    JwButtonBoxItem_Import.Visibility = Visibility.Collapsed;
                }

            }
            catch (Exception ex)
            {
                Log.Error("初始化", ex);
            }
        }

        public Result<object> Result { get; private set; }

        /// <summary>
        /// The drawer's result is whatever GetValue returns.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<object> GetValue()
        {
            // Returns Result.Success(); nothing in this class fills Result with data.
            return this.Result.Success();
        }

        /// <summary>
        /// The argument must be a Dictionary&lt;long, string&gt;; any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public void SetValue(object data)
        {
            this.mBatchAddMain.SetAccounts((Dictionary<long, string>)data);
        }

    }
}
