/*
 * A reusable WPF number box with optional increase and decrease buttons, generic over the number
 * type and left to derived classes to parse, format, coerce and step the value. The text box holds
 * the state as Text; Value is parsed from Text on every read, and writing Value writes Text
 * through ToString. Each change to Text is parsed, coerced and reformatted by the derived methods,
 * then raises the bubbling ValueChanged routed event with the old and new text. OnApplyTemplate
 * must run before any input handling: it finds the template parts, runs each typed character and
 * paste through IsTextAllowed, maps Up and Down to the base class's increase and decrease
 * commands, and reformats the text when focus leaves.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;

namespace Prilarix.Control
{
    /// <summary>
    /// The style's template is expected to provide these parts. OnApplyTemplate looks each one up
    /// by name and skips any part that is missing.
    /// </summary>
    [TemplatePart(Name = "PART_DecrementButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_IncrementButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_TextBox", Type = typeof(TextBox))]
    public abstract class JwNumberInput<T> : JwNumberInputBase
    {
        #region
        /// <summary>
        /// These names must match the TemplatePart attributes. OnApplyTemplate uses the text box
        /// constant but spells the two button names as literals, so renaming a part means changing
        /// both places.
        /// </summary>
        public const string PART_DecrementButton = "PART_DecrementButton";
        public const string PART_IncrementButton = "PART_IncrementButton";
        public const string Part_TextBoxName = "PART_TextBox";

        #endregion

        #region 内容
        /// <summary>
        /// Stays null until OnApplyTemplate finds a TextBox part. The handlers that read it run
        /// only after they have been attached to that box.
        /// </summary>
        protected TextBox _PART_TextBox;
        #endregion

        #region 依赖

        /// <summary>
        /// Each closed type such as JwNumberInput&lt;int&gt; runs its own registration with itself
        /// as owner, so the names do not clash between element types. This class never reads the
        /// flag, so its effect depends on the style.
        /// </summary>
        public static readonly DependencyProperty IsIncDecButtonsVisibleProperty = DependencyProperty.Register(nameof(IsIncDecButtonsVisible), typeof(bool), typeof(JwNumberInput<T>), new PropertyMetadata(ValueBoxes.False));

        public bool IsIncDecButtonsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)GetValue(IsIncDecButtonsVisibleProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(IsIncDecButtonsVisibleProperty, value);
            }
        }

        /// <summary>
        /// The hint text the box shows while empty (031 ExEditPricePro sets it); the style draws it.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(nameof(Watermark), typeof(string), typeof(JwNumberInput<T>), new PropertyMetadata(string.Empty));

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }
        /// <summary>
        /// Text has only a changed callback and no coerce callback. Normalisation happens in
        /// OnTextPropertyChanged, which calls CoerceText itself.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(JwNumberInput<T>), new PropertyMetadata(string.Empty, OnTextPropertyChanged));
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return (string)GetValue(TextProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                SetValue(TextProperty, value);
            }
        }
        /// <summary>
        /// Value is a plain property, not a dependency property, so it cannot be a binding target
        /// and raises no change notice of its own. Every read parses Text again.
        /// </summary>
        public T Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(Text))
                    return DefaultToValue();
                else
                    return this.ConvertToValue(Text);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // ToString uses the type's default format, not FormatString. The resulting text is
                // then reformatted by OnTextPropertyChanged.
                Text = value.ToString();
            }
        }
        #region
        /// <summary>
        /// The metadata default is taken when the property is registered, so it is always
        /// default(T). Assigning _MinValue later does not change the registered default.
        /// </summary>
        protected static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(nameof(MinValue), typeof(T), typeof(JwNumberInput<T>), new PropertyMetadata(_MinValue, OnMinValuePropertyChanged, CoerceMinValueCallback));
        protected static T _MinValue = default(T);
        public T MinValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return (T)GetValue(MinValueProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                SetValue(MinValueProperty, value);
            }
        }
        /// <summary>
        /// Registered the same way as MinValue: the default is default(T), and the coerce and
        /// changed callbacks pass the value to the derived CoerceMaxValue.
        /// </summary>
        protected static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(nameof(MaxValue), typeof(T), typeof(JwNumberInput<T>), new PropertyMetadata(_MaxValue, OnMaxValuePropertyChanged, CoerceMaxValueCallback));
        protected static T _MaxValue = default(T);
        public T MaxValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return (T)GetValue(MaxValueProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                SetValue(MaxValueProperty, value);
            }
        }
        /// <summary>
        /// This property has no callbacks, and this class never reads it. An empty box gets its
        /// value from DefaultToValue instead.
        /// </summary>
        protected static readonly DependencyProperty DefaultValueProperty = DependencyProperty.Register(nameof(DefaultValue), typeof(T), typeof(JwNumberInput<T>), new PropertyMetadata(_DefaultValue));
        protected static T _DefaultValue = default(T);
        public T DefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return (T)GetValue(DefaultValueProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                SetValue(DefaultValueProperty, value);
            }
        }
        #endregion


        #region
        /// <summary>
        /// Read by TextBox_GotFocus; true by default, so focusing the box selects its whole text.
        /// </summary>
        protected static readonly DependencyProperty SelectAllTextOnFocusProperty = DependencyProperty.Register(nameof(SelectAllTextOnFocus), typeof(bool), typeof(JwNumberInput<T>), new PropertyMetadata(true));
        public bool SelectAllTextOnFocus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return (bool)GetValue(SelectAllTextOnFocusProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                SetValue(SelectAllTextOnFocusProperty, value);
            }
        }
        #endregion
        #region
        /// <summary>
        /// The default is a custom numeric format: at least one integer digit, then optional
        /// decimals with trailing zeros dropped. With it, 1.50 shows as "1.5" and 2.0 as "2". This
        /// class never reads the value itself.
        /// </summary>
        protected static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register(nameof(FormatString), typeof(string), typeof(JwNumberInput<T>),
           new PropertyMetadata("0.###########"));
        public string FormatString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return (string)GetValue(FormatStringProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                SetValue(FormatStringProperty, value);
            }
        }
        #endregion
        #region
        /// <summary>
        /// OnMouseWheel here only forwards to the base class, so this class never reads the
        /// modifier key.
        /// </summary>
        public static readonly DependencyProperty MouseWheelAccelaratorKeyProperty = DependencyProperty.Register(nameof(MouseWheelAccelaratorKey), typeof(ModifierKeys), typeof(JwNumberInput<T>),
            new PropertyMetadata(ModifierKeys.Control));
        public ModifierKeys MouseWheelAccelaratorKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return (ModifierKeys)GetValue(MouseWheelAccelaratorKeyProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                SetValue(MouseWheelAccelaratorKeyProperty, value);
            }
        }
        #endregion
        #region
        /// <summary>
        /// When true, an empty box is left empty on template apply and on focus loss. When false,
        /// the empty text still goes to FormatText.
        /// </summary>
        public static readonly DependencyProperty AllowEmptyProperty = DependencyProperty.Register(nameof(AllowEmpty), typeof(bool), typeof(JwNumberInput<T>),
            new PropertyMetadata(true));
        public bool AllowEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return (bool)GetValue(AllowEmptyProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

                SetValue(AllowEmptyProperty, value);
            }
        }
        #endregion
        #region
        /// <summary>
        /// A bubbling event whose arguments carry the old and new Text strings, not values of type
        /// T.
        /// </summary>
        protected static readonly RoutedEvent ValueChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(ValueChanged), RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<string>), typeof(JwNumberInput<T>));

        public event RoutedPropertyChangedEventHandler<string> ValueChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                AddHandler(ValueChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                RemoveHandler(ValueChangedEvent, value);
            }
        }
        #endregion

        #region 发生Text变化
        /// <summary>
        /// Holds the TextChanged subscribers; the add and remove accessors update it without a
        /// lock.
        /// </summary>
        private Action<object, TextChangedEventArgs> _textChanged;
        public event Action<object, TextChangedEventArgs> TextChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Reads the current list, builds the combined list, and stores it only if the
                // field still holds what was read. Otherwise it retries with the list another
                // thread stored, so no concurrent subscription is lost.
                Action<object, TextChangedEventArgs> action = this._textChanged;
                Action<object, TextChangedEventArgs> action2;
                do
                {
                    action2 = action;
                    Action<object, TextChangedEventArgs> value2 = (Action<object, TextChangedEventArgs>)Delegate.Combine(action2, value);
                    action = Interlocked.CompareExchange(ref this._textChanged, value2, action2);
                }
                while ((object)action != action2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Uses the same compare-and-retry loop as add. Delegate.Remove returns the list
                // unchanged when the handler was never subscribed.
                Action<object, TextChangedEventArgs> action = this._textChanged;
                Action<object, TextChangedEventArgs> action2;
                do
                {
                    action2 = action;
                    Action<object, TextChangedEventArgs> value2 = (Action<object, TextChangedEventArgs>)Delegate.Remove(action2, value);
                    action = Interlocked.CompareExchange(ref this._textChanged, value2, action2);
                }
                while ((object)action != action2);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// How the typed text is parsed (FormatText of the decimal and integer boxes): digits, sign,
        /// decimal point and group separators of the current culture.
        /// </summary>
        protected System.Globalization.NumberStyles NumberStyle { get; set; } = System.Globalization.NumberStyles.Number;

        #region 初始化

        /// <summary>
        /// Runs once per closed generic type. It keys the default style to JwNumberInput&lt;T&gt;,
        /// so a derived class that does not override the key again is styled by that style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static JwNumberInput()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwNumberInput<T>), new FrameworkPropertyMetadata(typeof(JwNumberInput<T>)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwNumberInput() : base()
        {
            // Starts false. The key, text input and paste handlers set it to true, and nothing in
            // this class sets it back.
            this.UserInput = false;
        }

        /// <summary>
        /// Kept only so that a later OnApplyTemplate can unhook the Escape handler from the buttons
        /// of the old template.
        /// </summary>
        private Button _decrementButton;
        private Button _incrementButton;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            #region 撤销前次的挂钩
            // Unhooking the previous parts first keeps a reapplied template from leaving handlers
            // on discarded elements, and from subscribing the same box twice.
            if (this._PART_TextBox != null)
            {
                this._PART_TextBox.TextChanged -= this._PART_TextBox_TextChanged;
                this._PART_TextBox.GotKeyboardFocus -= TextBox_GotKeyboardFocus;
                this._PART_TextBox.LostFocus -= TextBox_LostFocus;
                this._PART_TextBox.GotFocus -= TextBox_GotFocus;
                this._PART_TextBox.PreviewKeyDown -= TextBox_PreviewKeyDown;
                this._PART_TextBox.PreviewTextInput -= TextBox_PreviewTextInput;
                DataObject.RemovePastingHandler(this._PART_TextBox, TextBox_Pasting);
                this._PART_TextBox = null;
            }
            if (this._decrementButton != null)
            {
                this._decrementButton.PreviewKeyDown -= Button_PreviewKeyDown;
                this._decrementButton = null;
            }
            if (this._incrementButton != null)
            {
                this._incrementButton.PreviewKeyDown -= Button_PreviewKeyDown;
                this._incrementButton = null;
            }
            #endregion
            // Because of the as casts, a missing part or one of the wrong type becomes null and is
            // simply not wired.
            _PART_TextBox = this.GetTemplateChild(Part_TextBoxName) as TextBox;
            this._decrementButton = base.GetTemplateChild("PART_DecrementButton") as Button;
            this._incrementButton = base.GetTemplateChild("PART_IncrementButton") as Button;
            if (this._PART_TextBox != null)
            {
                // Normalises whatever text the box already holds as soon as the box exists. The
                // call runs before the handlers are attached.
                this.FormatCurrentText(true);
                this._PART_TextBox.TextChanged += _PART_TextBox_TextChanged;
                this._PART_TextBox.GotKeyboardFocus += this.TextBox_GotKeyboardFocus;
                this._PART_TextBox.LostFocus += this.TextBox_LostFocus;
                this._PART_TextBox.GotFocus += this.TextBox_GotFocus;
                this._PART_TextBox.PreviewKeyDown += this.TextBox_PreviewKeyDown;
                this._PART_TextBox.PreviewTextInput += this.TextBox_PreviewTextInput;
                DataObject.AddPastingHandler(this._PART_TextBox, this.TextBox_Pasting);
            }
            if (this._decrementButton != null)
            {
                this._decrementButton.PreviewKeyDown += this.Button_PreviewKeyDown;
            }
            if (this._incrementButton != null)
            {
                this._incrementButton.PreviewKeyDown += this.Button_PreviewKeyDown;
            }
            // Each visibility change queues ClearKeyboardFocusIfFocused through
            // OnIsVisibleChanged.
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(this.OnIsVisibleChanged);
        }
        #endregion
        #region 大小值变化

        #region
        /// <summary>
        /// The arguments built in OnMaxValuePropertyChanged carry no routed event, so by default
        /// nothing is raised here. An override still sees the old and new bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnMaxValueChanged(System.Windows.RoutedPropertyChangedEventArgs<T> args)
        {

            if (args.RoutedEvent != null)
            {
                this.RaiseEvent(args);
            }
        }
        #endregion
        #region
        /// <summary>
        /// Follows the same rule as OnMaxValueChanged: it raises only if the arguments name a
        /// routed event, and the ones built for MinValue changes do not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnMinValueChanged(System.Windows.RoutedPropertyChangedEventArgs<T> args)
        {

            if (args.RoutedEvent != null)
            {
                this.RaiseEvent(args);
            }
        }
        #endregion

        #region
        /// <summary>
        /// The arguments from OnTextPropertyChanged name ValueChangedEvent, so this raises it on
        /// this element and it bubbles to the ancestors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnValueChanged(System.Windows.RoutedPropertyChangedEventArgs<string> args)
        {

            if (args.RoutedEvent != null)
            {
                this.RaiseEvent(args);
            }
        }
        #endregion

        /// <summary>
        /// WPF calls this before storing a new MaxValue. It casts the value to T and lets the
        /// derived CoerceMaxValue adjust it. For a different owner type the value passes through
        /// unchanged. If the cast or CoerceMaxValue throws, the current MaxValue is returned, so a
        /// failing coercion keeps the old bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 
        private static object CoerceMaxValueCallback(System.Windows.DependencyObject a, object b)
        {
            JwNumberInput<T> jwNumberInput = a as JwNumberInput<T>;
            try
            {
                T t = (T)b;
                if (jwNumberInput != null)
                {
                    T result = jwNumberInput.CoerceMaxValue(t);
                    return result;
                }
                return t;
            }
            catch (Exception)
            {
            }
            return jwNumberInput.MaxValue;
        }
        #endregion
        /// <summary>
        /// The MinValue counterpart: the value goes through the derived CoerceMinValue. Any
        /// exception from the cast or the coercion is swallowed, and the current MinValue is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 
        private static object CoerceMinValueCallback(System.Windows.DependencyObject a, object b)
        {
            JwNumberInput<T> JwNumberInput = a as JwNumberInput<T>;
            if (JwNumberInput != null)
            {
                try
                {
                    T t = (T)b;
                    T result = JwNumberInput.CoerceMinValue(t);
                    return result;
                }
                catch
                {
                }
            }
            return JwNumberInput.MinValue;
        }
        #endregion
        /// <summary>
        /// Reports the change through OnMaxValueChanged, then runs the coerce callback again on the
        /// new value. That call's result is not stored back into the property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 
        private static void OnMaxValuePropertyChanged(System.Windows.DependencyObject a, System.Windows.DependencyPropertyChangedEventArgs b)
        {
            JwNumberInput<T> JwNumberInput = a as JwNumberInput<T>;
            if (JwNumberInput != null)
            {
                RoutedPropertyChangedEventArgs<T> e = new RoutedPropertyChangedEventArgs<T>((T)b.OldValue, (T)b.NewValue);
                JwNumberInput.OnMaxValueChanged(e);
                JwNumberInput<T>.CoerceMaxValueCallback(a, b.NewValue);
            }
        }
        #endregion
        /// <summary>
        /// Same order as for MaxValue: it reports the change, then runs CoerceMinValueCallback on
        /// the new value and does not store the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 
        private static void OnMinValuePropertyChanged(System.Windows.DependencyObject a, System.Windows.DependencyPropertyChangedEventArgs b)
        {
            JwNumberInput<T> JwNumberInput = a as JwNumberInput<T>;
            if (JwNumberInput != null)
            {
                RoutedPropertyChangedEventArgs<T> e = new RoutedPropertyChangedEventArgs<T>((T)b.OldValue, (T)b.NewValue);
                JwNumberInput.OnMinValueChanged(e);
                JwNumberInput<T>.CoerceMinValueCallback(a, b.NewValue);
            }
        }
        #endregion
        #endregion

        #region 响应内容变化事件
        /// <summary>
        /// Turns the incoming Text into its normalised form. Null, or anything whose string form is
        /// empty, becomes the empty string. Anything else is parsed by ConvertToValue, adjusted by
        /// CoerceValue and formatted by FormatNumber. For example, if a derived CoerceValue clamped
        /// to 100, the text "150" would come back as FormatNumber(100).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 
        private static object CoerceText(System.Windows.DependencyObject a, object b)
        {
            JwNumberInput<T> JwNumberInput = a as JwNumberInput<T>;
            if (JwNumberInput == null)
            {
                return JwNumberInput.Text;
            }
            if (b == null || string.IsNullOrEmpty(b.ToString()))
            {
                return string.Empty;
            }
            T value = JwNumberInput.ConvertToValue(b);
            if (JwNumberInput != null)
            {
                return JwNumberInput.FormatNumber(JwNumberInput.CoerceValue(value));
            }
            return JwNumberInput.Text;
        }
        #endregion
        /// <summary>
        /// Compares the normalised text with the plain ToString of the parsed value and writes Text
        /// again only when they differ. For example, if FormatNumber gave "2.5" while the parsed
        /// value printed as "2.50", Text would be set to "2.5". When that write changes Text, this
        /// callback runs again and raises its own ValueChanged first. Then the outer call raises
        /// ValueChanged with the original old text and the normalised text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 
        private static void OnTextPropertyChanged(System.Windows.DependencyObject a, System.Windows.DependencyPropertyChangedEventArgs b)
        {
            JwNumberInput<T> JwNumberInput = a as JwNumberInput<T>;
            if (JwNumberInput != null)
            {
                object obj = JwNumberInput<T>.CoerceText(a, b.NewValue);
                string b2 = JwNumberInput.ConvertToValue(b.NewValue).ToString();
                if (!obj.Equals(b2))
                {
                    JwNumberInput.Text = obj.ToString();
                }
                RoutedPropertyChangedEventArgs<string> args = new RoutedPropertyChangedEventArgs<string>((string)b.OldValue, (string)obj, JwNumberInput<T>.ValueChangedEvent);
                JwNumberInput.OnValueChanged(args);
            }
        }
        #endregion
        #endregion

        #region 抽象方法

        /// <summary>
        /// Called here with Text, or with the new Text property value, by the Value getter,
        /// CoerceText and OnTextPropertyChanged.
        /// </summary>
        protected abstract T ConvertToValue(object aValueString);

        /// <summary>
        /// Supplies Value while Text is null or empty.
        /// </summary>
        protected abstract T DefaultToValue();

        /// <summary>
        /// Its result becomes the stored Text after coercion, so it decides what the user sees.
        /// </summary>
        protected abstract string FormatNumber(T aValue);

        /// <summary>
        /// Receives the whole text the box would hold after the edit and the piece being inserted.
        /// Returning false blocks the keystroke or cancels the paste.
        /// </summary>
        protected abstract bool IsTextAllowed(string aText, string aInputText);

        #region

        protected abstract bool OnDecrement(T stepValue);
        #endregion
        #region

        protected abstract bool OnIncrement(T stepValue);
        #endregion
        #region
        /// <summary>
        /// Called by FormatCurrentText with the box's raw text when the template is applied and
        /// when the box loses focus. The flag is passed straight through.
        /// </summary>
        protected abstract void FormatText(string text, bool formatNumber = true);
        #endregion


        #region
        /// <summary>
        /// Called from CoerceMaxValueCallback. An exception thrown here is swallowed there, and the
        /// current MaxValue is kept.
        /// </summary>
        protected abstract T CoerceMaxValue(T NewValue);
        #endregion
        #region
        /// <summary>
        /// Called from CoerceMinValueCallback. An exception thrown here is swallowed there, and the
        /// current MinValue is kept.
        /// </summary>
        protected abstract T CoerceMinValue(T NewValue);
        #endregion
        #region
        /// <summary>
        /// Applied by CoerceText to each parsed Text value before it is formatted.
        /// </summary>
        protected abstract T CoerceValue(T NewValue);
        #endregion


        public abstract T LargeStepSize { get; set; }

        public abstract T StepSize { get; set; }
        #endregion

        #region  时间处置部分
        /// <summary>
        /// Adds nothing to the base behaviour; the wheel is not handled in this class.
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
        }
        #region 获取焦点
        /// <summary>
        /// Hands FocusFocusableParent to InvokeHelper.Invoke; Enter and Escape in the text box both
        /// use it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveFocusToParent()
        {
            InvokeHelper.Invoke(this, new Action(FocusFocusableParent), "", 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_GotFocus(object a, RoutedEventArgs b)
        {
            TextBox textBox = a as TextBox;
            // Selects all only when the option is on and the sender is a TextBox, so typing then
            // replaces the whole value.
            bool flag = this.SelectAllTextOnFocus && textBox != null;
            if (flag)
            {
                textBox.SelectAll();
            }
        }



        /// <summary>
        /// Gives the box a text cursor once it has keyboard focus; the sender is assumed to be a
        /// TextBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_GotKeyboardFocus(object a, KeyboardFocusChangedEventArgs b)
        {
            (a as TextBox).Cursor = Cursors.IBeam;
        }

        /// <summary>
        /// Leaving the box normalises what was typed through FormatText, unless AllowEmpty lets an
        /// empty box stay empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_LostFocus(object a, RoutedEventArgs b)
        {
            bool flag = this._PART_TextBox != null;
            if (flag)
            {
                this.FormatCurrentText(true);
            }
        }

        #endregion

        #region 处置按键
        /// <summary>
        /// Escape on either button clears keyboard focus and consumes the key. Every other key
        /// passes through to the button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_PreviewKeyDown(object a, KeyEventArgs b)
        {
            if (b.Key == Key.Escape)
            {
                Keyboard.ClearFocus();
                b.Handled = true;
                return;
            }
        }
        #endregion

        /// <summary>
        /// Posted at ContextIdle so the check runs only after pending layout and input work, when
        /// the new visibility has taken effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 面板可视改变时
        private void OnIsVisibleChanged(object a, DependencyPropertyChangedEventArgs b)
        {
            base.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(this.ClearKeyboardFocusIfFocused));
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 值变化后
        protected void _PART_TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
        #endregion

        #region 回归值
        /// <summary>
        /// The caller must ensure the text box exists; both callers check this first. With
        /// AllowEmpty on, an empty box is left alone; otherwise the raw text and the flag go to
        /// FormatText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 
        private void FormatCurrentText(bool a = true)
        {
            bool allowEmpty = this.AllowEmpty;
            if (allowEmpty)
            {
                bool flag = string.IsNullOrEmpty(this._PART_TextBox.Text);
                if (flag)
                {
                    return;
                }
            }
            this.FormatText(this._PART_TextBox.Text, a);
        }
        #endregion
        #endregion

        #region 运算增减数值
        #region 按键后
        /// <summary>
        /// Marks the edit as user input for any key, arrows included. Space is swallowed, so a
        /// space never reaches the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TextBox_PreviewKeyDown(object a, KeyEventArgs b)
        {
            UserInput = true;
            if (b.Key == Key.Space)
            {
                b.Handled = true;
                return;
            }
            // Enter and Escape act the same way: keyboard focus is dropped and handed to a
            // focusable ancestor. Escape does not restore the earlier text.
            if (b.Key == Key.Return)
            {
                Keyboard.ClearFocus();
                MoveFocusToParent();
                b.Handled = true;
                return;
            }
            if (b.Key == Key.Escape)
            {
                Keyboard.ClearFocus();
                MoveFocusToParent();
                b.Handled = true;
                return;
            }
            // Up and Down run the base class's increase and decrease commands only when their
            // can-run checks pass. The key is consumed either way, so the caret does not move.
            if (b.Key == Key.Up)
            {
                if ( CanIncreaseCommand())
                {
                    IncreaseCommand.Execute(null, this);
                }
                b.Handled = true;
                return;
            }
            if (b.Key == Key.Down)
            {
                if ( CanDecreaseCommand())
                {
                    DecreaseCommand.Execute(null, this);
                }
                b.Handled = true;
                return;
            }
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region
        private void TextBox_PreviewTextInput(object a, TextCompositionEventArgs b)
        {
            UserInput = true;
            // Builds the text as it would be after the keystroke: the selection is removed, then
            // the new characters are inserted at the caret. For example, "125" with the caret at 2
            // and "." typed gives "12.5".
            string text = this._PART_TextBox.Text.Remove(this._PART_TextBox.SelectionStart, this._PART_TextBox.SelectionLength).Insert(this._PART_TextBox.CaretIndex, b.Text);
            b.Handled = !this.IsTextAllowed(text, b.Text);
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 粘贴回归值
        private void TextBox_Pasting(object a, DataObjectPastingEventArgs b)
        {
            // Non-text clipboard data is always refused. Text is checked the same way as a
            // keystroke, against the full resulting box text.
            bool dataPresent = b.DataObject.GetDataPresent(typeof(string));
            if (dataPresent)
            {
                string text = (string)b.DataObject.GetData(typeof(string));
                string text2 = this._PART_TextBox.Text.Remove(this._PART_TextBox.SelectionStart, this._PART_TextBox.SelectionLength).Insert(this._PART_TextBox.CaretIndex, text);
                bool flag = !this.IsTextAllowed(text2, text);
                if (flag)
                {
                    b.CancelCommand();
                }
            }
            else
            {
                b.CancelCommand();
            }
            // Set even when the paste was cancelled.
            this.UserInput = true;
        }
        #endregion
        #endregion
        /// <summary>
        /// A plain flag with no change notice. This class only writes it, so derived classes can
        /// tell user edits from values set in code.
        /// </summary>
        protected bool UserInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _userInput;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _userInput = value;
            }
        }

        private bool _userInput;
        #endregion

        /// <summary>
        /// Walks up the logical parents to the first focusable FrameworkElement and makes it the
        /// focused element of this control's focus scope. If no such ancestor exists, null is
        /// passed and the scope's focused element is cleared. The casts assume every logical
        /// ancestor is a FrameworkElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region 

        private void FocusFocusableParent()
        {
            FrameworkElement frameworkElement = (FrameworkElement)this.Parent;
            while (frameworkElement != null && (frameworkElement == null || !frameworkElement.Focusable))
            {
                frameworkElement = (FrameworkElement)frameworkElement.Parent;
            }
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), frameworkElement);
        }
        #endregion
        /// <summary>
        /// Acts only when this control itself holds keyboard focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region
        private void ClearKeyboardFocusIfFocused()
        {
            bool isKeyboardFocused = base.IsKeyboardFocused;
            if (isKeyboardFocused)
            {
                Keyboard.ClearFocus();
            }
        }
        #endregion
    }
}
