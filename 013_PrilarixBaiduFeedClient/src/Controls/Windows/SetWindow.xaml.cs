/*
 * Shows a given user control inside a window's content grid with a close button, and lets the
 * title bar drag the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.Windows
{
    /// <summary>
    /// SetWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SetWindow : Prilarix.Control.JwWindowBase
    {
        /// <summary>
        /// This constructor hosts no control and does not turn on title-bar dragging.
        /// </summary>
        public SetWindow()
        {
            InitializeComponent();
            Button_Close.Click += Button_Close_Click;
        }

        public SetWindow(UserControl control)
        {
            InitializeComponent();
            // A WPF element can have only one parent, so the same control instance cannot be
            // placed in two windows.
            Grid_Content.Children.Add(control);
            Button_Close.Click += Button_Close_Click;
            //鼠标左键按下时, Window可以随鼠标移动  
            this.Border_Title.MouseLeftButtonDown += delegate { DragMove(); };
        }


        /// <summary>
        ///     关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
