/*
 * Defines WPF control subclasses that carry extra dependency properties for images, margins,
 * brushes and text. Most of them override the default style key in a static constructor, so WPF
 * looks for a style keyed by the subclass instead of by its base control. The properties hold no
 * logic of their own; they only store values that a style's template can bind to.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using TextBox = System.Windows.Controls.TextBox;
using RichTextBox = System.Windows.Controls.RichTextBox;
using Binding = System.Windows.Data.Binding;
using Rect = System.Windows.Rect;
using Panel = System.Windows.Controls.Panel;
using Application = System.Windows.Application;
using Image = System.Windows.Controls.Image;
using MessageBox = System.Windows.MessageBox;
using Control = System.Windows.Controls.Control;
using CheckBox = System.Windows.Controls.CheckBox;
using DragDropEffects = System.Windows.DragDropEffects;
using DragEventHandler = System.Windows.DragEventHandler;
using Stretch = System.Windows.Media.Stretch;
using Size = System.Windows.Size;

namespace Prilarix.Control
{
    /// <summary>
    /// A Button with optional images on its left and right, each with its own margin.
    /// </summary>
    public class JwButtonLabel:System.Windows.Controls.Button
    {
        static JwButtonLabel()
        {
            // Without this override, WPF would resolve Button's default style, and a style written
            // for this type would not apply by default.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwButtonLabel), new FrameworkPropertyMetadata(typeof(JwButtonLabel)));
        }



        public System.Windows.Media.Imaging.BitmapImage LeftImage
        {
            get { return (BitmapImage)GetValue(LeftImageProperty); }
            set { SetValue(LeftImageProperty, value); }
        }

        /// <summary>
        /// The default is null, so there is no left image until one is set.
        /// </summary>
        public static readonly DependencyProperty LeftImageProperty =
                DependencyProperty.Register("LeftImage", typeof(BitmapImage), typeof(JwButtonLabel), new PropertyMetadata(null));

        public System.Windows.Thickness LeftImageMargin
        {
            get { return (Thickness)GetValue(LeftImageMarginProperty); }
            set { SetValue(LeftImageMarginProperty, value); }
        }

        /// <summary>
        /// The Thickness order is left, top, right, bottom, so the default is 10 on the right side
        /// only.
        /// </summary>
        public static readonly DependencyProperty LeftImageMarginProperty =
            DependencyProperty.Register("LeftImageMargin", typeof(Thickness), typeof(JwButtonLabel), new PropertyMetadata((new Thickness(0, 0, 10, 0))));



        public System.Windows.Media.Imaging.BitmapImage RightImage
        {
            get { return (BitmapImage)GetValue(RightImageProperty); }
            set { SetValue(RightImageProperty, value); }
        }

        public static readonly DependencyProperty RightImageProperty =
                DependencyProperty.Register("RightImage", typeof(BitmapImage), typeof(JwButtonLabel), new PropertyMetadata(null));

        public System.Windows.Thickness RightImageMargin
        {
            get { return (Thickness)GetValue(RightImageMarginProperty); }
            set { SetValue(RightImageMarginProperty, value); }
        }

        /// <summary>
        /// This has the same default as LeftImageMargin: 0, 0, 10, 0.
        /// </summary>
        public static readonly DependencyProperty RightImageMarginProperty =
            DependencyProperty.Register("RightImageMargin", typeof(Thickness), typeof(JwButtonLabel), new PropertyMetadata((new Thickness(0, 0, 10, 0))));
        

    }

    /// <summary>
    /// A RadioButton that adds no properties and differs only in the default style key it resolves.
    /// </summary>
    public class JwRadioButtonLabel : System.Windows.Controls.RadioButton
    {

        static JwRadioButtonLabel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwRadioButtonLabel), new FrameworkPropertyMetadata(typeof(JwRadioButtonLabel)));
        }
    }

    /// <summary>
    /// A Button that carries a single image together with its margin, stretch mode and size.
    /// </summary>
    public class JwButtonLine : System.Windows.Controls.Button
    {

        public static readonly DependencyProperty ButtonImageProperty =
            DependencyProperty.Register("ButtonImage", typeof(BitmapImage), typeof(JwButtonLine),
                new PropertyMetadata(null));

        public BitmapImage ButtonImage
        {
            get { return (BitmapImage)GetValue(ButtonImageProperty); }
            set { SetValue(ButtonImageProperty, value); }
        }

        /// <summary>
        /// The default is a uniform margin of 5 on all four sides.
        /// </summary>
        public static readonly DependencyProperty ButtonImageMarginProperty =
            DependencyProperty.Register("ButtonImageMargin", typeof(Thickness), typeof(JwButtonLine), new PropertyMetadata(new Thickness(5)));

        public Thickness ButtonImageMargin
        {
            get { return (Thickness)GetValue(ButtonImageMarginProperty); }
            set { SetValue(ButtonImageMarginProperty, value); }
        }


        /// <summary>
        /// Stretch.None keeps an image at its natural size when a template applies this value.
        /// </summary>
        public static readonly DependencyProperty ImageStretchProperty =
            DependencyProperty.Register("ImageStretch", typeof(Stretch), typeof(JwButtonLine), new PropertyMetadata(Stretch.None));


        public Stretch ImageStretch
        {
            get { return (Stretch)GetValue(ImageStretchProperty); }
            set { SetValue(ImageStretchProperty, value); }
        }

        /// <summary>
        /// The default is written as 0.0 because registration throws when the default's type, such
        /// as int 0, differs from the registered double.
        /// </summary>
        public static readonly DependencyProperty ImageHeightProperty =
        DependencyProperty.Register("ImageHeight", typeof(double), typeof(JwButtonLine),
            new PropertyMetadata(0.0));

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        /// <summary>
        /// This has the same double-typed default of 0.0 as ImageHeight.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
        DependencyProperty.Register("ImageWidth", typeof(double), typeof(JwButtonLine),
            new PropertyMetadata(0.0));

        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        static JwButtonLine()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwButtonLine),
                new FrameworkPropertyMetadata(typeof(JwButtonLine)));
        }
    }

    /// <summary>
    /// A CheckBox with an extra brush intended for its checked state.
    /// </summary>
    public class JwCheckBoxCustom : System.Windows.Controls.CheckBox
    {
        /// <summary>
        /// No metadata is given, so the default value is null.
        /// </summary>
        public static readonly DependencyProperty CheckedForegroundProperty =
            DependencyProperty.Register("CheckedForeground", typeof(Brush), typeof(JwCheckBoxCustom));

        public Brush CheckedForeground
        {
            get { return (Brush)GetValue(CheckedForegroundProperty); }
            set { SetValue(CheckedForegroundProperty, value); }
        }

        static JwCheckBoxCustom()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwCheckBoxCustom),
                new FrameworkPropertyMetadata(typeof(JwCheckBoxCustom)));
        }
    }

    /// <summary>
    /// A ComboBox with an icon and a text value. Unlike the other classes here, it has no static
    /// constructor overriding the default style key, so it keeps ComboBox's default style.
    /// </summary>
    public class JwComboBoxImage : System.Windows.Controls.ComboBox
    {

        /// <summary>
        /// AffectsRender makes any change to Icon invalidate rendering. The trailing null means no
        /// change callback runs.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(BitmapImage), typeof(JwComboBoxImage),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, null));

        public BitmapImage Icon
        {
            get { return (BitmapImage)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// This uses the same null default and render-invalidating option as Icon.
        /// </summary>
        public static readonly DependencyProperty CTextProperty =
        DependencyProperty.Register("CText", typeof(string), typeof(JwComboBoxImage),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, null));

        public string CText
        {
            get { return (string)GetValue(CTextProperty); }
            set { SetValue(CTextProperty, value); }
        }
    }

}
