using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls.Models;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleObjectLinkSelector (BatchAddPublishItem's batch landing-page edit), written from its caller: the landing
    /// page is either typed links (JwTextBox_OjbectLink, one a line) or the account's site pages (ModuleSitePage_Selector).
    /// The result is read as the caller reads it: LinkType 0 with SelectType 2 carries the links in Value.Tag, LinkType 1
    /// with SitePageType 0 carries the chosen pages in Value.Tag.
    /// </summary>
    public partial class ModuleObjectLinkSelector : UserControlPopup, IResultFilter<ModuleObjectLinkSelectorItem>
    {
        public Result<ModuleObjectLinkSelectorItem> Result { get; private set; } = new Result<ModuleObjectLinkSelectorItem>();

        public ModuleObjectLinkSelector()
        {
            InitializeComponent();
            JwGroupBox_ObjectLink.Selected += a =>
            {
                bool isLink = a == null || a.Key == "0";
                JwTextBox_OjbectLink.Visibility = isLink ? Visibility.Visible : Visibility.Collapsed;
                ModuleSitePage_Selector.Visibility = isLink ? Visibility.Collapsed : Visibility.Visible;
            };
        }

        // The account's pages for the page list, and the plan's current links (a list of links or of site ids).
        public void SetValue(long accountId, object value)
        {
            if (value is List<string> links)
            {
                JwTextBox_OjbectLink.SetValue(links);
            }
            ModuleSitePage_Selector.SetValue(accountId, DataGridSelectionMode.Single, value);
        }

        // The number of plans edited: the number of pasted page names the page list expects.
        public void SetValue(int num)
        {
            ModuleSitePage_Selector.Num(num);
        }

        public Result<ModuleObjectLinkSelectorItem> GetValue()
        {
            if (ModuleSitePage_Selector.Visibility != Visibility.Visible)
            {
                var links = JwTextBox_OjbectLink.GetValue();
                if (links.State != ResultState.Success)
                {
                    return Result.Fail(links.Fails);
                }
                return Result.Success(new ModuleObjectLinkSelectorItem { LinkType = 0, SelectType = 2, Value = new KeyValueItem { Tag = links.Data } });
            }
            var pages = ModuleSitePage_Selector.GetValue();
            if (pages.State != ResultState.Success)
            {
                return Result.Fail(pages.Fails);
            }
            return Result.Success(new ModuleObjectLinkSelectorItem { LinkType = 1, SitePageType = 0, Value = new KeyValueItem { Tag = pages.Data } });
        }

        // The link or pages chosen before: the typed links (LinkType 0) or the site pages (otherwise), as GetValue gives them.
        public void SetValue(ModuleObjectLinkSelectorItem data)
        {
            if (data == null) return;
            JwGroupBox_ObjectLink.SetSelectedByKey(data.LinkType == 0 ? "0" : "1");
            if (data.Value?.Tag is List<string> links)
            {
                JwTextBox_OjbectLink.SetValue(links);
            }
            else if (data.Value?.Tag is List<ModuleSitePageItem> pages)
            {
                ModuleSitePage_Selector.SetValue(pages);
            }
        }

        public override IResult ResultFilter() => GetValue();
    }
}
