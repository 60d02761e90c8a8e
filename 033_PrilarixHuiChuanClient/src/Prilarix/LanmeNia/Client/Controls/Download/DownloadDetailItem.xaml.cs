/*
 * Shows one download entry as three labels (title, state text and value text) and keeps them
 * current through the progress object's callbacks. The constructor fills the labels only when the
 * item is a Progress-type item that casts to Progress; otherwise the control stays blank and
 * subscribes to nothing. Progress callbacks refresh the value text. Completion callbacks pass the
 * item name to the supplied action and turn the labels red on error. Both callbacks queue their
 * label work through InvokeHelper.BeginInvoke.
 */
using Prilarix.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.LanmeNia.Client.Controls.Download
{
    /// <summary>
    /// DownloadDetailItem.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadDetailItem : UserControl
    {
        /// <summary>
        /// Receives the item name on every completion callback. It stays null when the item type is
        /// not Progress.
        /// </summary>
        Action<string> mAction;
        /// <summary>
        /// A red brush applied to all three labels when the item ends in error.
        /// </summary>
        private SolidColorBrush greenColor = new SolidColorBrush(Colors.Red);
        private string name;
        public DownloadDetailItem(IProgress itemProgress, Action<string> action)
        {
            this.InitializeComponent();

            if (itemProgress.Type == ProgressType.Progress)
            {
                this.mAction = action;
                Progress progress = itemProgress as Progress;

                if (progress == null)
                {
                    // Returning here leaves the labels empty and attaches no callbacks, so mAction
                    // is never invoked.
                    return;
                }

                name = progress.Name;
                Label_Title.Content = progress.Name;
                
                this.Label_Content.Content = this.GetState(progress.State);
                string desc = progress.GetValueText();
                if ("" != desc)
                {
                    this.Label_Desc.Content = desc;
                }
                else
                {
                    this.Label_Desc.Content = "";
                }
                
                progress.ProgressCallback += OnProgress;
                progress.CompleteCallback += OnStateChange;
            }
        }

        private void OnStateChange(ProgressNotice progress)
        {
            // Runs immediately on the raising thread, before the label update is queued.
            mAction?.Invoke(name);
            InvokeHelper.BeginInvoke(delegate
            {
                this.Label_Content.Content = this.GetState(progress.State);
                if (progress.State == ProgressState.Error)
                {
                    this.Label_Title.Foreground = greenColor;
                    Label_Desc.Foreground = greenColor;
                    Label_Content.Foreground = greenColor;
                }
            },this);
        }

        private void OnProgress(ProgressNotice progress)
        {
            InvokeHelper.BeginInvoke(delegate
            {
                string desc = progress.GetValueText();
                // Unlike the constructor, an empty text keeps the previous description instead of
                // clearing it.
                if ("" != desc)
                {
                    this.Label_Desc.Content = desc;
                }                
            }, this);
        }



        /// <summary>
        /// Success and Complete share the completed text. Every state not tested here falls through
        /// to the downloading text.
        /// </summary>
        private string GetState(ProgressState state)
        {
            string stateStr = string.Empty;
            if (state == ProgressState.Error)
            {
                stateStr = "出错";
            }
            else if (state == ProgressState.Pause)
            {
                stateStr = "暂停";
            }
            else if (state == ProgressState.Success || state == ProgressState.Complete)
            {
                stateStr = "已完成";
            }
            else
            {
                stateStr = "正在下载";
            }

            return stateStr;
        }
    }
}
