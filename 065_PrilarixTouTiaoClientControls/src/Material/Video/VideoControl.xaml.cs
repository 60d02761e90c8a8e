/*
 * Shows the videos of the accounts chosen in the left tree in a data grid, and lets the user open,
 * delete, upload and download them. The grid gets its rows from LoadVideoDataSource, which queries
 * each account in SelectTreeItems. RefreshData asks the grid to reload and is called after
 * uploads, deletions and finished pooled video downloads. Deletion runs through
 * ThreadPoolHelper.Work and uses InvokeHelper to clear the button's loading state. A download
 * either feeds a ProgressGroup, whose callbacks rewrite the watermark-free download button, or
 * queues one monitor task per account. Progress items added to the shared download pool under the
 * video key are hooked so their completion refreshes the grid and restores the button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// TextLog: the client log (Prilarix.TouTiao.Log); Auth: the platform auth (QuaveNor, as the screens' GetAuth calls);
// the video list models of the Toutiao file calls (QuaveNor.Toutiao.Model; its filter is ToolsService's).
using TextLog = Prilarix.TouTiao.Log;
// Channel.Toutiao.ToValue(): the enum value reader of Prilarix.Common.Extensions.
using static Prilarix.Common.Extensions.EnumExtensions;
using Auth = QuaveNor.Auth;
using VideoInfo = QuaveNor.Toutiao.Model.VideoInfo;
using FileVideoGet = QuaveNor.Toutiao.Model.FileVideoGet;
using FileVideoGetFilter = QuaveNor.Toutiao.Api.ToolsService.FileVideoGetFilter;
// EModuleResultState: the state of the account picker's result (this client's ResultState; Succeed = Success).
using EModuleResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls.Material.Video
{
    /// <summary>
    /// VIDEO/VideoControl.xaml 的交互逻辑
    /// </summary>
    public partial class VideoControl : MainControlContent
    {
        /// <summary>
        /// Registers this instance as ControlManager.VideoControl and creates an empty
        /// SelectTreeItems list, so a load before any tree selection yields an empty array rather
        /// than null.
        /// </summary>
        public VideoControl()
        {
            ControlManager.VideoControl = this;
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // Every progress item added to the shared download pool reaches
            // DownloadVideo_AddCallbackEvent, which filters them by key prefix.
            AppConfig.DownMaterialVideoPool.AddCallbackEvent += DownloadVideo_AddCallbackEvent;
            // The search key is the string from Channel.Toutiao.ToValue() followed by the text
            // "303".
            JwDataGrid_Video.SearchUnique = Channel.Toutiao.ToValue() + 303.ToString();
            JwDataGrid_Video.LoadDataSource += LoadVideoDataSource;
            // Both download buttons share one handler, which tells them apart by the sender's Key:
            // "0" selects the watermark-free path.
            JwButton_Download.Click += DownloadButton_Click;
            JwButton_DownLoadVideoWithoutWatermark.Click += DownloadButton_Click;
            JwButton_Delete.Click += DeleteData;
            JwButtonBoxItem_UploadToLibrary.Click += OpenUploadVideoToAccountWindow;
            JwButtonBoxItem_UploadTo.Click += OpenUploadVideoToLibraryWindow;
            List<MEnumFilterItem> videoFormat = new List<MEnumFilterItem>();
            // Filter choices for the format column: the H264 description maps to value 1, the H265
            // description to value 2.
            videoFormat.Add(new MEnumFilterItem
            {
                Text = EVideoFormat.H264.ToDesc(),
                Value = 1
            });
            videoFormat.Add(new MEnumFilterItem
            {
                Text = EVideoFormat.H265.ToDesc(),
                Value = 2
            });
            JwDataGridTemplateColumn_VideoFormat.FilterEnumSource = videoFormat;
            JwDataGrid_Video.TrackingFilterEvent += OnTrackingFilter;
            JwDataGrid_Video.TrackingSortChangedEvent += OnTrackingSortChanged;
            JwDataGrid_Video.TrackingTextSearchEvent += OnTrackingTextSearch;
        }
        private static string VideoDownloadProgressKey;
        /// <summary>
        /// The static constructor runs once per type, so every instance compares pool keys against
        /// the same prefix.
        /// </summary>
        static VideoControl()
        {
            VideoDownloadProgressKey = SDKTools.GetProgressKey(EPlatform.Toutiao, EProgressKeyFlag.VideoDownloadUseUrl);
        }
        /// <summary>
        /// Sends a click tracking event with a fixed code for each online text search; the argument
        /// is ignored.
        /// </summary>
        private void OnTrackingTextSearch(object a)
        {
            TrackingManager.ClickAsync(ETrackCode.素材管理, 2001001L, "头条-素材管理-视频-在线搜索", "SendVideoIndex");
        }
        /// <summary>
        /// The sorted column's name is appended to the tracking label; when the argument is not a
        /// JwDataGridColumnSort, the name stays empty and the label ends with "-".
        /// </summary>
        private void OnTrackingSortChanged(object a)
        {
            string value = string.Empty;
            JwDataGridColumnSort JwDataGridColumnSort = a as JwDataGridColumnSort;
            if (JwDataGridColumnSort != null)
            {
                value = JwDataGridColumnSort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.素材管理, 2003001L, "头条-素材管理-视频-排序-" + value, "SendVideoIndex");
        }
        /// <summary>
        /// Tracks the filter only when the argument is an ExGridDataColumn; any other argument
        /// sends nothing.
        /// </summary>
        private void OnTrackingFilter(object a)
        {
            ExGridDataColumn JwDataGridColumn = a as ExGridDataColumn;
            if (JwDataGridColumn != null)
            {
                TrackingManager.ClickAsync(ETrackCode.素材管理, 2002001L, "头条-素材管理-视频-条件筛选-" + JwDataGridColumn.ColumnName, "SendVideoIndex");

            }
        }
        /// <summary>
        /// Shows UploadVideoToLibrary in a popup owned by this control's window, then refreshes the
        /// grid after PopupShowDialog returns; any exception is logged and not rethrown.
        /// </summary>
        private void OpenUploadVideoToLibraryWindow(object a, RoutedEventArgs b)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.左侧菜单_素材管理的子半圆菜单项, 1015000, "头条-左侧菜单-素材管理-素材管理菜单栏-视频-上传至", "SendVideoIndex");

                UploadVideoToLibrary VUploadVideoToLibrary = new UploadVideoToLibrary();
                ShellWindow.PopupShowDialog("视频上传至", VUploadVideoToLibrary, Window.GetWindow(this));
                RefreshData();
            }
            catch (Exception ex)
            {
                TextLog.Error("VideoControl> MyEntrance> ,OpenUploadVideoToAccountWindow> Exception:", ex);
            }
        }
        /// <summary>
        /// Works like the other upload handler but with UploadVideoToAcc; both send the same
        /// tracking code, 1015000.
        /// </summary>
        private void OpenUploadVideoToAccountWindow(object a, RoutedEventArgs b)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.左侧菜单_素材管理的子半圆菜单项, 1015000, "头条-左侧菜单-素材管理-素材管理菜单栏-视频-上传至", "SendVideoIndex");

                UploadVideoToAcc VUploadVideoToAcc = new UploadVideoToAcc();
                ShellWindow.PopupShowDialog("视频上传至", VUploadVideoToAcc, Window.GetWindow(this));
                RefreshData();
            }
            catch (Exception ex)
            {
                TextLog.Error("VideoControl> MyEntrance> ,OpenUploadVideoToLibraryWindow> Exception:", ex);
            }
        }
        /// <summary>
        /// Puts the delete button into its loading state and hands the work to
        /// ThreadPoolHelper.Work; DeleteSelectedVideos clears the state, so this catch only covers
        /// the hand-off.
        /// </summary>
        private void DeleteData(object a, RoutedEventArgs b)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.左侧菜单_素材管理的子半圆菜单项, 1008000, "头条-素材管理-视频-删除", "SendVideoIndex");

                JwButton_Delete.IsLoading = true;
                ThreadPoolHelper.Work(DeleteSelectedVideos);
            }
            catch (Exception ex)
            {
                TextLog.Error("VideoControl> DeleteData> Exception:", ex);
            }
        }
        /// <summary>
        /// Deletes every selected row, refreshes the grid if any row was processed, and then clears
        /// the loading state set by DeleteData.
        /// </summary>
        private void DeleteSelectedVideos()
        {
            TrackingManager.ClickAsync(ETrackCode.左侧菜单_素材管理的子半圆菜单项, 1008001, "头条-素材管理-视频-删除", "SendVideoIndex");

            bool isDelete = false;
            foreach (var item in JwDataGrid_Video.GetSelectedDataFlow<MVideoGridItem>())
            {
                // First deletes by account id; if the result has a null Id, it tries again with
                // the account's Toutiao auth, and that second result is not checked.
                var ret = File.DeleteVideo(item.AccId, item.Id);
                if (ret.Id == null)
                {
                    File.DeleteVideo(Auth.GetAuth(EPlatform.Toutiao, item.AccId), item.Id);
                }
                // isDelete only records that at least one row was selected, not that a deletion
                // succeeded; with no selection the grid is not refreshed.
                isDelete = true;
            }

            if (isDelete)
            {
                RefreshData();
            }

            // The reset goes through InvokeHelper.Invoke because this method is started through
            // ThreadPoolHelper.Work rather than from the button's own handler.
            InvokeHelper.Invoke(() =>
            {
                JwButton_Delete.IsLoading = false;
            });
        }
        /// <summary>
        /// Offers the tree's accounts in an account picker, then either starts a watermark-free
        /// group download or queues one monitor task per chosen account.
        /// </summary>
        private void DownloadButton_Click(object a, RoutedEventArgs b)
        {
            JwButtonBoxItem jwButton = a as JwButtonBoxItem;

            TrackingManager.ClickAsync(ETrackCode.素材管理, 1016000, "头条-素材管理-视频-下载", "SendVideoIndex");

            List<string> accountList = new List<string>();

            // Only tree accounts that pass AppConfig.IsFilterAcc are offered, and their ids are
            // passed as strings.
            foreach (var item in SelectTreeItems)
            {
                if (AppConfig.IsFilterAcc(item.plat, item.accId))
                {
                    accountList.Add(item.accId.ToString());
                }
            }

            ModuleSelectAccount ModuleSelectAccount = new ModuleSelectAccount();
            ModuleSelectAccount.SetAccList(accountList);
            ModuleSelectAccount.SetTitle("选择账户");
            ModuleSelectAccount.SetDesc("选择要下载的视频账户");
            ShellWindow.PopupShowDialog("选择账户", ModuleSelectAccount, Window.GetWindow(this));
            // Continues only when the picker reports Succeed with at least one account; otherwise
            // the click does nothing more.
            if (ModuleSelectAccount.Result.State == EModuleResultState.Succeed)
            {
                if (ModuleSelectAccount.Result.Data != null
                    && ModuleSelectAccount.Result.Data != null
                    && ModuleSelectAccount.Result.Data.Count > 0)
                {
                    var ids = new List<long>();

                    // Each chosen account's Aid string is converted to a long with
                    // MyConvert.ToLong.
                    foreach (AccItem item in ModuleSelectAccount.Result.Data)
                    {
                        ids.Add(MyConvert.ToLong(item.Aid));
                    }
                    // Key "0" sends all chosen ids to the watermark-free download and skips the
                    // monitor tasks.
                    if (jwButton.Key == "0")
                    {
                        ClickButton_DownLoadVideoWithoutWatermark(ids);
                        return;
                    }

                    // Every other key queues a monitor task for each account and invokes
                    // OpenHistoryTasks, when set, once per account.
                    foreach (AccItem item in ModuleSelectAccount.Result.Data)
                    {
                        TouTiaoMonitor.Instance.AddVideoTask(MyConvert.ToLong(item.Aid), item.AName);
                        HistoryTask.OpenHistoryTasks?.Invoke();
                    }
                }
            }
        }
        private bool CanOpenVideo(object a) { return true; }
        /// <summary>
        /// Handles the double-click command attached to each row. It asks File.ListVideo for just
        /// this video's id and opens the first returned VideoUrl with FileHelper.ProcessStart. It
        /// does nothing for a null or non-row argument, a failed status, or an empty result.
        /// </summary>
        private void OpenVideo(object a)
        {
            if (a == null)
                return;

            MVideoGridItem mVideoGridItem = a as MVideoGridItem;
            if (mVideoGridItem == null)
                return;

            var accId = mVideoGridItem.AccId;
            ReturnArray<VideoInfo> nr = File.ListVideo(accId, new FileVideoGet()
            {
                AccountId = mVideoGridItem.AccId,
                Filtering = new FileVideoGetFilter
                {
                    video_ids = new string[] { mVideoGridItem.Id }.ToList(),
                }
            });

            if (nr.Status == EStatus.成功
                && nr.Datas.Length > 0)
            {
                FileHelper.ProcessStart(nr.Datas[0].VideoUrl);
            }
        }
        /// <summary>
        /// Shows "正在下载" and disables the button, then adds each account's download to one
        /// ProgressGroup so progress and completion arrive per group. b selects
        /// DownloadVideoIncludeSourceFiles, but the only caller here passes just the list, so
        /// DownloadVideo is used. RunAsync starts only after every account is added.
        /// </summary>
        private void ClickButton_DownLoadVideoWithoutWatermark(List<long> a, bool b = false)
        {
            try
            {
                JwButton_DownloadVideo.Text = "正在下载";
                JwButton_DownloadVideo.IsEnabled = false;

                ProgressGroup group = new ProgressGroup("无水印下载");
                group.ProgressCallback += DownloadVideo_ProgressGroup_ProgressCallback;
                group.CompleteCallback += DownloadVideo_ProgressGroup_CompleteCallback;

                foreach (long item in a)
                {
                    if (!b)
                    {
                        QuaveNor.Toutiao.Download.DownloadVideo(item, group);
                    }
                    else
                    {
                        QuaveNor.Toutiao.Download.DownloadVideoIncludeSourceFiles(item, group);
                    }
                }
                group.RunAsync();
            }
            catch (Exception ex)
            {
                TextLog.Error("TouTiaoMonitor> Download> Exception:", ex);
            }
        }
        /// <summary>
        /// Waits 1.5 s, resets the text, waits another 0.5 s and then leaves the button disabled;
        /// only RestoreDownloadButton enables it again.
        /// </summary>
        private void DownloadVideo_ProgressGroup_CompleteCallback(ProgressNotice a)
        {
            try
            {
                Thread.Sleep(1500);
                InvokeHelper.Invoke(ResetDownloadButtonText, this);
                Thread.Sleep(500);
                InvokeHelper.Invoke(DisableDownloadButton, this);
            }
            catch (Exception ex)
            {
                TextLog.Error("VideoControl> DownloadVideo_ProgressGroup_CompleteCallback> Exception:", ex);
            }
        }
        private void ResetDownloadButtonText() { JwButton_DownloadVideo.Text = "无水印下载"; }
        private void DisableDownloadButton()
        {
            JwButton_DownloadVideo.IsEnabled = false;
            JwButton_DownloadVideo.Text = "无水印下载";
        }
        /// <summary>
        /// The percentage comes straight from ProgressValue; for example, 42 gives "下载42%", and the
        /// update is marshalled with this control as its target.
        /// </summary>
        private void DownloadVideo_ProgressGroup_ProgressCallback(ProgressNotice a)
        {
            try
            {
                InvokeHelper.Invoke(() => { JwButton_DownloadVideo.Text = String.Format("下载{0}%", a.ProgressValue); }, this);
            }
            catch (Exception ex)
            {
                TextLog.Error("VideoControl> DownloadVideo_ProgressGroup_ProgressCallback> Exception:", ex);
            }
        }
        /// <summary>
        /// Subscribes to completion only for non-null items whose Key starts with the static
        /// prefix; every added item that matches gets its own subscription.
        /// </summary>
        private void DownloadVideo_AddCallbackEvent(IProgress a = null)
        {
            try
            {
                if (a != null && a.Key.StartsWith(VideoDownloadProgressKey))
                {
                    a.CompleteCallback += DownloadVideo_CompleteCallback;
                }
            }
            catch (Exception ex)
            {
                TextLog.Error("VideoControl> DownloadVideo_AddCallbackEvent> Exception:", ex);
            }
        }
        /// <summary>
        /// RefreshData is called directly on the callback's thread, while the button restore is
        /// queued with BeginInvoke and not waited for.
        /// </summary>
        private void DownloadVideo_CompleteCallback(ProgressNotice a)
        {
            RefreshData();
            InvokeHelper.BeginInvoke(RestoreDownloadButton);
        }
        /// <summary>
        /// Besides enabling JwButton_DownloadVideo and resetting its text, this also sets the
        /// Content of JwButton_Download.
        /// </summary>
        private void RestoreDownloadButton()
        {
            JwButton_DownloadVideo.IsEnabled = true;
            JwButton_DownloadVideo.Text = "无水印下载";
            JwButton_Download.Content = "无水印下载";
        }
        /// <summary>
        /// Supplies the grid's rows and returns null only when SelectTreeItems is null. It makes
        /// one VideoList call per selected account, and accounts whose call fails or returns no
        /// videos add no rows. Rows follow the tree order, then the order the service returns.
        /// </summary>
        MVideoGridItem[] LoadVideoDataSource()
        {
            if (SelectTreeItems == null)
                return null;

            var gridVideoInfos = new List<MVideoGridItem>();
            foreach (var item in SelectTreeItems)
            {
                var ret = File.VideoList(item.accId);
                if (ret != null && ret.Status == EStatus.成功 && ret.Datas != null && ret.Datas.Length != 0)
                {
                    // Find returns null if the account is not in AppConfig.AccountList, and the
                    // name is then left null.
                    string name = AppConfig.AccountList.Find(c => c.Aid == item.accId.ToString())?.AName;
                    foreach (var info in ret.Datas)
                    {
                        MVideoGridItem gridInfo = new MVideoGridItem();
                        gridInfo.AccId = item.accId;
                        gridInfo.AccName = name;
                        gridInfo.Id = info.Id;
                        gridInfo.Video = info.ThumbnailImagePath;
                        gridInfo.Name = info.Name;
                        gridInfo.Format = info.VideoFormat.ToDesc();
                        // Joins width and height with an "x"; for example, a width of 1280 and a
                        // height of 720 give "1280x720".
                        gridInfo.WidthHeight = $"{info.Width}x{info.Height}";
                        gridInfo.VideoUri = info.VideoUrl;
                        // Each row gets its own command bound to OpenVideo, and CanOpenVideo
                        // always allows it.
                        gridInfo.MouseDoubleClickCommand = new DelegateCommand(OpenVideo, CanOpenVideo);
                        gridVideoInfos.Add(gridInfo);
                    }
                }
            }
            return gridVideoInfos.ToArray();
        }
        /// <summary>
        /// Asks the grid to reload its rows; uploads, deletions and pooled download completions all
        /// call this.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Video.ToRefreshData();
        }
        /// <summary>
        /// Uses only the first selected row and returns at once when nothing is selected; the
        /// lookup and the opening of the video work as in OpenVideo.
        /// </summary>
        private void Image_Video_MouseUp(object a, MouseButtonEventArgs b)
        {
            var nrs = JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            if (nrs == null || nrs.Count == 0)
            {
                return;
            }
            var accId = nrs[0].AccId;
            ReturnArray<VideoInfo> nr = File.ListVideo(accId, new FileVideoGet()
            {
                AccountId = nrs[0].AccId,
                Filtering = new FileVideoGetFilter
                {
                    video_ids = new string[] { nrs[0].Id }.ToList(),
                }
            });

            if (nr.Status == EStatus.成功
                && nr.Datas.Length > 0)
            {
                FileHelper.ProcessStart(nr.Datas[0].VideoUrl);
            }
        }
    }
}
