/*
 * Hosts a FastAdd import panel inside a JwDrawer and runs its publish-then-close flow. The
 * constructor builds FastAdd from the drawer (using the drawer-based constructor when the drawer's
 * Tag is set). Init then wires the drawer's close events, the button clicks, and FastAdd's
 * row-count and visibility notifications. The Publish button is enabled while the import grid has
 * rows, and a click runs Publish on a pool thread. Publish fills FastAddInfo through FastAdd,
 * calls RefreshLeftTree for each selected key, and back on the UI thread relabels the button and
 * sets closeIsTrue when IsAllSucceed is true. A later click closes the drawer with
 * isCloseByPublish set, which sends AssociatedObject_Closing past its prompts.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using EnumResult = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAddDrawer : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        #region
        /// <summary>
        /// The drawer hosting this control: its Tag chooses how FastAdd is built, and its Closing
        /// and Closed events drive the save prompts and unsubscription.
        /// </summary>
        private JwDrawer DependencyObject { get; set; }
        private FastAdd FastAdd { get; set; }
        private MFastAddInfo _fastAddInfo;
        public MFastAddInfo FastAddInfo
        {
            get { return _fastAddInfo; }
            set { _fastAddInfo = value; }
        }
        #region ȡֵ
        #region ResultFilter
        /// <summary>
        /// Assigned once in the constructor. GetValue reports FastAddInfo through it, and
        /// FastAddInfo holds nothing until Publish or an outside caller assigns it.
        /// </summary>
        public Result<MFastAddInfo> Result { get; private set; }
        /// <summary>
        /// Returns the same result as GetValue, so the popup receives FastAddInfo as last filled by
        /// Publish.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// ȡֵ
        /// </summary>
        /// <returns></returns>
        public Result<MFastAddInfo> GetValue()
        {
            return Result.Success(FastAddInfo);
        }

        /// <summary>
        /// ֵ
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MFastAddInfo data)
        {
        }
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// Invoked once per key of FastAddInfo.SelectedIndexes after a publish, and from the pool
        /// thread rather than the UI thread.
        /// </summary>
        public Action<long> RefreshLeftTree;
        /// <summary>
        /// Row count last reported by the import grid. When it is zero, closing asks for
        /// confirmation and is cancelled unless the user answers Yes.
        /// </summary>
        private int btnPublishCount = 0;
        public FastAddDrawer(JwDrawer aDrawer)
        {
            Result = new Result<MFastAddInfo>();
            DependencyObject = aDrawer;
            // A non-null Tag builds FastAdd from the drawer; otherwise FastAdd starts empty.
            if (DependencyObject.Tag != null)
            {
                FastAdd = new FastAdd(DependencyObject);
            }
            else
            {
                FastAdd = new FastAdd();
            }

            // InitializeComponent must run before Init, because Init subscribes to named XAML
            // elements that exist only after it.
            InitializeComponent();
            Init();

            // Enables publishing at once when FastAdd already starts with imported rows, for
            // example rows loaded through the drawer.
            if (FastAdd.DataGrid_Import.Items.Count > 0)
            {
                JwButton_Publish.IsEnabled = true;
            }
        }

        private void Init()
        {
            try
            {
                // Closing lets AssociatedObject_Closing cancel the close; Closed removes both of
                // these subscriptions again.
                DependencyObject.Closing += new CancelEventHandler(AssociatedObject_Closing);
                DependencyObject.Closed += new RoutedEventHandler(InitializeContent_Closed);

                JwButtonImage_Close.Click += new RoutedEventHandler(JwButtonImage_Close_Click);
                Loaded += new RoutedEventHandler(InitializeContent_Loaded);
                JwButton_Publish.Click += new RoutedEventHandler(JwButton_Publish_Click);
                JwButton_DownTemplate.Click += new RoutedEventHandler(JwButton_DownTemplate_Click);
                FastAdd.DataGrid_Import.ItemSourceCountChanged += new Action<int>(DataGrid_ItemSourceCountChanged);
                // FastAdd decides whether publishing is offered: true shows the button, while
                // false collapses it so it takes no layout space.
                FastAdd.VisiblePublishButton += (a) =>
                {
                    JwButton_Publish.Visibility = a ? Visibility.Visible : Visibility.Collapsed;
                };
            }
            catch (Exception ex)
            {
                LogHelper.Error(Language.FastAddDrawer_Init_, ex);
            }
        }
        /// <summary>
        /// DataGridͼ¼ݷ
        /// </summary>
        /// <param name="obj"></param>
        private void DataGrid_ItemSourceCountChanged(int obj)
        {
            btnPublishCount = obj;
            // The button is changed through InvokeHelper, so the count notification can arrive off
            // the UI thread.
            InvokeHelper.Invoke(() =>
            {
                JwButton_Publish.IsEnabled = obj > 0;
            });
        }

        /// <summary>
        /// ԭùҷģ
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_DownTemplate_Click(object a, RoutedEventArgs b)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Homepage, 3001004L, TrackCodeEnum.QuickJiazaiDownClick.ToDescription(), "");
                // Resolved against the current working directory, not the executable's folder, so
                // a different working directory leads to the FileDoesNotExist message.
                string filePath = Path.Combine(Environment.CurrentDirectory, "Temp", "CampaignImportTemplate.csv");
                
                if (!File.Exists(filePath))
                {
                    JwMessageBox.Show(Language.FileDoesNotExist);
                    return;
                }
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.FileName = "CampaignImportTemplate.csv";
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "CSV(¶)|*.csv";
                saveFileDialog.RestoreDirectory = true;
                var result = saveFileDialog.ShowDialog();
                // ShowDialog returns a nullable bool; only an explicit false (cancel) stops here.
                if (result == false)
                {
                    return;
                }
                // Overwrite is true, so choosing an existing file replaces it instead of throwing.
                File.Copy(filePath, saveFileDialog.FileName, true);
            }
            catch (Exception ex)
            {
                LogHelper.Error(Language.FastAddDrawer_downTemplate_, ex);
            }
        }
        private void InitializeContent_Loaded(object a, RoutedEventArgs b)
        {
            try
            {               
                //ÿηʱȡ磬ۣԷԽӵǰͻ˲ѯӰٶȡ
                if (ContentControl_FastAdd.Content == null)
                {
                    // The worker thread only queues the assignment at ApplicationIdle priority, so
                    // the panel is inserted once the dispatcher is otherwise idle.
                    ThreadHelper.NewThread(() =>
                    {
                        // 첽ִŻؿ
                        Dispatcher.BeginInvoke(() =>
                        {
                            ContentControl_FastAdd.Content = FastAdd;
                        }, DispatcherPriority.ApplicationIdle);
                    }, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(Language.JwDrawerStyle_FrameworkElement_Loaded_, ex);
            }
        }
        private void JwButtonImage_Close_Click(object a, RoutedEventArgs b)
        {
            try
            {
                DependencyObject.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error(Language.JwDrawerStyle_JwButtonImage_Close_Click, ex);
            }
        }
        /// <summary>
        /// ررĿٴ򿪻ʵݸʱ
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void InitializeContent_Closed(object a, RoutedEventArgs b)
        {
            try
            {
                // Removing a new delegate works because it wraps the same method on the same
                // instance, so the drawer no longer calls into this control after closing.
                DependencyObject.Closing -= new CancelEventHandler(AssociatedObject_Closing);
                DependencyObject.Closed -= new RoutedEventHandler(InitializeContent_Closed);

            }
            catch (Exception ex)
            {
                LogHelper.Error(Language.FastAddDrawer_AssociatedObject_Closed_, ex);
            }
        }
        bool closeIsTrue = false;
        bool isCloseByPublish = false;
        private void AssociatedObject_Closing(object a, CancelRoutedEventArgs b)
        {
            try
            {
                // After a close triggered from the Publish button, MdataSoure(false, 1) runs and
                // the close goes ahead without a prompt; isCloseByPublish stays true.
                if (isCloseByPublish)
                {
                    FastAdd.MdataSoure(false, 1);
                    return;
                }
                closeIsTrue = false;
                // When MdataSoure(false, 0) returns true, a Yes/No prompt follows. Yes calls
                // MdataSoure(true, 0) and No calls MdataSoure(false, 1), and both let the close
                // proceed; any other answer cancels it.
                if (FastAdd.MdataSoure(false, 0))
                {
                    var blln5 = JwMessageBox.Show(Language.CampaignImportPageTabItemEdit_AssociatedObject_Closing_, Language.BulkAddNewCampaignDrawer_tishidakaalertbox, JwMessageBoxButton.YesNo, Language.CampaignImportPageTabItemEdit_AssociatedObject_Closing1, Language.CampaignImportPageTabItemEdit_AssociatedObject_Closing2);
                    if (blln5 == MessageBoxResult.Yes)
                    {
                        FastAdd.MdataSoure(true, 0);
                        return;
                    }
                    else if (blln5 == MessageBoxResult.No)
                    {
                        FastAdd.MdataSoure(false, 1);
                        return;
                    }
                    else
                    {
                        b.Cancel = true;
                    }
                }
                else
                {
                    // With a false result and an empty grid, answering Yes calls MdataSoure(false,
                    // 0), clears FastAdd.trues and allows the close; otherwise the close is
                    // cancelled. With rows present, the close proceeds without a prompt.
                    if (btnPublishCount == 0)
                    {
                        if (!closeIsTrue)
                        {
                            //ڲѹرڣį첽ӴؿϢ
                            if (JwMessageBox.Show(Language.CampaignDrawer_PublishClick_, Language.BulkAddNewCampaignDrawer_tishidakaalertbox, JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                            {
                                FastAdd.MdataSoure(false, 0);
                                FastAdd.trues = false;
                                return;
                            }
                        }
                        b.Cancel = true;
                    }
                }
                isCloseByPublish = false;
            }
            catch (Exception ex)
            {
                LogHelper.Error(Language.FastAddDrawer_AssociatedObject_, ex);
            }
        }
        private void JwButton_Publish_Click(object a, RoutedEventArgs b)
        {
            // Counts source items whose Status is 1; the count is only sent in the tracking call
            // on the close path.
            var importPublish = 0;
            foreach (var item in FastAdd.DataGrid_Import.Items.SourceCollection)
            {
                if ((item as MFastAdd).Status == 1)
                {
                    importPublish++;
                }
            }

            FastAdd.SetButtonEnabled(false);

            // The label tells the two phases apart: after a successful publish the button shows
            // the close text.
            if (!(JwButton_Publish.Content.Equals(Language.BulkAddNewCampaignDrawer_Close)))
            {
                TrackingManager.ClickAsync(ETrackCode.Homepage, 3001001L, TrackCodeEnum.QuickJiazaiEditClick.ToDescription(), "");
            }
            else
            {
                TrackingManager.ClickAsync(ETrackCode.Homepage, 3001002L, TrackCodeEnum.QuickJiazaiCloseClick.ToDescription(), "");
                TrackingManager.ClickAsync(ETrackCode.Homepage, 3001003L, TrackCodeEnum.QuickImportPublish.ToDescription(), string.Format("{0}", importPublish));
            }
            // Set only by a successful Publish. In that case the click closes the drawer instead
            // of publishing again, and isCloseByPublish skips the prompts in the Closing handler.
            if (closeIsTrue)
            {
                // ûѹرղݸ
                isCloseByPublish = true;
                DependencyObject.Close();
                return;
            }

            Publish();
        }

        private void Publish()
        {
            #region
            // The button stays disabled and loading until the finally block restores it on the UI
            // thread, whatever the outcome.
            JwButton_Publish.IsEnabled = false;
            JwButton_Publish.IsLoading = true;

            ThreadHelper.Pool(() =>
            {
                var isPublishSucessed = false;
                try
                {
                    // A fresh MFastAddInfo is created for each run and handed to FastAdd.SetValue.
                    // Its SelectedIndexes then drive RefreshLeftTree for this publish only.
                    FastAddInfo = new MFastAddInfo();
                    FastAdd.SetValue(FastAddInfo);
                    var valResult = FastAdd.GetValue();
                    LogHelper.Error("վ[" + MyJson.SerializeObject(valResult, ""));

                    // The publish counts as succeeded only when the state is Success and
                    // IsAllSucceed is true; otherwise the button stays in publish mode and can be
                    // clicked again.
                    if (valResult.State == EnumResult.Success)
                    {
                        isPublishSucessed = valResult.Data.IsAllSucceed;
                    }

                    foreach (var item in FastAddInfo.SelectedIndexes)
                    {
                        RefreshLeftTree?.Invoke(item.Key);
                    }

                    //أٸСִﲻ첽ٸĿƣ
                    TrackingManager.ClickAsync(ETrackCode.Homepage, 3001002L, TrackCodeEnum.QuickJiazaiAddClick.ToDescription(), "");
                }
                catch (Exception ex)
                {
                    LogHelper.Error(Language.FastAddDrawer_Publish_, ex);
                }
                finally
                {
                    // Queued through the button, so the UI update runs on its thread even when an
                    // exception was caught above.
                    InvokeHelper.BeginInvoke(() =>
                    {
                        LogHelper.Error(string.Format("WIN[{0}]", isPublishSucessed));
                        if (isPublishSucessed)
                        {
                            JwButton_Publish.Content = Language.BulkAddNewCampaignDrawer_Close;
                            // ڲٴ򿪶ڴ򿪶ֵnjݸԤ
                            closeIsTrue = true;
                        }
                        JwButton_Publish.IsEnabled = true;
                        JwButton_Publish.IsLoading = false;
                    }, JwButton_Publish);
                }
            }, Language.FastAdd_ViewModel_UploadUnit);
            #endregion
        }
    }
}
