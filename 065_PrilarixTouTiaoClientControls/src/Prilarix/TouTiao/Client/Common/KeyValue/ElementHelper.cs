// Stand-in for the KeyValue ElementHelper attached properties that BatchAddPolicy.xaml sets and no part holds:
// Key, IsMenu, Group, ToolTip, Watermark and IsReadOnly, each kept on the element and handed to the
// element's own property where it has one.
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.TouTiao.Client.Common.KeyValue
{
    public static class ElementHelper
    {
        public static readonly DependencyProperty KeyProperty = DependencyProperty.RegisterAttached("Key", typeof(string), typeof(ElementHelper), new PropertyMetadata(null, (d, e) =>
        {
            if (d is ContentControl control && !string.IsNullOrEmpty(e.NewValue as string))
            {
                control.Content = e.NewValue;
            }
        }));
        public static string GetKey(DependencyObject d) { return (string)d.GetValue(KeyProperty); }
        public static void SetKey(DependencyObject d, string value) { d.SetValue(KeyProperty, value); }

        public static readonly DependencyProperty IsMenuProperty = DependencyProperty.RegisterAttached("IsMenu", typeof(bool), typeof(ElementHelper), new PropertyMetadata(false));
        public static bool GetIsMenu(DependencyObject d) { return (bool)d.GetValue(IsMenuProperty); }
        public static void SetIsMenu(DependencyObject d, bool value) { d.SetValue(IsMenuProperty, value); }

        public static readonly DependencyProperty GroupProperty = DependencyProperty.RegisterAttached("Group", typeof(string), typeof(ElementHelper), new PropertyMetadata(null));
        public static string GetGroup(DependencyObject d) { return (string)d.GetValue(GroupProperty); }
        public static void SetGroup(DependencyObject d, string value) { d.SetValue(GroupProperty, value); }

        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.RegisterAttached("ToolTip", typeof(string), typeof(ElementHelper), new PropertyMetadata(null, (d, e) =>
        {
            if (d is FrameworkElement element)
            {
                element.ToolTip = e.NewValue;
            }
        }));
        public static string GetToolTip(DependencyObject d) { return (string)d.GetValue(ToolTipProperty); }
        public static void SetToolTip(DependencyObject d, string value) { d.SetValue(ToolTipProperty, value); }

        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.RegisterAttached("Watermark", typeof(string), typeof(ElementHelper), new PropertyMetadata(null, (d, e) =>
        {
            if (d is JwTextBox textBox)
            {
                textBox.Watermark = e.NewValue as string;
            }
        }));
        public static string GetWatermark(DependencyObject d) { return (string)d.GetValue(WatermarkProperty); }
        public static void SetWatermark(DependencyObject d, string value) { d.SetValue(WatermarkProperty, value); }

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.RegisterAttached("IsReadOnly", typeof(bool), typeof(ElementHelper), new PropertyMetadata(false, (d, e) =>
        {
            if (d is TextBoxBase textBox)
            {
                textBox.IsReadOnly = (bool)e.NewValue;
            }
        }));
        public static bool GetIsReadOnly(DependencyObject d) { return (bool)d.GetValue(IsReadOnlyProperty); }
        public static void SetIsReadOnly(DependencyObject d, bool value) { d.SetValue(IsReadOnlyProperty, value); }
    }
}
