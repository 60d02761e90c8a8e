/*
 * A popup for choosing a plan's target URLs in one of two modes, picked by the selected group box
 * tab. Tab 0 takes typed links from PlanTargetUrl. Any other tab takes module site pages from
 * PlanSiteUrl, whose pages are added through a selection dialog opened by the item-select event.
 * SetValue splits stored entries into typed links and site ids, reloads the site pages for the
 * account and chooses the tab. GetValue turns the active tab back into UrlType entries.
 */
using Prilarix.Common.Extensions;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;
using ModuleSitePage = Prilarix.LanmeNia.Client.Controls.ModuleSitePage;

namespace Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor
{
    /// <summary>
    /// TargetUrl.xaml 的交互逻辑
    /// </summary>
    public partial class TargetUrl : UserControlPopup, IResultFilter<List<UrlType>>
    {
        /// <summary>
        /// Account id and plan name are the key and label of the single group that PlanSiteUrl is
        /// always given.
        /// </summary>
        private long Accid = -1;
        private string Aplanname = "";
        public Result<List<UrlType>> Result { get; private set; } = new Result<List<UrlType>>();

        public TargetUrl(long accId, string aplanname)
        {
            InitializeComponent();
            Accid = accId;
            Aplanname = aplanname;
            PlanSiteUrl.ItemSelectClickEvent += PlanSiteUrl_SitePageSelectClickEvent;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取界面数据
        /// </summary>
        /// <returns></returns>
        public Result<List<UrlType>> GetValue()
        {

            List<UrlType> data = new List<UrlType>();

            // Only the selected tab is read; entries on the other tab are left out of the result.
            if (JwGroupBox_Url.SelectedIndex == 0)
            {

                List<string> mdata = new List<string>();
                mdata = PlanTargetUrl.GetValue().Data;

                // Blank lines are dropped first, so a list with only empty entries fails like an
                // empty one.
                mdata.RemoveAll(s => string.IsNullOrEmpty(s));

                if (mdata == null || mdata.Count == 0)
                {
                    return Result.Fail("请输入以http://或https://开头的链接地址");
                }
                foreach (string item in mdata)
                {
                    // Typed links carry a null siteId; SetValue treats null or 0 as a typed link
                    // when reading them back.
                    data.Add(new UrlType() { siteId = null, targetUrl = item });
                }
            }
            else
            {
                Dictionary<object, List<KeyValueItem>> mdata = new Dictionary<object, List<KeyValueItem>>();
                mdata = PlanSiteUrl.GetValue().Data;
                if (mdata == null || mdata.Count == 0)
                {
                    return Result.Fail("请选择模块网址");
                }

                foreach (var mkey in mdata.Keys)
                {
                    var mList = mdata[mkey];
                    foreach (var mitem in mList)
                    {
                        // Each item's Tag is read back as a ModuleSitePageItem; its Id and
                        // PublicUrl become the entry.
                        var mSitePage = mitem.Tag as ModuleSitePageItem;

                        data.Add(new UrlType() { siteId = mSitePage.Id, targetUrl = mSitePage.PublicUrl });

                    }
                }

            }

            return Result.Success(data);

        }

        /// <summary>
        /// urltype
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<UrlType> data)
        {
            // With no stored entries, the site list gets an empty account group and the typed-link
            // list is not touched.
            if (data == null || data.Count == 0)
            {
                PlanSiteUrl.UpdateItems(new List<KeyValueItem>() { new KeyValueItem() { Key = Accid.ToString(), Value = Aplanname } });
                return;
            }
            List<string> mseturldata = new List<string>();
            List<long> siteId = new List<long>();

            List<KeyValueItem> msiteitems = new List<KeyValueItem>();

            foreach (var item in data)
            {
                // Entries with no site id go to the typed-link list; all others are looked up as
                // site pages.
                if (item.siteId == null || item.siteId == 0)
                {
                    mseturldata.Add(item.targetUrl);
                    continue;
                }

                siteId.Add(item.siteId.Value);

            }

            List<ModuleSitePageItem> modulepage = DataHelper.GetSitePages(Accid, new object[] { siteId });
            // 移除已删除的（招启编辑界面中要处理这种情况）
            modulepage = modulepage.FindAll(s => siteId.Contains(s.Id));


            PlanTargetUrl.SetValue(mseturldata);
            // Tab 0 is chosen when typed links exist, but any site page found later switches to
            // tab 1. With two links and one page that still exists, both lists are filled and tab
            // 1 shows.
            if (mseturldata.Count > 0)
                JwGroupBox_Url.SelectedIndex = 0;

            if (modulepage.Count > 0)
            {
                JwGroupBox_Url.SelectedIndex = 1;
                // The found pages are stored as an array in the group's Tag so PlanSiteUrl can
                // show them under the account group.
                msiteitems.Add(new KeyValueItem() { Key = Accid.ToString(), Value = Aplanname, Tag = modulepage.ToArray() });
                PlanSiteUrl.UpdateItems(msiteitems);
            }
            else
            {
                PlanSiteUrl.UpdateItems(new List<KeyValueItem>() { new KeyValueItem() { Key = Accid.ToString(), Value = Aplanname } });
            }

        }

        /// <summary>
        /// 处理a中设置信息点击事件
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private List<KeyValueItem> PlanSiteUrl_SitePageSelectClickEvent(object a)
        {
            // Extended selection lets several module pages be picked in one dialog.
            ModuleSitePage page = new ModuleSitePage(Accid, DataGridSelectionMode.Extended);
            if (ShellWindow.PopupShowDialog("模块网址", page, Window.GetWindow(this)) && page.Result.State == EResultState.Success)
            {
                // Each chosen page becomes an item with its Id, Name and the page object itself. A
                // cancelled or failed dialog returns an empty list, which adds nothing.
                return page.Result.Data.Select(s => new KeyValueItem(s.Id, s.Name, s)).ToList();
            }
            return new List<KeyValueItem>();
        }

        /// <summary>
        /// 启用/禁用全部
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowAllSet(bool isShow = false)
        {
            // The default of false hides the "all" check box; only true shows it.
            if (isShow)
            {
                JwCheckBox_AllSet.Visibility = Visibility.Visible;
            }
            else
            {
                JwCheckBox_AllSet.Visibility = Visibility.Collapsed;
            }
        }
    }
}
