/*
 * A WPF user control that wraps a text box with optional wildcard buttons and a length counter.
 * Dependency properties hold its settings, and OnApplyTemplate copies the watermark and three
 * visibility flags onto the named child elements. The constructor hooks TextChanged, so each edit
 * recounts the trimmed text by LengthType and shows the count against MaxLength.
 */
using Prilarix.Control;
using Prilarix.Common;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    public partial class ExEditText : UserControl
    {
        /// <summary>
        /// Copied into MyTextBox only in OnApplyTemplate; this code sets up no binding for it.
        /// </summary>
        public readonly static DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(ExEditText), new PropertyMetadata(string.Empty));
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// This flag and the next two are read only in OnApplyTemplate, where true maps to Visible
        /// and false to Collapsed rather than Hidden, so hidden parts take no layout space.
        /// </summary>
        public readonly static DependencyProperty ShowWildcardWordProperty = DependencyProperty.Register("ShowWildcardWord", typeof(Boolean), typeof(ExEditText), new PropertyMetadata(ValueBoxes.False));
        public bool ShowWildcardWord
        {
            get { return (bool)GetValue(ShowWildcardWordProperty); }
            set { SetValue(ShowWildcardWordProperty, value); }
        }

        public readonly static DependencyProperty ShowWildcardRegionProperty = DependencyProperty.Register("ShowWildcardRegion", typeof(Boolean), typeof(ExEditText), new PropertyMetadata(ValueBoxes.False));
        public bool ShowWildcardRegion
        {
            get { return (bool)GetValue(ShowWildcardRegionProperty); }
            set { SetValue(ShowWildcardRegionProperty, value); }
        }

        public readonly static DependencyProperty ShowTextLengthProperty = DependencyProperty.Register("ShowTextLength", typeof(Boolean), typeof(ExEditText), new PropertyMetadata(ValueBoxes.False));
        public bool ShowTextLength
        {
            get { return (bool)GetValue(ShowTextLengthProperty); }
            set { SetValue(ShowTextLengthProperty, value); }
        }

        public readonly static DependencyProperty ErrorProperty = DependencyProperty.Register("Error", typeof(string), typeof(ExEditText), new PropertyMetadata(string.Empty));
        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        /// <summary>
        /// Chooses how MyTextBox_TextChanged counts: Char counts UTF-16 code units and Byte counts
        /// encoded bytes.
        /// </summary>
        public readonly static DependencyProperty LengthTypeProperty = DependencyProperty.Register("LengthType", typeof(ETextLengthType), typeof(ExEditText), new PropertyMetadata(ETextLengthType.Char));
        public ETextLengthType LengthType
        {
            get { return (ETextLengthType)GetValue(LengthTypeProperty); }
            set { SetValue(LengthTypeProperty, value); }
        }

        /// <summary>
        /// Only handed to the counter as its Total; this code neither limits input by it nor
        /// compares the count with it, and the default 0 is passed on as is.
        /// </summary>
        public readonly static DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(ExEditText), new PropertyMetadata(ValueBoxes.Int0));
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }
        public ExEditText()
        {
            InitializeComponent();
            // InitControl uses the named children that InitializeComponent creates, so it must run
            // second.
            InitControl();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            MyTextBox.Watermark = Watermark;

            if (ShowWildcardWord)
            {
                MyButtonImage_Wildcard_Word.Visibility = Visibility.Visible;
            }
            else
            {
                MyButtonImage_Wildcard_Word.Visibility = Visibility.Collapsed;
            }

            if (ShowWildcardRegion)
            {
                MyButtonImage_Wildcard_Region.Visibility = Visibility.Visible;
            }
            else
            {
                MyButtonImage_Wildcard_Region.Visibility = Visibility.Collapsed;
            }

            if (ShowTextLength)
            {
                MyLabelCount.Visibility = Visibility.Visible;
            }
            else
            {
                MyLabelCount.Visibility = Visibility.Collapsed;
            }
        }

        private void InitControl()
        {
            try
            {
                // A failure here is logged, not thrown, so the control is still built but its
                // counter never updates.
                MyTextBox.TextChanged += MyTextBox_TextChanged;
            }
            catch (Exception ex)
            {
                Prilarix.Common.JwLog.Error("初始化UC真灵查询结果区域事件异常", ex);
            }
        }

        private void MyTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Stays 0 for any LengthType other than Byte or Char.
                int count = 0;
                switch (LengthType)
                {
                    case ETextLengthType.Byte:
                        // Both modes measure the trimmed text, so leading and trailing whitespace
                        // is not counted: "  ab " gives 2 in Char mode.
                        count = GetByteLength(MyTextBox.Text.Trim());
                        break;
                    case ETextLengthType.Char:
                        count = GetCharLength(MyTextBox.Text.Trim());
                        break;
                }

                MyLabelCount.Number = count;
                // Total is refreshed on every edit, so a MaxLength change shows up at the next
                // keystroke.
                MyLabelCount.Total = MaxLength;
            }
            catch (Exception ex)
            {
                Prilarix.Common.JwLog.Error("真灵查询结果区域事件异常", ex);
            }
        }


        private int GetByteLength(string str)
        {
            // The result depends on the runtime's default encoding, so one character can count as
            // more than one byte.
            return System.Text.Encoding.Default.GetByteCount(str);
        }

        private int GetCharLength(string str)
        {
            return str.Length;
        }
    }
}
