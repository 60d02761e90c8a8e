/*
 * Extends the WPF radio button with an integer PublishStatus dependency property, defaulting to 0,
 * so XAML styles, triggers and bindings can read or set it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
    public class MyRadioButton : RadioButton
    {
        #region 依赖属性

        public static readonly DependencyProperty PublishStatusProperty = DependencyProperty.Register("PublishStatus", typeof(int), typeof(MyRadioButton), new PropertyMetadata(0));

        public int PublishStatus
        {
            // Bindings and styles set the value through the dependency property directly,
            // bypassing this wrapper, so logic added here would not run for them.
            get { return (int)GetValue(PublishStatusProperty); }
            set { SetValue(PublishStatusProperty, value); }
        }
        #endregion
    }
}
