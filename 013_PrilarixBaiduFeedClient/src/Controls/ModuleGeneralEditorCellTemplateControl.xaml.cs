/*
 * A cell control that shows a Text value, default empty string, next to an edit button whose
 * visibility comes from EditVisibility, default Visible. A click on JwButtonImage_Edit is
 * re-raised as the EditClick routed event, which bubbles, so an ancestor can handle edits for many
 * cells in one place. The button is passed to the new event args as their source.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleGeneralEditorCellTemplateControl.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleGeneralEditorCellTemplateControl : UserControl
    {
        /// <summary>
        /// 编辑按钮是否可见
        /// </summary>
        public static readonly DependencyProperty EditVisibilityProperty = DependencyProperty.Register(nameof(EditVisibility), typeof(System.Windows.Visibility), typeof(ModuleGeneralEditorCellTemplateControl), new PropertyMetadata(System.Windows.Visibility.Visible));
        /// <summary>
        /// 编辑按钮是否可见
        /// </summary>
        public System.Windows.Visibility EditVisibility
        {
            get { return (System.Windows.Visibility)GetValue(EditVisibilityProperty); }
            set { SetValue(EditVisibilityProperty, value); }
        }


        /// <summary>
        /// 文本
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(ModuleGeneralEditorCellTemplateControl), new PropertyMetadata(string.Empty));
        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    	

        /// <summary>
        /// 编辑按钮点击事件
        /// </summary>
        public static readonly RoutedEvent EditClickEvent = EventManager.RegisterRoutedEvent(nameof(EditClick), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ModuleGeneralEditorCellTemplateControl));
        /// <summary>
        /// 编辑按钮点击事件
        /// </summary>
        public event RoutedEventHandler EditClick
        {
            // add and remove forward to AddHandler and RemoveHandler, so code-attached and
            // XAML-attached handlers both go through the routed event system and also receive
            // EditClick bubbling up from nested instances.
            add { this.AddHandler(EditClickEvent, value); }
            remove { this.RemoveHandler(EditClickEvent, value); }
        }
        public ModuleGeneralEditorCellTemplateControl()
        {
            InitializeComponent();

            // The handler is attached after InitializeComponent because the named button exists
            // only once the markup has loaded.
            this.JwButtonImage_Edit.Click += (sender, e) =>
            {
                // Each click raises a new RoutedEventArgs from this control. The button's own
                // Click event args are not marked handled here, so that Click continues its own
                // routing.
                this.RaiseEvent(new RoutedEventArgs(EditClickEvent, sender));
            };
        }
    }
}
