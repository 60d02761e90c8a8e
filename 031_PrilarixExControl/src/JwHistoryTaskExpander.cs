/*
 * Expander whose header is a toggle button found in the template as PART_Header; it exposes task
 * state, type, description, title, subtitle and two visibility properties, and re-raises the
 * header's error-view, retry and cancel events through its own events of the same names. Progress
 * passed to any SetProgress overload is cached in two fields and forwarded to the header when it
 * exists. OnApplyTemplate looks the header up, subscribes to its events and replays the cached
 * progress, so SetProgress may be called before or after the template is applied.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    public class JwHistoryTaskExpander : Expander
    {
        /// <summary>
        /// Stays null until OnApplyTemplate finds a PART_Header of this type, and every SetProgress
        /// overload checks it before forwarding.
        /// </summary>
        JwHistoryTaskToggleButton _JwHistoryTaskToggleButton;

        /// <summary>
        /// Last value from any SetProgress overload; int values are widened to double, so 3 is kept
        /// as 3.0 and later replayed as a double.
        /// </summary>
        double _progress;

        /// <summary>
        /// Last progress total, or null when progress was last set without one.
        /// </summary>
        double? _allProgress;
        public static readonly DependencyProperty StateProperty =
            DependencyProperty.Register(nameof(State), typeof(ProgressState), typeof(JwHistoryTaskExpander), new PropertyMetadata(ProgressState.NoStart));
        public ProgressState State
        {
            get { return (ProgressState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        public static readonly DependencyProperty TaskTypeProperty =
           DependencyProperty.Register(nameof(TaskType), typeof(ETaskType), typeof(JwHistoryTaskExpander), new PropertyMetadata(ETaskType.数据发布));
        public ETaskType TaskType
        {
            get { return (ETaskType)GetValue(TaskTypeProperty); }
            // The description is filled from value.ToDesc() only while it is still empty, so a
            // description set earlier is kept. Bindings and styles call SetValue directly and do
            // not run this setter, so they change the type without filling the description.
            set {
                SetValue(TaskTypeProperty, value);
                if (string.IsNullOrEmpty(TaskTypeDesc))
                    TaskTypeDesc = value.ToDesc();
            }
        }
        //为空，为空 则就是任务类型
        public static readonly DependencyProperty TaskTypeDescProperty =
          DependencyProperty.Register(nameof(TaskTypeDesc), typeof(string), typeof(JwHistoryTaskExpander), new PropertyMetadata(string.Empty));
        public string TaskTypeDesc
        {
            get { return (string)GetValue(TaskTypeDescProperty); }
            // Null or empty values are ignored, so the description can't be cleared through this
            // setter; once set, the TaskType setter no longer overwrites it.
            set {
                if (!string.IsNullOrEmpty(value))
                    SetValue(TaskTypeDescProperty, value);
            }
        }

        public static readonly DependencyProperty TitleProperty =
          DependencyProperty.Register(nameof(Title), typeof(string), typeof(JwHistoryTaskExpander), new PropertyMetadata(ValueBoxes.String_数据为空));
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
        /// <summary>
        /// This and CancelVisibility default to Hidden, which in WPF still reserves layout space,
        /// unlike Collapsed.
        /// </summary>
        public static readonly DependencyProperty LookErrorVisibilityProperty =
           DependencyProperty.Register(nameof(LookErrorVisibility), typeof(Visibility), typeof(JwHistoryTaskExpander), new PropertyMetadata(Visibility.Hidden));
        public Visibility LookErrorVisibility
        {
            get { return (Visibility)GetValue(LookErrorVisibilityProperty); }
            set { SetValue(LookErrorVisibilityProperty, value); }
        }

        public static readonly DependencyProperty CancelVisibilityProperty =
           DependencyProperty.Register(nameof(CancelVisibility), typeof(Visibility), typeof(JwHistoryTaskExpander), new PropertyMetadata(Visibility.Hidden));
        public Visibility CancelVisibility
        {
            get { return (Visibility)GetValue(CancelVisibilityProperty); }
            set { SetValue(CancelVisibilityProperty, value); }
        }


        public static readonly DependencyProperty SubTitleProperty =
          DependencyProperty.Register(nameof(SubTitle), typeof(string), typeof(JwHistoryTaskExpander), new PropertyMetadata(string.Empty));
        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set {
                SetValue(SubTitleProperty, value);
            }
        }

        /// <summary>
        /// These events pass on the sender and arguments the header supplied, unchanged, so
        /// handlers do not receive this expander as sender.
        /// </summary>
        public event Action<object, RoutedEventArgs> LookErrorMessageEvent;

        public event Action<object, RoutedEventArgs> RetryEvent;

        public event Action<object, RoutedEventArgs> CancelEvent;

        public JwHistoryTaskExpander()
        {

        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The as-cast yields null when the template has no PART_Header or it is another type;
            // then no events are forwarded and progress stays cached only.
            _JwHistoryTaskToggleButton = GetTemplateChild("PART_Header") as JwHistoryTaskToggleButton;
            if (_JwHistoryTaskToggleButton != null)
            {
                _JwHistoryTaskToggleButton.LookErrorMessageEvent += _JwHistoryTaskToggleButton_LookErrorMessageEvent;
                _JwHistoryTaskToggleButton.RetryEvent += _JwHistoryTaskToggleButton_RetryEvent;
                _JwHistoryTaskToggleButton.CancelEvent += _JwHistoryTaskToggleButton_CancelEvent;
                
                // Replays progress that was set before the template existed, with its total when
                // one was given.
                if (_allProgress.HasValue)
                    _JwHistoryTaskToggleButton.SetProgress(_progress, _allProgress.Value);
                else
                    _JwHistoryTaskToggleButton.SetProgress(_progress);
            }

        }

        private void _JwHistoryTaskToggleButton_CancelEvent(object arg1, RoutedEventArgs arg2)
        {
            this.CancelEvent?.Invoke(arg1, arg2);
        }

        private void _JwHistoryTaskToggleButton_RetryEvent(object arg1, RoutedEventArgs arg2)
        {
            if(this.RetryEvent!=null)
            this.RetryEvent(arg1, arg2);
        }

        private void _JwHistoryTaskToggleButton_LookErrorMessageEvent(object arg1, RoutedEventArgs arg2)
        {
          this.LookErrorMessageEvent?.Invoke(arg1, arg2);
        }

        public void SetProgress(int progress)
        {
            _progress = progress;
            // Clearing the total makes a later OnApplyTemplate replay this value through the
            // single-argument overload.
            _allProgress = null;
            if (_JwHistoryTaskToggleButton == null)
            {
                return;
            }
            // The stored double is passed, not the int argument, so the header's single-argument
            // overload receives a double.
            _JwHistoryTaskToggleButton.SetProgress(_progress);
        }

        public void SetProgress(double progress)
        {
            _progress = progress;
            // As in the int overload, the cached total is dropped so a replay sends the value
            // alone.
            _allProgress = null;
            if (_JwHistoryTaskToggleButton == null)
            {
                return;
            }
            _JwHistoryTaskToggleButton.SetProgress(_progress);
        }

        /// <summary>
        /// The numerator and the total are both cached, so OnApplyTemplate can show them later.
        /// </summary>
        public void SetProgress(int progress, int allProgress)
        {
            _progress = progress;
            // Both values are cached, so a template applied later sends this pair again rather
            // than the value alone.
            _allProgress = allProgress;
            if (_JwHistoryTaskToggleButton == null)
            {
                return;
            }
            _JwHistoryTaskToggleButton.SetProgress(progress, allProgress);
        }

        public void SetProgress(double progress, double allProgress)
        {
            // Same caching as the int pair; both values are passed on as given.
            _progress = progress;
            _allProgress = allProgress;
            if (_JwHistoryTaskToggleButton == null)
            {
                return;
            }
            _JwHistoryTaskToggleButton.SetProgress(progress, allProgress);
        }
       

    }
}
