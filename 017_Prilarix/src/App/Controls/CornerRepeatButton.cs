/*
 * Defines a RepeatButton subclass with three extra dependency properties (a point collection, a
 * bitmap image and a corner radius) for its style or template to use. The static constructor
 * registers the three properties and sets the default style key to this type, so WPF looks for a
 * style keyed to CornerRepeatButton instead of the RepeatButton one. Both the static and the
 * instance constructor call Support.StartupHook.Initialize first.
 */
#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 0105
#pragma warning disable 0162
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Windows;
using HwndSource = System.Windows.Interop.HwndSource;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using System.Windows.Media.Effects;
using System.Windows.Forms;
using System.Windows.Resources;
using DataGrid = System.Windows.Controls.DataGrid;
using Button = System.Windows.Controls.Button;

namespace App.Controls
{
    internal class CornerRepeatButton : RepeatButton
    {
        /// <summary>
        /// Backs Points; it is registered with a null default, so Points returns null until a value
        /// is set or bound.
        /// </summary>
        public static readonly new DependencyProperty PointsProperty;
        public PointCollection Points
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (PointCollection)this.GetValue(CornerRepeatButton.PointsProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetValue(CornerRepeatButton.PointsProperty, value);
            }
        }

        /// <summary>
        /// Backs Image_page, which also defaults to null.
        /// </summary>
        public static readonly new DependencyProperty ImagePageProperty;
        public BitmapImage Image_page
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (BitmapImage)this.GetValue(CornerRepeatButton.ImagePageProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetValue(CornerRepeatButton.ImagePageProperty, value);
            }
        }

        /// <summary>
        /// Backs CornerRadius; its default is a zero radius on all four corners.
        /// </summary>
        public static readonly new DependencyProperty CornerRadiusProperty;
        public CornerRadius CornerRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (CornerRadius)this.GetValue(CornerRepeatButton.CornerRadiusProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetValue(CornerRepeatButton.CornerRadiusProperty, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CornerRepeatButton()
        {
            Support.StartupHook.Initialize();
            // Each property's registered name comes from Strings.StringTable, and XAML and
            // bindings resolve the property by that name.
            CornerRepeatButton.PointsProperty = DependencyProperty.Register(Strings.StringTable.oAjdP294dhP(31302), typeof(PointCollection), typeof(CornerRepeatButton), new PropertyMetadata(null));
            CornerRepeatButton.ImagePageProperty = DependencyProperty.Register(Strings.StringTable.oAjdP294dhP(31318), typeof(BitmapImage), typeof(CornerRepeatButton), new PropertyMetadata(null));
            CornerRepeatButton.CornerRadiusProperty = DependencyProperty.Register(Strings.StringTable.oAjdP294dhP(2414), typeof(CornerRadius), typeof(CornerRepeatButton), new PropertyMetadata(new CornerRadius(0.0)));
            // Without this override the control would use the RepeatButton default style and
            // ignore a template written for this type.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CornerRepeatButton), new FrameworkPropertyMetadata(typeof(CornerRepeatButton)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CornerRepeatButton()
        {
            // This runs on every instance construction, in addition to the call in the static
            // constructor.
            Support.StartupHook.Initialize();
        }
    }

}
