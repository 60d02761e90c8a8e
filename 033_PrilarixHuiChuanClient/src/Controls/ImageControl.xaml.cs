/*
 * Lists the image materials of the accounts in SelectTreeItems in a grid and lets the user upload,
 * delete, download and open them. Each grid refresh calls OnLoadDataSource, which queries
 * Material.ImageList once per selected account and flattens the results into MImageGridItem rows
 * carrying the account id and name. Successful upload popups and deletions end in RefreshData, and
 * downloads run through a ProgressGroup whose callbacks update the download button text and
 * finally reload the grid. Deletion runs on a thread pool worker, and its button reset, like the
 * download callbacks' button updates, is marshalled back through InvokeHelper. The constructor
 * registers the instance in ControlManager and subscribes ShowDownloadState to the shared image
 * download pool, so pool progresses whose key matches the account file-download prefix reload the
 * grid when they finish.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using EPlatform = Prilarix.Common.EPlatform;
using InvokeHelper = Prilarix.Control.InvokeHelper;
// The upload-to-account popup stands in this client as ModuleImageUpload (Lanmenia Material.UploadImage).
using UploadImageToAcc = Prilarix.HuiChuan.Client.Controls.ModuleImageUpload;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 图片管理
    /// </summary>
    public partial class ImageControl : MainControlContent
    {
        /// <summary>
        /// 
        /// </summary>
        public ImageControl()
        {
            //
            Prilarix.HuiChuan.Client.Common.ControlManager.ImageControl = this;

            //
            SelectTreeItems = new List<HuiChuan.Model.MLeftTreeFilter>();

            //
            InitializeComponent();

            // 显示下载进度
            AppConfig.DownMaterialImagePool.AddCallbackEvent += ShowDownloadState;

            // 搜索唯一名
            JwDataGrid_Image.SearchUnique = "ImageControl" + 307.ToString();

            // 
            JwDataGrid_Image.LoadDataSource = OnLoadDataSource;

            // 上传图片至：子账户
            JwButton_AddOne_UploadToAcc.Click += JwButton_AddOne_UploadToAcc_Click;

            // 上传图片至：共享图片库
            JwButton_AddOne_UploadToLibrary.Click += JwButton_AddOne_UploadToLibrary_Click;

            // 删除图片
            JwButton_Delete.Click += OnDelete_Click;

            // 下载文件(选择账户)
            JwButton_Download.Click += OnDownload_Click;

            //
            JwDataGrid_Image.TrackingFilterEvent += OnGridTracking_FilterEvent;
            // The three tracking subscriptions only report search, sort and filter usage; they do
            // not change what the grid shows.
            JwDataGrid_Image.TrackingSortChangedEvent += OnGridTracking_SortChangedEvent;
            JwDataGrid_Image.TrackingTextSearchEvent += OnGridTracking_TextSearchEvent;
        }
        /// <summary>
        /// Key prefix that ShowDownloadState compares against each pool progress key with
        /// StartsWith, so any key beginning with this value counts as an account file download.
        /// </summary>
        private static string FIND_ACC_PROGRESS_KEY = SDKTools.GetProgressKey(EPlatform.HuiChuan, EProgressKeyFlag.AccDownFile);

        /// <summary>
        /// 下载文件(选择账户)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDownload_Click(object sender, RoutedEventArgs e)
        {
            // Usage tracking comes before the dialog, so the click is recorded even when the user
            // cancels.
            HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Content, 1016000L, "下载图片");

            // 关联账户
            List<string> _AccIds = new List<string>();
            // The dialog is preloaded with the ids of the accounts currently selected in the tree,
            // converted to strings because SetAccList takes strings.
            foreach (HuiChuan.Model.MLeftTreeFilter _TreeItem in SelectTreeItems)
            {
                _AccIds.Add(_TreeItem.accId.ToString());
            }

            // 选择账户
            ModuleSelectAccount _SelectAccount = new ModuleSelectAccount();
            // Title and description are set before the popup is shown so they appear when it
            // opens.
            _SelectAccount.SetAccList(_AccIds);
            _SelectAccount.SetTitle("选择账户");
            _SelectAccount.SetDesc("请选择需要下载图片的账户");
            // The dialog's returned value is not checked here; the decision to download rests
            // solely on _SelectAccount.Result, which is read after this call.
            ShellWindow.PopupShowDialog("下载图片", _SelectAccount, Window.GetWindow(this));

            //
            if (_SelectAccount.Result.State == ResultState.Success && _SelectAccount.Result.Data != null && _SelectAccount.Result.Data.Count > 0)
            {
                // Reached only on success with at least one chosen account, so DownloadImages
                // never receives an empty list from this path.
                List<long> _Aids = new List<long>();
                foreach (QuaveNor.Ellanix.Account.AccItem _AccItem in _SelectAccount.Result.Data)
                {
                    // Account ids switch from strings back to long Aid values, the type the
                    // download API takes.
                    _Aids.Add(_AccItem.Aid);
                }

                // 下载
                DownloadImages(_Aids);
            }
        }

        /// <summary>
        /// 上传图片至：共享图片库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_AddOne_UploadToLibrary_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from opening the popup or refreshing is logged and swallowed, so a
            // failed upload leaves the grid unchanged.
            try
            {
                HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Button, 1015000L, "上传图片");

                //
                UploadImageToLibrary _Upload = new UploadImageToLibrary();
                // The grid reloads only when the popup returns true; cancelling or closing it
                // skips the reload.
                if (ShellWindow.PopupShowDialog("上传图片", _Upload, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                TraceLogger.ConsoleWorker.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 上传图片至：子账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_AddOne_UploadToAcc_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the library upload but with the account upload popup: log exceptions,
            // and refresh only when the popup reports true.
            try
            {
                HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Button, 1015000L, "上传图片");

                //
                UploadImageToAcc _Upload = new UploadImageToAcc();
                if (ShellWindow.PopupShowDialog("上传图片", _Upload, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                TraceLogger.ConsoleWorker.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking the click is separate from the later tracking call made when the
                // deletion actually runs on the worker.
                HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Button, 1008000L, "删除图片");

                //
                JwButton_Delete.IsLoading = true;
                // The button shows a loading state until DeleteSelectedImages clears it from the
                // worker thread, so the UI thread is not blocked while the delete calls run.
                ThreadPoolHelper.Work(DeleteSelectedImages, "");
            }
            catch (Exception ex)
            {
                TraceLogger.ConsoleWorker.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 删除选中的图片
        /// </summary>
        private void DeleteSelectedImages()
        {
            // Runs on the thread pool worker started by OnDelete_Click.
            HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Button, 1008001L, "删除图片执行");

            //
            bool bDeleted = false;
            // Each selected row is deleted with its own call carrying a one-element id array,
            // because rows can belong to different accounts and AccId is passed per call.
            foreach (MImageGridItem _GridItem in JwDataGrid_Image.GetSelectedDataFlow<MImageGridItem>())
            {
                QuaveNor.Feed.Lanmenia.Material.DeleteImage(_GridItem.AccId, new long[] { _GridItem.Id });
                // The flag stays false for an empty selection, which skips the refresh but still
                // clears the loading state below.
                bDeleted = true;
            }

            //
            if (bDeleted)
            {
                RefreshData();
            }

            //
            InvokeHelper.Invoke(() =>
            {
                // The loading flag is reset through InvokeHelper on the dispatcher, since this
                // method runs off the UI thread.
                JwButton_Delete.IsLoading = false;
            }, null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="aAids"></param>
        private void DownloadImages(List<long> aAids)
        {
            try
            {
                // Button state changes here run on the calling thread, which is the UI thread when
                // reached from OnDownload_Click.
                JwButton_Download.IsLoading = true;
                JwButton_Download.Content = "下载中...";

                //
                ProgressGroup _Group = new ProgressGroup("下载图片");
                _Group.ProgressCallback += OnDownload_ProgressCallback;
                _Group.CompleteCallback += OnDownload_CompleteCallback;
                QuaveNor.Feed.Lanmenia.Download.DownloadImage(aAids.ToArray(), _Group);
                _Group.RunAsync();
            }
            catch (Exception ex)
            {
                // A failure while setting up or starting the group is only logged, so the button
                // can stay in its loading state.
                TraceLogger.ConsoleWorker.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="aProgress"></param>
        private void OnDownload_CompleteCallback(ProgressNotice aProgress)
        {
            try
            {
                // The pauses (1500 ms, then 500 ms) keep "下载完成" visible briefly; they block
                // whatever thread raises this callback, while the UI changes themselves go through
                // InvokeHelper.
                System.Threading.Thread.Sleep(1500);
                InvokeHelper.Invoke(() =>
                {
                    // Shows the finished text first; the label is restored after the second pause.
                    JwButton_Download.Content = "下载完成";
                }, this, true, DispatcherPriority.Normal);

                //
                HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Content, 1016001L, "下载图片完成");

                //
                System.Threading.Thread.Sleep(500);
                InvokeHelper.Invoke(() =>
                {
                    // Restores the idle label, clears loading and reloads the grid in one
                    // dispatcher call.
                    JwButton_Download.Content = "下载图片";
                    JwButton_Download.IsLoading = false;
                    JwDataGrid_Image.ToRefreshData();
                }, this, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                TraceLogger.ConsoleWorker.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 下载进度
        /// </summary>
        /// <param name="aProgress"></param>
        private void OnDownload_ProgressCallback(ProgressNotice aProgress)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // ProgressValue is inserted as-is, so a value of 42 yields "下载中 42%".
                    JwButton_Download.Content = string.Format("下载中 {0}%", aProgress.ProgressValue);
                }, this, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                TraceLogger.ConsoleWorker.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aPr"></param>
        private void ShowDownloadState(IProgress aPr = null)
        {
            // Invoked for progresses reported by AppConfig.DownMaterialImagePool; a null argument
            // is ignored.
            try
            {
                // Only progresses whose key starts with the account download prefix are handled;
                // all others pass through untouched.
                if (aPr != null && aPr.Key.StartsWith(ImageControl.FIND_ACC_PROGRESS_KEY))
                {
                    // Each matching progress gets its own completion handler, which reloads the
                    // grid when that download finishes.
                    aPr.CompleteCallback += (ProgressNotice a) =>
                    {
                        // 
                        RefreshData();
                    };
                }
            }
            catch(Exception ex)
            {
                TraceLogger.ConsoleWorker.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <returns></returns>
        private MImageGridItem[] OnLoadDataSource()
        {
            // 无关联账户
            if (SelectTreeItems == null)
            {
                // 错误
                return null;
            }

            //
            List<MImageGridItem> _AllItems = new List<MImageGridItem>();

            // Accounts are queried one at a time in tree order, so rows appear grouped by account
            // in that order; a null SelectTreeItems returns null rather than an empty array.
            foreach (HuiChuan.Model.MLeftTreeFilter _TreeItem in SelectTreeItems)
            {
                //
                ReturnArray<QuaveNor.Feed.Lanmenia.Model.ImageFileInfo> Rt = QuaveNor.Feed.Lanmenia.Material.ImageList(_TreeItem.accId);
                // A null result, a non-OK status or an empty list skips that account silently; for
                // example, accounts with 3 and 0 images give 3 rows and no error.
                if(Rt != null && Rt.Status == EStatus.OK && Rt.Datas != null && Rt.Datas.Length > 0)
                {
                    // 获取账户
                    string accName = AppConfig.AccountList.Find(_ACC => _ACC.Aid == _TreeItem.accId)?.AName;

                    // 
                    foreach (QuaveNor.Feed.Lanmenia.Model.ImageFileInfo _ImageFileInfo in Rt.Datas)
                    {
                        // 
                        MImageGridItem _ImageItem = new MImageGridItem();

                        // 
                        _ImageItem.AccId = _TreeItem.accId;

                        // 
                        _ImageItem.AccName = accName;

                        // 
                        _ImageItem.Id = _ImageFileInfo.Id;

                        // 
                        _ImageItem.Name = _ImageFileInfo.Name;

                        // 图片尺寸
                        _ImageItem.WidthHeight = $"{_ImageFileInfo.Width}*{_ImageFileInfo.Height}";

                        // 图片路径
                        _ImageItem.FilePath = _ImageFileInfo.FullFile;

                        // 
                        _AllItems.Add(_ImageItem);
                    }
                }
            }
            
            // 返回
            return _AllItems.ToArray();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            //            
            JwDataGrid_Image.ToRefreshData();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aCount"></param>
        /// <returns></returns>
        private MImageGridItem[] CreateTestData(int aCount)
        {
            // Builds aCount rows with ids 0 to aCount-1 and no account or file path.
            List<MImageGridItem> _AllItems = new List<MImageGridItem>();

            for (int i = 0; i < aCount; i++)
            {
                // 
                MImageGridItem _Item = new MImageGridItem();

                _Item.Id = i;

                _Item.Name = $"广告计划{i}";

                // 图片尺寸
                _Item.WidthHeight = $"{RandomHelper.ThreadSafeRandom.Next(0, 100)}*{RandomHelper.ThreadSafeRandom.Next(0, 100)}";

                // 图片
                _Item.Image = null;

                _AllItems.Add(_Item);
            }

            return _AllItems.ToArray();
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnImageOpenFile_Click(object sender, RoutedEventArgs e)
        {
            // Context menu items carry their grid row in Tag; without a row nothing opens.
            MenuItem _MenuItem = sender as MenuItem;
            if( _MenuItem == null || _MenuItem.Tag == null)
            {
                return;
            }

            MImageGridItem _GridItem = _MenuItem.Tag as MImageGridItem;
            // Opening requires the file to exist on disk, unlike the locate action below, which
            // only needs a non-empty path.
            if(_GridItem == null || string.IsNullOrEmpty(_GridItem.FilePath) || !File.Exists(_GridItem.FilePath) ) 
            {
                return;
            }

            Prilarix.Common.FileHelper.OpenFile(_GridItem.FilePath);
        }

        /// <summary>
        /// 定位文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnImageOpenExplore_Click(object sender, RoutedEventArgs e)
        {
            MenuItem _MenuItem = sender as MenuItem;
            if (_MenuItem == null || _MenuItem.Tag == null)
            {
                return;
            }

            MImageGridItem _GridItem = _MenuItem.Tag as MImageGridItem;
            if (_GridItem == null || string.IsNullOrEmpty(_GridItem.FilePath))
            {
                return;
            }

            // Opens the folder containing the file; the folder opened comes from the path text
            // alone, and whether the file is there is not checked.
            Prilarix.Common.FileHelper.OpenDirectory(Path.GetDirectoryName(_GridItem.FilePath));
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="aSearchText"></param>
        private void OnGridTracking_TextSearchEvent(object aSearchText)
        {
            // Only the fact of a search is tracked; the search text is not sent.
            HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Content, 2001001L);
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="aColumn"></param>
        private void OnGridTracking_SortChangedEvent(object aColumn)
        {
            // If the argument is not a JwDataGridColumnSort, the name stays empty and the event is
            // still tracked as "【】排序".
            string sSortName = string.Empty;
            JwDataGridColumnSort _ColSort = aColumn as JwDataGridColumnSort;
            if (_ColSort != null)
            {
                sSortName = _ColSort.ColumnSortName;
            }

            //
            HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Content, 2003001L, $"【{sSortName}】排序");
        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="aColumn"></param>
        private void OnGridTracking_FilterEvent(object aColumn)
        {
            // Unlike the sort handler, a non-ExGridDataColumn argument returns without tracking
            // anything.
            ExGridDataColumn _ColSort = aColumn as ExGridDataColumn;
            if (_ColSort == null)
            {
                return;
            }

            //
            HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.Content, 2002001L, $"【{_ColSort.ColumnName}】过滤");
        }
    }
}
