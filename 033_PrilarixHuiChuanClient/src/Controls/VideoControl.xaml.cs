/*
 * Code-behind for a WPF grid of video materials. It loads each video of the accounts picked in the
 * left tree into the grid and lets the user share, delete, batch upload, download, rename and open
 * videos, with click tracking on most actions. Sharing runs from a popup through
 * Share_ClickSubmit, which groups the selected videos by their source account.
 * BatchHelper.RunBatch then hands each group to CreateShareProgress, which splits it into Progress
 * units that each send one SharVideo request. The two download buttons each build a ProgressGroup
 * whose callbacks restore that button's label and loading state on the UI thread. SelectTreeItems
 * is the shared state: it drives both the grid's rows and the account lists shown in the dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using static QuaveNor.Extensions;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Auth = QuaveNor.Auth;
using EPlatform = Prilarix.Common.EPlatform;
using Material = QuaveNor.Feed.Lanmenia.Material;
using EState = Prilarix.HuiChuan.Client.Controls.ResultState;
using DelegateCommand = Prilarix.Control.Tools.DelegateCommand;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class VideoControl
    {
        /// <summary>
        /// 虎川素材视频全量共享进度Key
        /// </summary>
        private static string PROGRESS_HUICHUAN_MATERIAL_VIDEO_SHARE_ALL_KEY =
            SDKTools.GetProgressKey(EPlatform.虎川,
                EProgressKeyFlag.虎川素材视频共享全部Key, 0L);

        /// <summary>
        /// Registers itself as ControlManager.VideoControl and subscribes to the material video
        /// pool, so share-all progresses added to the pool later can refresh this grid.
        /// SelectTreeItems starts empty, so the grid loads no rows until the tree selection fills
        /// it.
        /// </summary>
        public VideoControl()
        {
            ControlManager.VideoControl = this;
            SelectTreeItems = new List<MLeftTreeFilter>();
            this.InitializeComponent();
            AppConfig.DownMaterialVideoPool.AddCallbackEvent += DownMaterialVideoPool_AddCallbackEvent;

            JwDataGrid_Video.SearchUnique = $"{UmengManager.公域视频库管理界面模块}{307}";
            // The grid gets its rows from this delegate; RefreshData reaches it through
            // ToRefreshData.
            this.JwDataGrid_Video.LoadDataSource = this.Video_LoadDataSource;

            this.JwButtonBox_Download.Click += this.JwButton_Download_Click;
            this.JwButtonBox_DownloadSourceFile.Click += this.JwButtonBox_DownloadSourceFile_Click;
            this.JwButton_Delete.Click += this.JwButton_Delete_Click;
            JwButtonBox_Add_MoreUploadToAcc.Click += JwButtonBox_Add_MoreUploadToAcc_Click;
            JwButtonBox_Add_MoreUploadToLibrary.Click += JwButtonBox_Add_MoreUploadToLibrary_Click;
            JwButton_Share.Click += JwButton_Share_Click;

            //数据统计埋点
            JwDataGrid_Video.TrackingFilterEvent += JwDataGrid_TrackingFilterEvent;
            JwDataGrid_Video.TrackingSortChangedEvent += JwDataGrid_TrackingSortChangedEvent;
            JwDataGrid_Video.TrackingTextSearchEvent += JwDataGrid_TrackingTextSearchEvent;

            // The format filter pairs each enum value's description with its numeric value, for
            // MP4 and MOV only.
            var list1 = new List<MEnumFilterItem>();
            list1.Add(new MEnumFilterItem()
            {
                Text = EVideoFormat.MP4.ToDesc(),
                Value = (long)EVideoFormat.MP4,
            });
            list1.Add(new MEnumFilterItem()
            {
                Text = EVideoFormat.MOV.ToDesc(),
                Value = (long)EVideoFormat.MOV,
            });
            this.formatColumn.FilterEnumSource = list1;

            // The audit filter uses four fixed labels with the hand-written values 0 to 3 rather
            // than values read from an enum.
            var list2 = new List<MEnumFilterItem>();
            list2.Add(new MEnumFilterItem()
            {
                Text = "普通消耗",
                Value = 0,
            });
            list2.Add(new MEnumFilterItem()
            {
                Text = "加热支付转化",
                Value = 1,
            });
            list2.Add(new MEnumFilterItem()
            {
                Text = "互动数",
                Value = 2,
            });
            list2.Add(new MEnumFilterItem()
            {
                Text = "加热达人直接转化",
                Value = 3,
            });
            this.auditColumn.FilterEnumSource = list2;

        }

        /// <summary>
        /// 共享选中视频到其它账户
        /// </summary>
        private void JwButton_Share_Click(object sender, RoutedEventArgs e)
        {
            // Sharing needs at least one selected row; a null or empty selection only shows a
            // prompt.
            var list = this.JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            if (list == null || list.Count <= 0)
            {
                JwMessageBox.Show("请先选择需要共享的视频");
                return;
            }

            ModuleSelectAccount account = new ModuleSelectAccount();
            // Only accounts currently selected in the left tree are offered as share targets.
            account.SetAccList(this.SelectTreeItems.Select(c => c.accId.ToString()).ToList());
            account.SetTitle("共享视频素材");
            account.SetDesc("请选择视频素材需要共享到的账户。");
            // The actual sharing happens in Share_ClickSubmit when the popup is submitted; the
            // grid is refreshed only when the dialog returns true.
            account.ClickSubmit += Share_ClickSubmit;
            if (ShellWindow.PopupShowDialog("共享视频", account, Window.GetWindow(this)))
            {
                this.RefreshData();
            }
        }

        /// <summary>
        /// Builds, for each source account, a list of (target account id, video key) pairs and runs
        /// them as one batch. Every chosen account other than the video's own that
        /// ShareHelper.CanShareVideo allows becomes a pair. For example, videos A and B in account
        /// 1 shared to accounts 1, 2 and 3 give avCache[1] = [(2,A),(3,A),(2,B),(3,B)]. On success
        /// it returns the popup's own account result, otherwise the batch result.
        /// </summary>
        private IResult Share_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            ModuleSelectAccount account = (ModuleSelectAccount)popup;
            List<AccItem> accList = account.Result.Data;
            List<MVideoGridItem> videos = this.JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            Dictionary<long, List<KeyValuePair<long, string>>> avCache = new Dictionary<long, List<KeyValuePair<long, string>>>();
            foreach (var video in videos)
            {
                var shareList = accList.FindAll(a => a.Aid != video.AccId && ShareHelper.CanShareVideo(video.AccId, a.Aid, video.Id))
                    ?.Select(a => new KeyValuePair<long, string>(a.Aid, video.Key)).ToList();
                if (shareList != null && shareList.Count > 0)
                {
                    List<KeyValuePair<long, string>> cached;
                    // The first video from an account stores its list directly; later videos from
                    // the same account append their pairs to that list.
                    if (!avCache.TryGetValue(video.AccId, out cached))
                    {
                        avCache[video.AccId] = shareList;
                    }
                    else
                    {
                        cached.AddRange(shareList);
                    }
                }
            }

            // Each cache entry becomes one SelectedIndex carrying the platform id, the source
            // account and its pairs; CreateShareProgress is the factory that turns each one into
            // progress units.
            IResult result = BatchHelper.RunBatch<KeyValuePair<long, string>>(
                () => avCache.Select(c => new SelectedIndex<KeyValuePair<long, string>>((int)EPlatform.虎川, c.Key, c.Value)).ToList(),
                CreateShareProgress,
                "共享视频素材");
            if (result.State == EState.Success)
            {
                return account.Result;
            }
            return result;
        }

        /// <summary>
        /// Splits one source account's pairs into chunks no larger than the video share quantity
        /// limit, and makes one Progress per chunk. With a limit of 50 and 120 pairs this gives
        /// three progresses of 50, 50 and 20 pairs. Each progress makes a single SharVideo call for
        /// its chunk.
        /// </summary>
        private List<IProgress> CreateShareProgress(SelectedIndex<KeyValuePair<long, string>> item)
        {
            int limit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.视频, EOperationType.共享);
            List<List<KeyValuePair<long, string>>> groups = ListSplitHelper<KeyValuePair<long, string>>.SplitByCount(item.keys, limit);
            List<IProgress> progresses = new List<IProgress>();
            foreach (var idList in groups)
            {
                Progress sp = new Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    // Keys and destination ids are deduplicated separately, so the request pairs
                    // every key in the chunk with every destination in it. A chunk [(2,A),(3,B)]
                    // sends keys A and B to users 2 and 3.
                    List<string> keys = new List<string>();
                    List<string> destUserIds = new List<string>();
                    foreach (var pair in idList)
                    {
                        if (!keys.Contains(pair.Value))
                        {
                            keys.Add(pair.Value);
                        }
                        if (!destUserIds.Contains(pair.Key.ToString()))
                        {
                            destUserIds.Add(pair.Key.ToString());
                        }
                    }

                    var ret = Material.SharVideo(item.accId, new CopyVideoModel()
                    {
                        copyMetadata = new CopyMetadata()
                        {
                            keys = keys.ToArray(),
                            destUserIds = destUserIds.ToArray(),
                        }
                    });
                    // Each failure is logged with the platform, the source account and the key of
                    // the pair that fail.GetItem picks from this chunk, plus the code and a
                    // message mapped by GetFailMessage.
                    if (ret.Status != EStatus.Success)
                    {
                        foreach (Fail fail in ret.Fails)
                        {
                            sp.WriteLog(new string[]
                            {
                                EPlatform.虎川.ToDesc(),
                                item.accId.ToString(),
                                fail.GetItem<KeyValuePair<long, string>>(idList).Value.ToString(),
                                fail.Code.ToString(),
                                GetFailMessage(fail.Code, fail.Message)
                            });
                        }
                    }
                    // The progress reports Complete whether or not the request failed; failures
                    // show up only in the written log lines.
                    return ProgressState.Complete;
                };
                progresses.Add(sp);
            }
            return progresses;
        }

        /// <summary>
        /// Replaces the server message for this one code with a fixed text saying the video is
        /// already shared to the target account; any other code keeps its own message.
        /// </summary>
        private string GetFailMessage(long code, string message)
        {
            if (code == 9124012002L)
            {
                return "该视频已共享到目标账户";
            }
            return message;
        }

        /// <summary>
        /// Both batch upload buttons send the same tracking code and constant; the grid is
        /// refreshed only when the dialog returns true.
        /// </summary>
        void JwButtonBox_Add_MoreUploadToAcc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.虎川素材管理,
                    1015000,
                    UmengManager.虎川素材管理界面批量上传视频点击素材库,
                    UmengManager.Remark_点击);
                UploadVideoToAcc upload = new UploadVideoToAcc();

                if (ShellWindow.PopupShowDialog("批量上传素材", upload,
                       Window.GetWindow(this)))
                {
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, ex);
            }
        }
        /// <summary>
        /// Same flow as the account upload, but it opens the library upload dialog instead.
        /// </summary>
        void JwButtonBox_Add_MoreUploadToLibrary_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.虎川素材管理,
                    1015000,
                    UmengManager.虎川素材管理界面批量上传视频点击素材库,
                    UmengManager.Remark_点击);
                UploadVideoToLibrary upload = new UploadVideoToLibrary();
                if (ShellWindow.PopupShowDialog("批量上传素材", upload,
                        Window.GetWindow(this)))
                {
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, ex);
            }
        }

        /// <summary>
        /// 删除选中视频
        /// </summary>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // The button shows loading until the background work ends; the work resets it through
            // InvokeHelper, because the worker thread cannot touch the control directly.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.虎川素材管理,
                   1008000,
                   UmengManager.虎川素材管理界面点击删除视频素材,
                   UmengManager.Remark_点击);
                JwButton_Delete.IsLoading = true;
                ThreadPoolHelper.Work(() =>
                {
                    // The delete-success tracking is sent before any delete call is made, and
                    // DeleteVideo's result is not checked.
                    TrackingManager.ClickAsync(ETrackCode.虎川素材管理, 
                        1008001, 
                        UmengManager.虎川素材管理界面点击删除视频素材成功, 
                        UmengManager.Remark_点击);
                    bool HaveDel = false;
                    // Each selected row is deleted with its own call holding a single id, under
                    // the row's own account.
                    foreach (var item in this.JwDataGrid_Video.GetSelectedDataFlow<MVideoGridItem>())
                    {
                        Material.DeleteVideo(item.AccId, new long[] { item.Id });
                        HaveDel = true;
                    }

                    // The refresh runs only if at least one row was selected, so an empty
                    // selection just clears the loading state.
                    if (HaveDel)
                    {
                        this.RefreshData();
                    }
                    InvokeHelper.Invoke(() =>
                    {
                        this.JwButton_Delete.IsLoading = false;
                    });
                }, "");

            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, ex);
            }
        }

        private void JwButtonBox_DownloadSourceFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only accounts selected in the left tree are offered; the dialog returns string
                // ids, which are converted to long before the download starts.
                List<string> acclist = new List<string>();
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    acclist.Add(item.accId.ToString());
                }
                ModuleSelAcccountAndSavePath module = new ModuleSelAcccountAndSavePath();
                module.SetAccountList(acclist);
                // The dialog's return value is ignored; the download starts only when the module's
                // Result state is Success.
                ShellWindow.PopupShowDialog("下载视频素材", module, Window.GetWindow(this));
                if (module.Result.State == EState.Success &&
                    module.Result.Data != null &&
                    module.Result.Data != null)
                {
                    Dobatch_2(module.Result.Data.AccountIds.ConvertAll(sx => sx.ToLong()), module.Result.Data.SavePath);
                }
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, "批量下载视频文件", ex);
            }
        }

        private void JwButton_Download_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.虎川,
               1016000,
               UmengManager.虎川素材管理界面点击一键下载视频,
               UmengManager.Remark_点击);

            List<string> acclist = new List<string>();
            foreach (MLeftTreeFilter item in this.SelectTreeItems)
            {
                acclist.Add(item.accId.ToString());
            }
            // The account dialog offers the tree-selected accounts, and the download starts only
            // when at least one account is chosen.
            ModuleSelectAccount account = new ModuleSelectAccount();
            account.SetAccList(acclist);
            account.SetTitle("请选择视频素材上传的账户！");
            account.SetDesc("默认会下载您已经选择账户的全部视频，若您需要特定账户下的视频请选择账户后再下载。");
            ShellWindow.PopupShowDialog("下载视频素材", account, Window.GetWindow(this));
            if (account.Result.State == EState.Success &&
                account.Result.Data != null &&
                account.Result.Data != null)
            {
                if (account.Result.Data.Count > 0)
                {
                    List<long> list = new List<long>();
                    foreach (var item in account.Result.Data)
                    {
                        list.Add(item.Aid);
                    }
                    DoBatch(list);
                }

            }
        }

        /// <summary>
        /// DownloadVideo fills the group with its work before RunAsync starts it. Only this path
        /// hooks a progress callback, so only this button shows a running count in its label.
        /// </summary>
        private void DoBatch(List<long> list)
        {
            try
            {
                this.JwButtonBox_Download.IsLoading = true;
                this.JwButtonBox_Download.Content = "下载中";
                ProgressGroup group = new ProgressGroup("批量下载组");
                group.ProgressCallback += Group_ProgressCallback;
                group.CompleteCallback += Group_CompleteCallback;
                QuaveNor.Feed.Lanmenia.Download.DownloadVideo(list.ToArray(), group);
                group.RunAsync();
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, ex);
            }
        }

        /// <summary>
        /// Source file downloads hook only a completion callback, so the button keeps showing "下载中"
        /// with no count until every item in the group ends.
        /// </summary>
        private void Dobatch_2(List<long> list,string savepath)
        {
            try
            {
                this.JwButtonBox_DownloadSourceFile.IsLoading = true;
                this.JwButtonBox_DownloadSourceFile.Content = "下载中";
                ProgressGroup group = new ProgressGroup("批量下载组");
                group.CompleteCallback += Group_CompleteCallback_2;
                QuaveNor.Feed.Lanmenia.Download.DownloadVideoSourceFile(list.ToArray(), group, savepath);
                group.RunAsync();
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, ex);
            }
        }

        /// <summary>
        /// Runs on whatever thread raises the group's completion and blocks it for about two
        /// seconds in total. It first restores the button's label and loading state, then sends
        /// success tracking, then sets the final label and enables the button. Last it refreshes
        /// the grid so that newly downloaded local files are picked up.
        /// </summary>
        private void Group_CompleteCallback(ProgressNotice notice = null)
        {
            try
            {

                Thread.Sleep(1500);
                InvokeHelper.Invoke(() =>
                {
                    this.JwButtonBox_Download.Content = "一键下载全部视频";
                    this.JwButtonBox_Download.IsLoading = false;
                }, this);
                TrackingManager.ClickAsync(ETrackCode.虎川,
               1016001,
               UmengManager.虎川素材管理界面点击一键下载视频成功,
               UmengManager.Remark_点击);
                Thread.Sleep(500);
                InvokeHelper.Invoke(() =>
                {
                    this.JwButtonBox_Download.Content = "批量下载组";
                    this.JwButtonBox_Download.IsEnabled = true;
                    this.JwDataGrid_Video.ToRefreshData();
                }, this);
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, "group_CompleteCallback", ex);
            }
        }
        /// <summary>
        /// Mirrors Group_CompleteCallback for the source-file button with that button's own labels;
        /// the tracking code sent is the same.
        /// </summary>
        private void Group_CompleteCallback_2(ProgressNotice notice = null)
        {
            try
            {

                Thread.Sleep(1500);
                InvokeHelper.Invoke(() =>
                {
                    this.JwButtonBox_DownloadSourceFile.Content = "下载原始视频";
                    this.JwButtonBox_DownloadSourceFile.IsLoading = false;
                }, this);
                TrackingManager.ClickAsync(ETrackCode.虎川,
               1016001,
               UmengManager.虎川素材管理界面点击一键下载视频成功,
               UmengManager.Remark_点击);
                Thread.Sleep(500);
                InvokeHelper.Invoke(() =>
                {
                    this.JwButtonBox_DownloadSourceFile.Content = "原始视频批量下载";
                    this.JwButtonBox_DownloadSourceFile.IsEnabled = true;
                    this.JwDataGrid_Video.ToRefreshData();
                }, this);
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, "group_CompleteCallback", ex);
            }
        }

        private void Group_ProgressCallback(ProgressNotice progress)
        {
            try
            {
                // The label shows the group's ProgressValue as given, for example "下载中(3)".
                InvokeHelper.Invoke(() =>
                {
                    this.JwButtonBox_Download.Content = $"下载中({progress.ProgressValue})";
                }, this);
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, "group_ProgressCallback", ex);
            }
        }

        /// <summary>
        /// 全量共享完成后刷列表
        /// </summary>
        private void DownMaterialVideoPool_AddCallbackEvent(IProgress p = null)
        {
            try
            {
                // Only progresses whose key starts with the share-all key get ProgressComplete
                // attached; every other progress added to the pool is ignored here.
                if (p != null)
                {
                    if (p.Key.StartsWith(PROGRESS_HUICHUAN_MATERIAL_VIDEO_SHARE_ALL_KEY))
                    {
                        p.CompleteCallback += ProgressComplete;
                    }
                }
            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, ex);
            }
        }
        /// <summary>
        /// When a share-all progress completes, it refreshes the grid and resets the download
        /// button; BeginInvoke queues that reset without waiting for it.
        /// </summary>
        private void ProgressComplete(ProgressNotice notice)
        {
            RefreshData();
            InvokeHelper.BeginInvoke(() =>
            {
                this.JwButtonBox_Download.IsLoading = false;
                this.JwButtonBox_Download.Content = "批量下载组";
            });
        }

        /// <summary>
        /// Returns null rather than an empty array when SelectTreeItems is null. Otherwise it makes
        /// one VideoList request per selected account and builds one row per video it returns. An
        /// account whose request fails or returns no data adds no rows.
        /// </summary>
        private MVideoGridItem[] Video_LoadDataSource()
        {
            if (this.SelectTreeItems == null)
            {
                return null;
            }

            List<MVideoGridItem> list = new List<MVideoGridItem>();
            foreach (var _TreeItem in this.SelectTreeItems)
            {
                var reuslt = Material.VideoList(_TreeItem.accId);
                if (reuslt != null && reuslt.Status == EStatus.Success && reuslt.Datas != null && reuslt.Datas.Length > 0)
                {

                    var acc = AppConfig.AccountList.Find(c => c.Aid == _TreeItem.accId);
                    string accName = acc.AName;
                    foreach (var item in reuslt.Datas)
                    {
                        MVideoGridItem model = new MVideoGridItem();
                        model.AccId = _TreeItem.accId;
                        model.AccName = accName;
                        model.Id = item.Id;
                        model.Key = item.Key;
                        // Rows whose thumbnail file is missing on disk show the default material
                        // image instead.
                        if (File.Exists(item.ThumbnailImagePath) == false)
                        {
                            model.Video = UiImageRes.DefaultMaterialImg;
                        }
                        else
                        {
                            model.Video = item.ThumbnailImagePath;
                        }
                        model.Name = item.Name;
                        model.Format = item.VideoFormat.ToDesc();
                        model.WidthHeight = $"{item.Width}x{item.Height}";
                        // FilePath keeps FullFile exactly as returned; the extension rewrite below
                        // changes only the value used for Uri.
                        model.FilePath = item.FullFile;//采用本地路径存储;
                        model.AuditState = item.AuditState.ToDesc();
                        model.VideoSize = item.VideoSize;
                        // Swaps everything after the last dot for .mp4, so "D:\v\a.mov" becomes
                        // "D:\v\a.mp4". This change is written back onto the returned item.
                        item.FullFile = $"{item.FullFile.Remove(item.FullFile.LastIndexOf("."))}.mp4";//文件后缀名

                        // A video with a local copy opens from the rewritten local path; otherwise
                        // it opens from its remote Url.
                        model.Uri = item.IsLocalExist ? item.FullFile : item.Url;
                        // A double click opens the row's Uri through ProcessStart; the command can
                        // always run, and it ignores a null parameter or one that is not a row.
                        model.MouseDoubleClickCommand = new DelegateCommand(v =>
                        {
                            if (v == null) return;
                            MVideoGridItem video = v as MVideoGridItem;
                            if (video == null) return;
                            FileHelper.ProcessStart(video.Uri);
                        }, v => true);

                        list.Add(model);
                    }
                }
            }

            return list.ToArray();
        }

        public override void RefreshData()
        {
            this.JwDataGrid_Video.ToRefreshData();
        }

        /// <summary>
        /// Builds count placeholder rows named "你好0", "你好1" and so on, each with random width and
        /// height from 0 to 99, since Next's upper bound is exclusive.
        /// </summary>
        private MVideoGridItem[] Video_Demo_LoadDataSource(int count)
        {
            List<MVideoGridItem> list = new List<MVideoGridItem>();
            for (int i = 0; i < count; i++)
            {
                MVideoGridItem model = new MVideoGridItem();
                model.Id = i;
                model.Name = $"你好{i}";
                model.WidthHeight = $"{RandomHelper.ThreadSafeRandom.Next(0, 100)}x{RandomHelper.ThreadSafeRandom.Next(0, 100)}";
                model.Video = null;
                list.Add(model);
            }

            return list.ToArray();
        }

        private void MenuItem_OpenVideo_Click(object sender, RoutedEventArgs e)
        {
            var mi = sender as MenuItem;
            if (mi == null || mi.Tag == null) return;

            MVideoGridItem item = mi.Tag as MVideoGridItem;
            // Opens the video only when Uri names an existing file, so rows that point at a remote
            // Url do nothing here.
            if (item == null || string.IsNullOrEmpty(item.Uri) || File.Exists(item.Uri) == false) return;
            FileHelper.OpenFile(item.Uri);
        }
        private void MenuItem_OpenFolder_Click(object sender, RoutedEventArgs e)
        {
            var mi = sender as MenuItem;
            if (mi == null || mi.Tag == null) return;

            MVideoGridItem item = mi.Tag as MVideoGridItem;
            // Unlike opening the video, this checks only that Uri is not empty, not that the file
            // exists.
            if (item == null || string.IsNullOrEmpty(item.Uri)) return;
            FileHelper.OpenDirectory(Path.GetDirectoryName(item.Uri));
        }

        #region 统计埋点
        private void JwDataGrid_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.虎川,
                2001001,
                UmengManager.虎川素材管理界面全文搜索输入并点击搜索按钮,
                UmengManager.Remark_点击);
        }

        private void JwDataGrid_TrackingSortChangedEvent(object obj)
        {
            string SortName = string.Empty;
            // When the argument is not a JwDataGridColumnSort, the sort name stays empty and the
            // label is sent as "<排序>--".
            if (obj is JwDataGridColumnSort)
            {
                var sort = obj as JwDataGridColumnSort;
                SortName = sort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.虎川,
                2003001,
                UmengManager.虎川素材管理界面排序 + "-" + SortName + "-",
                UmengManager.Remark_点击);
        }

        private void JwDataGrid_TrackingFilterEvent(object obj)
        {
            ExGridDataColumn column = obj as ExGridDataColumn;

            // Filter tracking is sent only when the event passes an ExGridDataColumn.
            if (column != null)
            {
                TrackingManager.ClickAsync(ETrackCode.虎川,
                    2002001,
                    UmengManager.虎川素材管理界面筛选 + "-" + column.ColumnName + "-",
                    UmengManager.Remark_点击);
            }
        }
        #endregion

        /// <summary>
        /// Renames a single video taken from the clicked button's Tag. Everything from the last dot
        /// onward is cut from the row's Name before the dialog opens, and this happens even if the
        /// dialog is cancelled. For example, "clip.v2.mp4" becomes "clip.v2".
        /// </summary>
        private void XiuGaiBiaoTi_Click(object sender, RoutedEventArgs args)
        {
            try
            {
                Material material = new Material();
                var v_list = new List<long>();
                JwButtonImage jwButtonImage = sender as JwButtonImage;
                if (jwButtonImage == null) return;
                var item = jwButtonImage.Tag as MVideoGridItem;
                Auth auth = Auth.GetAuth(EPlatform.虎川, item.AccId, DataOperation.查看, EPermissionFlag.Default);
                if (item == null) return;
                ModuleName action = new ModuleName();
                action.JwCheckBox_AllSet.Visibility = Visibility.Hidden;
                action.SetTipName("请修改标题", 50, false, false, UmengManager.素材Tag);
                if (item.Name.Contains("."))
                {
                    item.Name = item.Name.Remove(item.Name.LastIndexOf("."));
                }
                v_list.Add(item.Id);
                action.SetValue(item.Name);
                // On confirmation it sends the new name for the one id and reloads that account's
                // video list through ListMcVideo before refreshing the grid.
                if (ShellWindow.PopupShowDialog("视频标题重命名", action, Window.GetWindow(this)))
                {
                    item.Name = action.GetValue().Data;
                    material.pubModifyVideoName(auth, v_list.ToArray(), item.Name);
                    Material.ListMcVideo(auth.AccountId, DataOperation.查看);
                    RefreshData();
                }

            }
            catch (Exception ex)
            {
                DLog.Error(LogTag.虎川, "InsertMaterialCodes", ex);
            }
        }

        private void Image_MouseUp(object sender, MouseButtonEventArgs e)
        {

            // Plays the first selected row's Uri, which is not necessarily the row whose image was
            // clicked; with no selection it does nothing.
            var list = this.JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            if (list == null || list.Count == 0) return;

            FileHelper.ProcessStart(list[0].Uri);
        }
    }
}
