/*
 * A WPF toggle button that acts as a task header: it exposes task state, type, title, progress and
 * button visibilities as dependency properties for its template to bind, and relays clicks from
 * three optional template buttons as its own events. The TaskType setter fills TaskTypeDesc from
 * the enum's description only while no description is set, and TaskTypeDesc ignores empty values,
 * so a description set first wins. Progress is held as a percentage, and the two-argument
 * SetProgress turns a done/total pair into one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;

namespace Prilarix.ExControl
{
    public class JwHistoryTaskToggleButton : ToggleButton
    {
        /// <summary>
        /// State defaults to ProgressState.SUCCESS, so a new button reports success until State is
        /// set.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(ProgressState), typeof(JwHistoryTaskToggleButton), new PropertyMetadata(ProgressState.SUCCESS));

        public static readonly DependencyProperty TaskTypeProperty = DependencyProperty.Register("TaskType", typeof(ETaskType), typeof(JwHistoryTaskToggleButton), new PropertyMetadata(default(ETaskType)));

        public static readonly DependencyProperty TaskTypeDescProperty = DependencyProperty.Register("TaskTypeDesc", typeof(string), typeof(JwHistoryTaskToggleButton), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Title starts as the shared ValueBoxes string rather than empty.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(JwHistoryTaskToggleButton), new PropertyMetadata(ValueBoxes.String_数据为空));

        /// <summary>
        /// Both visibility properties default to Hidden, which still reserves layout space, unlike
        /// Collapsed.
        /// </summary>
        public static readonly DependencyProperty LookErrorVisibilityProperty = DependencyProperty.Register("LookErrorVisibility", typeof(Visibility), typeof(JwHistoryTaskToggleButton), new PropertyMetadata(Visibility.Hidden));

        public static readonly DependencyProperty CancelVisibilityProperty = DependencyProperty.Register("CancelVisibility", typeof(Visibility), typeof(JwHistoryTaskToggleButton), new PropertyMetadata(Visibility.Hidden));

        /// <summary>
        /// Progress has no coercion, so values outside 0..100 are stored as given.
        /// </summary>
        public static readonly DependencyProperty ProgressProperty = DependencyProperty.Register("Progress", typeof(double), typeof(JwHistoryTaskToggleButton), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IsShowRetryProperty = DependencyProperty.Register("IsShowRetry", typeof(bool), typeof(JwHistoryTaskToggleButton), new PropertyMetadata(false));

        public ProgressState State
        {
            get
            {
                return (ProgressState)GetValue(StateProperty);
            }
            set
            {
                SetValue(StateProperty, value);
            }
        }

        public ETaskType TaskType
        {
            get
            {
                return (ETaskType)GetValue(TaskTypeProperty);
            }
            set
            {
                SetValue(TaskTypeProperty, value);
                // This only runs through the CLR setter; a binding, style or direct SetValue skips
                // it. Once a description exists, later type changes keep it: setting type A and
                // then type B leaves A's description.
                if (string.IsNullOrEmpty(TaskTypeDesc))
                {
                    TaskTypeDesc = value.ToDesc();
                }
            }
        }

        public string TaskTypeDesc
        {
            get
            {
                return (string)GetValue(TaskTypeDescProperty);
            }
            set
            {
                // Null or empty input is dropped, so this setter cannot clear the description and
                // the previous value stays.
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(TaskTypeDescProperty, value);
                }
            }
        }

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public Visibility LookErrorVisibility
        {
            get
            {
                return (Visibility)GetValue(LookErrorVisibilityProperty);
            }
            set
            {
                SetValue(LookErrorVisibilityProperty, value);
            }
        }

        public Visibility CancelVisibility
        {
            get
            {
                return (Visibility)GetValue(CancelVisibilityProperty);
            }
            set
            {
                SetValue(CancelVisibilityProperty, value);
            }
        }

        public double Progress
        {
            get
            {
                return (double)GetValue(ProgressProperty);
            }
            set
            {
                SetValue(ProgressProperty, value);
            }
        }

        public bool IsShowRetry
        {
            get
            {
                return (bool)GetValue(IsShowRetryProperty);
            }
            set
            {
                SetValue(IsShowRetryProperty, value);
            }
        }

        public JwHistoryTaskToggleButton()
        {
        }

        // The header's view-error, retry and cancel clicks; JwHistoryTaskExpander passes them on.
        public event Action<object, RoutedEventArgs> LookErrorMessageEvent;

        public event Action<object, RoutedEventArgs> RetryEvent;

        public event Action<object, RoutedEventArgs> CancelEvent;

        /// <summary>
        /// Hooks the template's buttons (PART_LookError, PART_Retry, PART_Cancel) to the events above.
        /// A template without them raises none.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The base call comes first so the template's named parts exist before
            // GetTemplateChild looks them up.
            base.OnApplyTemplate();
            // A part that is missing or not a ButtonBase is skipped without error. The handlers
            // re-raise the click with this control as sender instead of the inner button, and they
            // do nothing while the event has no subscribers.
            if (GetTemplateChild("PART_LookError") is ButtonBase lookError)
                lookError.Click += (o, e) => LookErrorMessageEvent?.Invoke(this, e);
            if (GetTemplateChild("PART_Retry") is ButtonBase retry)
                retry.Click += (o, e) => RetryEvent?.Invoke(this, e);
            if (GetTemplateChild("PART_Cancel") is ButtonBase cancel)
                cancel.Click += (o, e) => CancelEvent?.Invoke(this, e);
        }

        /// <summary>
        /// Progress in percent (0..100).
        /// </summary>
        public void SetProgress(double progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// Progress as done of all, shown in percent; no total shows 0.
        /// </summary>
        public void SetProgress(double progress, double allProgress)
        {
            // Worked example: 30 done of 120 gives 30 * 100 / 120 = 25. A total of 0 or less gives
            // 0 and avoids dividing by zero. The result is not capped, so 150 of 100 stores 150.
            Progress = allProgress > 0 ? progress * 100.0 / allProgress : 0.0;
        }
    }
}
