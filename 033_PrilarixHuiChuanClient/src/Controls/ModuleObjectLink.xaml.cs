using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls.Models;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 推广对象链接: no part holds this client's popup (013 has its own, on its own item type); the
    /// plainest form of what the plan and objective screens call: link type 0 third-party links
    /// (AddNameCustom), 1 landing pages (AddItemCustom).
    /// </summary>
    public partial class ModuleObjectLink : UserControlPopup, IResultFilter<ModuleObjectLinkItem>
    {
        public long AccId { get; set; }

        public ModuleObjectLink()
        {
            InitializeComponent();
            JwGroupBox_ObjectLink.Selected += item =>
            {
                AddNameCustom_ObjectLink.Visibility = item.Key == "1" ? Visibility.Collapsed : Visibility.Visible;
                AddItemCustom_SiteLink.Visibility = item.Key == "1" ? Visibility.Visible : Visibility.Collapsed;
            };
        }

        public void UpdateCount(int aCount)
        {
            AddNameCustom_ObjectLink.UpdateCount(aCount);
            AddItemCustom_SiteLink.UpdateCount(aCount);
        }

        public void UpdateItems(List<KeyValueItem> aItems)
        {
            AddNameCustom_ObjectLink.UpdateItems(aItems);
            AddItemCustom_SiteLink.UpdateItems(aItems);
        }

        public void ClearItems()
        {
            AddItemCustom_SiteLink.ClearItems();
            AddNameCustom_ObjectLink.UpdateItems(new List<KeyValueItem>());
        }

        public void SetAccountId(long accountId)
        {
            AccId = accountId;
        }

        public Result<ModuleObjectLinkItem> Result { get; private set; } = new Result<ModuleObjectLinkItem>();

        public Result<ModuleObjectLinkItem> GetValue()
        {
            var linkType = JwGroupBox_ObjectLink.GetSelectedKey<int>();
            Dictionary<object, List<KeyValueItem>> siteDic = null;
            if (linkType == 1)
            {
                var siteResult = AddItemCustom_SiteLink.GetValue();
                // AddItemCustom (013) answers in its own Result: its failures are handed on by message.
                if (siteResult.State != Prilarix.Baidu.Feed.Client.Controls.ResultState.Success)
                {
                    return Result.Fail(string.Join("\n", siteResult.Fails.Select(a => a.Message)));
                }
                siteDic = siteResult.Data;
            }
            return Result.Success(new ModuleObjectLinkItem
            {
                LinkType = linkType,
                JfSiteDic = siteDic,
                LinkDic = AddNameCustom_ObjectLink.GetText(),
            });
        }

        public void SetValue(ModuleObjectLinkItem data)
        {
            if (data == null) return;
            JwGroupBox_ObjectLink.SetSelectedByKey(data.LinkType);
            AddNameCustom_ObjectLink.UpdateItems(data.Value);
            AddItemCustom_SiteLink.UpdateItems(data.Value.Select(a => new KeyValueItem { Key = a.Key, Value = a.Value }).ToList());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
