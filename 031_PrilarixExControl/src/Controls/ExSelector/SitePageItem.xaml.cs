/*
 * Shows one account as a labeled row whose button opens a site-page popup for that account and
 * remembers the URL chosen there. The constructor fills the label and wires the click handler.
 * Site_Click passes the stored account and page-lookup callback to SitePageItemSelector, and on a
 * successful, non-null result it stores the URL that GetUrl later returns.
 */
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;

namespace Prilarix.ExControl.Controls.ExSelector
{
    /// <summary>
    /// SitePageItem.xaml 的交互逻辑
    /// </summary>
    public partial class SitePageItem : UserControl
    {
        private AccItem Acc;
        private Func<long, List<SitePageModel>> GetSitePage;
        private Window ParentWindow;
        string Url;
        public SitePageItem(AccItem aAcc, Func<Int64, List<SitePageModel>> mGetSitePage, Window aWindow)
        {
            InitializeComponent();
            this.Acc = aAcc;
            this.GetSitePage = mGetSitePage;
            this.ParentWindow = aWindow;
            this.JwLabel_AccName.Content = $"{this.Acc.AName}：";
            // Tag holds the bare account name, while Content adds a trailing full-width colon.
            this.JwLabel_AccName.Tag = this.Acc.AName;
            this.JwButton_Site.Click += Site_Click;
        }

        private void Site_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SitePageItemSelector selector = new SitePageItemSelector(this.Acc, this.GetSitePage);
                if (ExShellWindow.PopupShowDialog($"域名选择咯～",
                    selector,
                    ParentWindow))
                {
                    // A confirmed dialog is not enough: a missing result, a non-success state or
                    // null data leaves the previous URL and button text unchanged.
                    if (selector.ExResult == null || selector.ExResult.State != ExResultState.Success || selector.ExResult.Data == null)
                    {
                        return;
                    }
                    else
                    {
                        // 设置按钮文本
                        this.Url = selector.ExResult.Data;
                        this.JwButton_Site.Content = this.Url;
                        this.JwButton_Site.ToolTip = this.Url;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LoggerProvider.Logger.Error($"域名配置 Site_Click 出错！ ", ex);
            }
        }

        /// <summary>
        /// Returns null until a choice has been confirmed in the popup.
        /// </summary>
        public string GetUrl()
        {
            return this.Url;
        }
    }
}
