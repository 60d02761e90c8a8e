/*
 * A WPF control that shows one history task as an expander header with title, state, overall
 * progress and buttons, above a list of child progress rows. Set(IProgress) subscribes the header
 * to the progress's callbacks and adds one SubProgress row per child, each row subscribed to its
 * own child's callbacks. Set(HistoryTaskItem) copies task metadata onto the header and then calls
 * Set(IProgress). The Reset overloads clear the rows first. Button clicks on the header are
 * re-raised through this control's events.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor;
using HistoryTaskItem = QuaveNor.Ellanix.V4.HistoryTask.HistoryTaskItem;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExHistoryTaskItem.xaml 的交互逻辑
    /// </summary>
    public partial class ExHistoryTaskItem
    {
        #region Field

        private IProgress _progress;
        private HistoryTaskItem _task;
        /// <summary>
        /// Backs the list view's ItemsSource; each entry mirrors one child of the current progress.
        /// </summary>
        private readonly ObservableCollection<SubProgress> _subProgresses;

        #endregion Field

        #region Public

        /// <summary>
        /// 点击查看错误详情按钮事件
        /// </summary>
        public event Action<object, RoutedEventArgs> LookErrorMessageEvent;

        /// <summary>
        /// 点击重试事件
        /// </summary>
        public event Action<object, RoutedEventArgs> RetryEvent;

        /// <summary>
        /// 点击取消事件
        /// </summary>
        public event Action<object, RoutedEventArgs> CancelEvent;

        /// <summary>
        /// 获取任务副标题，优先级高于任务本身设置的副标题，可用于反向任务的副标题获取
        /// </summary>
        public Func<TaskTag, string> GetSubTitle;

        /// <summary>
        /// Ctor
        /// </summary>
        public ExHistoryTaskItem()
        {
            _subProgresses = new ObservableCollection<SubProgress>();
            
            InitializeComponent();

            // The collection is assigned once here, so later Add and Clear calls update the list
            // view directly.
            JwListView_Default.ItemsSource = _subProgresses;

            // With no subscriber, this opens the progress's log path instead, so _progress must
            // already be set by Set or a NullReferenceException follows. The expander, not this
            // control, is passed on as sender.
            JwHistoryTaskExpander_Default.LookErrorMessageEvent += (c, e) =>
            {
                if (LookErrorMessageEvent != null)
                    LookErrorMessageEvent(c, e);
                else
                    Process.Start(_progress.GetLogPath());
            };

            // Retry and Cancel forward this control as sender, so handlers can call Get() on it to
            // reach the task.
            JwHistoryTaskExpander_Default.RetryEvent += (c, e) =>
            {
                if (RetryEvent != null)
                    RetryEvent(this, e);
            };

            JwHistoryTaskExpander_Default.CancelEvent += (c, e) =>
            {
                if (CancelEvent != null)
                    CancelEvent(this, e);
            };
        }

        /// <summary>
        /// 直接设置进度
        /// </summary>
        /// <param name="progress"></param>
        public void Set(IProgress progress)
        {
            // Detaches the old progress's header callbacks so it no longer updates this control.
            // Rows already in _subProgresses stay: Set appends rows without clearing, and only
            // Reset clears them.
            if (_progress != null)
            {
                _progress.ProgressCallback -= Progress_ProgressCallback;
                _progress.CompleteCallback -= Progress_CompleteCallback;
            }

            _progress = progress;

            // Takes a snapshot of the children before subscribing; AddChild later calls the
            // group's own AddChild and adds no row here.
            var items = _progress.ToArray();

            JwHistoryTaskExpander_Default.Title = _progress.Name;
            JwHistoryTaskExpander_Default.State = _progress.State;
            // Seeds the header from the current values so it is correct before any callback fires.
            JwHistoryTaskExpander_Default.SetProgress(_progress.ProgressValue, _progress.ProgressTotal);

            // 注册进度
            progress.ProgressCallback += Progress_ProgressCallback;
            progress.CompleteCallback += Progress_CompleteCallback;

            foreach (var item in items)
            {
                var m = new SubProgress()
                {
                    Title = item.Name,
                    State = item.State
                };

                _subProgresses.Add(m);

                // 注册进度
                item.ProgressCallback += m.Progress;
                // Both callbacks go to the same method, so a row's last update and completion are
                // shown the same way.
                item.CompleteCallback += m.Progress;
            }
        }

        /// <summary>
        /// 设置新进度，和<see cref="Set(IProgress progress)"></see>省去了额外创建任务历史的部分
        /// </summary>
        /// <param name="progress"></param>
        public void Reset(IProgress progress)
        {
            _subProgresses.Clear();
            Set(progress);
        }

        /// <summary>
        /// 通过任务历史记录设置进度条
        /// </summary>
        /// <param name="task"></param>
        public void Set(HistoryTaskItem task)
        {
            _task = task;

            // Converts between the two enum types by their numeric value through int, so both
            // enums must use the same numbers for the same kinds.
            JwHistoryTaskExpander_Default.TaskType = (QuaveNor.ETaskType)(int)_task.TaskType;

            JwHistoryTaskExpander_Default.TaskTypeDesc = _task.TaskTypeDesc;

            JwHistoryTaskExpander_Default.SubTitle = _task.SubTitle;

            // ShowCancel is read through .Value, so the task must have it set before Set is
            // called.
            JwHistoryTaskExpander_Default.CancelVisibility = _task.ShowCancel.Value ? Visibility.Visible : Visibility.Collapsed;

            Set(_task.Progress);
        }


        /// <summary>
        /// 设置新任务历史记录，和<see cref="Set(HistoryTaskItem task)"></see>省去了额外创建任务历史的部分
        /// </summary>
        /// <param name="task"></param>
        public void Reset(HistoryTaskItem task)
        {
            // Unlike Set(HistoryTaskItem), this updates only TaskType and TaskTypeDesc, leaving
            // SubTitle and CancelVisibility as before.
            _task = task;

            JwHistoryTaskExpander_Default.TaskType = (QuaveNor.ETaskType)(int)_task.TaskType;

            JwHistoryTaskExpander_Default.TaskTypeDesc = _task.TaskTypeDesc;

            Reset(_task.Progress);
        }

        /// <summary>
        /// 获取任务历史记录
        /// </summary>
        /// <returns></returns>
        public HistoryTaskItem Get()
        {
            return _task;
        }

        /// <summary>
        /// 当前progress情况，添加子progress到其中（从本进度组的最后面开始添加）
        /// 如果当前progress不是progress组，则忽略
        /// </summary>
        /// <param name="progress"></param>
        public void AddChild(params IProgress[] progress)
        {
            // Only a ProgressGroup takes children; for any other progress, or none, the call does
            // nothing.
            var group = _progress as ProgressGroup;

            group?.AddChild(progress);
        }

        #endregion Public

        #region Private

        private void Progress_CompleteCallback(ProgressNotice progress)
        {
            // On success the bar is forced to 100, even if the last reported value was lower.
            if (progress.State == ProgressState.Success)
            {
                JwHistoryTaskExpander_Default.SetProgress(100);
            }

            InvokeHelper.Invoke(JwHistoryTaskExpander_Default, () =>
            {
                // The error-details button is shown whenever the progress writes a log, whatever
                // the final state.
                if (this._progress != null && this._progress.IsWriterLog)
                {
                    JwHistoryTaskExpander_Default.LookErrorVisibility = Visibility.Visible;
                }

                JwHistoryTaskExpander_Default.State = progress.State;
            }, "", 0);
        }

        /// <summary>
        /// The state is set through InvokeHelper, while the progress value is set directly on the
        /// expander.
        /// </summary>
        private void Progress_ProgressCallback(ProgressNotice progress)
        {
            InvokeHelper.Invoke(JwHistoryTaskExpander_Default, () =>
            {
                JwHistoryTaskExpander_Default.State = progress.State;
            }, "", 0);

            JwHistoryTaskExpander_Default.SetProgress(progress.ProgressValue, progress.ProgressTotal);
        }

        /// <summary>
        /// Re-raises the expander's cancel click with this control as sender; nothing happens
        /// without a subscriber.
        /// </summary>
        private void JwHistoryTaskExpander_Default_CancelEvent(object sender, RoutedEventArgs e)
        {
            if (CancelEvent != null)
                CancelEvent(this, e);
        }

        private void JwHistoryTaskExpander_Default_RetryEvent(object sender, RoutedEventArgs e)
        {
            if (RetryEvent != null)
                RetryEvent(this, e);
        }

        /// <summary>
        /// Unlike the constructor handler, this keeps the original sender and opens no log when
        /// there is no subscriber.
        /// </summary>
        private void JwHistoryTaskExpander_Default_LookErrorMessage(object sender, RoutedEventArgs e)
        {
            if (LookErrorMessageEvent != null)
                LookErrorMessageEvent(sender, e);
        }

        #endregion Private

        #region 类

        /// <summary>
        /// A bindable row for one child progress; each setter raises PropertyChanged so the list
        /// view updates.
        /// </summary>
        class SubProgress : System.ComponentModel.INotifyPropertyChanged
        {
            private string _title;
            public string Title
            {
                get => _title;

                set
                {
                    _title = value;
                    RaisingProperty("Title");
                }
            }


            private string _progressText;
            public string ProgressText
            {
                get => _progressText;

                set
                {
                    _progressText = value;
                    RaisingProperty("ProgressText");
                }
            }

            private ProgressState _state;
            public ProgressState State
            {
                get => _state;

                set
                {
                    _state = value;
                    RaisingProperty("State");
                    // VState is computed from _state, so it has to be raised together with State.
                    RaisingProperty("VState");
                }
            }

            public string VState => _state.ToDesc();

            /// <summary>
            /// Builds the row text from the notice. For Text notices, empty text becomes "传输中", and
            /// text with no "%" gets the percent added: empty text with value 40 gives "传输中(40%)",
            /// and "3/10" gives "3/10(40%)". Text that already holds "%" and non-Text values are
            /// shown as returned.
            /// </summary>
            public void Progress(ProgressNotice notice)
            {
                State = notice.State;

                var text = notice.GetValueText();

                if (notice.ValueType == ProgressValueType.Text && string.IsNullOrEmpty(text))
                {
                    text = "传输中";
                }

                ProgressText = notice.ValueType == ProgressValueType.Text && !text.Contains("%")
                    ? $"{text}({notice.ProgressValue}%)"
                    : text;
            }


            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public void RaisingProperty(string propertyName)
            {
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion 类
    }
}
