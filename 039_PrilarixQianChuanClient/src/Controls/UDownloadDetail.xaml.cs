/*
 * Shows a progress panel for one download group. The constructor takes the account id from the
 * group's Tag, or failing that from the text after the last "_@_" in its Key. It then subscribes
 * to the group's callbacks, fills the header, name and id, and adds one detail row per child
 * progress. UI updates go through InvokeHelper.BeginInvoke. On completion the panel asks its host
 * to refresh the tree, then either closes itself through CloseDownload on success or shows the
 * error label.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;

namespace Prilarix.QianChuan.Client.Controls
{
    public partial class DownloadDetail : UserControl
    {
        /// <summary>
        /// Both callbacks are assigned by the host and may stay null, since they are invoked with
        /// ?.
        /// </summary>
        public Action<long> CloseDownload;
        public Action<int, long> RefreshTree;
        ProgressGroup aProgressGroup = null;
        private long aAccountId = 0;
        public long AccountId { get { return aAccountId; } }
        public DownloadDetail(IProgress progress)
        {
            InitializeComponent();
            // Anything other than a group returns early. The panel then keeps its markup defaults,
            // has no handlers and leaves aProgressGroup null.
            if (progress.Type != ProgressType.Group)
                return;
            aProgressGroup = progress as ProgressGroup;
            this.aAccountId = MyConvert.ToLong(aProgressGroup.Tag, 0L);
            // The Key fallback runs only when Tag gives no positive id. Example: Key "abc_@_12345"
            // yields index 3, Substring gives "_@_12345", and Replace leaves "12345", so the id is
            // 12345. A key starting with the marker (index 0) or a non-numeric tail leaves the id
            // at 0.
            if (aAccountId <= 0 && !string.IsNullOrEmpty(progress.Key))
            {
                int index = progress.Key.LastIndexOf("_@_");
                if (index > 0)
                {
                    string aakey = progress.Key.Substring(index).Replace("_@_", "");
                    aAccountId = MyConvert.ToLong(aakey, 0L);
                }
            }

            aProgressGroup.CompleteCallback += aProgressGroup_CompleteCallback;
            aProgressGroup.ProgressCallback += aProgressGroup_ProgressCallback;
            Button_Cancle.Click += Button_Cancle_Click;
            Expander_Detail.PreviewMouseLeftButtonDown += Expander_Detail_PreviewMouseLeftButtonDown;
            Expander_Detail.Header = "编辑器下载:";
            Progress_StepValue.SetProgress(Convert.ToInt32(aProgressGroup.ProgressValue));
            Progress_StepValue.Title = "等待账号信息";
            TextBox_Name.Text = aProgressGroup.Name;
            TextBox_ID.Text = (this.aAccountId).ToString();
            foreach (var item in aProgressGroup.ToArray())
            {
                // Each row receives SetStepTitle, letting any child step write its title onto the
                // shared progress bar.
                DownloadDetailItem detail = new DownloadDetailItem(item, new Action<string>(SetStepTitle));
                this.ListBox_Details.Items.Add(detail);
            }
        }

        private void SetStepTitle(string title)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                this.Progress_StepValue.Title = title;
            });
        }


        private void Expander_Detail_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        void aProgressGroup_ProgressCallback(ProgressNotice progress)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                this.Progress_StepValue.SetProgress(Convert.ToInt32(progress.ProgressValue));
            });
        }

        void aProgressGroup_CompleteCallback(ProgressNotice progress)
        {
            // The tree refresh, with code 11 and the account id, runs directly on the calling
            // thread before the queued bar update.
            RefreshTree?.Invoke(11, this.aAccountId);
            InvokeHelper.BeginInvoke(() =>
            {
                this.Progress_StepValue.SetProgress(Convert.ToInt32(progress.ProgressValue));
            });
            // Only Success closes the panel through the host; every other final state keeps it
            // open and reveals the error label.
            if (progress.State == ProgressState.Success)
            {
                CloseDownload?.Invoke(this.aAccountId);
            }
            else
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    this.Label_Error.Visibility = Visibility.Visible;

                });
            }
        }

        /// <summary>
        /// Switches to an expanded, borderless layout fixed at 520 wide. Errors are logged, not
        /// rethrown.
        /// </summary>
        internal void ExpandDetail()
        {
            try
            {
                this.aBorder.BorderThickness = new Thickness(0);
                Expander_Detail.IsExpanded = true;
                this.aGrid.Margin = new Thickness(0);
                this.Width = 520;
            }
            catch (Exception ex)
            {
                log4net.ILog aL = log4net.LogManager.GetLogger("UI");
                aL.Error("IsDiscountActivityInput:", ex);
            }
        }

        void Button_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If Cancel throws, the tracking click is skipped and the exception is only
                // logged.
                this.aProgressGroup.Cancel();
                TrackingManager.ClickAsync(ETrackCode.QcDownload, 1002000, "多账号批量下架/上架/删除/修改状态/修改日预算/修改推广时段等", "{\"WantedFrozen\":true}");
            }
            catch (Exception ex)
            {
                log4net.ILog aL = log4net.LogManager.GetLogger("UI");
                aL.Error("Button_Cancle_Click:", ex);
            }
        }
    }
}
