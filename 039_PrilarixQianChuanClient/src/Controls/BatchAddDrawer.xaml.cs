// The batch drawer that MainControl opens (Button_BatchAdd): no part holds it, so it is written in its
// plainest form from MainControl's calls, around the part's BatchAddMain (its steps: GetValue,
// SetNextStep, SetPreStep, Publish).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 批量操作抽屉
    /// </summary>
    public partial class BatchAddDrawer : UserControl
    {
        private readonly JwDrawer aDrawer;

        private readonly BatchAddMain batchAddMain = new BatchAddMain();

        /// <summary>
        /// 刷新左侧树 (the published accounts)
        /// </summary>
        public Action<int, long> RefreshLeftTree;

        /// <summary>
        /// 渠道数据
        /// </summary>
        public ModuleBatchMarketing ModuleBatchMarketing
        {
            get { return batchAddMain._ModuleBatchMarketing; }
            set { batchAddMain._ModuleBatchMarketing = value; }
        }

        public BatchAddDrawer(JwDrawer aDrawer)
        {
            InitializeComponent();
            this.aDrawer = aDrawer;
            batchAddMain.RefreshLeftTree = (type, key) => RefreshLeftTree?.Invoke(type, key);
            ContentControl_BatchAdd.Content = batchAddMain;
            JwButtonImage_Close.Click += (s, e) => this.aDrawer.IsOpen = false;
            JwButton_Next.Click += JwButton_Next_Click;
            JwButton_Prev.Click += JwButton_Prev_Click;
            JwButton_Submit.Click += JwButton_Submit_Click;
        }

        /// <summary>
        /// 选中的账户
        /// </summary>
        public void SetValue(Dictionary<long, string> accounts)
        {
            batchAddMain.SetAccounts(accounts);
        }

        private void JwButton_Next_Click(object sender, RoutedEventArgs e)
        {
            var result = batchAddMain.GetValue();
            if (result.IsFail)
            {
                TextBlock_Error.Text = result.Fails.Length > 0 ? result.Fails[0].Message : string.Empty;
                return;
            }
            TextBlock_Error.Text = string.Empty;
            batchAddMain.SetNextStep(result.Data);
            SetPage(false);
        }

        private void JwButton_Prev_Click(object sender, RoutedEventArgs e)
        {
            if (batchAddMain.SetPreStep()) SetPage(true);
        }

        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            if (batchAddMain.Publish()) aDrawer.IsOpen = false;
        }

        private void SetPage(bool first)
        {
            JwButton_Next.Visibility = first ? Visibility.Visible : Visibility.Collapsed;
            JwButton_Prev.Visibility = first ? Visibility.Collapsed : Visibility.Visible;
            JwButton_Submit.Visibility = first ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
