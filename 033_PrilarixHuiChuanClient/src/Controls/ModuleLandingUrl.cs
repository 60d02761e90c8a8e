/*
 * Provides a popup that collects landing pages for one or more rows, either as chosen site pages
 * or as typed URLs. The host calls SetSource first: it stores the rows, shows or hides the
 * edit-mode and target choices, and pre-fills the inputs from a single row's first objective.
 * Selection handlers switch the panels between five URL boxes, a multi-line text box and a site
 * page picker. GetValue reads only the inputs that match the current choices into a
 * MuiltyLandingUrl, and it fails if no site, URL or URL line was collected; ResultFilter returns
 * that same result.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EComplate = Prilarix.HuiChuan.Client.Controls.ResultState;
using ModuleSitePage = Prilarix.LanmeNia.Client.Controls.ModuleSitePage;
using UCAddPlan = Prilarix.HuiChuan.Client.Control.UCAddPlan;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 着陆页
    /// </summary>
    public partial class ModuleLandingUrl : Prilarix.HuiChuan.Client.Controls.UserControlPopup, IResultFilter<MuiltyLandingUrl>
    {
        public ModuleLandingUrl()
        {
            // Result is created before InitializeComponent, so it is never null when GetValue or
            // ResultFilter build a success or failure from it.
            Result = new Result<MuiltyLandingUrl>();
            InitializeComponent();
            JwButton_SitePages.Click += JwButton_Click_Click;
            JwGroupBox_ObjectLink.Selected += JwGroupBox_ObjectLink_Selected;
            JwGroupBox_ChangeType.Selected += JwGroupBox_ChangeType_Selected;
        }

        /// <summary>
        /// Rows passed in through SetSource. Until SetSource runs this is null, and the handlers
        /// that read it throw; their catch blocks log the exception.
        /// </summary>
        List<MFastAdd> _source;

        /// <summary>
        /// 站点页面
        /// </summary>            
        private void JwButton_Click_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The picker is scoped to the first row's account. UpdateEditState disables the
                // target choice when rows come from different accounts, so a single account is
                // expected to apply here.
                long acc = MyConvert.ToLong(_source[0].AccountId);
                // Extended selection mode lets the user pick several site pages in one dialog.
                var win = new ModuleSitePage(acc, (System.Windows.Controls.DataGridSelectionMode.Extended));
                bool? dialogResult = ShellWindow.PopupShowDialog("选择站点页面.", win, Window.GetWindow(this));
                if (dialogResult == true)
                {
                    if (win.Result.State != EComplate.Success)
                    {
                        return;
                    }
                    if (win.Result.Data == null)
                    {
                        return;
                    }
                    // Each picked page becomes an item with its Id as key, its Name as text and
                    // the page object as tag. SetDataSource then puts these items in the box in
                    // place of whatever it showed before.
                    List<Prilarix.Common.KeyValueItem> sitePages = win.Result.Data.Select(a => new Prilarix.Common.KeyValueItem(a.Id, a.Name, a)).ToList();
                    JwSelectBox_SitePages.SetDataSource(sitePages);
                }
            }
            catch (Exception ex)
            {
                App.Log.Logger.Error("着陆页选择站点异常", ex);
            }
        }
        /// <summary>
        /// 对象变化
        /// </summary>
        private void UpdateEditState(List<MFastAdd> aSource)
        {
            try
            {
                //单选时不需要，多修改时显示
                if (aSource.Count == 1)
                {

                    // With one row there is nothing to merge, so the choice between overwriting
                    // and one-to-many editing is hidden.
                    JwGroupBox_EditType.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_EditType.Visibility = Visibility.Visible;
                }
                //账户不一样的时候，不能修改方案对象
                if (aSource.GroupBy(a => a.AccountId).Count() > 1)
                {
                    JwGroupBox_ObjectLink.IsEnabled = false;
                }
                else
                {
                    JwGroupBox_ObjectLink.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                App.Log.Logger.Error("着陆页选择超链出错.", ex);
            }
        }
        /// <summary>
        /// 编辑方式
        /// </summary>
        private void JwGroupBox_ChangeType_Selected(Prilarix.Common.KeyValueItem a)
        {
            try
            {
                // Edit mode only matters for typed URLs, so the site page picker is hidden
                // whichever mode is picked.
                JwSelectBox_SitePages.Visibility = Visibility.Collapsed;
                //覆盖写入
                if (MyConvert.ToInt(a.Key) == 0)
                {
                    Panel_TargetUrls.Visibility = Visibility.Visible;
                    JwTextBoxRich.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Panel_TargetUrls.Visibility = Visibility.Collapsed;
                    JwTextBoxRich.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                App.Log.Logger.Error("着陆页设置.", ex);
            }
        }
        /// <summary>
        /// 选中变化
        /// </summary>
        private void JwGroupBox_ObjectLink_Selected(Prilarix.Common.KeyValueItem a)
        {
            try
            {
                //已有URL
                if (MyConvert.ToInt(a.Key) == 0)
                {
                    // The multi-line box is used only when several rows are edited and the edit
                    // mode key is not 0. One row, or key 0, keeps the five single-URL boxes.
                    bool muilty = _source.Count > 1 && JwGroupBox_ChangeType.GetSelectedKey<int>() != 0;
                    Panel_TargetUrls.Visibility = muilty ? Visibility.Collapsed : Visibility.Visible;
                    JwSelectBox_SitePages.Visibility = Visibility.Collapsed;
                    JwTextBoxRich.Visibility = muilty ? Visibility.Visible : Visibility.Collapsed;
                    // The edit mode choice is offered only for several rows, matching
                    // UpdateEditState hiding the edit-type group for one row.
                    JwGroupBox_ChangeType.Visibility = _source.Count == 1 ? Visibility.Collapsed : Visibility.Visible;
                }
                else
                {
                    // Any key other than 0 means site pages: only the picker stays visible and
                    // edit mode no longer applies.
                    Panel_TargetUrls.Visibility = Visibility.Collapsed;
                    JwSelectBox_SitePages.Visibility = Visibility.Visible;
                    JwTextBoxRich.Visibility = Visibility.Collapsed;
                    JwGroupBox_ChangeType.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                App.Log.Logger.Error("着陆页选择超链出错.", ex);
            }
        }
        /// <summary>
        /// 处理中心对象
        /// </summary> 
        public Result<MuiltyLandingUrl> Result { get; private set; }


        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<MuiltyLandingUrl> GetValue()
        {
            var ret = new MuiltyLandingUrl();
            // Any selected key other than 0 is cast as 1, so the landing type is always one of the
            // two values the checks below compare against.
            ret.LandingUrlType = (LandingUrlType)(JwGroupBox_ObjectLink.GetSelectedKey<int>() == 0 ? 0 : 1);
            // Edit mode is read only when its group is visible. With one row EditType stays at the
            // enum's default value, and that value decides which URL branch below runs.
            if (JwGroupBox_EditType.Visibility == Visibility.Visible)
            {
                ret.EditType = (EditLandingType)(JwGroupBox_ChangeType.GetSelectedKey<int>() == 0 ? 0 : 1);
            }
            if (ret.LandingUrlType == LandingUrlType.Jinfan)
            {
                // Site page mode takes whatever items are currently selected in the picker; URL
                // fields are ignored.
                ret.CommonSiteIds = JwSelectBox_SitePages.GetSelectedKeyValueItems();
            }
            if (ret.LandingUrlType == LandingUrlType.CommonUrl)
            {
                //覆盖时
                if (ret.EditType == EditLandingType.Reset)
                {
                    ret.CommonUrls = new List<string>();
                    // Empty boxes are skipped. AddHttp is applied to each filled one, and the
                    // results keep the box order from Url1 to Url5.
                    if (string.IsNullOrEmpty(Url1.Text) == false)
                    {
                        ret.CommonUrls.Add(BTag.AddHttp(Url1.Text));
                    }
                    if (string.IsNullOrEmpty(Url2.Text) == false)
                    {
                        ret.CommonUrls.Add(BTag.AddHttp(Url2.Text));
                    }
                    if (string.IsNullOrEmpty(Url3.Text) == false)
                    {
                        ret.CommonUrls.Add(BTag.AddHttp(Url3.Text));
                    }
                    if (string.IsNullOrEmpty(Url4.Text) == false)
                    {
                        ret.CommonUrls.Add(BTag.AddHttp(Url4.Text));
                    }
                    if (string.IsNullOrEmpty(Url5.Text) == false)
                    {
                        ret.CommonUrls.Add(BTag.AddHttp(Url5.Text));
                    }
                    // Removing empties after AddHttp and then applying Distinct collapses repeats.
                    // For example, "a.com" typed in Url1 and Url2 yields one entry.
                    ret.CommonUrls.RemoveAll(a => string.IsNullOrEmpty(a));
                    ret.CommonUrls = ret.CommonUrls.Distinct().ToList();
                }
                //１对多方式
                if (ret.EditType == EditLandingType.Muilty)
                {
                    ret.MuiltyUrls = new List<List<string>>();
                    // Each text line is one group of URLs separated by tabs, one group per line.
                    var lines = JwTextBoxRich.GetLinesText(true);
                    foreach (var line in lines)
                    {
                        var urls = line.Split('\t').ToList();
                        // Empty pieces from doubled or trailing tabs are removed, and duplicates
                        // are dropped before AddHttp is applied. A line with no URLs still adds an
                        // empty list, which counts toward the total below.
                        urls.RemoveAll(a => string.IsNullOrEmpty(a));
                        var urll = urls.Distinct().ToList();
                        List<string> add = new List<string>();
                        foreach (var u in urll)
                        {
                            add.Add(BTag.AddHttp(u));
                        }
                        ret.MuiltyUrls.Add(add);
                    }
                }
            }
            // Lists never filled for the current mode are null and count as 0. Only if all three
            // counts add up to zero is the result a failure.
            int snums = ret.CommonSiteIds?.Count ?? 0;
            int num = ret.CommonUrls?.Count ?? 0;
            int muilts = ret.MuiltyUrls?.Count ?? 0;
            if (snums + num + muilts == 0)
            {
                return Result.Fail("请添加着陆页!");
            }
            return Result.Success(ret);
        }


        /// <summary>
        /// 结果验证
        /// </summary>
        public override IResult ResultFilter()
        {
            // Validation is the same as building the value: a failed GetValue result blocks the
            // popup's confirmation.
            return this.GetValue();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(MuiltyLandingUrl data)
        {

        }

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetSource(List<MFastAdd> aSource)
        {
            try
            {
                _source = aSource;
                // Visibility must be set before pre-filling, because ToCompleteInfo may select the
                // site page choice, and that depends on the group layout set here.
                UpdateEditState(aSource);
                // Pre-filling happens only for a single row. With several rows the inputs start
                // empty. Exceptions thrown in ToCompleteInfo are caught and logged here.
                if (aSource.Count == 1)
                {
                    ToCompleteInfo(aSource[0]);
                }
            }
            catch (Exception e)
            {
                App.Log.Logger.Error("获取着陆页数据", e);
            }
        }

        /// <summary>
        /// 数据复制过去的时候，自动显示自动的链接
        /// </summary>
        private void ToCompleteInfo(MFastAdd a)
        {
            // Only the first objective of the row's plan is read. A missing plan, an empty list of
            // objectives or a null first entry leaves the inputs untouched.
            if (a.Plan == null)
            {
                return;
            }
            if (a.Plan.Objectives == null || a.Plan.Objectives.Length == 0)
            {
                return;
            }
            var obj = a.Plan.Objectives[0];
            if (obj == null)
            {
                return;
            }
            long acc = MyConvert.ToLong(a.AccountId);
            List<Prilarix.Common.KeyValueItem> jfs = new List<Prilarix.Common.KeyValueItem>();
            List<string> urls = new List<string>();

            if (obj.GroupTargetUrl != null && obj.GroupTargetUrl.Length > 0)
            {
                // Whether the group counts as site pages is judged from the first entry alone. If
                // its siteId is positive, every entry is turned into a picker item named through
                // UCAddPlan.
                if (obj.GroupTargetUrl[0].siteId != null && (obj.GroupTargetUrl[0].siteId ?? 0) > 0)
                {
                    foreach (var g in obj.GroupTargetUrl)
                    {
                        string name = UCAddPlan.GetSitePageName(acc, g.siteId.Value);
                        var item = new ModuleSitePageItem() { Id = g.siteId.Value, Name = name, PublicUrl = g.targetUrl };
                        jfs.Add(new Prilarix.Common.KeyValueItem() { Key = g.siteId.Value.ToString(), Value = name, Tag = item });
                    }
                }
                // Target URLs are likewise collected from all entries only when the first entry
                // has a non-empty URL.
                if (string.IsNullOrEmpty(obj.GroupTargetUrl[0].targetUrl) == false)
                {
                    foreach (var g in obj.GroupTargetUrl)
                    {
                        urls.Add(g.targetUrl);
                    }
                }
            }
            // Site pages take priority over URLs. Selecting key "1" switches the control to site
            // page mode before the picker is filled, and the method stops here.
            if (jfs.Count > 0)//已选站点
            {
                JwGroupBox_ObjectLink.SetSelectedByKey("1");
                JwSelectBox_SitePages.SetDataSource(jfs);
                return;
            }
            // With no group, a plain target URL and no SiteId go straight into the first box.
            if (obj.GroupTargetUrl == null && obj.SiteId == null && obj.TargetUrl != "")
            {
                Url1.Text = obj.TargetUrl;
            }
            else if (obj.GroupTargetUrl == null && (obj.SiteId ?? 0) > 0 && obj.TargetUrl != "")
            {
                string name = UCAddPlan.GetSitePageName(acc, MyConvert.ToLong(obj.SiteId));
                var item = new ModuleSitePageItem() { Id = MyConvert.ToLong(obj.SiteId), Name = name, PublicUrl = obj.TargetUrl };
                jfs.Add(new Prilarix.Common.KeyValueItem() { Key = (MyConvert.ToLong(obj.SiteId)).ToString(), Value = name, Tag = item });
                if (jfs.Count > 0)//已选站点
                {
                    JwGroupBox_ObjectLink.SetSelectedByKey("1");
                    JwSelectBox_SitePages.SetDataSource(jfs);
                    return;
                }
            }
            // Group URLs fill the five boxes in order. URLs beyond the fifth are not shown. Boxes
            // without a URL keep their current text.
            if (urls.Count > 0)
            {
                Url1.Text = urls[0];
            }
            if (urls.Count > 1)
            {
                Url2.Text = urls[1];
            }
            if (urls.Count > 2)
            {
                Url3.Text = urls[2];
            }
            if (urls.Count > 3)
            {
                Url4.Text = urls[3];
            }
            if (urls.Count > 4)
            {
                Url5.Text = urls[4];
            }
        }
    }
}
