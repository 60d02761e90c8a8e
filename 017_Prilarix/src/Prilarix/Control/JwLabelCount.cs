/*
 * A lookless WPF control that holds a number, a total, a minimum total, a unit and a title, with a
 * font weight and a brush each for the number and the total. Its appearance comes from the style
 * found through its default style key. Changing SetStyle swaps the control's Style inside a change
 * callback, either for an empty Style or for a named style fetched from resources. Text and
 * ShowType are plain CLR wrappers over Title and SetStyle, and TextWrapping and TextAlignment are
 * ordinary auto-properties, so none of these four can be a binding target or raise a change
 * notification.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.Control
{
    public class JwLabelCount : System.Windows.Controls.Control
    {
        static JwLabelCount()
        {
            // Points the default style key at this type, so WPF looks up the implicit style for
            // JwLabelCount to supply the template; without it the control gets the base Control
            // style, which has no template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwLabelCount), new FrameworkPropertyMetadata(typeof(JwLabelCount)));
        }
        #region Dependency property

        /// <summary>
        /// Default is also the initial value, and the callback fires only on a real change, so a
        /// new control keeps its default look until SetStyle moves to another tag.
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty =
           DependencyProperty.Register("SetStyle", typeof(JwLabelCountStyleTag), typeof(JwLabelCount), new FrameworkPropertyMetadata(JwLabelCountStyleTag.Default, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, SetStylePropertyChangedCallback));
        public JwLabelCountStyleTag SetStyle
        {
            get { return (JwLabelCountStyleTag)GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }
        private static void SetStylePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as JwLabelCount;
            // A tag with no case here leaves Style as it was.
            switch ((JwLabelCountStyleTag)e.NewValue)
            {
                case JwLabelCountStyleTag.Default:
                    // An explicit Style with no setters; the default style from the style key
                    // still applies beneath it, so this brings back the default look.
                    control.Style = new Style { TargetType = typeof(JwLabelCount) };
                    break;
                case JwLabelCountStyleTag.OnlyTotal:
                    control.Style = ResourceHelper.GetStyle("JwLabelCountStyle_OnlyTotal");
                    break;
            }
        }

        /// <summary>
        /// Number and Total default to 0 and have no coercion, so nothing keeps Number within Total
        /// or above zero.
        /// </summary>
        public static readonly DependencyProperty NumberProperty =
          DependencyProperty.Register("Number", typeof(int), typeof(JwLabelCount), new PropertyMetadata(default(int)));
        public int Number
        {
            get { return (int)GetValue(NumberProperty); }
            set { SetValue(NumberProperty, value); }
        }

        public static readonly DependencyProperty NumberFontWeightProperty =
           DependencyProperty.Register("NumberFontWeight", typeof(FontWeight), typeof(JwLabelCount), new PropertyMetadata(FontWeights.Normal));
        public FontWeight NumberFontWeight
        {
            get { return (FontWeight)GetValue(NumberFontWeightProperty); }
            set { SetValue(NumberFontWeightProperty, value); }
        }

        public static readonly DependencyProperty NumberForegroundProperty =
          DependencyProperty.Register("NumberForeground", typeof(Brush), typeof(JwLabelCount), new PropertyMetadata(Brushes.Black));
        public Brush NumberForeground
        {
            get { return (Brush)GetValue(NumberForegroundProperty); }
            set { SetValue(NumberForegroundProperty, value); }
        }

        /// <summary>
        /// Defaults to -1, unlike the other counts.
        /// </summary>
        public static readonly DependencyProperty TotalMinProperty =
         DependencyProperty.Register("TotalMin", typeof(int), typeof(JwLabelCount), new PropertyMetadata(-1));
        public int TotalMin
        {
            get { return (int)GetValue(TotalMinProperty); }
            set { SetValue(TotalMinProperty, value); }
        }

        public static readonly DependencyProperty TotalProperty =
            DependencyProperty.Register("Total", typeof(int), typeof(JwLabelCount), new PropertyMetadata(default(int)));
        public int Total
        {
            get { return (int)GetValue(TotalProperty); }
            set { SetValue(TotalProperty, value); }
        }

        public static readonly DependencyProperty TotalFontWeightProperty =
            DependencyProperty.Register("TotalFontWeight", typeof(FontWeight), typeof(JwLabelCount), new PropertyMetadata(FontWeights.Normal));
        public FontWeight TotalFontWeight
        {
            get { return (FontWeight)GetValue(TotalFontWeightProperty); }
            set { SetValue(TotalFontWeightProperty, value); }
        }

        public static readonly DependencyProperty TotalForegroundProperty =
          DependencyProperty.Register("TotalForeground", typeof(Brush), typeof(JwLabelCount), new PropertyMetadata(Brushes.Black));
        public Brush TotalForeground
        {
            get { return (Brush)GetValue(TotalForegroundProperty); }
            set { SetValue(TotalForegroundProperty, value); }
        }

        /// <summary>
        /// Unit and Title default to an empty string, so readers get empty text rather than null
        /// until a value is set.
        /// </summary>
        public static readonly DependencyProperty UnitProperty =
            DependencyProperty.Register("Unit", typeof(string), typeof(JwLabelCount), new PropertyMetadata(string.Empty));
        public string Unit
        {
            get { return (string)GetValue(UnitProperty); }
            set { SetValue(UnitProperty, value); }
        }

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(JwLabelCount), new PropertyMetadata(string.Empty));
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        // 036 ModuleProgramIdeaContentNew's view sets the caption as Text: the Title.
        public string Text
        {
            // Text has no dependency property, so a plain XAML attribute reaches Title through
            // this setter, but a binding must target Title itself.
            get { return Title; }
            set { Title = value; }
        }

        // 039 BatchEditPromotionCard's view sets ShowType as a number: the style tag.
        public int ShowType
        {
            // The int is cast without a range check: a number matching no handled tag is still
            // stored, and the switch above leaves Style unchanged; reading returns the tag's
            // underlying number.
            get { return (int)SetStyle; }
            set { SetStyle = (JwLabelCountStyleTag)value; }
        }

        // 039 BatchEditPromotionCard's view sets the caption's wrapping and alignment.
        public TextWrapping TextWrapping { get; set; }
        /// <summary>
        /// Like TextWrapping, this only holds a value and raises no change notification.
        /// </summary>
        public TextAlignment TextAlignment { get; set; }

        #endregion Dependency property

    }
}
