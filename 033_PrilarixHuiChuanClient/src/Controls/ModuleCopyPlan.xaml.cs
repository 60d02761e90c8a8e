/*
 * Drives one plan row of the copy dialog: it shows a source plan, matches each of its settings in
 * the target account, lets the user override them, and builds the PlanEdit that is published.
 * SetValue fills the source side and hands LoadChildren to a pool thread, which creates one child
 * row per feed idea, search idea and keyword and counts their CompleteEvent until this row's
 * CompleteEvent fires. ChangeTargetGroup runs when a target group is chosen and after most edits:
 * it looks up the target plan, site page, conversion, package, audiences and logo on a worker
 * thread, ApplyTargetItem writes them with one status icon per setting, and ChangeChildPlan passes
 * the target plan id to every child row. GetValue reads the status each icon keeps in its Tag to
 * refuse incomplete settings, then assembles the result from planResult and the Tar* fields.
 * SetValue has to run before GetValue or any edit button, because both read
 * planResult.Objectives[0] and the values SetValue derives from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using static Prilarix.Data.V3.HuiChuan;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Client.Common;
using Result = QuaveNor.Ellanix.Result;
using ModuleSitePage = Prilarix.LanmeNia.Client.Controls.ModuleSitePage;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using log4net;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleCopyPlan
    {
        #region INITIAL
        /// <summary>
        /// 
        /// </summary>
        public ModuleCopyPlan() : base()
        {
            // Both lists start empty so that the Count checks in GetValue and ApplyTargetItem work
            // for plans without include or exclude audiences. SetValue replaces a list only when
            // the source targeting has entries of that mode.
            SourceAudiences = new List<string>();
            SourceAudiencesExcept = new List<string>();

            InitializeComponent();

            // Expanded and Collapsed share HideChild, which shows StackPanel_PlanChild only while
            // the expander is collapsed. Collapsing the plan therefore swaps the detail area for
            // that panel.
            this.Expander_Plan.Expanded += new RoutedEventHandler(HideChild);
            this.Expander_Plan.Collapsed += new RoutedEventHandler(HideChild);

            this.JwButton_Edit_Plan.Click += new RoutedEventHandler(JwButton_Edit_Plan_Click);
            this.JwButton_Edit_PlanLink.Click += new RoutedEventHandler(JwButton_Edit_PlanLink_Click);
            this.JwButton_Edit_PlanConv.Click += new RoutedEventHandler(JwButton_Edit_PlanConv_Click);
            this.JwButton_Edit_PlanTargetPackage.Click += new RoutedEventHandler(JwButton_Edit_PlanTargetPackage_Click);
            this.JwButton_Edit_Audiences.Click += new RoutedEventHandler(JwButton_Edit_Audiences_Click);
            this.JwButton_Edit_AudiencesExcept.Click += new RoutedEventHandler(JwButton_Edit_AudiencesExcept_Click);
            this.JwButton_Edit_IdeaLogo.Click += new RoutedEventHandler(JwButton_Edit_IdeaLogo_Click);
            this.JwButton_Edit_IdeaLabel.Click += new RoutedEventHandler(JwButton_Edit_IdeaLabel_Click);
            this.JwButton_Edit_Anxt.Click += new RoutedEventHandler(JwButton_Edit_Anxt_Click);


            // Checked and Unchecked share one handler, which reads JwCheckBox_Plan.IsChecked
            // itself. The same method therefore covers both transitions.
            this.JwCheckBox_Plan.Unchecked += new RoutedEventHandler(JwCheckBox_Publis_UnChecked);
            this.JwCheckBox_Plan.Checked += new RoutedEventHandler(JwCheckBox_Publis_UnChecked);
            this.JwButton_Edit_PlanIOS_APPID.Click += new RoutedEventHandler(JwButton_Edit_IOS_APPID_Click);
            this.JwButton_Edit_PlanAndroidApp.Click += new RoutedEventHandler(JwButton_Edit_AndroidApp_Click);


            // A new row starts selected for publishing and expanded. SetLocalState and
            // SetPublisState collapse it later when a setting warns or fails.
            this.IsPublishChecked = true;
            this.Expander_Plan.IsExpanded = true;

            // These two buttons start hidden even though SetEditButtonEnabled is not called here.
            // They appear, together with the other edit buttons, once ChangeTargetGroup runs
            // SetEditButtonEnabled(true).
            this.JwButton_Edit_IdeaLogo.Visibility = Visibility.Collapsed;
            this.JwButton_Edit_IdeaLabel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Runs on both check and uncheck of the plan box. Before a target account is set it does
        /// nothing, so the box has no effect on children or icons. Otherwise it stores the new
        /// state in IsPublishChecked. Unless the change came from a child through
        /// ChildCheckBox_Checked, it also copies the state to every idea, search idea and keyword
        /// row, shows or hides the status icons, and shows or hides the edit buttons. Example:
        /// unchecking the plan unchecks all three child lists, collapses nine icons and hides the
        /// edit buttons.
        /// </summary>
        private void JwCheckBox_Publis_UnChecked(object sender, RoutedEventArgs e)
        {

            if (this.TarAccountId <= 0)
            {
                return;
            }
            Boolean state = (this.JwCheckBox_Plan.IsChecked == true ? true : false);
            this.IsPublishChecked = state;//设置计划的发布是否进行复制发布的选择属性
            // Returning here, after IsPublishChecked is already set, means a child's check reaches
            // the plan without spreading to its siblings. Checking one keyword checks the plan and
            // leaves the other children, the icons and the buttons as they were.
            if (this.isSyncingCheck == true) return;
            //子节点状态赋值
            foreach (Object aa in this.StackPanel_Child.Children)
            {
                (aa as ModuleCopyIdea).JwCheckBox_Idea.IsChecked = state;

            }

            // 克隆SEM创意继承选中状态
            foreach (Object bb in this.StackPanel_Child_SEMIdea.Children)
            {
                (bb as ModuleCopySEMIdea).JwCheckBox_SEMIdea.IsChecked = state;
            }

            // 克隆关键词继承选中状态
            foreach (Object cc in this.StackPanel_Child_Keyword.Children)
            {
                (cc as ModuleCopyKeyword).JwCheckBox_Keyword.IsChecked = state;
            }

            //选中状态才显示各项状态图标
            Visibility isChecked = state ? Visibility.Visible : Visibility.Collapsed;
            // The chained assignment covers nine icons. The icons for the iOS app id and the
            // Android app are not in this chain, so they keep whatever visibility ApplyTargetItem
            // gave them.
            this.Image_State_Audiences.Visibility = this.Image_State_AudiencesExcept.Visibility =
                     this.Image_State_IdeaLogo.Visibility = this.Image_State_PlanConv.Visibility = this.Image_State_PlanLink.Visibility
                     = this.Image_State_PlanName.Visibility = this.Image_State_PlanTargetPackage.Visibility =
                     this.Image_State_Anxt.Visibility = this.Image_State_IdeaLabel.Visibility = isChecked;

            // The edit buttons follow the check state, so an unchecked plan cannot be edited until
            // it is checked again.
            SetEditButtonEnabled(state);
        }
        /// <summary>
        /// IsExpanded is changed through InvokeHelper.BeginInvoke with Expander_Plan as the target
        /// rather than set in place. SetLocalState and SetPublisState call this to collapse the row
        /// whenever a setting or the publish result is not a success.
        /// </summary>
        private void SetIsExpanded(bool isExpanded)
        {
            InvokeHelper.BeginInvoke(delegate
            {
                this.Expander_Plan.IsExpanded = isExpanded;

            }, this.Expander_Plan, true);
        }

        /// <summary>
        /// Attached to each child's Checked event in LoadChildren. Checking any child while the
        /// plan is unchecked checks the plan. isSyncingCheck is true only around that one
        /// assignment, so the plan handler records IsPublishChecked and returns before touching the
        /// children. Unchecking a child never changes the plan box.
        /// </summary>
        private void ChildCheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (JwCheckBox_Plan.IsChecked == false)
            {
                isSyncingCheck = true;
                JwCheckBox_Plan.IsChecked = true;
                isSyncingCheck = false;
            }
        }
        #endregion

        #region FUNCTION

        /// <summary>
        /// The summary panel is the inverse of the expander: an expanded plan hides
        /// StackPanel_PlanChild, and a collapsed plan shows it.
        /// </summary>
        private void HideChild(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.Expander_Plan.IsExpanded)
            {
                this.StackPanel_PlanChild.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_PlanChild.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Edits the Android app of the plan. Without a target account it returns before any
        /// dialog. The dialog is pre-filled from the first source objective and gets null instead
        /// of the item when that objective has no AppName, so it opens empty. A confirmed, non-null
        /// app overwrites the app fields of planResult.Objectives[0] in place, which is where the
        /// ANDROID_APP branch of GetValue reads them.
        /// </summary>
        private void JwButton_Edit_AndroidApp_Click(object sender, RoutedEventArgs e)
        {
            if (this.TarAccountId <= 0)
            {
                C.Error(R.Text.Get("MsgCopyChangeGroup"), R.Text.Get("MsgCopyChangeGroupTitle"), false);
                return;
            }

            //点击编辑按钮时弹出之前选中的所有数据
            ModuleAndroidIOSAppItem moduleAndroidIOSAppItem = new ModuleAndroidIOSAppItem();
            moduleAndroidIOSAppItem.appKey = this.planResult.Objectives[0].AppKey.Value;
            moduleAndroidIOSAppItem.appLogo = this.planResult.Objectives[0].AppLogo;
            moduleAndroidIOSAppItem.appName = this.planResult.Objectives[0].AppName;
            moduleAndroidIOSAppItem.developer = this.planResult.Objectives[0].Developer;
            moduleAndroidIOSAppItem.downloadUrl = this.planResult.Objectives[0].DownloadUrl;
            moduleAndroidIOSAppItem.packageKey = this.planResult.Objectives[0].PackageKey.Value;
            moduleAndroidIOSAppItem.packageName = this.planResult.Objectives[0].PackageName;
            moduleAndroidIOSAppItem.permission = this.planResult.Objectives[0].Permission;
            moduleAndroidIOSAppItem.privacy = this.planResult.Objectives[0].Privacy;
            moduleAndroidIOSAppItem.schemeUrl = this.planResult.Objectives[0].SchemeUrl;
            moduleAndroidIOSAppItem.versionName = this.planResult.Objectives[0].VersionName;
            ModuleAndroidIOSApp moduleAndroidIOSApp = new ModuleAndroidIOSApp();
            // The dialog is bound to the target account, not the source account, with the
            // ANDROID_APP objective type.
            moduleAndroidIOSApp.SetAccId(this.TarAccountId, EObjectiveType.ANDROID_APP);
            moduleAndroidIOSApp.JwGroupBox_Link.Visibility = Visibility.Collapsed;
            moduleAndroidIOSApp.SetValue(moduleAndroidIOSAppItem.appName == null ? null : moduleAndroidIOSAppItem, true);
            if (ShellWindow.PopupShowDialog(R.Text.Get("control_add_interact"), moduleAndroidIOSApp, Window.GetWindow(this)))
            {
                ModuleAndroidIOSAppItem appItem = moduleAndroidIOSApp.GetValue().Data;
                if (appItem != null)
                {
                    this.planResult.Objectives[0].AppKey = appItem.appKey;
                    this.planResult.Objectives[0].AppLogo = appItem.appLogo;
                    this.planResult.Objectives[0].AppName = appItem.appName;
                    this.planResult.Objectives[0].Developer = appItem.developer;
                    this.planResult.Objectives[0].DownloadUrl = appItem.downloadUrl;
                    this.planResult.Objectives[0].PackageKey = appItem.packageKey;
                    this.planResult.Objectives[0].PackageName = appItem.packageName;
                    this.planResult.Objectives[0].Permission = appItem.permission;
                    this.planResult.Objectives[0].Privacy = appItem.privacy;
                    this.planResult.Objectives[0].SchemeUrl = appItem.schemeUrl;
                    this.planResult.Objectives[0].VersionName = appItem.versionName;
                }

                // IsSelectApp set here makes the next ApplyTargetItem treat the app as found even
                // if the target account's app list has no matching key. ApplyTargetItem then
                // clears it again. ChangeTargetGroup rematches every setting for the current
                // group.
                this.IsSelectApp = true;
                this.ChangeTargetGroup(this.TarGroupId);
            }
        }

        /// <summary>
        /// Edits the iOS app id as text. A confirmed non-null answer replaces SourceAppId through
        /// MyConvert.ToLong(…, 0), and ChangeTargetGroup then lets ApplyTargetItem copy it into the
        /// target text. ApplyTargetItem marks the iOS icon failed unless the id is above 0.
        /// Example: entering "abc" gives 0, so the icon fails with MsgCopyIOSAppIDErr1 followed by
        /// "0".
        /// </summary>
        private void JwButton_Edit_IOS_APPID_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.TarAccountId <= 0)
            {
                C.Error(R.Text.Get("MsgCopyChangeGroup"), R.Text.Get("MsgCopyChangeGroupTitle"), false);
                return;
            }

            ModuleName moduleName = new ModuleName();
            moduleName.SetValue(this.SourceAppId.ToString());
            if (ShellWindow.PopupShowDialog("IOSAppId编辑", moduleName, Window.GetWindow(this)))
            {
                if (moduleName.GetValue().Data != null)
                {
                    this.SourceAppId = MyConvert.ToLong(moduleName.GetValue().Data, 0);
                }

                this.ChangeTargetGroup(this.TarGroupId);
            }
        }

        /// <summary>
        /// 编辑计划名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_Plan_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Without a target account this returns before the dialog opens. The new name replaces
            // SourcePlanName rather than a target field, because ChangeTargetGroup searches the
            // target group for a plan by SourcePlanName and ApplyTargetItem copies that name into
            // the target text. Renaming is therefore how a name clash is cleared: a name no target
            // plan uses turns the name icon to Sucessed and TarPlanId back to 0.
            if (this.TarAccountId <= 0)
            {
                C.Error(R.Text.Get("MsgCopyChangeGroup"), R.Text.Get("MsgCopyChangeGroupTitle"), false);
                return;
            }
            ModuleName objModuleName = new ModuleName();
            objModuleName.SetValue(this.SourcePlanName);
            if (ShellWindow.PopupShowDialog(R.Text.Get("control_copy_plan"), objModuleName, System.Windows.Window.GetWindow(this)))
            {
                this.SourcePlanName = objModuleName.GetValue().Data;//获得修改过的计划名称信息
                this.ChangeTargetGroup(this.TarGroupId);
            }
        }

        /// <summary>
        /// 编辑落地页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_PlanLink_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Two modes are chosen by whether SetValue found a site page on the source objective
            // (SiteId above 0 fills SourcePageSiteName). In site-page mode a single-selection page
            // list of the target account opens. The first chosen item goes into the link Tag,
            // which GetValue turns into SiteId and PublicUrl and which the conversion editor tests
            // to pick its link type. An empty selection returns without changes.
            if (!String.IsNullOrEmpty(this.SourcePageSiteName))
            {
                ModuleSitePage moduleSitePage = new ModuleSitePage(this.TarAccountId, DataGridSelectionMode.Single);

                if (ShellWindow.PopupShowDialog(R.Text.Get("attribute_expand_page_name"), moduleSitePage, Window.GetWindow(this)))
                {
                    if (moduleSitePage.Result.Data == null || moduleSitePage.Result.Data.Count == 0)
                    {
                        return;
                    }
                    this.JwTextBlock_Target_PlanLink.Text = moduleSitePage.Result.Data[0].Name;
                    this.JwTextBlock_Target_PlanLink.Tag = moduleSitePage.Result.Data[0];
                    this.SetLocalState(this.Image_State_PlanLink, ECopyLocalStatus.Sucessed);
                }


            }
            else
            {
                // In URL mode the link is free text. Confirming replaces the target text, and
                // JwCheckBox_AllSet additionally passes the URL to ModuleCopy.updatePlanLink. This
                // branch leaves the link status icon as ApplyTargetItem set it.
                ModuleName moduleName = new ModuleName();
                moduleName.SetTipName(R.Text.Get("control_copy_link"), 1024, false, true, R.Text.Get("attribute_expand_page_url"));
                moduleName.SetValue(this.JwTextBlock_Target_PlanLink.Text);
                if (ShellWindow.PopupShowDialog(R.Text.Get("control_edit_siteurl"), moduleName, System.Windows.Window.GetWindow(this)))
                {
                    this.JwTextBlock_Target_PlanLink.Text = moduleName.GetValue().Data;
                    if (moduleName.JwCheckBox_AllSet.IsChecked == true)
                    {
                        ModuleCopy.updatePlanLink(this.JwTextBlock_Target_PlanLink.Text);
                    }
                }
            }
        }

        /// <summary>
        /// 编辑转化目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_PlanConv_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Edits the conversion target and the deep bid. Any exception is logged, and fields
            // already assigned before it stay changed. linkType is 2 for every type except
            // ReadAdvPromote, which uses 1 when the link Tag is a site page and 0 for a plain URL.
            // The value is passed to the convert control to choose which conversion kinds it
            // shows.
            try
            {
                ModuleDeepConvertBid modulePlanConvertDeep = new ModuleDeepConvertBid(false);
                modulePlanConvertDeep.MaxHeight = 500;
                modulePlanConvertDeep.ModuleConvert_Default.DataBinding(this.TarAccountId);
                Int32 linkType = 2;
                if (this.planResult.Type == EObjectiveType.ReadAdvPromote)
                {
                    linkType = this.JwTextBlock_Target_PlanLink.Tag is ModuleSitePageItem ? 1 : 0;
                }
                modulePlanConvertDeep.ModuleConvert_Default.SetLinkType(linkType); // 设置转化目标类型和是否显示关联落地页
                // The pre-selected item is taken from the first test that matches. A site-page
                // ReadAdvPromote plan with no conversion id gives (-2, convert type). A convert
                // type of 0 gives (0, ""). A positive id is looked up and gives (track mode, id).
                // An id of -1 gives (-1, …). For linkType 2, a site-page Tag or an id of -2 gives
                // (-2, convert type). Everything else falls to (-1, "不限"). Example:
                // ReadAdvPromote, URL link, type 3, id 0 means linkType 0, so no test matches and
                // "不限" is used.
                KeyValueItem item = new KeyValueItem();
                if (linkType == 1 && this.TarConvertId == 0)
                {
                    item = new KeyValueItem(-2, this.TarObjectiveConvertType.ToString());
                }
                else if (this.TarObjectiveConvertType == 0)
                {
                    item = new KeyValueItem(0, "");
                }
                else if (this.TarConvertId > 0)
                {
                    QuaveNor.Feed.Lanmenia.Model.AdConvertInfo info = Prilarix.HuiChuan.Bll.BAdConvert.GetAdConvert(TarAccountId, this.TarConvertId);
                    if (info != null && info.TrackMode != null)
                    {
                        item = new KeyValueItem((Int32)(QuaveNor.Feed.Lanmenia.ETrackMode)info.TrackMode, info.Id == null ? "0" : info.Id.Value.ToString());
                    }
                }
                else if (this.TarConvertId == -1)
                {
                    item = new KeyValueItem(-1, MyConvert.ToInt((QuaveNor.Feed.Lanmenia.ETrackMode)(-1)).ToString());
                }
                else if (linkType == 2 && this.JwTextBlock_Target_PlanLink.Tag is ModuleSitePageItem)
                {
                    item = new KeyValueItem(-2, this.TarObjectiveConvertType.ToString());
                }
                else if (linkType == 2 && this.TarConvertId == -2)
                {
                    item = new KeyValueItem(-2, this.TarObjectiveConvertType.ToString());
                }
                else
                {
                    item = new KeyValueItem(-1, "不限");
                }
                // LBidType maps a bid type of 0 to -1 and passes null unchanged. IsChecked
                // pre-sets the dialog's "apply to other selected plans" box from the last choice.
                modulePlanConvertDeep.SetValue(
                    new Models.ModuleDeepConvertBidItem()
                    {
                        LBidType = (this.TarBidType == 0 ? -1 : this.TarBidType),
                        DeepBid = this.TarDeepBid,
                        Conv = item,
                        IsChecked = this.ischecked
                    }
                );

                if (ShellWindow.PopupShowDialog(R.Text.Get("control_edit_conv"), modulePlanConvertDeep, Window.GetWindow(this)))
                {
                    // A null result returns before ischecked is read. After that, ischecked is
                    // stored before the state test, so the apply-to-others choice is kept even
                    // when the dialog result is not a success.
                    if (modulePlanConvertDeep.Result.Data == null)
                    {
                        return;
                    }
                    var modulePlanConvertDeepResult = modulePlanConvertDeep.GetValue();
                    this.ischecked = modulePlanConvertDeepResult.Data.IsChecked;
                    if (modulePlanConvertDeepResult.State != ResultState.Success) return;
                    var lConvItem = modulePlanConvertDeepResult.Data;
                    // A non-empty key becomes TarConvertId, and an AdConvertInfo in the item's Tag
                    // also supplies the convert type (0 when null) and the deep convert type.
                    if (!String.IsNullOrEmpty(lConvItem.Conv.Key))
                    {
                        if (lConvItem.Conv.Key != "") this.TarConvertId = MyConvert.ToLong(lConvItem.Conv.Key, 0);
                        var info = lConvItem.Conv.Tag as QuaveNor.Feed.Lanmenia.Model.AdConvertInfo;
                        if (info != null)
                        {
                            this.TarObjectiveConvertType = info.ConvertType ?? 0;
                            this.TarDeepConvertType = info.DeepConvertType;
                        }
                        // GetSelectCopyPlan supplies the other plan rows. When ischecked is set,
                        // each checked row with a SourceConvertName other than "" receives this
                        // conversion. An info with an Id gives that id. Without an Id, track mode
                        // -1 or -2 gives -1 or -2. The rows also get the display text, the Tag and
                        // a Sucessed icon. Those rows take the bid type and deep bid only when the
                        // deep convert type is 1000 or more.
                        var list = this.GetSelectCopyPlan?.Invoke();
                        if (this.ischecked)// 保证操作的时候勾选了下级才把操作应用到下级
                        {
                            foreach (var mcp in list)
                            {
                                if (mcp.JwCheckBox_Plan.IsChecked == true && mcp.SourceConvertName != "")
                                {
                                    var infomcp = lConvItem.Conv.Tag as QuaveNor.Feed.Lanmenia.Model.AdConvertInfo;
                                    if (infomcp != null)
                                    {
                                        if (infomcp.Id != null) mcp.TarConvertId = (Int64)infomcp.Id;
                                        else if (infomcp.Id == null && infomcp.TrackMode == (ETrackMode)(-1)) mcp.TarConvertId = -1;
                                        else if (infomcp.Id == null && infomcp.TrackMode == (ETrackMode)(-2)) mcp.TarConvertId = -2;
                                        if (infomcp.DeepConvertType != null) mcp.TarDeepConvertType = ((Int32)infomcp.DeepConvertType);
                                        mcp.TarObjectiveConvertType = (Int32)infomcp.ConvertType;
                                        mcp.JwTextBlock_Target_PlanConv.Text = lConvItem.Conv.Value;
                                        mcp.JwTextBlock_Target_PlanConv.Tag = lConvItem;
                                        mcp.SetLocalState(mcp.Image_State_PlanConv, ECopyLocalStatus.Sucessed);
                                        if (infomcp.DeepConvertType != null && infomcp.DeepConvertType >= 1000)
                                        {
                                            mcp.TarBidType = lConvItem.LBidType.Value;
                                            mcp.TarDeepBid = lConvItem.DeepBid;
                                        }
                                    }
                                }
                            }
                        }

                        // This row always takes the chosen bid type and deep bid, whatever the
                        // deep convert type. GetValue later writes them over the copied source
                        // bid.
                        this.JwTextBlock_Target_PlanConv.Text = lConvItem.Conv.Value;
                        this.JwTextBlock_Target_PlanConv.Tag = lConvItem;
                        this.TarBidType = lConvItem.LBidType;
                        this.TarDeepBid = lConvItem.DeepBid;
                        this.SetLocalState(this.Image_State_PlanConv, ECopyLocalStatus.Sucessed);
                    }
                    else
                    {
                        // An empty key clears the conversion and the bid overrides. The icon fails
                        // only when the plan's OptTarget is DeepConvert, with null counted as
                        // DeepConvert. Any other OptTarget marks it Sucessed, so GetValue lets
                        // such plans go without a conversion.
                        this.TarConvertId = 0;
                        this.TarDeepConvertType = null;
                        this.TarBidType = null;
                        this.TarDeepBid = null;
                        this.JwTextBlock_Target_PlanConv.Text = "";
                        this.JwTextBlock_Target_PlanConv.Tag = null;
                        if ((this.planResult.OptTarget ?? EOptTarget.DeepConvert) == EOptTarget.DeepConvert)
                        {
                            this.SetLocalState(this.Image_State_PlanConv, ECopyLocalStatus.Falied, R.Text.Get("MsgCopyPlanConvErr"));
                        }
                        else
                        {
                            this.SetLocalState(this.Image_State_PlanConv, ECopyLocalStatus.Sucessed);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("palan", ex);
            }
        }

        /// <summary>
        /// 编辑定向包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_PlanTargetPackage_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Null OptTarget and Type are passed to the package dialog as DeepConvert and
                // ReadAdvPromote.
                EOptTarget eOptTarget = this.planResult.OptTarget ?? EOptTarget.DeepConvert;
                EObjectiveType eObjitiveType = this.planResult.Type ?? EObjectiveType.ReadAdvPromote;
                TargetPackage targetPackage = new TargetPackage(this.TarAccountId, eOptTarget, eObjitiveType);
                if (ShellWindow.PopupShowDialog(R.Text.Get("control_edit_target_package"), targetPackage, Window.GetWindow(this)))
                {
                    if (targetPackage.Result.Data == null)
                    {
                        return;
                    }

                    // The chosen package is stored three ways: the name and TarPackageId for
                    // ApplyTargetItem, and the id in the Tag, which GetValue reads to build a
                    // package-only targeting. Because TarPackageId above 0 overrides the
                    // name-matched id in ChangeTargetGroup, the rematch that follows keeps this
                    // choice and marks the package icon Sucessed.
                    this.JwTextBlock_Target_PlanTargetPackage.Text = targetPackage.Result.Data.Name;
                    this.TarPackageName = targetPackage.Result.Data.Name;
                    this.JwTextBlock_Target_PlanTargetPackage.Tag = targetPackage.Result.Data.Id;

                    this.TarPackageId = targetPackage.Result.Data.Id;
                    this.ChangeTargetGroup(this.TarGroupId);
                }


            }
            catch (Exception ex)
            {
                LogHelper.Error(R.Text.Get("MsgCopyPlanTarPackErr"), ex);
            }
        }

        /// <summary>
        /// 编辑定向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_Audiences_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The picker is bound to the target account. Ids of the chosen audiences go to the
                // Tag as a List<long>, which GetValue turns into Mode 1 entries, and the names are
                // joined with "；" for display. A non-null empty selection is still marked Sucessed
                // with an empty Tag list. A later ChangeTargetGroup, which other edit buttons
                // trigger, can overwrite this text, Tag and icon with the values matched from the
                // source audiences.
                Audiences audiences = new Audiences(this.TarAccountId);

                if (ShellWindow.PopupShowDialog(R.Text.Get("control_edit_aud"), audiences, Window.GetWindow(this)))
                {
                    if (audiences.Result.Data == null)
                    {
                        return;
                    }
                    ECopyLocalStatus eLocalStatus = ECopyLocalStatus.Sucessed;
                    String toolTip = String.Empty;

                    List<Int64> list_Audience = new List<Int64>();
                    List<String> list_Strings = new List<string>();
                    foreach (GridAudienceItem gridAudienceItem in audiences.Result.Data)
                    {
                        list_Audience.Add(gridAudienceItem.AudienceId);
                        list_Strings.Add(gridAudienceItem.AudienceName);
                    }
                    this.JwTextBlock_Target_Audiences.Text = String.Join("；", list_Strings);
                    this.JwTextBlock_Target_Audiences.Tag = list_Audience;
                    this.SetLocalState(this.Image_State_Audiences, eLocalStatus, toolTip);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(R.Text.Get("MsgCopyPlanAudErr"), ex);
            }
        }

        /// <summary>
        /// 编辑排除定向，同定向编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_AudiencesExcept_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same flow as the include editor, but the ids land in the except Tag, which
                // GetValue turns into Mode 2 entries.
                Audiences audiences = new Audiences(this.TarAccountId);

                if (ShellWindow.PopupShowDialog(R.Text.Get("control_edit_aud_exp"), audiences, Window.GetWindow(this)))
                {
                    if (audiences.Result.Data == null)
                    {
                        return;
                    }
                    ECopyLocalStatus eLocalStatus = ECopyLocalStatus.Sucessed;
                    String toolTip = String.Empty;

                    List<Int64> list_Strings = new List<Int64>();
                    List<String> list_Strings2 = new List<String>();
                    foreach (GridAudienceItem gridAudienceItem in audiences.Result.Data)
                    {
                        list_Strings.Add(gridAudienceItem.AudienceId);
                        list_Strings2.Add(gridAudienceItem.AudienceName);
                    }
                    this.JwTextBlock_Target_AudiencesExcept.Text = String.Join("；", list_Strings2);
                    this.JwTextBlock_Target_AudiencesExcept.Tag = list_Strings;
                    this.SetLocalState(this.Image_State_AudiencesExcept, eLocalStatus, toolTip);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(R.Text.Get("MsgCopyPlanAudErr1"), ex);
            }

        }

        /// <summary>
        /// 切换开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_Anxt_Click(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as unchecked, so the first click turns it on. GetValue sends
            // EnableAnxt true only when the switch is checked. No status icon changes here.
            this.JwButtonSwitch_Target_Anxt.IsChecked = (this.JwButtonSwitch_Target_Anxt.IsChecked == true ? false : true);
        }

        /// <summary>
        /// 编辑自定义标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_IdeaLabel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The editor starts from the label already in the target Tag, or from an empty
                // IdeaTagItem.
                IdeaTagItem ideaTagItem = this.JwTextBlock_Target_IdeaLabel.Tag as IdeaTagItem;
                if (ideaTagItem == null)
                {
                    ideaTagItem = new IdeaTagItem();
                }

                var updateControl = new ModuleIdeaTagInterest();

                //初始化数据加载
                updateControl.LoadInitData(this.TarAccountId);
                updateControl.Height = 440;
                updateControl.Width = 500;
                // The submit callback writes Text, Tag and TarIdeaLable as soon as it runs, before
                // the dialog closes. A null result, or one with neither Label nor Industry,
                // becomes an item whose Descript is "默认投放". The icon turns Sucessed only when the
                // dialog returns true. GetValue re-reads TarIdeaLable from the Tag in any case.
                updateControl.ClickSubmit += (type, data) =>
                {
                    var result = updateControl.GetValue();
                    if (result.Data == null || (result.Data.Label == null && result.Data.Industry == null))
                    {
                        ideaTagItem = new IdeaTagItem() { Descript = "默认投放" };
                    }
                    else
                    {
                        ideaTagItem = result.Data;
                    }

                    this.JwTextBlock_Target_IdeaLabel.Text = ideaTagItem.Descript;
                    this.JwTextBlock_Target_IdeaLabel.Tag = ideaTagItem;
                    this.TarIdeaLable = ideaTagItem;
                    return updateControl.Result;
                };


                if (ideaTagItem != null)
                {
                    updateControl.SetValue(ideaTagItem);
                }
                if (ShellWindow.PopupShowDialog(R.Text.Get("ModulePromoteObjective_LabelName"), updateControl, Window.GetWindow(this)))
                {
                    this.SetLocalState(this.Image_State_IdeaLabel, ECopyLocalStatus.Sucessed);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(R.Text.Get("MsgEditPlanLabelErr"), ex);
            }
        }

        /// <summary>
        /// 编辑创意LOGO
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_IdeaLogo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The logo picker is bound to the target account. A confirmed but empty choice
                // sets TarIdeaLogoId to 0 and leaves the Tag, image and icon as they were.
                // GetValue reassigns TarIdeaLogoId from the Tag when it checks the logo, so the
                // Tag is what reaches the built plan whenever a feed idea is selected.
                ModuleIdeaLogo moduleIdeaLogo = new ModuleIdeaLogo();
                moduleIdeaLogo.SetAccountId(this.TarAccountId);
                if (ShellWindow.PopupShowDialog(R.Text.Get("ModuleIdeaOther_IdeaLogo"), moduleIdeaLogo, Window.GetWindow(this)))
                {
                    if (moduleIdeaLogo.Result.Data == null)
                    {
                        this.TarIdeaLogoId = 0;
                        return;
                    }
                    var item = moduleIdeaLogo.Result.Data;
                    this.JwTextBlock_Target_IdeaLogo.Tag = item.LogoId;
                    this.Image_Target_IdeaLogo.Source = item.Image;
                    this.Image_Target_IdeaLogo.ToolTip = item.LogoName;

                    //赋值
                    this.TarIdeaLogoId = item.LogoId;

                    this.SetLocalState(this.Image_State_IdeaLogo, ECopyLocalStatus.Sucessed);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(R.Text.Get("MsgEditPlanLogoErr"), ex);
            }
        }

        public Result<QuaveNor.Feed.Lanmenia.Model.PlanEdit> Result { get; private set; } = new Result<PlanEdit>();

        /// <summary>
        /// The IResultFilter entry point delegates to GetValue, so every check and the built plan
        /// come from that method.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Builds the plan to publish, or fails with the first unresolved setting. A positive
        /// TarPlanId means ChangeTargetGroup found a plan of the same name in the target group.
        /// Checks run in this order: name, link, conversion, then either the package or the include
        /// and exclude audiences, then the logo. Each passes only when its icon's Tag holds Warn or
        /// Sucessed. Any other status fails with the MsgCopyPlanConfigErr text, the plan name, "--"
        /// and that icon's tooltip.
        /// </summary>
        public Result<PlanEdit> GetValue()
        {

            if (this.TarPlanId > 0)
            {
                return Result.Success(null);    // null 表示不修改
            }

            String planName = this.JwTextBlock_Target_PlanName.Text;
            // The status comes from the Tag that SetLocalState writes. An icon that
            // ApplyTargetItem has not set yet has no status there and is refused by the default
            // case.
            ECopyLocalStatus copyLocalStatus = (ECopyLocalStatus)MyConvert.ToInt(Image_State_PlanName.Tag);
            switch (copyLocalStatus)
            {
                case ECopyLocalStatus.Warn:
                case ECopyLocalStatus.Sucessed:
                    break;
                default:
                    return Result.Fail(R.Text.Get("MsgCopyPlanConfigErr") + planName + "--" + this.Image_State_PlanName.ToolTip?.ToString());
            }
            copyLocalStatus = (ECopyLocalStatus)MyConvert.ToInt(Image_State_PlanLink.Tag);
            switch (copyLocalStatus)
            {
                case ECopyLocalStatus.Warn:
                case ECopyLocalStatus.Sucessed:
                    break;
                default:
                    return Result.Fail(R.Text.Get("MsgCopyPlanConfigErr") + planName + "--" + this.Image_State_PlanLink.ToolTip?.ToString());//落地页
            }
            copyLocalStatus = (ECopyLocalStatus)MyConvert.ToInt(Image_State_PlanConv.Tag);
            switch (copyLocalStatus)
            {
                case ECopyLocalStatus.Warn:
                case ECopyLocalStatus.Sucessed:
                    break;
                default:
                    return Result.Fail(R.Text.Get("MsgCopyPlanConfigErr") + planName + "--" + this.Image_State_PlanConv.ToolTip?.ToString());  //转化目标
            }
            // Package and audiences exclude each other, as in ApplyTargetItem. With a source
            // package only the package icon counts. Without one, the audience icons are checked
            // only when the source had audiences of that mode.
            if (String.IsNullOrEmpty(this.SourcePackageName) == false)
            {
                copyLocalStatus = (ECopyLocalStatus)MyConvert.ToInt(Image_State_PlanTargetPackage.Tag);
                switch (copyLocalStatus)
                {
                    case ECopyLocalStatus.Warn:
                    case ECopyLocalStatus.Sucessed:
                        break;
                    default:
                        return Result.Fail(R.Text.Get("MsgCopyPlanConfigErr") + planName + "--" + this.Image_State_PlanTargetPackage.ToolTip?.ToString());  //定向包
                }
            }
            else
            {
                if (this.SourceAudiences.Count > 0)
                {
                    copyLocalStatus = (ECopyLocalStatus)MyConvert.ToInt(Image_State_Audiences.Tag);
                    switch (copyLocalStatus)
                    {
                        case ECopyLocalStatus.Warn:
                        case ECopyLocalStatus.Sucessed:
                            break;
                        default:
                            return Result.Fail(R.Text.Get("MsgCopyPlanConfigErr") + planName + "--" + this.Image_State_Audiences.ToolTip?.ToString());
                    }
                }
                if (this.SourceAudiencesExcept.Count > 0)
                {
                    copyLocalStatus = (ECopyLocalStatus)MyConvert.ToInt(Image_State_AudiencesExcept.Tag);
                    switch (copyLocalStatus)
                    {
                        case ECopyLocalStatus.Warn:
                        case ECopyLocalStatus.Sucessed:
                            break;
                        default:
                            return Result.Fail(R.Text.Get("MsgCopyPlanConfigErr") + planName + "--" + this.Image_State_AudiencesExcept.ToolTip?.ToString());
                    }
                }
            }
            // The logo is checked only when the feed idea panel is visible and at least one
            // ModuleCopyIdea row is still selected for publishing. Search ideas and keywords never
            // require a logo. A passing check copies the Tag into TarIdeaLogoId with 0 as the
            // fallback.
            Boolean isShowIdea = false;
            if (this.StackPanel_Child.Visibility == Visibility.Visible)
            {
                foreach (Object aa in this.StackPanel_Child.Children)
                {
                    if ((aa as ModuleCopyIdea).IsPublishChecked == true)
                    {
                        isShowIdea = true;
                        break;
                    }
                }
            }
            if (isShowIdea)
            {
                copyLocalStatus = (ECopyLocalStatus)MyConvert.ToInt(Image_State_IdeaLogo.Tag);
                switch (copyLocalStatus)
                {
                    case ECopyLocalStatus.Warn:
                    case ECopyLocalStatus.Sucessed:
                        this.TarIdeaLogoId = MyConvert.ToLong(JwTextBlock_Target_IdeaLogo.Tag, 0);
                        break;
                    default:
                        return Result.Fail(R.Text.Get("MsgCopyPlanConfigErr") + planName + "--" + this.Image_State_IdeaLogo.ToolTip?.ToString());
                }
            }

            this.TarIdeaLable = this.JwTextBlock_Target_IdeaLabel.Tag as IdeaTagItem;

            // The plain link text is the default. A site page in the Tag replaces it with the
            // page's PublicUrl and supplies SiteId.
            String targetUrl = this.JwTextBlock_Target_PlanLink.Text.Trim();
            Int64? sitePageId = null;
            String sAppId = this.JwTextBlock_Target_PlanIOS_APPID.Text.Trim();

            ModuleSitePageItem moduleSitePageItem = this.JwTextBlock_Target_PlanLink.Tag as ModuleSitePageItem;
            if (moduleSitePageItem != null)
            {
                sitePageId = moduleSitePageItem.Id;
                targetUrl = moduleSitePageItem.PublicUrl;
            }

            //推广目标
            List<Objective> objectiveTypes = new List<Objective>();
            // Exactly one objective is built from the first source objective and the Tar*
            // conversion fields. A plan type other than the three cases adds none, so Objectives
            // is sent empty. ReadAdvPromote takes the link and site page and keeps the source
            // SchemeUrl and DeepConvertType.
            Objective Objective = this.planResult.Objectives[0];
            switch (this.planResult.Type)
            {
                case EObjectiveType.ReadAdvPromote:
                    Objective oObjective = new Objective
                    {
                        AdConvertId = this.TarConvertId,
                        ConvertType = this.TarObjectiveConvertType,
                        TargetUrl = targetUrl,
                        SiteId = sitePageId,
                        SchemeUrl = Objective.SchemeUrl,
                        DeepConvertType = Objective.DeepConvertType,
                    };
                    objectiveTypes.Add(oObjective);
                    break;
                case EObjectiveType.ANDROID_APP:
                    Objective oObjective2 = new Objective();
                    oObjective2.AdConvertId = this.TarConvertId;
                    oObjective2.ConvertType = this.TarObjectiveConvertType;
                    // A positive PackageKey makes the code look up the target account's objective
                    // by app name and package name. When none is found the source app fields are
                    // copied, with SchemeUrl taken from the link text and TargetUrl and SiteId
                    // taken from the source objective. When one is found its keys, names and URLs
                    // are used with the current site page id.
                    if (Objective.PackageKey > 0)
                    {
                        QuaveNor.Feed.Lanmenia.Model.Objective CurrentObjective
                            = HuiChuanClientData.HuiChuanClientQueries.GetObjectiveByApp(this.TarAccountId, Objective.AppName, Objective.PackageName);

                        if (CurrentObjective == null)
                        {
                            oObjective2.DownloadUrl = Objective.DownloadUrl;
                            oObjective2.PackageName = Objective.PackageName;
                            oObjective2.AppName = Objective.AppName;
                            oObjective2.SchemeUrl = targetUrl;
                            oObjective2.TargetUrl = Objective.TargetUrl;
                            oObjective2.SiteId = Objective.SiteId;

                            oObjective2.VersionName = Objective.VersionName;
                            oObjective2.Developer = Objective.Developer;
                            oObjective2.Permission = Objective.Permission;
                            oObjective2.Privacy = Objective.Privacy;
                            oObjective2.UpdateTime = Objective.UpdateTime;
                            oObjective2.AppLogo = Objective.AppLogo;

                            objectiveTypes.Add(oObjective2);
                        }
                        else
                        {
                            oObjective2.AppKey = CurrentObjective.AppKey;
                            oObjective2.PackageKey = CurrentObjective.PackageKey;
                            oObjective2.AppName = CurrentObjective.AppName;
                            oObjective2.PackageName = CurrentObjective.PackageName;
                            oObjective2.TargetUrl = CurrentObjective.TargetUrl;
                            oObjective2.DownloadUrl = CurrentObjective.DownloadUrl;
                            oObjective2.SiteId = sitePageId;

                            objectiveTypes.Add(oObjective2);
                        }
                    }
                    else
                    {
                        // Without a package key the source app fields are copied with the link
                        // text as TargetUrl. UpdateTime is also converted to an int, passed
                        // through MyConvert.ToDateTimeBySecond and formatted as yyyy-MM-dd,
                        // whereas the branch above copies it unchanged.
                        oObjective2.DownloadUrl = Objective.DownloadUrl;
                        oObjective2.PackageName = Objective.PackageName;
                        oObjective2.AppName = Objective.AppName;
                        oObjective2.TargetUrl = targetUrl;
                        oObjective2.VersionName = Objective.VersionName;
                        oObjective2.Developer = Objective.Developer;
                        oObjective2.Permission = Objective.Permission;
                        oObjective2.Privacy = Objective.Privacy;
                        oObjective2.UpdateTime = MyConvert.ToDateTimeBySecond(MyConvert.ToInt(Objective.UpdateTime)).ToString("yyyy-MM-dd");
                        oObjective2.AppLogo = Objective.AppLogo;

                        objectiveTypes.Add(oObjective2);
                    }
                    // oObjective2 has already been added to the list in every branch, so setting
                    // DeepConvertType after the Add still reaches the result.
                    oObjective2.DeepConvertType = Objective.DeepConvertType;
                    break;
                case EObjectiveType.IOS_APP:
                    // A target iOS id text that converts to a number above 0 wins; otherwise the
                    // source AppKey is kept. Example: "123" gives AppKey 123, and an empty text
                    // keeps the source key. No link or site page is sent for iOS.
                    Objective Objective2 = new Objective
                    {
                        AdConvertId = this.TarConvertId,
                        ConvertType = this.TarObjectiveConvertType,
                        AppKey = MyConvert.ToLong(sAppId, 0) > 0 ? MyConvert.ToLong(sAppId, 0) : Objective.AppKey,
                        AppName = Objective.AppName
                    };
                    objectiveTypes.Add(Objective2);
                    break;
            }

            // A site page takes precedence over a URL. Any objective carrying a SiteId has its
            // TargetUrl cleared, so a ReadAdvPromote plan linked to page 5 sends SiteId 5 without
            // the PublicUrl.
            foreach (Objective item in objectiveTypes)
            {
                if (item.SiteId != null)
                {
                    item.TargetUrl = null;
                }
            }

            //受众
            List<AudienceType> audienceTypes = new List<AudienceType>();
            // A package id above 0 in the Tag yields a Targeting with only that id, so none of the
            // source's other targeting fields travel with it.
            Int64 targetPackId = MyConvert.ToLong(JwTextBlock_Target_PlanTargetPackage.Tag, 0);
            Targeting targeting = null;
            if (targetPackId > 0)
            {
                targeting = new Targeting()
                {
                    TargetingPackageId = targetPackId
                };
            }
            else
            {
                // Without a package, include ids become Mode 1 entries and then except ids become
                // Mode 2 entries.
                List<Int64> listAudId = JwTextBlock_Target_Audiences.Tag as List<Int64>;
                if (listAudId != null && listAudId.Count > 0)
                {
                    foreach (Int64 id in listAudId)
                    {
                        audienceTypes.Add(new AudienceType()
                        {
                            Audience = id,
                            Mode = 1
                        });
                    }
                }

                List<Int64> listAudIdExcept = JwTextBlock_Target_AudiencesExcept.Tag as List<Int64>;
                if (listAudIdExcept != null && listAudIdExcept.Count > 0)
                {
                    foreach (Int64 id in listAudIdExcept)
                    {
                        audienceTypes.Add(new AudienceType()
                        {
                            Audience = id,
                            Mode = 2
                        });
                    }
                }

                // This reuses the source's first Targeting object and replaces its Audiences, so
                // planResult itself is changed by each GetValue call. Calling GetValue again
                // rebuilds the array from the Tags, so the result does not grow.
                targeting = this.planResult.Targetings[0];
                targeting.Audiences = audienceTypes.ToArray();
            }

            //日程及开关
            DateTime now = DateTime.Now;
            // Dates are clamped against today at midnight. A missing start becomes today, and a
            // missing end becomes ModuleSchedule.UnlimitedEndDate. A start in the past moves to
            // today, and if that start is then after the end, the end becomes tomorrow. Example: a
            // source running from two days ago to yesterday is sent as today to tomorrow.
            DateTime nowDateTime = new DateTime(now.Year, now.Month, now.Day);

            DateTime startDate = this.planResult.Schedule.StartDate ?? nowDateTime;            
            DateTime endDate = this.planResult.Schedule.EndDate ?? ModuleSchedule.UnlimitedEndDate;

            if (startDate < nowDateTime) startDate = nowDateTime;
            if (startDate > endDate) endDate = nowDateTime.AddDays(1);

            ScheduleType scheduleType = new ScheduleType()
            {
                StartDate = startDate,
                EndDate = endDate,
                Schedule = this.planResult.Schedule.Schedule
            };
            //出价
            var bids = this.planResult.Bids?.First()?.Copy(); // 从之前的值复制了一份进来
            // The first source bid is copied, and only non-null target deep bid and bid type
            // replace its values.
            if (bids != null)
            {
                bids.DeepBid = this.TarDeepBid ?? bids.DeepBid;
                bids.DeepConvertStrategy = this.TarBidType ?? bids.DeepConvertStrategy;
            }

            //值写回
            PlanEdit item_Plan = new PlanEdit()
            {
                GroupId = 0,
                PlanId = 0,
                Bids = new BidType[] { bids },
                Budget = this.planResult.Budget,
                ChargeType = this.planResult.ChargeType,
                Delivery = this.planResult.Delivery,
                EnableAnxt = this.JwButtonSwitch_Target_Anxt.IsChecked == true ? true : false,
                Objectives = objectiveTypes.ToArray(),
                OptTarget = this.planResult.OptTarget,
                Paused = this.planResult.Paused,
                PlanName = this.JwTextBlock_Target_PlanName.Text,
                Schedule = scheduleType,
                Targetings = new Targeting[] { targeting },
                TrackArgs = this.planResult.TrackArgs,
                Type = this.planResult.Type,
                DeliveryMode = this.planResult.DeliveryMode
            };
            return Result.Success(item_Plan);
        }

        /// <summary>
        /// 写入来源计划数据并显示
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(QuaveNor.Feed.Lanmenia.Model.PlanEdit data)
        {

            // The edit buttons stay hidden until ChangeTargetGroup matches the plan against a
            // target group. ClearAll wipes the target texts and icons left from an earlier plan.
            this.SetEditButtonEnabled(false);

            planResult = data;
            this.ClearAll();
            this.JwTextBlock_Source_PlanName.Text = this.planResult.PlanName;
            this.JwButtonSwitch_Source_Anxt.IsChecked = this.planResult.EnableAnxt;
            this.JwButtonSwitch_Target_Anxt.IsChecked = this.planResult.EnableAnxt;
            // The target Anxt switch is forced off and its row hidden for any OptTarget other than
            // DeepConvert, so such plans always send EnableAnxt false.
            if (this.planResult.OptTarget != EOptTarget.DeepConvert)
            {
                this.DockPanel_Anxt.Visibility = Visibility.Collapsed;
                this.JwButtonSwitch_Target_Anxt.IsChecked = false;
            }
            // A null Type becomes 0. ApplyTargetItem compares this number with the type of a
            // same-name plan found in the target group.
            this.SourceObjectiveType = (Int32)this.planResult.Type.GetValueOrDefault();
            if (this.planResult.Objectives != null && this.planResult.Objectives.Length > 0)
            {
                Objective objective = this.planResult.Objectives[0];
                //落地页
                if (objective.SiteId != null && objective.SiteId > 0)
                {
                    this.SourcePageSiteName = HuiChuanClientData.HuiChuanClientQueries.ReadSitePageName(this.SourceAccountId, objective.SiteId.Value);
                    this.JwTextBlock_Source_PlanLink.Text = this.SourcePageSiteName;
                }
                else
                {
                    this.JwTextBlock_Source_PlanLink.Text = objective.TargetUrl;
                }

                //移动应用隐藏跟踪
                switch (data.Type)
                {
                    // For iOS plans the link row is hidden. A non-zero AppKey shows the id and
                    // seeds SourceAppId, and a null AppKey sets 0 and skips the lookup.
                    case EObjectiveType.IOS_APP:
                        this.DockPanel_Link.Visibility = Visibility.Collapsed;
                        if (data.Objectives[0].AppKey != null && data.Objectives[0].AppKey != 0)
                        {
                            this.DockPanel_IOS_APPID.Visibility = Visibility.Visible;
                            JwTextBlock_Source_PlanIOS_APPID.Text = data.Objectives[0].AppKey.ToString();
                            this.SourceAppId = data.Objectives[0].AppKey.Value;
                        }
                        else
                        {
                            this.DockPanel_IOS_APPID.Visibility = Visibility.Collapsed;
                        }
                        if (data.Objectives[0].AppKey == null)
                        {
                            this.SourceAppId = 0;
                            break;
                        }
                        // The key is then checked against the target account. An empty result, or
                        // a first app whose id differs, resets SourceAppId to 0, so the iOS icon
                        // fails until the id is edited. Example: key 42 with a returned app 7
                        // gives 0.
                        QuaveNor.ReturnArray<QuaveNor.Feed.Lanmenia.Model.IosAppInfo> IosAppInfos
                    = QuaveNor.Feed.Lanmenia.Material.ListIosApp(this.TarAccountId, data.Objectives[0].AppKey.Value);

                        if (IosAppInfos.Datas == null || IosAppInfos.Datas.Length == 0)
                        {
                            this.SourceAppId = 0;
                        }
                        else
                        {
                            if (IosAppInfos.Datas[0].AppId != data.Objectives[0].AppKey)
                            {
                                this.SourceAppId = 0;
                            }

                        }
                        break;
                    default:
                        this.DockPanel_IOS_APPID.Visibility = Visibility.Collapsed;
                        break;
                }

                //安卓
                switch (data.Type)
                {
                    case EObjectiveType.ANDROID_APP:
                        // The source app name is shown when present. An empty app list in the
                        // target account nulls the stored AppName, which makes ApplyTargetItem
                        // fail the Android icon and the app editor open empty.
                        if (data.Objectives[0].AppName != null)
                        {
                            this.DockPanel_AndroidApp.Visibility = Visibility.Visible;
                            this.JwTextBlock_Source_PlanAndroidApp.Text = data.Objectives[0].AppName;
                        }

                        QuaveNor.ReturnArray<QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo> androidAppInfos
                          = QuaveNor.Feed.Lanmenia.Material.ListAndroidApp(this.TarAccountId);

                        if (androidAppInfos.Datas == null || androidAppInfos.Datas.Length == 0)
                        {
                            this.planResult.Objectives[0].AppName = null;
                            break;
                        }
                        else
                        {
                            foreach (QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo item in androidAppInfos.Datas)
                            {
                                if (item.AppId == data.Objectives[0].AppKey)
                                {
                                    if (item != null)
                                    {
                                        ModuleAndroidIOSAppItem btn = new ModuleAndroidIOSAppItem();
                                        btn.appKey = item.AppId.Value;
                                        btn.appName = item.AppName;
                                        btn.appLogo = item.AppIcon;
                                        btn.developer = item.Developers;
                                        btn.downloadUrl = item.ChannelPackages[0].AndroidDownloadUrl;
                                        btn.packageKey = item.ChannelPackages[0].PackageKey.Value;
                                        btn.packageName = item.PackageName;
                                        btn.permission = item.ChannelPackages[0].PermissionDetailUrl;
                                        btn.privacy = item.PrivacyPolicyUrl;
                                        btn.targeturl = item.ChannelPackages[0].TargetUrl;
                                        btn.versionName = item.PackageVersion;
                                    }

                                }
                            }
                        }
                        break;
                    default:
                        this.DockPanel_AndroidApp.Visibility = Visibility.Collapsed;
                        break;
                }

                //转化目标
                this.SourceDeepConvertType = objective.DeepConvertType;
                this.SourceConvertType = objective.ConvertType.GetValueOrDefault();
                this.SourceAdConvertId = objective.AdConvertId.GetValueOrDefault();
                // The name source depends on the ids. A SiteId of 0 or more with no ad convert id
                // reads a convert monitor name by convert type. A null SiteId never passes the
                // lifted comparison. Otherwise a convert type of 0 shows nothing, an ad convert id
                // of 0 or more reads that conversion's name, and a null or negative id uses the
                // localized exceptional text. Example: SiteId null, AdConvertId 0, type 3 reads
                // the ad conversion name for id 0.
                if (objective.SiteId >= 0 && this.SourceAdConvertId == 0)
                {
                    this.SourceConvertName = HuiChuanClientData.HuiChuanClientQueries.ReadConvertMonitorName(this.SourceAccountId, this.SourceConvertType);
                    this.JwTextBlock_Source_PlanConv.Text = this.SourceConvertName;
                }
                else
                {
                    if (objective.ConvertType == 0)
                    {
                        this.JwTextBlock_Source_PlanConv.Text = null;
                    }
                    else if (objective.AdConvertId >= 0)
                    {
                        this.SourceConvertName = HuiChuanClientData.HuiChuanClientQueries.ReadAdConvertName(this.SourceAccountId, this.SourceAdConvertId);
                        this.JwTextBlock_Source_PlanConv.Text = this.SourceConvertName;
                    }
                    else
                    {
                        this.SourceConvertName = R.Text.Get("ModulePromoteObjective_Exceptional");
                        this.JwTextBlock_Source_PlanConv.Text = this.SourceConvertName;

                    }

                }

                // Without a conversion name the target conversion row is hidden, and
                // ApplyTargetItem marks the conversion Sucessed without matching anything.
                this.DockPanel_TargetConvert.Visibility = (string.IsNullOrEmpty(this.SourceConvertName))
                          ? Visibility.Collapsed : Visibility.Visible;
            }
            //投放策略&深度出价
            if (this.planResult.Bids != null && this.planResult.Bids.Length > 0)
            {
                // Only the first bid supplies the source strategy and deep bid.
                QuaveNor.Feed.Lanmenia.Model.BidType bidtype = this.planResult.Bids[0];

                this.SourceDeepConvertStrategy = bidtype.DeepConvertStrategy;
                this.SourceDeepBid = bidtype.DeepBid;

            }

            //定向
            if (this.planResult.Targetings != null && this.planResult.Targetings.Length > 0)
            {

                QuaveNor.Feed.Lanmenia.Model.Targeting targeting = this.planResult.Targetings[0];

                Int64 targetingPackageId = targeting.TargetingPackageId ?? 0;

                // A package id above 0 is turned into its name, which ChangeTargetGroup matches in
                // the target account. The audience rows are hidden because GetValue then checks
                // only the package.
                if (targetingPackageId > 0)
                {
                    this.SourcePackageName = HuiChuanClientData.HuiChuanClientQueries.ReadTargetingPackageName(this.SourceAccountId, targetingPackageId);
                    this.JwTextBlock_Source_PlanTargetPackage.Text = this.SourcePackageName;
                    //定向包有的情况下隐藏定向内容
                    this.DockPanel_Audiences.Visibility = Visibility.Collapsed;
                    this.DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                }
                else
                {
                    DockPanel_TargetPackage.Visibility = Visibility.Collapsed;
                    if (targeting.Audiences != null && targeting.Audiences.Length > 0)
                    {
                        List<SDK.Feed.Lanmenia.Model.AudienceType> audiencesList = new List<SDK.Feed.Lanmenia.Model.AudienceType>();
                        List<SDK.Feed.Lanmenia.Model.AudienceType> audiencesExceptList = new List<SDK.Feed.Lanmenia.Model.AudienceType>();
                        // Audiences are split by AudienceMode. Entries in any other mode are
                        // dropped, and entries without an id are skipped. The names read from the
                        // source account replace the source lists, and ChangeTargetGroup maps them
                        // back to ids in the target account.
                        foreach (QuaveNor.Feed.Lanmenia.Model.AudienceType item in targeting.Audiences)
                        {
                            if ((Int32)AudienceMode.INCLUDE == item.Mode)
                            {
                                audiencesList.Add(item);
                            }
                            else if ((Int32)AudienceMode.EXCLUDE == item.Mode)
                            {
                                audiencesExceptList.Add(item);
                            }
                        }
                        if (audiencesList.Count > 0)
                        {
                            List<long> list1 = new List<long>();
                            foreach (var item in audiencesList)
                            {
                                if (item.Audience.HasValue)
                                    list1.Add(item.Audience.Value);
                            }

                            this.SourceAudiences = HuiChuanClientData.HuiChuanClientQueries.ReadAudienceNames(this.SourceAccountId, list1);
                            this.JwTextBlock_Source_Audences.Text = string.Join("；", this.SourceAudiences.ToArray());
                        }
                        else
                        {
                            DockPanel_Audiences.Visibility = Visibility.Collapsed;
                        }

                        if (audiencesExceptList.Count > 0)
                        {
                            List<long> list2 = new List<long>();
                            foreach (var item in audiencesExceptList)
                            {
                                if (item.Audience.HasValue)
                                    list2.Add(item.Audience.Value);
                            }

                            this.SourceAudiencesExcept = HuiChuanClientData.HuiChuanClientQueries.ReadAudienceNames(this.SourceAccountId, list2);
                            this.JwTextBlock_Source_AudiencesExcept.Text = string.Join("；", this.SourceAudiencesExcept.ToArray());
                        }
                        else
                        {
                            DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                        }

                    }
                    else
                    {
                        DockPanel_Audiences.Visibility = Visibility.Collapsed;
                        DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                    }
                }
            }

            //创意添加
            ThreadHelper.Pool(LoadChildren, "PromotCategList");

        }

        #endregion

        #region EVENT
        /// <summary>
        /// 下级创意、关键词完成计数
        /// </summary>
        private void AddChildCount()
        {
            // Each child row calls this once from its CompleteEvent. The row's own CompleteEvent
            // fires when the count reaches the total set in LoadChildren. Example: 2 feed ideas, 1
            // search idea and 3 keywords give a total of 6, so it fires on the sixth call. A plan
            // with no children is handled in LoadChildren instead.
            System.Threading.Interlocked.Increment(ref this.childCount);
            if (this.childCount == this.childTotal)
            {
                CompleteEvent?.Invoke();
            }

        }

        private void SetEditButtonEnabled(Boolean isEnabled)
        {
            // Exactly nine edit buttons are toggled. The iOS and Android app edit buttons are not
            // in this list, so their visibility is left as it was. The target Anxt switch is
            // enabled or disabled along with them.
            Visibility newValue = isEnabled ? Visibility.Visible : Visibility.Collapsed;
            this.JwButton_Edit_Plan.Visibility = newValue;
            this.JwButton_Edit_PlanLink.Visibility = newValue;
            this.JwButton_Edit_PlanConv.Visibility = newValue;
            this.JwButton_Edit_PlanTargetPackage.Visibility = newValue;
            this.JwButton_Edit_Audiences.Visibility = newValue;
            this.JwButton_Edit_AudiencesExcept.Visibility = newValue;
            this.JwButton_Edit_Anxt.Visibility = newValue;
            this.JwButton_Edit_IdeaLogo.Visibility = newValue;
            this.JwButton_Edit_IdeaLabel.Visibility = newValue;

            this.JwButtonSwitch_Target_Anxt.IsEnabled = isEnabled;
        }

        #endregion //END_EVENT

        #region FUNCTION

        /// <summary>
        /// Marshalled because it may be called from outside the UI thread.
        /// </summary>
        // ModuleCopy's call once every creative of this plan is published: the creative edit buttons are no longer needed.
        internal void OnAllIdeasPublished() => HideIdeaEditButtons();

        // ModuleCopyGroup's call when its target group is set: rematch this plan in the target group.
        internal void SetTextPlanIdState(Int64 groupId) => ChangeTargetGroup(groupId);

        internal void HideIdeaEditButtons()
        {
            // Only the logo and label edit buttons are hidden, through InvokeHelper.Invoke on
            // StackPanel_Child. A later SetEditButtonEnabled(true), from ChangeTargetGroup or the
            // plan check box, shows them again.
            InvokeHelper.Invoke(delegate ()
            {
                this.JwButton_Edit_IdeaLogo.Visibility = Visibility.Collapsed;
                this.JwButton_Edit_IdeaLabel.Visibility = Visibility.Collapsed;

            }, this.StackPanel_Child, true);

        }

        //初始化准备工作
        private void ClearAll()
        {

            // Only texts, logo images and tooltips, and icon visibility are reset. The Tags on the
            // target texts and status icons, which GetValue reads, stay until ApplyTargetItem or
            // an edit writes them again.
            this.JwTextBlock_Target_PlanName.Text = "";
            this.Image_State_PlanName.Visibility = System.Windows.Visibility.Collapsed;

            this.JwTextBlock_Publish_PlanName.Text = "";
            this.JwTextBlock_Target_PlanLink.Text = "";
            this.Image_State_PlanLink.Visibility = System.Windows.Visibility.Collapsed;

            this.JwTextBlock_Target_PlanIOS_APPID.Text = "";
            this.Image_State_PlanIOS_APPID.Visibility = System.Windows.Visibility.Collapsed;

            this.JwTextBlock_Target_PlanAndroidApp.Text = "";
            this.Image_State_PlanAndroidApp.Visibility = System.Windows.Visibility.Collapsed;
            this.Image_State_PlanConv.Visibility = System.Windows.Visibility.Collapsed;
            this.JwTextBlock_Target_PlanConv.Text = "";

            this.JwTextBlock_Target_PlanTargetPackage.Text = "";
            this.Image_State_PlanTargetPackage.Visibility = System.Windows.Visibility.Collapsed;

            this.Image_State_Audiences.Visibility = System.Windows.Visibility.Collapsed;
            this.JwTextBlock_Target_Audiences.Text = "";
            this.Image_State_AudiencesExcept.Visibility = System.Windows.Visibility.Collapsed;

            this.JwTextBlock_Target_AudiencesExcept.Text = "";

            this.Image_State_IdeaLogo.Visibility = System.Windows.Visibility.Collapsed;
            this.Image_Source_IdeaLogo.Source = null;
            this.Image_Source_IdeaLogo.ToolTip = string.Empty;
            this.Image_Target_IdeaLogo.Source = null;
            this.Image_Target_IdeaLogo.ToolTip = string.Empty;
            this.JwTextBlock_Target_IdeaLogo.Text = "";
            this.JwTextBlock_Target_IdeaLabel.Text = "";
            this.Image_State_IdeaLabel.Visibility = System.Windows.Visibility.Collapsed;
            this.Image_State_Anxt.Visibility = System.Windows.Visibility.Collapsed;
            // The target Anxt switch stays hidden until ApplyTargetItem shows it.
            this.JwButtonSwitch_Target_Anxt.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// 加载来源计划下的创意、搜索创意和关键词
        /// </summary>
        private void LoadChildren()
        {
            InvokeHelper.Invoke(delegate ()
            {
                // Feed ideas are read by account, group and plan, while search ideas and keywords
                // are read by account and plan only. The counter is reset and the total set before
                // any child row exists, so AddChildCount always compares against the current
                // plan's total.
                this.StackPanel_Child.Children.Clear();

            }, this.StackPanel_Child, true);

            //创意
            List<IdeaEdit> list = HuiChuanClientData.HuiChuanClientQueries.ReadFeedIdeaEdits(this.SourceAccountId, this.SourceGroupId, this.SourcePlanId);
            List<IdeaEdit> sideaList = HuiChuanClientData.HuiChuanClientQueries.ReadSEMIdeaEdits(this.SourceAccountId, this.SourcePlanId);
            List<KeywordEdit> keywordList = HuiChuanClientData.HuiChuanClientQueries.ReadKeywordEdits(this.SourceAccountId, this.SourcePlanId);
            this.childCount = 0;
            this.childTotal = list.Count + sideaList.Count + keywordList.Count;

            List<Int64> ideaIdList = new List<long>();
            foreach (var item in list)
            {
                // Ids that do not convert fall back to 0 before the feed ideas are fetched again
                // to read their logo and label.
                ideaIdList.Add(MyConvert.ToLong(item.IdeaId, 0));
            }
            var rResult_Idea = QuaveNor.Feed.Lanmenia.Idea.List(this.SourceAccountId,
                ideaIdList.ToArray(), QuaveNor.Feed.Lanmenia.EIdType.IDEA_ID);
            this.SourceIdeaLogoName = String.Empty;
            if (list.Count > 0)
            {
                // The logo comes only from the first returned idea. A logo id above 0 yields its
                // name, and a successful LogoList result yields the image and its Md5.
                // ChangeTargetGroup later uses that Md5 to find the same logo in the target
                // account. The name stays empty for plans without an idea logo, so ApplyTargetItem
                // skips the logo match.
                var ideaLogoId = rResult_Idea.Datas[0]?.LogoId;
                if (ideaLogoId > 0)
                {
                    this.SourceIdeaLogoName = HuiChuanClientData.HuiChuanClientQueries.ReadLogoName(this.SourceAccountId, ideaLogoId.Value);
                    this.SourceIdeaLogoImage = null;
                    this.SourceIdeaLogoMd5 = String.Empty;
                    var rResult = QuaveNor.Feed.Lanmenia.Material.LogoList(this.SourceAccountId, new List<long>() { ideaLogoId.Value });
                    if (rResult.Status == QuaveNor.EStatus.Success && rResult.Datas != null && rResult.Datas.Length > 0)
                    {
                        this.SourceIdeaLogoImage = dy5Hcmasin1tLe9nxU.ahl7GsQYSvWTqT8MFK.LoadLogoImage(rResult.Datas[0].FullFile);
                        this.SourceIdeaLogoMd5 = rResult.Datas[0].Md5;
                    }

                    InvokeHelper.Invoke(delegate ()
                    {
                        this.Image_Source_IdeaLogo.Source = this.SourceIdeaLogoImage;
                        this.Image_Source_IdeaLogo.ToolTip = this.SourceIdeaLogoName;
                    }, this.JwTextBlock_Source_IdeaLogo, true);


                }
            }
            // The label also comes from the first idea. With no feed ideas an empty item is used,
            // and ApplyTargetItem copies this Text and Tag to the target label.
            IdeaTagItem ideaTagItem = new IdeaTagItem();
            if (list.Count > 0)
            {
                var industry = rResult_Idea.Datas[0].Industry;
                var label = rResult_Idea.Datas[0].Label;
                ideaTagItem = new IdeaTagItem() { Label = label, Industry = industry, Descript = HuiChuanClientData.HuiChuanClientQueries.ReadIdeaTagText(this.SourceAccountId, label, industry) };
            }
            InvokeHelper.Invoke(delegate ()
            {
                if (list.Count <= 0)
                {
                    this.DockPanel_IdeaLogo.Visibility = Visibility.Collapsed;
                }
                this.JwTextBlock_Source_IdeaLabel.Text = ideaTagItem.Descript;
                this.JwTextBlock_Source_IdeaLabel.Tag = ideaTagItem;
                // With no children at all no AddChildCount call will ever come, so the completion
                // is raised here directly.
                if (this.childTotal == 0)
                {
                    this.CompleteEvent?.Invoke();
                }
                //信息流
                foreach (IdeaEdit ideaEdit in list)
                {
                    ModuleCopyIdea moduleCopyIdea = new ModuleCopyIdea();
                    moduleCopyIdea.SourceAccountId = this.SourceAccountId;
                    moduleCopyIdea.SourcePlanId = ideaEdit.PlanId;
                    moduleCopyIdea.SourceIdeaId = ideaEdit.IdeaId.GetValueOrDefault();
                    moduleCopyIdea.TarAccountId = this.TarAccountId;

                    // The completion handler is attached before SetValue, so a completion raised
                    // while SetValue runs is still counted.
                    moduleCopyIdea.CompleteEvent += this.AddChildCount;

                    moduleCopyIdea.SetValue(ideaEdit);

                    // Checking a child checks this plan through ChildCheckBox_Checked.
                    moduleCopyIdea.JwCheckBox_Idea.Checked += this.ChildCheckBox_Checked;
                    this.StackPanel_Child.Children.Add(moduleCopyIdea);

                }
            }, this.StackPanel_Child, true, DispatcherPriority.Normal);

            //搜索创意
            InvokeHelper.Invoke(delegate ()
            {
                // Search ideas and keywords repeat the pattern in separate dispatcher calls: first
                // the panel is cleared, then one row per item is added with the same counting and
                // check wiring.
                this.StackPanel_Child_SEMIdea.Children.Clear();

            }, this.StackPanel_Child, true);
            InvokeHelper.Invoke(delegate ()
            {
                foreach (IdeaEdit sideaEdit in sideaList)
                {
                    ModuleCopySEMIdea modulecopySEMIdea = new ModuleCopySEMIdea();
                    modulecopySEMIdea.SourceAccountId = this.SourceAccountId;
                    modulecopySEMIdea.SourcePlanId = sideaEdit.PlanId;
                    modulecopySEMIdea.SourceIdeaId = sideaEdit.IdeaId.GetValueOrDefault();
                    modulecopySEMIdea.TarAccountId = this.TarAccountId;

                    modulecopySEMIdea.CompleteEvent += this.AddChildCount;

                    modulecopySEMIdea.SetValue(sideaEdit);

                    modulecopySEMIdea.JwCheckBox_SEMIdea.Checked += this.ChildCheckBox_Checked;
                    this.StackPanel_Child_SEMIdea.Children.Add(modulecopySEMIdea);

                }
            }, this.StackPanel_Child_SEMIdea, true, DispatcherPriority.Normal);

            //关键词
            InvokeHelper.Invoke(delegate ()
            {
                this.StackPanel_Child_Keyword.Children.Clear();
            }, this.StackPanel_Child, true);
            InvokeHelper.Invoke(delegate ()
            {
                foreach (KeywordEdit keywordEdit in keywordList)
                {
                    ModuleCopyKeyword moduleCopyKeyword = new ModuleCopyKeyword();
                    moduleCopyKeyword.SourceAccountId = this.SourceAccountId;
                    moduleCopyKeyword.SourcePlanId = MyConvert.ToLong(keywordEdit.PlanId, 0);
                    moduleCopyKeyword.SourceKeywordId = keywordEdit.KeywordId.GetValueOrDefault();
                    moduleCopyKeyword.TarAccountId = this.TarAccountId;
                    // The keyword's PlanPrice is passed to the row as a string.
                    moduleCopyKeyword.TarPlanPrice = keywordEdit.PlanPrice.ToString();
                    moduleCopyKeyword.CompleteEvent += this.AddChildCount;

                    moduleCopyKeyword.SetValue(keywordEdit);

                    moduleCopyKeyword.JwCheckBox_Keyword.Checked += this.ChildCheckBox_Checked;

                    this.StackPanel_Child_Keyword.Children.Add(moduleCopyKeyword);

                }
            }, this.StackPanel_Child_Keyword, true, DispatcherPriority.Normal);

        }

        /// <summary>
        /// 切换目标组后，在目标账户中重新匹配计划的各项设置
        /// </summary>
        /// <param name="groupId"></param>
        internal void ChangeTargetGroup(Int64 groupId)
        {
            // The conversion and bid fields are reset to the source values, so a conversion picked
            // earlier in the editor is replaced whenever another edit runs this rematch.
            // ApplyTargetItem later also sets TarConvertId to the matched id.
            SetEditButtonEnabled(true);
            this.TarGroupId = groupId;
            this.TarDeepConvertType = this.SourceDeepConvertType;
            this.TarBidType = this.SourceDeepConvertStrategy;
            this.TarDeepBid = this.SourceDeepBid;
            this.TarObjectiveConvertType = this.SourceConvertType;

            // All lookups run on ThreadPoolHelper.Work and are keyed by source names in the target
            // account: the plan by SourcePlanName in the chosen group, the site page, the ad
            // conversion and convert monitor (both by SourceConvertName), the package, the
            // audience ids, and the logo by Md5.
            ThreadPoolHelper.Work(delegate ()
            {
                Int64 targetPlanId = 0;
                int type = 0;
                DataReaderItem? copy = HuiChuanClientData.HuiChuanClientQueries.ReadPlanByName(this.TarAccountId, this.TarGroupId, this.SourcePlanName);
                if (copy.HasValue)
                {
                    // The plan id and type are read as strings from the row and fall back to 0.
                    // With no match both stay 0, which ApplyTargetItem treats as a free name.
                    targetPlanId = Prilarix.Common.MyConvert.ToLong((String)copy.Value[Prilarix.Data.V3.HuiChuan.PlanList.PlanId], 0);
                    type = Prilarix.Common.MyConvert.ToInt((String)copy.Value[Prilarix.Data.V3.HuiChuan.Plan.Type], 0);
                }//表查找并获取计划名称SourcePlanName对应的ID和类型

                // TarPlanId is written here on the worker thread, before ApplyTargetItem runs, so
                // GetValue can return the null "no change" result as soon as the lookup finishes.
                this.TarPlanId = targetPlanId;

                long arg_SitePageId = HuiChuanClientData.HuiChuanClientQueries.ReadSitePageId(this.TarAccountId, this.SourcePageSiteName);
                long arg_AdConvertId = HuiChuanClientData.HuiChuanClientQueries.ReadAdConvertId(this.TarAccountId, this.SourceConvertName);
                long arg_PackageId = HuiChuanClientData.HuiChuanClientQueries.ReadTargetingPackageId(this.TarAccountId, this.SourcePackageName);
                long arg_ConvertTrackId = HuiChuanClientData.HuiChuanClientQueries.ReadConvertMonitorId(this.TarAccountId, this.SourceConvertName);

                List<long> arg_audiences = HuiChuanClientData.HuiChuanClientQueries.ReadAudienceIds(this.TarAccountId, this.SourceAudiences);
                List<long> arg_audiences_Except = HuiChuanClientData.HuiChuanClientQueries.ReadAudienceIds(this.TarAccountId, this.SourceAudiencesExcept);
                SDK.Feed.Lanmenia.Model.ImageFileInfo imageFileInfo = HuiChuanClientData.HuiChuanClientQueries.ReadLogoByMd5(this.TarAccountId, this.SourceIdeaLogoMd5);
                // When no logo matches, the id is 0, the name empty and the image null.
                // ApplyTargetItem then fails the logo whenever the source plan had one.
                Int64 logoId = imageFileInfo == null ? 0 : imageFileInfo.Id;
                String logoName = imageFileInfo == null ? string.Empty : imageFileInfo.Name;
                BitmapImage bitmapImage = imageFileInfo == null ? null : dy5Hcmasin1tLe9nxU.ahl7GsQYSvWTqT8MFK.LoadLogoImage(imageFileInfo.FullFile);

                var targetItem = new TargetItem
                {
                    Audiences = arg_audiences,
                    AudiencesExcept = arg_audiences_Except,
                    logoId = logoId,
                    LogoName = logoName,
                    LogoImage = bitmapImage,
                    ConvertId = arg_AdConvertId,
                    ConvertTrackId = arg_ConvertTrackId,
                    PackageId = arg_PackageId,
                    TargetPlanId = targetPlanId,
                    PlanType = type,
                    SitePageId = arg_SitePageId,
                };
                // A package picked in the editor overrides the name-matched package id.
                if (this.TarPackageId > 0)
                {
                    targetItem.PackageId = this.TarPackageId.Value;
                }

                // ApplyTargetItem is queued to the UI thread, and ChangeChildPlan runs right after
                // on the worker thread, marshalling its own changes. The children receive
                // targetPlanId, which is 0 when no plan of the same name exists.
                InvokeHelper.BeginInvoke(delegate { this.ApplyTargetItem(targetItem); }, this, true);

                this.ChangeChildPlan(targetPlanId);
            });

        }

        /// <summary>
        /// Writes each matched setting into the target side and gives it a status icon. A same-name
        /// plan with the same type is a Warn, one with a different type is Falied, and no such plan
        /// is Sucessed. The target name is always the current SourcePlanName.
        /// </summary>
        private void ApplyTargetItem(TargetItem a)
        {
            ECopyLocalStatus copyLocalStatus = ECopyLocalStatus.None;
            String toolTip = String.Empty;
            if (a.TargetPlanId > 0)
            {
                if (a.PlanType == this.SourceObjectiveType)
                {
                    copyLocalStatus = ECopyLocalStatus.Warn;
                    toolTip = R.Text.Get("MsgCopyPlanNameRepeat");
                }
                else
                {
                    copyLocalStatus = ECopyLocalStatus.Falied;
                    toolTip = R.Text.Get("MsgCopyPlanNameRepeat1");
                }
            }
            else
            {
                copyLocalStatus = ECopyLocalStatus.Sucessed;
            }
            this.JwTextBlock_Target_PlanName.Text = this.SourcePlanName;
            this.SetLocalState(this.Image_State_PlanName, copyLocalStatus, toolTip);

            //落地页
            copyLocalStatus = ECopyLocalStatus.Sucessed;
            toolTip = String.Empty;
            // In site-page mode the first target page with the source page's name goes into the
            // link Tag. No match empties the text and fails with the page name in the tooltip. In
            // URL mode the source text is copied and marked Sucessed.
            if (!String.IsNullOrEmpty(this.SourcePageSiteName))
            {
                List<ModuleSitePageItem> list = Prilarix.HuiChuan.Client.Common.DataHelper.GetSitePages(this.TarAccountId,
                    this.SourcePageSiteName);
                if (list != null && list.Count > 0)
                {
                    this.JwTextBlock_Target_PlanLink.Text = this.SourcePageSiteName;
                    this.JwTextBlock_Target_PlanLink.Tag = list[0];
                }
                else
                {
                    this.JwTextBlock_Target_PlanLink.Text = "";
                    copyLocalStatus = ECopyLocalStatus.Falied;
                    toolTip = R.Text.Get("MsgCopyPlanLinkErr") + this.SourcePageSiteName;
                }
            }
            else
            {
                this.JwTextBlock_Target_PlanLink.Text = this.JwTextBlock_Source_PlanLink.Text;
            }

            this.SetLocalState(this.Image_State_PlanLink, copyLocalStatus, toolTip);

            //IOS_APPID
            copyLocalStatus = ECopyLocalStatus.Sucessed;
            toolTip = String.Empty;
            // This runs for every plan type. GetValue never reads this icon; its iOS branch reads
            // the target text instead.
            if (this.SourceAppId != 0 && this.SourceAppId > 0)
            {
                this.JwTextBlock_Target_PlanIOS_APPID.Text = this.SourceAppId.ToString();

            }
            else
            {
                copyLocalStatus = ECopyLocalStatus.Falied;
                toolTip = R.Text.Get("MsgCopyIOSAppIDErr1") + this.SourceAppId.ToString();
            }

            this.SetLocalState(this.Image_State_PlanIOS_APPID, copyLocalStatus, toolTip);

            //安卓app
            switch (this.planResult.Type)
            {
                // Only Android plans are checked here. A stored app name is accepted when the
                // target account lists an app with the same AppKey, or when IsSelectApp was
                // already set by the app editor. The flag is then cleared. A null name fails.
                // GetValue does not read this icon.
                case EObjectiveType.ANDROID_APP:
                    copyLocalStatus = ECopyLocalStatus.Sucessed;
                    toolTip = String.Empty;
                    if (this.planResult.Objectives[0].AppName != null)
                    {
                        QuaveNor.ReturnArray<QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo> androidAppInfos
                          = QuaveNor.Feed.Lanmenia.Material.ListAndroidApp(this.TarAccountId);
                        foreach (var item in androidAppInfos.Datas)
                        {
                            Int64? sAppId = item.AppId;
                            Int64? Pid = this.planResult.Objectives[0].AppKey;
                            if (sAppId == Pid)
                            {
                                this.IsSelectApp = true;
                            }
                        }

                        if (this.IsSelectApp == true)
                        {
                            this.JwTextBlock_Target_PlanAndroidApp.Text = this.planResult.Objectives[0].AppName;
                        }
                        else
                        {
                            copyLocalStatus = ECopyLocalStatus.Falied;
                            toolTip = R.Text.Get("MsgCopyAndroidErr1") + this.planResult.Objectives[0].AppName;
                        }
                        this.IsSelectApp = false;//初始化
                    }
                    else
                    {
                        copyLocalStatus = ECopyLocalStatus.Falied;
                        toolTip = R.Text.Get("MsgCopyAndroidErr1") + this.planResult.Objectives[0].AppName;
                    }
                    this.SetLocalState(this.Image_State_PlanAndroidApp, copyLocalStatus, toolTip);
                    break;
            }

            //转化目标
            copyLocalStatus = ECopyLocalStatus.Sucessed;
            toolTip = String.Empty;
            // The conversion passes when the source has no conversion name. Otherwise it passes
            // when the target has a convert monitor id above 0, an ad conversion id above 0, or a
            // negative site page id with convert type 2. Example: a named conversion with both ids
            // 0 and site page id 8 fails, and the tooltip names the conversion.
            this.TarConvertId = a.ConvertId;
            this.TarObjectiveConvertType = this.SourceConvertType;
            this.TarDeepConvertType = this.SourceDeepConvertType;
            this.TarBidType = this.SourceDeepConvertStrategy;
            this.TarDeepBid = this.SourceDeepBid;
            if (String.IsNullOrEmpty(this.SourceConvertName) == false)
            {
                if (a.ConvertTrackId > 0 || a.ConvertId > 0 || (a.SitePageId < 0 && this.SourceConvertType == 2))
                {
                    this.JwTextBlock_Target_PlanConv.Text = this.SourceConvertName;
                }
                else
                {
                    this.JwTextBlock_Target_PlanConv.Text = "";
                    copyLocalStatus = ECopyLocalStatus.Falied;
                    toolTip = "转化目标：" + this.SourceConvertName;
                }
            }

            this.SetLocalState(this.Image_State_PlanConv, copyLocalStatus, toolTip);

            //定向包
            if (String.IsNullOrEmpty(this.SourcePackageName) == false)
            {
                copyLocalStatus = ECopyLocalStatus.Sucessed;
                toolTip = String.Empty;
                // A package id above 0, either matched or picked, shows TarPackageName and goes
                // into the Tag that GetValue reads. Otherwise the package fails with the source
                // package name in the tooltip.
                if (a.PackageId > 0)
                {
                    this.JwTextBlock_Target_PlanTargetPackage.Text = this.TarPackageName;
                    this.JwTextBlock_Target_PlanTargetPackage.Tag = a.PackageId;

                }
                else
                {
                    this.JwTextBlock_Target_PlanTargetPackage.Text = "";
                    copyLocalStatus = ECopyLocalStatus.Falied;
                    toolTip = R.Text.Get("MsgCopyPlanTarPack") + this.SourcePackageName;
                }

                this.SetLocalState(this.Image_State_PlanTargetPackage, copyLocalStatus, toolTip);
            }
            else
            {
                //定向
                copyLocalStatus = ECopyLocalStatus.Sucessed;
                toolTip = String.Empty;
                // Only the counts are compared. Three source names with three ids found pass and
                // store those ids, while two ids found fail with all three names in the tooltip.
                // With no source audiences the icon is marked Sucessed and the text and Tag are
                // left untouched.
                if (this.SourceAudiences.Count > 0)
                {
                    if (a.Audiences.Count == this.SourceAudiences.Count)
                    //判断是否所有定向都匹配到了，少了或者多了都不行
                    {
                        this.JwTextBlock_Target_Audiences.Text = String.Join("；", this.SourceAudiences);
                        this.JwTextBlock_Target_Audiences.Tag = a.Audiences;
                    }
                    else
                    {
                        this.JwTextBlock_Target_Audiences.Text = "";
                        copyLocalStatus = ECopyLocalStatus.Falied;
                        toolTip = R.Text.Get("MsgCopyPlanAud") + String.Join("；", this.SourceAudiences);
                    }
                }

                this.SetLocalState(this.Image_State_Audiences, copyLocalStatus, toolTip);

                //排除定向
                copyLocalStatus = ECopyLocalStatus.Sucessed;
                toolTip = String.Empty;
                if (this.SourceAudiencesExcept.Count > 0)
                {
                    if (a.AudiencesExcept.Count == this.SourceAudiencesExcept.Count)
                    {
                        this.JwTextBlock_Target_AudiencesExcept.Text = String.Join("；", this.SourceAudiencesExcept);
                        this.JwTextBlock_Target_AudiencesExcept.Tag = a.AudiencesExcept;
                    }
                    else
                    {
                        this.JwTextBlock_Target_AudiencesExcept.Text = "";
                        copyLocalStatus = ECopyLocalStatus.Falied;
                        toolTip = R.Text.Get("MsgCopyPlanAud1") + String.Join("；", this.SourceAudiencesExcept);
                    }
                }

                this.SetLocalState(this.Image_State_AudiencesExcept, copyLocalStatus, toolTip);
            }


            //创意LOGO
            this.JwTextBlock_Target_IdeaLogo.Text = R.Text.Get("ModuleIdeaOther_ChangeIdeaLogo");

            if (String.IsNullOrEmpty(this.SourceIdeaLogoName) == false)
            {
                copyLocalStatus = ECopyLocalStatus.Sucessed;
                toolTip = String.Empty;
                if (a.logoId > 0)
                {
                    this.JwTextBlock_Target_IdeaLogo.Tag = a.logoId;
                    this.Image_Target_IdeaLogo.Source = a.LogoImage;
                    this.Image_Target_IdeaLogo.ToolTip = a.LogoName;
                }
                else
                {
                    this.JwTextBlock_Target_IdeaLogo.Text = "";
                    this.JwTextBlock_Target_IdeaLogo.Tag = null;
                    this.Image_Target_IdeaLogo.Source = null;
                    copyLocalStatus = ECopyLocalStatus.Falied;
                    toolTip = R.Text.Get("MsgCopyLogoErr");
                }

                this.SetLocalState(this.Image_State_IdeaLogo, copyLocalStatus, toolTip);
            }

            //创意标签
            this.JwTextBlock_Target_IdeaLabel.Text = this.JwTextBlock_Source_IdeaLabel.Text;
            this.JwTextBlock_Target_IdeaLabel.Tag = this.JwTextBlock_Source_IdeaLabel.Tag;

            this.SetLocalState(this.Image_State_IdeaLabel, ECopyLocalStatus.Sucessed);

            this.SetLocalState(this.Image_State_Anxt, ECopyLocalStatus.Sucessed);
            this.JwButtonSwitch_Target_Anxt.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 发布状态设置
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            // Any result other than Sucessed collapses the row. Sucessed and Warn both set
            // IsPublish, lock the plan check box and hide the edit buttons, so a published row
            // cannot be changed again. Both also replace des with fixed texts. Falied keeps the
            // caller's description and leaves the row editable. Any other state shows an empty
            // text. The state is kept in the publish text's Tag.
            if (state != ECopyLocalStatus.Sucessed)
            {
                SetIsExpanded(false);
            }
            InvokeHelper.Invoke(delegate ()
            {
                String newValueTip = String.Empty;
                System.Windows.Media.SolidColorBrush newFontColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        newValueTip = R.Text.Get("Success");
                        newFontColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Green);
                        this.IsPublish = true;
                        des = R.Text.Get("ModuleCopyPlan_State_Sucessed");//当前复写计划已发布成功。
                        this.JwCheckBox_Plan.IsEnabled = false;

                        this.SetEditButtonEnabled(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        this.IsPublish = true;
                        newValueTip = R.Text.Get("Warn");
                        newFontColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                        des = R.Text.Get("ModuleCopyPlan_State_Falied");
                        this.JwCheckBox_Plan.IsEnabled = false;

                        this.SetEditButtonEnabled(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        newValueTip = R.Text.Get("Falied");
                        newFontColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        break;
                    default:
                        newValueTip = "";
                        break;
                }
                this.JwTextBlock_Publish_PlanName.Foreground = newFontColor;
                this.JwTextBlock_Publish_PlanName.Text = newValueTip;
                this.JwTextBlock_Publish_PlanName.Tag = state;
                this.JwTextBlock_Publish_PlanName.ToolTip = des;
            }, this.JwTextBlock_Publish_PlanName, true, DispatcherPriority.Normal);

        }
        /// <summary>
        /// 将目标计划同步到下级创意、搜索创意和关键词
        /// </summary>
        /// <param name="planId"></param>
        private void ChangeChildPlan(Int64 planId)
        {
            // Three dispatcher calls, one per child panel, give every child the target account,
            // group and plan id. Each then calls the child type's own method: CopyToPlan for feed
            // ideas, SetTargetPlanId for search ideas, and SetPlanId for keywords. TarGroupId is
            // read inside each delegate when it runs.
            InvokeHelper.Invoke(delegate ()
            {
                foreach (Object aa in this.StackPanel_Child.Children)
                {
                    (aa as ModuleCopyIdea).TarAccountId = this.TarAccountId;
                    (aa as ModuleCopyIdea).TarPlanId = planId;
                    (aa as ModuleCopyIdea).TarGroupId = this.TarGroupId;
                    (aa as ModuleCopyIdea).CopyToPlan(planId);
                }
            }, this.StackPanel_Child, true, DispatcherPriority.Normal);

            InvokeHelper.Invoke(delegate ()
            {
                foreach (Object aa in this.StackPanel_Child_SEMIdea.Children)
                {
                    (aa as ModuleCopySEMIdea).TarAccountId = this.TarAccountId;
                    (aa as ModuleCopySEMIdea).TarPlanId = planId;
                    (aa as ModuleCopySEMIdea).TarGroupId = this.TarGroupId;
                    (aa as ModuleCopySEMIdea).SetTargetPlanId(planId);
                }
            }, this.StackPanel_Child_SEMIdea, true, DispatcherPriority.Normal);

            InvokeHelper.Invoke(delegate ()
            {
                foreach (Object aa in this.StackPanel_Child_Keyword.Children)
                {
                    (aa as ModuleCopyKeyword).TarAccountId = this.TarAccountId;
                    (aa as ModuleCopyKeyword).TarPlanId = planId;
                    (aa as ModuleCopyKeyword).TarGroupId = this.TarGroupId;
                    (aa as ModuleCopyKeyword).SetPlanId(planId);
                }
            }, this.StackPanel_Child_Keyword, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 状态图片设置
        /// </summary>
        /// <param name="stateControl"></param>
        /// <param name="state"></param>
        public void SetLocalState(Image stateControl, ECopyLocalStatus state, string des = "")
        {
            // Sucessed replaces des with a fixed text and shows the finish image. Warn and Falied
            // keep des, show their images and collapse the row. Any other state keeps the current
            // image. Every call makes the icon visible and stores the state in Tag, which GetValue
            // reads. Example: Falied with "转化目标：X" shows the error image with that tooltip, and
            // GetValue later fails with the same text.
            switch (state)
            {
                case ECopyLocalStatus.Sucessed:
                    des = R.Text.Get("ModuleCopyPlan_State_LocalSucessed");//当前复写计划可以复写
                    stateControl.Source = ModuleCopy.ImageFinishBrush;
                    break;
                case ECopyLocalStatus.Warn:
                    stateControl.Source = ModuleCopy.ImageWarnBrush;
                    SetIsExpanded(false);
                    break;
                case ECopyLocalStatus.Falied:
                    stateControl.Source = ModuleCopy.ImageErroBrush;
                    SetIsExpanded(false);
                    break;
            }
            stateControl.Visibility = System.Windows.Visibility.Visible;

            stateControl.Tag = state;
            stateControl.ToolTip = des;
        }

        /// <summary>
        /// 目标账户中匹配到的数据
        /// </summary>
        private class TargetItem
        {
            /// <summary>
            /// Snapshot of what the worker thread found in the target account. Every id is 0 when
            /// nothing matched.
            /// </summary>
            internal long TargetPlanId { get; set; }

            /// <summary>
            /// Compared with SourceObjectiveType to choose between Warn and Falied for a name
            /// clash.
            /// </summary>
            internal long PlanType { get; set; }

            internal long ConvertTrackId { get; set; }

            /// <summary>
            /// A negative value together with convert type 2 lets the conversion pass without a
            /// matched id.
            /// </summary>
            internal long SitePageId { get; set; }

            internal long ConvertId { get; set; }

            internal long PackageId { get; set; }

            /// <summary>
            /// Ids returned by ReadAudienceIds for the source names. ApplyTargetItem compares only
            /// their count with the source list.
            /// </summary>
            internal System.Collections.Generic.List<long> Audiences { get; set; }

            internal System.Collections.Generic.List<long> AudiencesExcept { get; set; }

            /// <summary>
            /// A value above 0 means a logo with the source Md5 exists in the target account.
            /// </summary>
            internal long logoId { get; set; }

            internal string LogoName { get; set; }

            internal System.Windows.Media.Imaging.BitmapImage LogoImage { get; set; }
        }

        #endregion //END_FUNCTION
    }
}
