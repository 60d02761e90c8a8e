/*
 * A repeat button that carries a point collection and a corner radius as dependency properties, so
 * that a style keyed to this type can draw a pointed outline from them.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Prilarix.Control.PointedButtons
{
    internal class PointedRepeatButton : RepeatButton
    {
        /// <summary>
        /// Defaults to null and has no change callback, so a template sees a shape only once a
        /// collection is set and it reads the value through a binding.
        /// </summary>
        public static readonly DependencyProperty PointsProperty = DependencyProperty.Register(
            "Points",
            typeof(PointCollection),
            typeof(PointedRepeatButton),
            new PropertyMetadata(null));
        /// <summary>
        /// A zero default gives square corners until a radius is set.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(PointedRepeatButton), new PropertyMetadata(new CornerRadius(0.0)));

        public PointCollection Points
        {
            get
            {
                return (PointCollection)this.GetValue(PointedRepeatButton.PointsProperty);
            }
            set
            {
                this.SetValue(PointedRepeatButton.PointsProperty, value);
            }
        }

        public CornerRadius CornerRadius
        {
            get
            {
                return (CornerRadius)this.GetValue(PointedRepeatButton.CornerRadiusProperty);
            }
            set
            {
                this.SetValue(PointedRepeatButton.CornerRadiusProperty, value);
            }
        }


        static PointedRepeatButton()
        {
          
            // Keys the default style to this type, so WPF looks up a theme style for
            // PointedRepeatButton instead of using RepeatButton's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PointedRepeatButton), new FrameworkPropertyMetadata(typeof(PointedRepeatButton)));
        }
    }
}
