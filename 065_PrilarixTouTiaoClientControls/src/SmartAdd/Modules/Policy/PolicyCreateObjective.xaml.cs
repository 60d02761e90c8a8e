/*
 * Sets up a panel's pricing text, download-type options and link panels from the shared
 * BatchAddManager settings at construction. DoWork first applies Pricing and Landing, which decide
 * whether the download-link panel or the landing-page panel is visible. It then attaches a handler
 * so that a later download-type choice switches between those panels. PolicyCreateIdea subscribes
 * to the same download-type group, so both controls react to a single selection.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules.Policy
{
    public partial class PolicyCreateObjective : UserControl
    {
        public PolicyCreateObjective()
        {
            this.InitializeComponent();
            this.DoWork();
        }

        private void DoWork()
        {
            // Only the two listed pricing values overwrite the group's ItemsText; any other value
            // keeps whatever the XAML set.
            switch (BatchAddManager.Pricing)
            {
                case EBatchAddPricing.点击量: this.JwGroupBox_Pricing.ItemsText = "点击量"; break;
                case EBatchAddPricing.展示量: this.JwGroupBox_Pricing.ItemsText = "展示量"; break;
                default:
                    break;
            }
            // LINK shows the landing-page panel, while IOS and Android show the download-link
            // panel. The FirstOnSystemShop check box is hidden for IOS and shown for Android, and
            // LINK or an unlisted Landing leaves it untouched.
            switch (BatchAddManager.Landing)
            {
                case EBatchAddLanding.LINK:
                    {
                        this.JwGroupBox_DownloadType.ItemsText = "应用下载,网站URL";
                        this.StackPanel_DownloadLink.Visibility = Visibility.Collapsed;
                        this.StackPanel_LandingPage.Visibility = Visibility.Visible;
                        break;
                    }
                case EBatchAddLanding.IOS:
                    {
                        this.JwGroupBox_DownloadType.ItemsText = "应用下载,AppStore下载链接";
                        this.StackPanel_DownloadLink.Visibility = Visibility.Visible;
                        this.StackPanel_LandingPage.Visibility = Visibility.Collapsed;
                        this.JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Collapsed;
                        break;
                    }
                case EBatchAddLanding.Android:
                    {
                        this.JwGroupBox_DownloadType.ItemsText = "应用下载,AppStore下载链接";
                        this.StackPanel_DownloadLink.Visibility = Visibility.Visible;
                        this.StackPanel_LandingPage.Visibility = Visibility.Collapsed;
                        this.JwCheckBox_FirstOnSystemShop.Visibility = Visibility.Visible;
                        break;
                    }
                default:
                    break;
            }
            this.JwGroupBox_DownloadType.SelectionChanged += (o, e) =>
            {
                // Key 0 shows the download-link panel and any other key shows the landing page,
                // overriding the layout chosen from Landing above.
                if (this.JwGroupBox_DownloadType.GetSelectedKey<int>() == 0)
                {
                    this.StackPanel_DownloadLink.Visibility = Visibility.Visible;
                    this.StackPanel_LandingPage.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.StackPanel_DownloadLink.Visibility = Visibility.Collapsed;
                    this.StackPanel_LandingPage.Visibility = Visibility.Visible;
                }
            };
            this.JwGroupBox_OpenUrl.SelectionChanged += (o, e) =>
            {
                int flage = this.JwGroupBox_OpenUrl.GetSelectedKey<int>();
            };
        }
    }
}
