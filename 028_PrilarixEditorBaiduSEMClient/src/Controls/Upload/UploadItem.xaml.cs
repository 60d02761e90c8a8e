/*
 * Shows one upload group as a row with its name, id, overall progress bar and a list of detail
 * rows, and reports the group's check result to its owner. The constructor only wires the cancel
 * button. `Start` must then be given a `ProgressGroup`, because `ControlLoaded`, the callbacks and
 * both buttons read the `region` field that `Start` sets. `Start` hooks the group's progress,
 * completion and log callbacks, opens the log with three column headers and hands the values to an
 * `UploadCheckManager`. When the group completes, `CompleteAction` copies the manager's concurrent
 * result into plain dictionaries and passes them, with the id, to `CheckComplate`. Cancelling
 * passes only the id to `CancleCheck`.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Manager;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Upload
{
    /// <summary>
    /// UploadItem.xaml 的交互逻辑
    /// </summary>
    public partial class UploadItem : UserControl
    {
        /// <summary>
        /// Group id, read from `region.Tag` in `Start`, with 0L given to `MyConvert.ToLong` as the
        /// fallback.
        /// </summary>
        long id=0;
        ProgressGroup region;
        /// <summary>
        /// 检测完成的回调
        /// </summary>
        public Action<long, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>> CheckComplate;
        /// <summary>
        /// Called with the group id right after the cancel button has cancelled the group.
        /// </summary>
        public Action<long> CancleCheck;
        public UploadItem()
        {
            InitializeComponent();
            this.Button_Cancle.Click += new RoutedEventHandler(Button_Cancle_Click);
        }

        /// <summary>
        /// `aProgress` must be a `ProgressGroup`. The `as` cast leaves `region` null for any other
        /// type, and the very next line reads `region.Tag`.
        /// </summary>
        public void Start(IProgress aProgress, List<long> value, ELocalMateriayType mType, bool mIsChildren)
        {
            region = aProgress as ProgressGroup;
            this.id = MyConvert.ToLong(region.Tag, 0L);
            region.ProgressCallback += new ProgressNoticeEventHandler(this.ProgressChange);
            region.CompleteCallback += new ProgressNoticeEventHandler(this.CompleteAction);
            region.WriteLogCallback += new IProgressWriteLogEventHandler(this.LogDeal);
            // The log is opened before the check starts, so lines written during checking fall
            // under these three columns.
            region.StartLog(new string[] { "素材名称", "状态", "信息" });
            // `Loaded` is hooked here rather than in the constructor because `ControlLoaded` reads
            // `region`, which this method has just set.
            this.Loaded += new RoutedEventHandler(this.ControlLoaded);
            this.Button_Error.Click += new RoutedEventHandler(Button_Error_Click);
            checkManager = new UploadCheckManager(region);
            checkManager.Check(value, mType, mIsChildren);
        }

        /// <summary>
        /// Shows the error button the first time the group writes a log line, using a synchronous
        /// `Invoke`. It then returns the values unchanged.
        /// </summary>
        private string[] LogDeal(params string[] values)
        {
            InvokeHelper.Invoke(() =>
            {
                if (this.Button_Error.Visibility == System.Windows.Visibility.Collapsed)
                {
                    this.Button_Error.Visibility = System.Windows.Visibility.Visible;
                }
            }, null);
            return values;
        }

        /// <summary>
        /// Opens the group's log path through `Process.Start`. A failure is written to the
        /// application log instead of being thrown.
        /// </summary>
        void Button_Error_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(region.GetLogPath());
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("打开处理日志失败", ex);
            }
        }

        UploadCheckManager checkManager;
        void Button_Cancle_Click(object sender, RoutedEventArgs e)
        {
            this.region.Cancel();
            if (CancleCheck != null) CancleCheck(this.id);
        }

        /// <summary>
        /// Fills the name and id fields and sets the bar to the group's current value. It then adds
        /// one `UploadDetailItem` per child from a snapshot array; each detail row subscribes to
        /// its own child.
        /// </summary>
        private void ControlLoaded(object sender, RoutedEventArgs e)
        {
            this.TextBox_Name.Text = region.Name;

            TextBox_ID.Text = this.id.ToString();

            

            this.Progress_StepValue.SetProgress((int)MyConvert.ToInt(region.ProgressValue, 0));

            foreach (IProgress item in region.ToArray())
            {
                UploadDetailItem currentItem = new UploadDetailItem(item);
                this.ListBox_Details.Items.Add(currentItem);
            }
        }


        /// <summary>
        /// Refreshes the bar synchronously. It shows the error label when there is no result, or
        /// when the notice state is anything other than Doing.
        /// </summary>
        private void CompleteAction(ProgressNotice progress)
        {
            InvokeHelper.Invoke(() =>
            {
                this.Progress_StepValue.SetProgress(MyConvert.ToInt(region.ProgressValue, 0));
            }, null);
            
            ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<ETagType, List<long>>> result = checkManager.GetResult();

            if (result == null||progress.State!=ProgressState.Doing)
            {
                InvokeHelper.Invoke(() =>
                {
                    this.Label_Error.Visibility = Visibility.Visible;
                }, null);
            }

            // Copies the result into new dictionaries and lists, so the callback gets collections
            // that are separate from the manager's concurrent ones. When the result is null, the
            // callback still receives an empty dictionary.
            Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> childResult = new Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>();
            if (result != null)
            {
                foreach (var key1 in result.Keys)
                {
                    childResult[key1] = new Dictionary<ETagType, List<long>>();
                    foreach (var key2 in result[key1].Keys)
                    {
                        childResult[key1][key2] = new List<long>();
                        childResult[key1][key2].AddRange(result[key1][key2]);
                    }
                }
            }
            if (CheckComplate != null) CheckComplate(this.id, childResult);
        }

        /// <summary>
        /// Progress notices update the bar asynchronously with `BeginInvoke`, while completion uses
        /// the synchronous `Invoke`.
        /// </summary>
        private void ProgressChange(ProgressNotice progress)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                this.Progress_StepValue.SetProgress(Convert.ToInt32(progress.ProgressValue));
            }, null);
        }
    }
}
