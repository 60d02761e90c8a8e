/*
 * Shows a delete confirmation with the item count and type, and reports the user's answer as the
 * DialogResult of the SetWindow that hosts it: true for the confirm button, false for the cancel
 * button.
 */
using Prilarix.Baidu.Feed.Client.Controls.Windows;
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;


namespace Prilarix.Baidu.Feed.Client.Controls.Delete
{
    /// <summary>
    /// DeleteTip.xaml 的交互逻辑
    /// </summary>
    public partial class DeleteTip : UserControl
    {
        public DeleteTip()
        {
            InitializeComponent();
        }
        public DeleteTip(int dataCount, string dataType)
            : this()
        {
            Lable_Tip.Content = string.Format("删除{0}的提示", dataType);
            Label_SelCount3.Content = string.Format("确认删除{0}吗？", dataType);
            Label_SelCount2.Content = dataCount;
            // With nothing to delete, an error text is shown and the confirm button is disabled,
            // so the dialog can only end with a false result.
            if(dataCount<=0)
            {
                InitErrorTip(string.Format("没有可删除的{0}！",dataType));
                Button_Yes.IsEnabled = false;
            }            
            AddEvent();
        }

        private void AddEvent()
        {
            Button_Yes.Click += new RoutedEventHandler(OnSetSureButtonClick);
            Button_No.Click += new RoutedEventHandler(OnSetCancelButtonClick);
        }

        private void OnSetCancelButtonClick(object sender, RoutedEventArgs e)
        {
            // GetWindow gives null when the control is not inside a window, and in WPF setting
            // DialogResult needs a window opened through ShowDialog.
            SetWindow window = (SetWindow)Window.GetWindow(this);
            if (window != null)
            {
                window.DialogResult = false;
                window.Close();
            }
        }

        private void OnSetSureButtonClick(object sender, RoutedEventArgs e)
        {
            SetWindow window = (SetWindow)Window.GetWindow(this);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
        }

        private void InitErrorTip(string errorTip)
        {
            this.Label_ErrorTip.Content = errorTip;
        }
    }
}
