/*
 * Shows one entry of an upload as a row with a title, a state label and a description, and turns
 * all three red when the entry fails. The constructor fills the row only when it is given a single
 * `Progress`; for any other progress the labels stay as the XAML sets them and no callbacks are
 * attached. For a single entry it subscribes to the progress and completion callbacks. Both
 * handlers pass their label updates through `InvokeHelper.BeginInvoke`, and `GetState` turns a
 * `ProgressState` into the text for the state label.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Upload
{
    /// <summary>
    /// UploadDetailItem.xaml 的交互逻辑
    /// </summary>
    public partial class UploadDetailItem : UserControl
    {
        /// <summary>
        /// One red brush, shared by all three labels whenever the entry is in the Error state.
        /// </summary>
        SolidColorBrush colorRed;
        string showName;
        public UploadDetailItem(IProgress itemProgress)
        {
            colorRed = new SolidColorBrush(Colors.Red);
            InitializeComponent();
            // Group-type progress gets an empty row here, with no data and no subscriptions.
            if (itemProgress.Type != ProgressType.Single) return;
            Prilarix.Common.Progress data = itemProgress as Prilarix.Common.Progress;
            if (data == null) return;
            showName = data.Name;
            this.Label_Title.Content = data.Name;
            this.Label_Content.Content = GetState(data.State);

            string showDesc = data.Text;
            if ("" != showDesc)
            {
                this.Label_Desc.Content = showDesc;
            }
            else
            {
                this.Label_Desc.Content = "";
            }

            // This colours an entry that had already failed before the row was built, because
            // `CompleteAction` only reacts to later completion notices.
            if (data.State == ProgressState.Error)
            {
                this.Label_Title.Foreground = this.Label_Desc.Foreground = this.Label_Content.Foreground = colorRed;
            }

            // The handlers are attached after the initial values are shown, so any later notice
            // overwrites those values.
            data.ProgressCallback += new ProgressNoticeEventHandler(this.ProgressChange);
            data.CompleteCallback += new ProgressNoticeEventHandler(this.CompleteAction);
        }

        /// <summary>
        /// Sets the state label from the notice. It only ever sets the colour to red and never
        /// resets it, so a row that has failed once stays red.
        /// </summary>
        private void CompleteAction(ProgressNotice progress)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                this.Label_Content.Content = GetState(progress.State);
                if (progress.State == ProgressState.Error)
                {
                    this.Label_Title.Foreground = this.Label_Desc.Foreground = this.Label_Content.Foreground = this.colorRed;
                }
            }, this);
        }

        /// <summary>
        /// Only non-empty value text replaces the description, so a notice with empty text keeps
        /// the previous description.
        /// </summary>
        private void ProgressChange(ProgressNotice progress)
        {
            InvokeHelper.BeginInvoke(() =>
            {
                string text = progress.GetValueText();
                if ("" != text)
                {
                    this.Label_Desc.Content =  text;
                }
            }, this);
        }

        /// <summary>
        /// Error gives the failure label, Doing gives the running label, and both Complete and
        /// Completing give the success label. Any other state falls through to the waiting label.
        /// </summary>
        private string GetState(ProgressState state)
        {
            string rev = string.Empty;
            if (state == ProgressState.Error)
            {
                rev = "失败";
            }
            else if (state == ProgressState.Doing)
            {
                rev = "执行中";
            }
            else if (state == ProgressState.Complete || state ==ProgressState.Completing)
            {
                rev = "成功";
            }
            else 
            {
                rev = "等待中";
            }
            return rev;
        }
    }
}
