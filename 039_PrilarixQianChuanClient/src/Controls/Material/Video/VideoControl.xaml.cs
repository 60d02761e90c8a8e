/*
 * Shows a grid of videos for the accounts chosen in the left tree filter (SelectTreeItems). The
 * grid's load callback asks each account for its video list and maps each file to a grid row. Two
 * buttons open upload dialogs (to the current account or to the library) and refresh the grid once
 * the dialog call returns. The download button asks which accounts to use, queues one download per
 * account in a ProgressGroup, and shows its progress on the button text. A subscription to the
 * video download pool refreshes the grid and resets the button when a task with the CurTaskKey
 * prefix completes. Double-clicking a row, or releasing the mouse on an image, looks the video up
 * again by id and opens its URL.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Material.Upload.Video;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using EPlatform = Prilarix.Common.EPlatform;
using SDKErrType = Prilarix.QianChuan.Client.Controls.Models.ResultState;
using VideoFileInfo = QuaveNor.Toutiao.Model.VideoFileInfo;

namespace Prilarix.QianChuan.Client.Controls.Material.Video
{
    /// <summary>
    /// 视频库管理
    /// </summary>
    public partial class VideoControl : MainControlContent
    {
        // The tracking texts the handlers below send (the channel name and the event key): hidden texts
        // that no file holds, so they answer the hidden-string lookups' placeholders.
        private const string UI_Channel = "#UI_Channel";
        private const string C_KEY_300001 = "#300001";

        /// <summary>
        /// 当前任务的key
        /// </summary>
        private static string CurTaskKey = SDKTools.GetProgressKey(EPlatform.Material, EProgressKeyFlag.Material_Video_DownloadAccCodeToZip, 0);

        /// <summary>
        /// Sets up the shared state before any handler can use it. SelectTreeItems starts as an
        /// empty list, so a grid load before any tree selection returns an empty array rather than
        /// taking the null branch.
        /// </summary>
        public VideoControl()
        {
            // The last VideoControl constructed replaces any earlier instance held by
            // ControlManager.
            ControlManager.VideoControl = this;
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();

            //事件监控
            AppConfig.DownMaterialVideoPool.AddCallbackEvent += DownMaterialImagePool_AddCallbackEvent;

            // The interpolation gives the literal key "VideoControl308", which identifies this
            // grid's search.
            JwDataGrid_Video.SearchUnique = $"VideoControl{308}";
            // The grid pulls its rows through this delegate; RefreshData below only asks the grid
            // to reload, which runs the delegate again.
            JwDataGrid_Video.LoadDataSource += JwDataGrid_Video_LoadDataSource;

            //下载视频
            JwButton_Download.Click += BuJwButton_DownloadImage_Click;
            //上传到当前账户
            JwButton_AddAccount.Click += JwButton_Add_Click;

            //上传到账户库
            JwButton_AddLibrary.Click += JwButton_AddLibrary_Click;

            //格式
            List<MEnumFilterItem> enumItems = new List<MEnumFilterItem>();
            // The format filter offers exactly two choices, MP4 and MOV, each stored as its enum
            // value cast to long.
            enumItems.Add(new MEnumFilterItem() { Text = EVideoFormat.MP4.ToDesc(), Value = (long)EVideoFormat.MP4 });
            enumItems.Add(new MEnumFilterItem() { Text = EVideoFormat.MOV.ToDesc(), Value = (long)EVideoFormat.MOV });
            JwColumn_Format.FilterEnumSource = enumItems;

            //点击筛选项，统计一下交易量
            JwDataGrid_Video.TrackingFilterEvent += (a) =>
            {
                // The filter event passes an untyped object, and anything that is not an
                // ExGridDataColumn sends no tracking click.
                ExGridDataColumn obj = a as ExGridDataColumn;
                if (obj != null)
                {
                    TrackingManager.ClickAsync(ETrackCode.WidgetClick, 2002001, $"{UI_Channel}单击{obj.ColumnName}筞选项", C_KEY_300001);
                }
            };//end 

            //自定义排序事件
            JwDataGrid_Video.TrackingSortChangedEvent += (a) =>
            {
                // Unlike the filter handler, this one always sends a click. When the argument is
                // not a JwDataGridColumnSort, the keyword stays empty.
                string sortKeyword = string.Empty;
                JwDataGridColumnSort sort = a as JwDataGridColumnSort;
                if (sort != null)
                {
                    sortKeyword = sort.ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.WidgetClick, 2003001, $"{UI_Channel}单击排序按钮{sortKeyword}筞选项", C_KEY_300001);
            };//end et

            //点击搜索框，统计一下交易量
            JwDataGrid_Video.TrackingTextSearchEvent += (a) =>
            {
                TrackingManager.ClickAsync(ETrackCode.WidgetClick, 2001001, $"{UI_Channel}单击搜索框", C_KEY_300001);
            };//end 
        }

        /// <summary>
        /// 上传到账户库
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void JwButton_AddLibrary_Click(object arg1, RoutedEventArgs arg2)
        {
            try
            {
                // Both upload buttons send the same event code 1015000 with the same text, so the
                // tracking data does not tell the two dialogs apart.
                TrackingManager.ClickAsync(ETrackCode.BtnClick, 1015000, $"{UI_Channel}打开上传视频素材窗口", C_KEY_300001);

                UploadVideoToLibrary uploadView = new UploadVideoToLibrary();
                ShellWindow.PopupShowDialog("上传", uploadView, Window.GetWindow(this));
                // The refresh runs every time PopupShowDialog returns, whatever the dialog did, so
                // the grid reflects any uploads made inside it.
                RefreshData();
            }
            catch (Exception ex)
            {
                // Errors from building or showing the dialog, or from the refresh, are logged and
                // not rethrown, so the click handler never fails upward.
                AppConfig.log.Error("上传视频到账户库", ex);
            }
        }//end fun

        /// <summary>
        /// 上传视频到账户
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void JwButton_Add_Click(object arg1, RoutedEventArgs arg2)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.BtnClick, 1015000, $"{UI_Channel}打开上传视频素材窗口", C_KEY_300001);

                UploadVideoToAcc uploadView = new UploadVideoToAcc();
                ShellWindow.PopupShowDialog("上传", uploadView, Window.GetWindow(this));
                RefreshData();
            }
            catch (Exception ex)
            {
                AppConfig.log.Error("上传视频到账户", ex);
            }
        }//end fun

        /// <summary>
        /// 选择账号下载视频
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void BuJwButton_DownloadImage_Click(object arg1, RoutedEventArgs arg2)
        {
            //统计一下交易量
            TrackingManager.ClickAsync(ETrackCode.WidgetClick, 1016000, $"{UI_Channel}下载素材视频", C_KEY_300001);

            //获取所有账户信息
            List<string> accountList = new List<string>();
            // Only tree items that pass AppConfig.IsFilterAcc become candidate accounts in the
            // dialog. A repeated item in SelectTreeItems is added once per occurrence.
            foreach (var item in SelectTreeItems)
            {
                if (AppConfig.IsFilterAcc(item.plat, item.accId))
                {
                    accountList.Add(item.accId.ToString());
                }
            }
            ModuleSelectAccount accountControl = new ModuleSelectAccount();
            accountControl.SetAccList(accountList);
            accountControl.SetTitle("选择所有账户并自动打包下载素材视频");
            accountControl.SetDesc("素材视频根据账户分开进行下载");

            ShellWindow.PopupShowDialog("选择账号下载素材视频", accountControl, Window.GetWindow(this));
            // The download starts only when the dialog reports Ok and at least one account was
            // chosen. Cancelling or choosing nothing leaves the button untouched.
            if (accountControl.Result.State == SDKErrType.Ok && accountControl.Result.Data != null && accountControl.Result.Data!=null && accountControl.Result.Data.Count > 0)
            {
                //执行下载
                List<long> se = new List<long>();
                foreach (AccItem item in accountControl.Result.Data)
                {
                    // Account ids come back from the dialog as strings and are converted with
                    // MyConvert.ToLong before they are queued.
                    se.Add(MyConvert.ToLong(item.Aid));
                }

                DownAcountAsync(se);
            }
        }

        /// <summary>
        /// 正式下载视频，参数不可为null
        /// </summary>
        /// <param name="arg1"></param>
        private void DownAcountAsync(List<long> arg1)
        {
            try
            {
                //显示进度条
                JwButton_Download.IsLoading = true;
                // The button doubles as the progress display. Its content moves through "准备下载",
                // the percent text, then "准备打包", and returns to "下载视频".
                JwButton_Download.Content = "准备下载";

                //使用多线程进行下载视频
                ProgressGroup pgroup = new ProgressGroup("下载视频");
                // The callbacks are attached before any task is added and before RunAsync, so
                // notices from the very first task reach them.
                pgroup.ProgressCallback += Pgroup_ProgressCallback;
                pgroup.CompleteCallback += Pgroup_CompleteCallback;
                //添加任务
                foreach (long item in arg1)
                {
                    // Every account id adds its download to the same group, so the progress and
                    // completion callbacks report on all accounts together.
                    QuaveNor.Feed.Qianchuan.Download.DownloadVideo(item, pgroup);
                }
                pgroup.RunAsync();
            }
            catch (Exception ex)
            {
                AppConfig.log.Error("DownAcountAsync", ex);
            }
        }//end fun

        /// <summary>
        /// 任务进行完毕
        /// </summary>
        /// <param name="obj"></param>
        private void Pgroup_CompleteCallback(ProgressNotice obj)
        {
            try
            {
                // These sleeps block whichever thread runs the completion callback. The button
                // shows "准备打包" after about 1.5 s and is reset roughly 0.5 s later.
                Thread.Sleep(1500);
                InvokeHelper.Invoke(() =>
                {
                    JwButton_Download.Content = "准备打包";
                }, this, true, DispatcherPriority.Normal);

                Thread.Sleep(500);
                InvokeHelper.Invoke(() =>
                {
                    JwButton_Download.Content = "下载视频";
                    JwButton_Download.IsLoading = false;
                }, this, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                AppConfig.log.Error("Pgroup_CompleteCallback", ex);
            }
        }

        /// <summary>
        /// 进度变更的回调
        /// </summary>
        private void Pgroup_ProgressCallback(ProgressNotice obj)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // The progress value is placed into the text as it stands; for example,
                    // ProgressValue 40 gives "下载中 40%".
                    JwButton_Download.Content = string.Format("下载中 {0}%", obj.ProgressValue);
                }, this, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                AppConfig.log.Error("Pgroup_ProgressCallback", ex);
            }
        }

        /// <summary>
        /// 加载视频
        /// </summary>
        /// <returns></returns>
        private MVideoGridItem[] JwDataGrid_Video_LoadDataSource()
        {
            // A null selection returns a null array (default), which differs from the empty array
            // returned when no videos are found.
            if(SelectTreeItems == null)
            {
                return default;
            }

            List<MVideoGridItem> items = new List<MVideoGridItem>();
            foreach (MLeftTreeFilter _TreeItem in SelectTreeItems)
            {
                // One VideoList request is made per selected tree item, one after another, with no
                // filter argument.
                var vidoeRes = QuaveNor.Feed.Qianchuan.File.VideoList(_TreeItem.accId, null);
                // An account whose request returns null, fails, or has no videos adds no rows and
                // causes no error.
                if (vidoeRes != null && vidoeRes.Status == EStatus.Success)
                {
                    if (vidoeRes.Datas != null && vidoeRes.Datas.Length > 0)
                    {
                        // Find returns null when the account is missing from
                        // AppConfig.AccountList, and the name is then left null. The lookup runs
                        // only for accounts that returned at least one video.
                        string accName = AppConfig.AccountList.Find(a => a.Aid == _TreeItem.accId.ToString())?.AName;

                        foreach (VideoFileInfo file in vidoeRes.Datas)
                        {
                            MVideoGridItem item = new MVideoGridItem();
                            item.AccId = _TreeItem.accId;
                            item.AccName = accName;
                            item.Id = file.Id;
                            item.Video = file.ThumbnailImagePath;
                            item.Name = file.Name;
                            item.Format = file.VideoFormat.ToDesc();
                            // Dimensions are joined with an asterisk; for example, a width of 1080
                            // and a height of 1920 give "1080*1920".
                            item.WidthHeight = $"{file.Width}*{file.Height}";
                            item.VideoUri = file.VideoUrl;
                            // Each row gets its own command bound to VideoItemMouseDoubleClick.
                            // CanExecute returns true, so the command is always enabled.
                            item.MouseDoubleClickCommand = new DelegateCommand(VideoItemMouseDoubleClick, CanExecute);
                            items.Add(item);
                        }//end for
                    }
                }//res.status
            }
            // When no account yields any videos, the result is an empty array.
            return items.ToArray();  
        }//end fun

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Video.ToRefreshData();
        }

        /// <summary>
        /// 收到了任务的回调
        /// </summary>
        /// <param name="arg1"></param>
        private void DownMaterialImagePool_AddCallbackEvent(IProgress arg1 = null)
        {
            try
            {
                // The pool can report tasks from other features, so only tasks whose key begins
                // with CurTaskKey get the completion handler. A null argument is ignored.
                if (arg1 != null && arg1.Key.StartsWith(CurTaskKey))
                {
                    arg1.CompleteCallback += Arg1_CompleteCallback;
                }
            }
            catch (Exception ex)
            {
                AppConfig.log.Error("DownMaterialImagePool_AddCallbackEvent", ex);
            }
        }

        /// <summary>
        /// 任务完成
        /// </summary>
        /// <param name="obj"></param>
        private void Arg1_CompleteCallback(ProgressNotice obj)
        {
            // The refresh is called directly from the completion callback, while the button reset
            // is queued through BeginInvoke with no owner element.
            RefreshData();

            InvokeHelper.BeginInvoke(() =>
            {
                JwButton_Download.IsEnabled = true;
                JwButton_Download.IsLoading = false;
                JwButton_Download.Content = "下载视频";
            }, null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 双击命令是否可执行
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool CanExecute(object obj)
        {
            return true;
        }

        /// <summary>
        /// 双击进行打开视频
        /// </summary>
        /// <param name="obj"></param>
        private void VideoItemMouseDoubleClick(object obj)
        {
            if (obj == null)
            {
                return;
            }

            // A parameter that is not an MVideoGridItem is ignored, just like null.
            MVideoGridItem _Item = obj as MVideoGridItem;
            if (_Item == null)
            {
                return;
            }

            long accId = _Item.AccId;
            // The row's stored VideoUri is not used. Instead, the video is fetched again with a
            // filter for this single id, and the URL of the first result is opened.
            var ss = QuaveNor.Feed.Qianchuan.File.ListVideo(accId, new FileVideoGet()
            {
                AccountId = _Item.AccId,
                Filtering = new FileVideoGetFilter()
                {
                    video_ids = new string[] { _Item.Id }
                }
            });

            if (ss.Status == EStatus.Success && ss.Datas.Length > 0)
            {
                FileHelper.ProcessStart(ss.Datas[0].VideoUrl);
            }
        }

        private void Image_MouseUp(object sender, MouseButtonEventArgs e)
        {

            // Only the first selected row is opened, not the image under the pointer. With no
            // selection, nothing happens.
            List<MVideoGridItem> slectItems = JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            if (slectItems == null || slectItems.Count == 0)
            {
                return;
            }

            long accId = slectItems[0].AccId;
            // This is the same single-id lookup as the double-click handler, so both paths open
            // the URL returned by ListVideo.
            var ss = QuaveNor.Feed.Qianchuan.File.ListVideo(accId, new FileVideoGet()
            {
                AccountId = slectItems[0].AccId,
                Filtering = new FileVideoGetFilter()
                {
                    video_ids = new string[] { slectItems[0].Id }
                }
            });

            if (ss.Status == EStatus.Success && ss.Datas.Length > 0)
            {
                FileHelper.ProcessStart(ss.Datas[0].VideoUrl);
            }
        }

    }//end class
}//end namespace
