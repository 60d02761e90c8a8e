/*
 * A WPF toggle button whose look is picked through the SetStyle enum and which carries image,
 * sizing, loading and spinner values as dependency properties. Changing SetStyle runs a callback
 * that replaces the Style property, either with an empty style or with a named style fetched from
 * ResourceHelper. The other properties have no change callbacks, and nothing in this class reads
 * them. The static constructor sets the default style key to this type so that WPF looks up a
 * theme style for it.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    public class JwButtonToggle : ToggleButton
    {
        #region 依赖属性

        /// <summary>
        /// A new style can change the button's size, so the metadata flags mark both this control
        /// and its parent for new measure and arrange passes whenever the value changes.
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty = DependencyProperty.Register(
            nameof(SetStyle), typeof(JwButtonToggleStyleTag), typeof(JwButtonToggle),
            new FrameworkPropertyMetadata(
                JwButtonToggleStyleTag.Default,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                FrameworkPropertyMetadataOptions.AffectsParentArrange,
                (a, b) =>
                {
                    // The property is registered with JwButtonToggle as its owner, so the object
                    // passed to the callback is the button whose value changed.
                    var self = a as JwButtonToggle;
                    // The old value is ignored. A value that matches none of the cases leaves
                    // Style as it was.
                    switch ((JwButtonToggleStyleTag)b.NewValue)
                    {
                        case JwButtonToggleStyleTag.Default:
                            // Swaps out any style chosen earlier for an empty one with no setters,
                            // which drops the look of the previously chosen named style.
                            self.Style = new Style { TargetType = typeof(JwButtonToggle) };
                            break;
                        case JwButtonToggleStyleTag.Light:
                            // The enum member's name is the lookup key. For example, Light asks
                            // ResourceHelper for the style named "Light", and the next two cases
                            // work the same way.
                            self.Style = ResourceHelper.GetStyle(nameof(JwButtonToggleStyleTag.Light));
                            break;
                        case JwButtonToggleStyleTag.HighlightBorder:
                            self.Style = ResourceHelper.GetStyle(nameof(JwButtonToggleStyleTag.HighlightBorder));
                            break;
                        case JwButtonToggleStyleTag.Label:
                            self.Style = ResourceHelper.GetStyle(nameof(JwButtonToggleStyleTag.Label));
                            break;
                    }
                })
        );

        public JwButtonToggleStyleTag SetStyle
        {
            get => (JwButtonToggleStyleTag)GetValue(SetStyleProperty);
            set => SetValue(SetStyleProperty, value);
        }

        /// <summary>
        /// Defaults to false. Setting it only stores the flag, because no callback runs on change.
        /// </summary>
        public static readonly DependencyProperty IsLoadingProperty =
            DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(JwButtonToggle),
                new PropertyMetadata(false));

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        /// <summary>
        /// Image and ImageHover both default to null, and this class does nothing to check that
        /// they are set.
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register(nameof(Image), typeof(BitmapImage), typeof(JwButtonToggle),
                new PropertyMetadata(null));

        public BitmapImage Image
        {
            get => (BitmapImage)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public static readonly DependencyProperty ImageHoverProperty =
            DependencyProperty.Register(nameof(ImageHover), typeof(BitmapImage), typeof(JwButtonToggle),
                new PropertyMetadata(null));

        public BitmapImage ImageHover
        {
            get => (BitmapImage)GetValue(ImageHoverProperty);
            set => SetValue(ImageHoverProperty, value);
        }

        // 设置图片如何缩放以适应按钮
        public static readonly DependencyProperty ImageStretchProperty =
            DependencyProperty.Register(nameof(ImageStretch), typeof(Stretch), typeof(JwButtonToggle),
                new PropertyMetadata(Stretch.None));

        public Stretch ImageStretch
        {
            get => (Stretch)GetValue(ImageStretchProperty);
            set => SetValue(ImageStretchProperty, value);
        }

        /// <summary>
        /// ImageHeight and ImageWidth both default to -1.0. No validation or callback is attached,
        /// so any double, including negatives, is stored as given.
        /// </summary>
        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register(nameof(ImageHeight), typeof(double), typeof(JwButtonToggle),
                new PropertyMetadata(-1.0));

        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register(nameof(ImageWidth), typeof(double), typeof(JwButtonToggle),
                new PropertyMetadata(-1.0));

        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        #endregion

        #region 图标加载 Loading 相关定义 (可自定义图标和动画)

        public double SpinnerDuration
        {
            get => (double)GetValue(SpinnerDurationProperty);
            set => SetValue(SpinnerDurationProperty, value);
        }

        /// <summary>
        /// Defaults to 2.0 and has no callback. This class applies no range check to the value.
        /// </summary>
        public static readonly DependencyProperty SpinnerDurationProperty =
            DependencyProperty.Register(nameof(SpinnerDuration), typeof(double),
                typeof(JwButtonToggle),
                new PropertyMetadata(2.0));


        public PathIcon SpinnerIcon
        {
            get => (PathIcon)GetValue(SpinnerIconProperty);
            set => SetValue(SpinnerIconProperty, value);
        }

        /// <summary>
        /// When no icon is assigned, the default is PathIcon.Loading.
        /// </summary>
        public static readonly DependencyProperty SpinnerIconProperty =
            DependencyProperty.Register(nameof(SpinnerIcon), typeof(PathIcon), typeof(JwButtonToggle),
                new PropertyMetadata(PathIcon.Loading));

        #endregion

        #region 构造函数

        static JwButtonToggle()
        {
            // Without this override, WPF would look up the ToggleButton theme style, and this
            // control would get the base toggle's template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwButtonToggle),
                new FrameworkPropertyMetadata(typeof(JwButtonToggle)));
        }

        #endregion
    }
}
