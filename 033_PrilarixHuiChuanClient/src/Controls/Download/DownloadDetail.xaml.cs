/*
 * Shows one grouped download task (its name, id, overall progress and one item per child step) and
 * lets the user cancel it. The constructor derives the id, subscribes to the group's progress and
 * completion callbacks and fills the list. Updates to controls from those callbacks are posted
 * through InvokeHelper. On completion the owner is notified through RefreshTree and, for a
 * finished task, through CloseDownload, both keyed by the same id.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.Control;
using System.Windows.Threading;
using Prilarix.LanmeNia.Client.Controls.Download;
namespace Prilarix.HuiChuan.Client.Controls.Download
{
    /// <summary>
    /// DownloadDetail.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadDetail : UserControl
    {
        public Action<long> CloseDownload;
        /// <summary>
        /// Raised on every completion with 8 and UniqueId, directly on the thread that delivers the
        /// completion callback and before any UI update is posted.
        /// </summary>
        public Action<int,long> RefreshTree;
        public DownloadDetail(IProgress progress)
        {
            InitializeComponent();
            // For a non-group progress the constructor stops here, so Progress stays null,
            // UniqueId stays 0, and no handlers or items are set up.
            if (progress.Type != ProgressType.Group)
            {
                return;
            }
            this.Progress = progress as ProgressGroup;
            this.UniqueId = MyConvert.ToLong(Progress.Tag, 0);
            // If Tag gives no positive id, the text after the last slash of Key is tried: for
            // "tasks/123" the slash is at index 5, Substring gives "/123" and Replace leaves
            // "123". A key whose only slash is at index 0 is not parsed.
            if (UniqueId <= 0 && !String.IsNullOrEmpty(progress.Key))
            {
                var idx = progress.Key.LastIndexOf("/");
                if (idx > 0)
                {
                    var n = progress.Key.Substring(idx).Replace("/", "");
                    UniqueId = MyConvert.ToLong(n, 0);
                }
            }
            Progress.CompleteCallback += Progress_CompleteCallback;
            Progress.ProgressCallback += Progress_ProgressCallback;
            this.Button_Cancle.Click += Button_Cancle_Click;
            this.Expander_Detail.PreviewMouseLeftButtonDown += Expander_Detail_PreviewMouseLeftButtonDown;
            Expander_Detail.Header = "详情";
            Progress_StepValue.SetProgress(Convert.ToInt32(Progress.ProgressValue));
            Progress_StepValue.Title = "正在处理, 请等待";
            this.TextBox_Name.Text = Progress.Name;
            this.TextBox_ID.Text = UniqueId.ToString();
            // Each child becomes an item that receives ShowDetail, through which it can replace
            // the step title.
            foreach (var item in Progress.ToArray())
            {
                var i = new DownloadDetailItem(item,ShowDetail);
                this.ListBox_Details.Items.Add(i);
            }
        }
        public long AccountId
        {
            get { return UniqueId; }
        }
        void Progress_ProgressCallback(ProgressNotice group)
        {
            InvokeHelper.BeginInvoke(() => {
                Progress_StepValue.SetProgress(Convert.ToInt32(group.ProgressValue));
            });
        }
        void Progress_CompleteCallback(ProgressNotice group)
        {
            RefreshTree?.Invoke(8,UniqueId);
            InvokeHelper.BeginInvoke(() => {
                Progress_StepValue.SetProgress(Convert.ToInt32(group.ProgressValue));
            });
            // Only Finsh closes the view; any other final state keeps it open and reveals
            // Label_Error with whatever content it already holds.
            if (group.State == ProgressState.Finsh)
            {
                CloseDownload?.Invoke(UniqueId);
            }else
                InvokeHelper.BeginInvoke(() => {
                    Label_Error.Visibility = Visibility.Visible;
                });
        }
        void ShowDetail(string title)
        {
            InvokeHelper.BeginInvoke(() => {
                Progress_StepValue.Title = title;
            });
        }
        /// <summary>
        /// Unlike the other updates, this one runs synchronously through InvokeHelper.Invoke, and
        /// it logs errors both inside the UI delegate and around the dispatch instead of throwing.
        /// </summary>
        void SetError(string aMessage)
        {
            try
            {
                InvokeHelper.Invoke(() => {
                    try
                    {
                        Label_Error.Content = aMessage;
                        if (Label_Error.Visibility == Visibility.Collapsed)
                            Label_Error.Visibility = Visibility.Visible;
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        // ExpandProgress: the form the download list (DownloadWorker) opens a lone download by.
        internal void ExpandProgress() => ExpandedChanged();

        /// <summary>
        /// Switches to the expanded single-task layout: no border, details open, zero margin and a
        /// fixed width of 520.
        /// </summary>
        internal void ExpandedChanged()
        {
            try
            {
                aBorder.BorderThickness = new Thickness(0);
                this.Expander_Detail.IsExpanded = true;
                this.aGrid.Margin = new Thickness(0d);
                this.Width = 520d;
            }
            catch (Exception ex)
            {
                Log.Error("出错",ex);
            }
        }
        void ShowCreativeAdDetail(DownloadReportDetailItemModel a)
        {
        }
        void ShowCreativeDetail(DownloadReportDetailItemModel a)
        {
        }
        void Expander_Detail_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        void Button_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked before cancelling, so it is recorded even if Cancel throws;
                // exceptions are logged, not rethrown.
                TrackingManager.ClickAsync(ETrackCode.DownloadTaskCancel_Click, 1002000, "下载过程取消");
                Progress.Cancel();
            }
            catch (Exception ex)
            {
                Log.Error("返回异常",ex);
            }
        }
        private ProgressGroup Progress;
        private long UniqueId;
    }
}
