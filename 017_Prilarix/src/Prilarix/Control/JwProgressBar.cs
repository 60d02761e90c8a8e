/*
 * A WPF progress bar that follows a progress object given through ProgressData. Assigning
 * ProgressData stores it in a private field and runs Bind. Bind copies the style, cancel flag and
 * title, subscribes to the object's progress and completion callbacks, and replays its current
 * notice. Each notice is routed by state to a Detail method, which updates Value, Maximum,
 * indeterminate mode, Percent, DetailText and HasError through InvokeHelper.BeginInvoke. SetStyle
 * swaps the control's Style, and OnApplyTemplate places the cancel button built in the constructor
 * into the template's content part.
 */
using System;

namespace Prilarix.Control
{
    public class JwProgressBar : System.Windows.Controls.ProgressBar
    {
        /// <summary>
        /// A new SetStyle value remeasures and rearranges both this control and its parent, because
        /// another style can change the control's size. The change callback then applies the
        /// matching Style.
        /// </summary>
        public static readonly System.Windows.DependencyProperty SetStyleProperty = System.Windows.DependencyProperty.Register(nameof(SetStyle), typeof(JwProgressBarStyleTag), typeof(JwProgressBar), new System.Windows.FrameworkPropertyMetadata(JwProgressBarStyleTag.Default, System.Windows.FrameworkPropertyMetadataOptions.AffectsMeasure | System.Windows.FrameworkPropertyMetadataOptions.AffectsArrange | System.Windows.FrameworkPropertyMetadataOptions.AffectsParentMeasure | System.Windows.FrameworkPropertyMetadataOptions.AffectsParentArrange, new System.Windows.PropertyChangedCallback(SetStyleProperty_Changed)));
        /// <summary>
        /// In this class, DetailText, HasError, Percent, TitleText and ShowCancel are only written,
        /// by Bind and the Detail methods, and never read back.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DetailTextProperty = System.Windows.DependencyProperty.Register(nameof(DetailText), typeof (string), typeof (JwProgressBar), new System.Windows.PropertyMetadata(string.Empty));
        public static readonly System.Windows.DependencyProperty HasErrorProperty = System.Windows.DependencyProperty.Register(nameof(HasError), typeof (bool), typeof (JwProgressBar), new System.Windows.PropertyMetadata(ValueBoxes.False));
        public static readonly System.Windows.DependencyProperty PercentProperty = System.Windows.DependencyProperty.Register(nameof(Percent), typeof (string), typeof (JwProgressBar), new System.Windows.PropertyMetadata(string.Empty));
        /// <summary>
        /// This class itself never reads or writes DetailControl.
        /// </summary>
        public static readonly System.Windows.DependencyProperty DetailControlProperty = System.Windows.DependencyProperty.Register(nameof(DetailControl), typeof (System.Windows.FrameworkElement), typeof (JwProgressBar), new System.Windows.PropertyMetadata(null));
        public static readonly System.Windows.DependencyProperty TitleTextProperty = System.Windows.DependencyProperty.Register(nameof(TitleText), typeof (string), typeof (JwProgressBar), new System.Windows.PropertyMetadata(string.Empty));
        public static readonly System.Windows.DependencyProperty ShowCancelProperty = System.Windows.DependencyProperty.Register(nameof(ShowCancel), typeof (bool), typeof (JwProgressBar), new System.Windows.PropertyMetadata(ValueBoxes.False));
        /// <summary>
        /// The change callback is what runs Bind. Setting this property through a binding or
        /// SetValue therefore rebinds just like the CLR setter does.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ProgressDataProperty = System.Windows.DependencyProperty.Register(nameof(ProgressData), typeof (MProgressData), typeof (JwProgressBar), new System.Windows.PropertyMetadata(null, new System.Windows.PropertyChangedCallback(ProgressDataProperty_Changed)));
        /// <summary>
        /// This field mirrors ProgressData and is read for ShowPercent and ShowUseTime. Both the
        /// CLR setter and the change callback write it, so it stays in step even when a binding or
        /// SetValue bypasses the setter.
        /// </summary>
        private MProgressData _ProgressData;

        public JwProgressBarStyleTag SetStyle
        {
            get => (JwProgressBarStyleTag) this.GetValue(JwProgressBar.SetStyleProperty);
            set => this.SetValue(JwProgressBar.SetStyleProperty, value);
        }

        private static void SetStyleProperty_Changed(
            System.Windows.DependencyObject d,
            System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and is shared by every instance, so the sender has to be cast
            // back to this control before its Style can change.
            if (!(d is JwProgressBar jwProgressBar))
                return;
            // A value that matches no case leaves the current Style untouched.
            switch ((JwProgressBarStyleTag) e.NewValue)
            {
                case JwProgressBarStyleTag.Default:
                    // An empty Style with no setters clears any named resource style. The theme
                    // style keyed by the static constructor still applies.
                    jwProgressBar.Style = new System.Windows.Style()
                    {
                        TargetType = typeof (JwProgressBar)
                    };
                    break;
                case JwProgressBarStyleTag.Slim:
                    jwProgressBar.Style = ResourceHelper.GetStyle("JwProgressBar-Slim");
                    break;
                case JwProgressBarStyleTag.Line:
                    jwProgressBar.Style = ResourceHelper.GetStyle("JwProgressBar-Line");
                    break;
                case JwProgressBarStyleTag.Text:
                    jwProgressBar.Style = ResourceHelper.GetStyle("JwProgressBar-Text");
                    break;
            }
        }

        public string DetailText
        {
            get => (string) this.GetValue(JwProgressBar.DetailTextProperty);
            set => this.SetValue(JwProgressBar.DetailTextProperty, value);
        }

        public bool HasError
        {
            get => (bool) this.GetValue(JwProgressBar.HasErrorProperty);
            set => this.SetValue(JwProgressBar.HasErrorProperty, value);
        }

        public string Percent
        {
            get => (string) this.GetValue(JwProgressBar.PercentProperty);
            set => this.SetValue(JwProgressBar.PercentProperty, value);
        }

        public System.Windows.FrameworkElement DetailControl
        {
            get => (System.Windows.FrameworkElement) this.GetValue(JwProgressBar.DetailControlProperty);
            set => this.SetValue(JwProgressBar.DetailControlProperty, value);
        }

        public string TitleText
        {
            get => (string) this.GetValue(JwProgressBar.TitleTextProperty);
            set => this.SetValue(JwProgressBar.TitleTextProperty, value);
        }

        public bool ShowCancel
        {
            get => (bool) this.GetValue(JwProgressBar.ShowCancelProperty);
            set => this.SetValue(JwProgressBar.ShowCancelProperty, value);
        }

        private static void ProgressDataProperty_Changed(
            System.Windows.DependencyObject d,
            System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (!(d is JwProgressBar jwProgressBar))
                return;
            // WPF raises this only when the new value differs from the old one, so assigning the
            // same MProgressData again does not run Bind a second time.
            jwProgressBar._ProgressData = jwProgressBar.ProgressData;
            jwProgressBar.Bind();
        }

        public MProgressData ProgressData
        {
            get => (MProgressData) this.GetValue(JwProgressBar.ProgressDataProperty);
            set
            {
                // The field is set before SetValue so that Bind, which runs inside SetValue
                // through the callback, already sees the new object.
                this._ProgressData = value;
                this.SetValue(JwProgressBar.ProgressDataProperty, value);
            }
        }

        /// <summary>
        /// There is one cancel button per control. It is created in the constructor and is only
        /// shown once OnApplyTemplate finds the content part.
        /// </summary>
        public JwButtonImage ButtonCancel { get; set; }

        private System.Windows.Controls.ContentControl ContentBorder { get; set; }

        /// <summary>
        /// The control looks up its theme style under its own type instead of the base ProgressBar
        /// type.
        /// </summary>
        static JwProgressBar() => System.Windows.FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (JwProgressBar), new System.Windows.FrameworkPropertyMetadata(typeof(JwProgressBar)));

        public JwProgressBar()
        {
            // The button is 10 by 10, uses uniform stretch and has normal and hover close images
            // from the resources. It is made visible here whatever ShowCancel is.
            this.ButtonCancel = new JwButtonImage();
            this.ButtonCancel.SetStyle = JwButtonImageStyleTag.Default;
            this.ButtonCancel.ToolTip = "中断操作";
            this.ButtonCancel.Visibility = System.Windows.Visibility.Visible;
            this.ButtonCancel.Image = ResourceHelper.GetResource<System.Windows.Media.Imaging.BitmapImage>("Sign_Close_Image");
            this.ButtonCancel.ImageHover = ResourceHelper.GetResource<System.Windows.Media.Imaging.BitmapImage>("Sign_Close_ImageHover");
            this.ButtonCancel.ImageStretch = System.Windows.Media.Stretch.Uniform;
            this.ButtonCancel.Width = 10.0;
            this.ButtonCancel.Height = 10.0;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (this.ContentBorder != null)
                this.ContentBorder = null;
            // A template without a ContentControl named PART_ContentBorder leaves the cancel
            // button out of the visual tree.
            this.ContentBorder = this.GetTemplateChild("PART_ContentBorder") as System.Windows.Controls.ContentControl;
            if (this.ContentBorder == null)
                return;
            this.ContentBorder.Content = ButtonCancel;
        }

        /// <summary>
        /// 绑定
        /// </summary>
        private void Bind()
        {
            try
            {
                // Nothing happens without both ProgressData and its Progress object, so clearing
                // ProgressData leaves the last display as it was.
                if (this.ProgressData == null || this.ProgressData.Progress == null)
                    return;
                this.ShowCancel = this.ProgressData.ShowCancel;
                // Assigning a different style here triggers SetStyleProperty_Changed, so the Style
                // is replaced before any notice is shown.
                this.SetStyle = this.ProgressData.Style;
                this.TitleText = this.ProgressData.Progress.Name;
                // Removing each handler before adding it keeps a single subscription when Bind
                // runs again for the same Progress object.
                this.ProgressData.Progress.ProgressCallback -= new Prilarix.Common.ProgressNoticeEventHandler(this.Progress_ProgressCallback);
                this.ProgressData.Progress.ProgressCallback += new Prilarix.Common.ProgressNoticeEventHandler(this.Progress_ProgressCallback);
                this.ProgressData.Progress.CompleteCallback -= new Prilarix.Common.ProgressNoticeEventHandler(this.Progress_CompleteCallback);
                this.ProgressData.Progress.CompleteCallback += new Prilarix.Common.ProgressNoticeEventHandler(this.Progress_CompleteCallback);
                // Both callbacks receive the current notice because each one acts only on its own
                // states. Together they draw the present state at once instead of waiting for the
                // next event.
                this.Progress_ProgressCallback(this.ProgressData.Progress.Notice);
                this.Progress_CompleteCallback(this.ProgressData.Progress.Notice);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("绑定进度条控件异常", ex);
            }
        }

        /// <summary>
        /// 完成回调
        /// </summary>
        private void Progress_CompleteCallback(Prilarix.Common.ProgressNotice aProgressNotice)
        {
            try
            {
                if (aProgressNotice == null)
                    return;
                // Cancel and Fail both end in the error display. Complete gets the normal finished
                // display, and any other state is ignored here.
                switch (aProgressNotice.State)
                {
                    case Prilarix.Common.ProgressState.Complete:
                        this.Detail_Complete(aProgressNotice);
                        break;
                    // Error is Fail's other name (same value), so Fail's label below covers it.
                    case Prilarix.Common.ProgressState.Cancel:
                    case Prilarix.Common.ProgressState.Fail:
                        this.Detail_Error(aProgressNotice);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("绑定进度条完成回调时异常", ex);
            }
        }

        /// <summary>
        /// 进度回调函数
        /// </summary>
        private void Progress_ProgressCallback(Prilarix.Common.ProgressNotice aProgressNotice)
        {
            try
            {
                if (aProgressNotice == null)
                    return;
                switch (aProgressNotice.State)
                {
                    // A Normal notice only clears HasError. Value, Maximum, Percent and DetailText
                    // keep whatever the last Complete or Warning notice set.
                    case Prilarix.Common.ProgressState.Normal:
                        this.Detail_Normal(aProgressNotice);
                        break;
                    case Prilarix.Common.ProgressState.Warning:
                        this.Detail_Warning(aProgressNotice);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("绑定进度条提示回调时异常", ex);
            }
        }

        /// <summary>
        /// 详情-正常
        /// </summary>
        private void Detail_Normal(Prilarix.Common.ProgressNotice aProgressNotice)
        {
            try
            {
                if (aProgressNotice == null)
                    return;
                InvokeHelper.BeginInvoke(this, () => this.HasError = false, "");
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("绑定进度条进度提示时异常", ex);
            }
        }

        /// <summary>
        /// 详情-进度完成
        /// </summary>
        private void Detail_Complete(Prilarix.Common.ProgressNotice aProgressNotice)
        {
            try
            {
                if (aProgressNotice == null)
                    return;
                InvokeHelper.BeginInvoke(this, () =>
                {
                    // Value is assigned before Maximum, so a value above the old maximum is
                    // re-coerced by RangeBase once the new maximum arrives.
                    this.Value = aProgressNotice.ProgressValue;
                    this.Maximum = aProgressNotice.ProgressTotal;
                    // A total of -1 marks unknown progress: the bar runs in indeterminate mode and
                    // shows no percent. RangeBase coerces the assigned Maximum of -1 up to
                    // Minimum.
                    if (aProgressNotice.ProgressTotal == -1.0)
                    {
                        this.IsIndeterminate = true;
                        this.Percent = string.Empty;
                    }
                    else
                    {
                        this.IsIndeterminate = false;
                        // Percent shows the raw ProgressValue with a percent sign, not a ratio to
                        // the total. A value of 45 shows "45%" whatever ProgressTotal is.
                        if (this._ProgressData != null && this._ProgressData.ShowPercent)
                            this.Percent = aProgressNotice.ProgressValue.ToString() + "%";
                        else
                            this.Percent = string.Empty;
                    }
                    this.HasError = false;
                    this.DetailText = this.GetTextString(aProgressNotice);
                }, "");
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("绑定进度条进度提示时异常", ex);
            }
        }

        /// <summary>
        /// 详情-警告
        /// </summary>
        private void Detail_Warning(Prilarix.Common.ProgressNotice aProgressNotice)
        {
            try
            {
                if (aProgressNotice == null)
                    return;
                InvokeHelper.BeginInvoke(this, () =>
                {
                    // A Warning notice updates the display exactly as a completed one does: value,
                    // range, percent and text are refreshed and HasError is cleared.
                    this.Value = aProgressNotice.ProgressValue;
                    this.Maximum = aProgressNotice.ProgressTotal;
                    if (aProgressNotice.ProgressTotal == -1.0)
                    {
                        this.IsIndeterminate = true;
                        this.Percent = string.Empty;
                    }
                    else
                    {
                        this.IsIndeterminate = false;
                        if (this._ProgressData != null && this._ProgressData.ShowPercent)
                            this.Percent = aProgressNotice.ProgressValue.ToString() + "%";
                        else
                            this.Percent = string.Empty;
                    }
                    this.HasError = false;
                    this.DetailText = this.GetTextString(aProgressNotice);
                }, "");
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("绑定进度条完成进度提示时异常", ex);
            }
        }

        /// <summary>
        /// 详情-错误
        /// </summary>
        private void Detail_Error(Prilarix.Common.ProgressNotice aProgressNotice)
        {
            try
            {
                if (aProgressNotice == null)
                    return;
                InvokeHelper.BeginInvoke(this, () =>
                {
                    // Percent and DetailText are left alone, so an error keeps the last text shown
                    // while HasError switches to the error look.
                    this.Value = aProgressNotice.ProgressValue;
                    this.Maximum = aProgressNotice.ProgressTotal;
                    this.IsIndeterminate = aProgressNotice.ProgressTotal == -1.0;
                    this.HasError = true;
                }, "");
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("绑定进度条进度失败提示时异常", ex);
            }
        }

        /// <summary>
        /// 获取文字提示
        /// </summary>
        private string GetTextString(Prilarix.Common.ProgressNotice aProgressNotice)
        {
            try
            {
                if (aProgressNotice == null)
                    return string.Empty;
                // Parts are joined with commas and no spaces, and a comma is added only if
                // something came before. With Text "Copying", value text "3/10" and use time
                // "00:05", the result is "Copying,3/10,00:05". With empty Text it is "3/10,00:05".
                System.Collections.Generic.List<string> stringList = new System.Collections.Generic.List<string>();
                if (!string.IsNullOrEmpty(aProgressNotice.Text))
                    stringList.Add(aProgressNotice.Text);
                string valueText = aProgressNotice.GetValueText();
                if (!string.IsNullOrEmpty(valueText))
                {
                    if (stringList.Count != 0)
                        stringList.Add(",");
                    stringList.Add(valueText ?? "");
                }
                // The elapsed time is added only when the bound MProgressData asks for it. Without
                // ProgressData it is left out.
                if (this._ProgressData != null && this._ProgressData.ShowUseTime)
                {
                    string timeText = aProgressNotice.GetUseTimeText();
                    if (!string.IsNullOrEmpty(timeText))
                    {
                        if (stringList.Count != 0)
                            stringList.Add(",");
                        stringList.Add(timeText ?? "");
                    }
                }
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                foreach (string str in stringList)
                    stringBuilder.Append(str);
                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                // A failure here yields an empty DetailText instead of passing the exception on to
                // the Detail method that called it.
                Logging.LogRegistry.Control.Error("获取进度条文字提示时异常", ex);
                return string.Empty;
            }
        }
    }
}
