/*
 * Shows one update entry as title, status and description labels. The constructor binds the
 * control to a single-type Progress: it fills the labels and subscribes to the progress's events.
 * Progress notices then refresh the description, and completion reports the entry's name through
 * the supplied callback, updates the status, and turns the text red on failure. Set lets a caller
 * overwrite all three labels from a report model instead.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// DownloadDetailItem.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadDetailItem : UserControl
    {
        /// <summary>
        /// Stays null when the progress is not of Single type, so completion then reports to no
        /// one.
        /// </summary>
        readonly Action<string> callback = null;
        readonly SolidColorBrush red = new SolidColorBrush(Colors.Red);
        /// <summary>
        /// Holds the progress Name and is passed to the callback on completion; it stays null
        /// unless the progress is a Progress instance.
        /// </summary>
        private string identifier;

        public DownloadDetailItem(IProgress itemProgress, Action<string> action)
        {
            InitializeComponent();
            // Any other progress type leaves the labels empty, keeps callback null and subscribes
            // to nothing.
            if (itemProgress.Type != ProgressType.Single)
                return;

            this.callback = action;

            if (itemProgress is Prilarix.Common.Progress itemProgress0)
            {
                identifier = itemProgress0.Name;

                Label_Title.Content = itemProgress0.Name;
                Label_Content.Content = State2String(itemProgress0.State);

                string v = itemProgress0.GetValueText();
                if ("" != v)
                    Label_Desc.Content = v;
                else
                    Label_Desc.Content = "";

                //事件
                itemProgress0.ProgressCallback += ItemProgress0_ProgressCallback;
                itemProgress0.CompleteCallback += ItemProgress0_CompletedCallback;
            }
        }

        private void ItemProgress0_CompletedCallback(ProgressNotice a)
        {
            // The callback runs directly on the notifying caller, before the label update that is
            // queued through InvokeHelper.
            callback?.Invoke(identifier);
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                Label_Content.Content = State2String(a.State);
                if (a.State == ProgressState.Failed)
                {
                    Label_Title.Foreground = red;
                    Label_Desc.Foreground = red;
                    Label_Content.Foreground = red;
                }
            }), this);
        }

        private void ItemProgress0_ProgressCallback(ProgressNotice a)
        {
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                string value = a.GetValueText();
                // An empty value text is skipped, so the last non-empty description stays on
                // screen.
                if ("" != value)
                    Label_Desc.Content = value;
            }), this);
        }

        private object State2String(ProgressState a)
        {
            string result = string.Empty;
            if (a == ProgressState.Failed)
                result = "更新失败";
            else if (a == ProgressState.Successed)
                result = "更新成功";
            else if (a == ProgressState.Cancel || a == ProgressState.Terminal)
                result = "已取消";
            else
                result = "正在更新";
            return result;
        }

        internal void Set(DownloadReportDetailItemModel aData)
        {
            try
            {
                InvokeHelper.Invoke(new Action(() =>
                {
                    Label_Title.Content = aData.Title;
                    Label_Desc.Content = aData.Desc;
                    Label_Content.Content = aData.Content;
                    // A null TextColor keeps the current foregrounds, including the red set by a
                    // failed completion.
                    if (null != aData.TextColor)
                    {
                        Label_Title.Foreground = aData.TextColor;
                        Label_Desc.Foreground = aData.TextColor;
                        Label_Content.Foreground = aData.TextColor;
                    }
                }));
            }
            catch (Exception e)
            {
                // Failures while setting the labels are logged and not rethrown.
                LogHelper.LogError(e);
            }
        }
    }
}
