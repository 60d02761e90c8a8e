/*
 * Lists the material videos of the accounts chosen in the left tree in a grid, and starts Kuaishou
 * video uploads and downloads. The grid pulls its rows through LoadVideo, which asks each account
 * for its video list and maps each video to an MVideoGridItem; RefreshData makes the grid reload.
 * A download started here runs a ProgressGroup whose callbacks report progress on the download
 * button and reload the grid when it finishes. Download tasks added to
 * AppConfig.DownMaterialVideoPool whose key starts with progressVideoKey also get a completion
 * callback that reloads the grid and resets the button. The static progressVideoDowning flag links
 * these two paths.
 */
#pragma warning disable
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Client.Controls.Material.Video.Models;
using Prilarix.KuaiShou.Model;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// The Kuaishou video of 008 (as Video.VideoList answers it); Log is the client's LogHelper.
using VideoFileInfo = QuaveNor.Kuaishou.Model.VideoFileInfo;
using Log = Prilarix.KuaiShou.Client.LogHelper;
using DelegateCommand = Prilarix.Control.Tools.DelegateCommand;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class VideoControl : MainControlContent
    {
        public VideoControl()
        {
            // The control registers itself globally, so other screens can reach this instance. A
            // newer instance replaces an older one.
            ControlManager.VideoControl = this;
            // The selection list is created before InitializeComponent, so LoadVideo and the
            // download button always find a list, even before any tree item is chosen.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();

            // This subscription to the shared download pool lets Triggers_Video_Down see every
            // download task added to the pool, including tasks started from other screens.
            AppConfig.DownMaterialVideoPool.AddCallbackEvent += Triggers_Video_Down;

            JwDataGrid_Video.SearchUnique = $"{nameof(VideoControl)}{(302).ToString()}";
            // The grid gets its rows by calling LoadVideo, so each RefreshData call on this
            // control reloads the rows through that method.
            JwDataGrid_Video.LoadDataSource = LoadVideo;
            JwButton_Download.Click += Button_Download_Click;
            JwButton_Delete.Click += Button_Delete_Click;
            JwButton_Add_ButtonBoxItem_Single.Click += Button_Add_ButtonBoxItem_Single_Click;
            JwButton_Add_ButtonBoxItem_Mass.Click += Button_Add_ButtonBoxItem_Mass_Click;
            JwDataGrid_Video.TrackingFilterEvent += this.Home_TrackingFilterEvent;
            JwDataGrid_Video.TrackingSortChangedEvent += JwDataGrid_SortChanged;
            JwDataGrid_Video.TrackingTextSearchEvent += Home_TrackingTextSearchEvent;

            // The format column filter offers two choices, Horizontal and Vertical. Their Int64
            // values are the enum values, and LoadVideo puts every row into one of these two
            // formats.
            List<MEnumFilterItem> formatEnumSource = new List<MEnumFilterItem>();
            formatEnumSource.Add(new MEnumFilterItem()
            {
                Text = EVideoFormat.Horizontal.ToDesc(),
                Value = (Int64)EVideoFormat.Horizontal
            });

            formatEnumSource.Add(new MEnumFilterItem()
            {
                Text = EVideoFormat.Vertical.ToDesc(),
                Value = (Int64)EVideoFormat.Vertical
            });
            Column_Format.FilterEnumSource = formatEnumSource;
        }

        private void Button_Add_ButtonBoxItem_Single_Click(object sender, System.Windows.RoutedEventArgs evt)
        {
            try
            {
                UploadVideoToLibrary uploadVideoToLibrary = new UploadVideoToLibrary();
                // The result of this dialog is ignored, so closing it never reloads the grid,
                // unlike the mass upload below.
                ShellWindow.PopupShowDialog(CommonUI_Localized.Operate_MenuItem_Upload, uploadVideoToLibrary, System.Windows.Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error($"快手视频上传：提交了上传任务发生错误", ex);
            }
        }

        private void Button_Add_ButtonBoxItem_Mass_Click(object sender, System.Windows.RoutedEventArgs evt)
        {
            try
            {
                UploadVideoToAcc uploadVideoToAcc = new UploadVideoToAcc();

                Boolean isOk = ShellWindow.PopupShowDialog(CommonUI_Localized.Operate_MenuItem_Upload, uploadVideoToAcc, System.Windows.Window.GetWindow(this));

                // The grid reloads only when the dialog returns true and at least one upload
                // succeeded, so a cancelled or fully failed batch leaves the rows untouched.
                if (isOk && uploadVideoToAcc.HasSuccess)
                {
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error($"快手视频上传：批量上传视频发生错误", ex);
            }
        }

        private void Button_Delete_Click(object sender, System.Windows.RoutedEventArgs evt)
        {
        }

        private void Button_Download_Click(object sender, System.Windows.RoutedEventArgs evt)
        {
            // The accounts now selected in the tree are passed as strings, to be preselected in
            // the account picker.
            List<String> selectAccIds = new List<String>();
            foreach (var treeItem in SelectTreeItems)
            {
                selectAccIds.Add(treeItem.accId.ToString());
            }

            ModuleSelectAccount commonSelectPlatAccount = new ModuleSelectAccount();

            commonSelectPlatAccount.SetAccList(selectAccIds);
            commonSelectPlatAccount.SetTitle("快手视频下载");
            commonSelectPlatAccount.SetDesc("请先选择您要操作的账号！界面上未列出的账号，可点此添加新账号。");

            ShellWindow.PopupShowDialog("选择账号", commonSelectPlatAccount, System.Windows.Window.GetWindow(this));
            if (commonSelectPlatAccount.Result.State == ResultState.Success && commonSelectPlatAccount.Result.Data != null && commonSelectPlatAccount.Result.Data != null
                && commonSelectPlatAccount.Result.Data.Count > 0)
            {
                // Each chosen account's Aid string is converted to Int64 through MyConvert.ToLong
                // with 0 as its second argument, then the download starts for those ids.
                List<Int64> accIds = new List<Int64>();
                foreach (AccItem item in commonSelectPlatAccount.Result.Data)
                {
                    accIds.Add(MyConvert.ToLong(item.Aid, 0));
                }

                Down_Current_Videos(accIds);
            }

        }

        /// <summary>
        /// This CanExecute check always returns true, so every row's double-click command is always
        /// enabled.
        /// </summary>
        private Boolean cbVideo(object _model)
        {
            return true;
        }

        /// <summary>
        /// Receives the row as the command parameter and ignores anything that isn't an
        /// MVideoGridItem.
        /// </summary>
        private void FileName_MouseDoubleClick(object obj)
        {
            if (obj == null)
            {
                return;
            }

            MVideoGridItem model = obj as MVideoGridItem;
            if (model == null)
            {
                return;
            }

            // The file is started without an existence check, unlike M_OpenFile_Click, which
            // checks that the file exists first.
            FileHelper.ProcessStart(model.FilePath);
        }

        private void Down_Current_Videos(List<Int64> accIds)
        {
            try
            {
                // The button is put into its loading state before the task starts. RefreshView or
                // Progress_Video_CompleteCallback puts it back.
                JwButton_Download.IsLoading = true;

                JwButton_Download.Content = "视频下载中";

                // The group starts with no progress items, and it is passed to DownloadVideo
                // before it runs.
                ProgressGroup progressGroup = new ProgressGroup("视频下载", Array.Empty<IProgress>());
                // Both callbacks are attached before RunAsync, so no notification sent once the
                // group is running goes unhandled.
                progressGroup.ProgressCallback += ProgressGroup_Video_ProgressCallback;
                progressGroup.CompleteCallback += ProgressGroup_Video_CompleteCallback;
                QuaveNor.Kuaishou.Download.DownloadVideo(accIds.ToArray(), progressGroup);
                progressGroup.RunAsync();

            }
            catch (Exception ex)
            {
                Log.Error($"快手视频下载：下载视频发生错误", ex);
            }
        }

        /// <summary>
        /// Runs on the thread that raises the completion, so the Sleep calls hold that thread and
        /// not the UI. Only the two InvokeHelper.Invoke calls reach the UI.
        /// </summary>
        private void ProgressGroup_Video_CompleteCallback(ProgressNotice progress)
        {
            try
            {
                // Waits 1.5 s, shows "refreshing" for about 0.5 s, then runs RefreshView on the UI
                // thread. That is about 2 s in all.
                Thread.Sleep(1500);
                InvokeHelper.Invoke(this, () =>
                {
                    JwButton_Download.Content = "刷新列表中";

                }, "");

                Thread.Sleep(500);
                InvokeHelper.Invoke(this, RefreshView, "");

            }
            catch (Exception ex)
            {
                Log.Error($"快手视频下载：下载完成后刷新列表发生错误", ex);
            }
        }

        private void RefreshView()
        {
            // The grid is reloaded here only while progressVideoDowning is false. That flag is
            // static and is only ever set to true, in Progress_Video_CompleteCallback. After any
            // pool download finishes, this path only resets the button for the rest of the
            // process.
            if (!progressVideoDowning)
            {
                RefreshData();
            }

            JwButton_Download.Content = "视频下载";
            JwButton_Download.IsLoading = false;
        }

        private void ProgressGroup_Video_ProgressCallback(ProgressNotice progress)
        {
            try
            {
                InvokeHelper.Invoke(this, () =>
                {
                    // ProgressValue is shown as a percent, for example "视频下载中 40%".
                    JwButton_Download.Content = $"视频下载中 {progress.ProgressValue}%";
                }, "");

            }
            catch (Exception ex)
            {
                Log.Error($"快手视频下载：更新下载进度发生错误", ex);
            }
        }

        /// <summary>
        /// The key prefix is computed once for all instances and matches the KuaiShou material
        /// video download tasks in the pool.
        /// </summary>
        private static String progressVideoKey = SDKTools.GetProgressKey(EPlatform.KuaiShou, EProgressKeyFlag.DownMaterialVideo, 0);

        private static Boolean progressVideoDowning = false;

        private void Triggers_Video_Down(IProgress? progress = null)
        {
            try
            {
                // Only tasks whose key begins with the prefix get the callback. Tasks for other
                // platforms or other kinds, and a null argument, are ignored.
                if (progress != null && progress.Key.StartsWith(progressVideoKey))
                {
                    progress.CompleteCallback += Progress_Video_CompleteCallback;
                }

            }
            catch (Exception ex)
            {
                Log.Error($"快手视频下载：监听下载任务发生错误", ex);
            }
        }
        private void Progress_Video_CompleteCallback(ProgressNotice progress)
        {
            // Setting the flag first means a RefreshView call that follows skips its own reload,
            // since this method already reloads the grid.
            progressVideoDowning = true;
            RefreshData();

            // BeginInvoke queues the button reset on the UI thread and does not wait for it,
            // unlike the Invoke calls in the ProgressGroup callbacks.
            InvokeHelper.BeginInvoke(this, () =>
            {
                JwButton_Download.IsEnabled = true;
                JwButton_Download.IsLoading = false;
                JwButton_Download.Content = "视频下载";
            }, "");
        }

        private MVideoGridItem[]? LoadVideo()
        {
            // Returns null only when there is no selection list. An empty selection gives an empty
            // array.
            if (SelectTreeItems == null)
            {
                return null;
            }

            List<MVideoGridItem> data = new List<MVideoGridItem>();
            foreach (var _TreeItem in SelectTreeItems)
            {
                // Each selected account is queried separately with a null filter list. An account
                // whose call fails, has a non-Ok status or has no videos adds no rows.
                ReturnArray<VideoFileInfo>? returnArray = Video.VideoList(_TreeItem.accId, (List<String>)null);
                if (returnArray == null || returnArray.Status != EStatus.Ok || returnArray.Datas == null || returnArray.Datas.Length == 0)
                {
                    continue;
                }

                // Find returns null when the account is missing from AccountList, and the name is
                // then left null.
                String accName = AppConfig.AccountList.Find(c => c.Aid == _TreeItem.accId.ToString())?.AName;
                foreach (var x in returnArray.Datas)
                {
                    // Width greater than height gives Horizontal, otherwise Vertical. For example,
                    // 1920x1080 is Horizontal and 1080x1920 is Vertical; a square 1080x1080 also
                    // counts as Vertical. The result is also written back onto the source video.
                    x.VideoFormat = x.Width > x.Height ? EVideoFormat.Horizontal : EVideoFormat.Vertical;
                    MVideoGridItem t = new MVideoGridItem();
                    t.AccId = _TreeItem.accId;
                    t.AccName = accName;
                    t.Id = x.Id;
                    t.Video = x.ThumbnailImagePath;
                    t.Name = x.Name;
                    t.Format = x.VideoFormat.ToDesc();
                    // For example, 1920 and 1080 give "1920 x 1080".
                    t.WidthHeight = $"{x.Width} x {x.Height}";
                    t.FilePath = x.FullFile;
                    // Each row gets its own command, which passes the row to
                    // FileName_MouseDoubleClick.
                    t.MouseDoubleClickCommand = new DelegateCommand(FileName_MouseDoubleClick, cbVideo);
                    data.Add(t);
                }
            }

            return data.ToArray();
        }

        public override void RefreshData()
        {
            JwDataGrid_Video.ToRefreshData();
        }

        private void M_OpenFile_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!(sender is System.Windows.Controls.MenuItem) || ((System.Windows.Controls.MenuItem)sender).Tag == null)
            {
                return;
            }

            MVideoGridItem model = ((System.Windows.Controls.MenuItem)sender).Tag as MVideoGridItem;
            // The menu item's Tag carries the row. Nothing opens when the path is empty or the
            // file no longer exists on disk.
            if (model == null || String.IsNullOrEmpty(model.FilePath) || !File.Exists(model.FilePath))
            {
                return;
            }

            FileHelper.OpenFile(model.FilePath);
        }

        private void M_OpenDirectory_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!(sender is System.Windows.Controls.MenuItem) || ((System.Windows.Controls.MenuItem)sender).Tag == null)
            {
                return;
            }

            MVideoGridItem model = ((System.Windows.Controls.MenuItem)sender).Tag as MVideoGridItem;
            if (model == null || String.IsNullOrEmpty(model.FilePath))
            {
                return;
            }

            // Opens the folder that holds the file. Unlike M_OpenFile_Click, this does not check
            // that the file exists.
            FileHelper.OpenDirectory(Path.GetDirectoryName(model.FilePath));
        }

        private void Home_TrackingTextSearchEvent(object obj)
        {

        }

        private void JwDataGrid_SortChanged(object obj)
        {
            String column_sort = String.Empty;
            if (obj is JwDataGridColumnSort columnSort)
            {
                column_sort = columnSort.ColumnSortName;
            }
        }

        private void Home_TrackingFilterEvent(object obj)
        {

        }
    }
}
