/*
 * Shows one ad unit being copied from a source account into a target account and plan, with the
 * source values on one side, the matched target values on the other, and a status icon for each
 * item. The caller sets the Source properties and TarAccountId, then calls SetValue, which fills
 * the source column from the source account and loads the unit's creatives on a pool thread as
 * child rows. SetTarget then runs MatchTarget on a pool thread to look up each source name in the
 * target account, and posts the results to ApplyTarget on the UI thread before passing the target
 * unit down to every child. The edit buttons let the user replace any match with a dialog. Chosen
 * target ids live in each target text block's Tag and each item's status lives in its icon's Tag.
 * GetValue reads both to check the copy and to build the new unit.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Image = System.Windows.Controls.Image;
// The targeting model, and the target account's look-ups (KuaiShouDataHelper).
using Target = QuaveNor.Feed.Kuaishou.Model.Target;
using AdpApi = KuaiShouClient.Data.KuaiShouDataHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleCopyGroup : UserControlPopup, IResultFilter<GroupEdit>
    {
        /// <summary>
        /// Source unit passed to SetValue. GetValue and LoadIdeas read it without a null check, so
        /// SetValue has to run before either of them. GetValue copies most fields from it and
        /// writes audience overrides into its Target object.
        /// </summary>
        private GroupEdit _groupEdit;

        /// <summary>
        /// True only while JwCheckBox_Idea_Checked ticks the group box from code. The group handler
        /// then still updates IsPublishChecked but returns before it pushes the ticked state down
        /// to every child creative.
        /// </summary>
        private bool isInternalCheckedChanged;

        /// <summary>
        /// Ids from the last audience picker result. Only the pickers write this field, because
        /// ApplyTarget puts matched ids in the text block Tag instead. Until the user picks
        /// manually it stays null, so the exclude picker gets no except list.
        /// </summary>
        private List<long> _targetAudienceIds;

        /// <summary>
        /// Ids from the last exclude-audience picker result. The audiences picker receives them as
        /// its except list. This field is null until the user picks manually, the same as its
        /// counterpart.
        /// </summary>
        private List<long> _targetExcludeAudienceIds;

        /// <summary>
        /// Wires every handler, then starts with the group marked for publishing and the expander
        /// open. SetValue and SetTarget must follow before the control holds anything to copy.
        /// </summary>
        public ModuleCopyGroup()
        {
            InitializeComponent();

            //logic
            Expander_Group.Expanded += new RoutedEventHandler(Expander_Group_Expanded);
            // Collapsed shares the Expanded handler, which reads IsExpanded to tell the two events
            // apart.
            Expander_Group.Collapsed += new RoutedEventHandler(Expander_Group_Expanded);
            JwButton_Edit_Group.Click += new RoutedEventHandler(JwButton_Edit_Group_Click);
            JwButton_Edit_GroupApp.Click += new RoutedEventHandler(JwButton_Edit_GroupApp_Click);
            JwButton_Edit_GroupLink.Click += new RoutedEventHandler(JwButton_Edit_GroupLink_Click);
            JwButton_Edit_GroupConv.Click += new RoutedEventHandler(JwButton_Edit_GroupConv_Click);
            JwButton_Edit_GroupTargetPackage.Click += new RoutedEventHandler(JwButton_Edit_GroupTargetPackage_Click);
            JwButton_Edit_Audiences.Click += new RoutedEventHandler(JwButton_Edit_Audiences_Click);
            JwButton_Edit_AudiencesExcept.Click += new RoutedEventHandler(JwButton_Edit_AudiencesExcept_Click);
            JwButton_Edit_AudiencesPaid.Click += new RoutedEventHandler(JwButton_Edit_AudiencesPaid_Click);

            JwCheckBox_Group.Unchecked += new RoutedEventHandler(JwCheckBox_Group_CheckedChanged);
            JwCheckBox_Group.Checked += new RoutedEventHandler(JwCheckBox_Group_CheckedChanged);
            IsPublishChecked = true;
            Expander_Group.IsExpanded = true;
        }

        #region uiproperty
        /// <summary>
        /// Keeps IsPublishChecked in step with the group box. On a user change it also copies the
        /// box state to every child creative, shows or hides the status icons, and shows or hides
        /// the edit buttons.
        /// </summary>
        private void JwCheckBox_Group_CheckedChanged(object sender, RoutedEventArgs e)
        {
            var isChecked = JwCheckBox_Group.IsChecked.GetValueOrDefault();
            // Set before the guard, so IsPublishChecked follows even the internal tick made by
            // JwCheckBox_Idea_Checked.
            IsPublishChecked = isChecked;
            if (isInternalCheckedChanged)
            {
                return;
            }
            // Ticking children from here fires JwCheckBox_Idea_Checked for each one. That handler
            // does nothing here, because the group box is already checked.
            foreach (var item in StackPanel_Child.Children)
            {
                // Unit type 4 holds ModuleCopyIdea children and every other type holds
                // ModuleCopyAdvProgramIdea children, the same split that LoadIdeas uses when it
                // builds them. A wrong cast would make the as-expression null.
                if (SourceUnitType == 4)
                {
                    (item as ModuleCopyIdea).JwCheckBox_Idea.IsChecked = isChecked;
                    continue;
                }
                (item as ModuleCopyAdvProgramIdea).JwCheckBox_Idea.IsChecked = isChecked;
            }
            var visibility = Visibility.Visible;
            if (!isChecked)
            {
                // Hidden rather than Collapsed, so unticking leaves the row layout unchanged.
                visibility = Visibility.Hidden;
            }
            Image_State_Audiences.Visibility = visibility;
            Image_State_AudiencesExcept.Visibility = visibility;
            Image_State_GroupConv.Visibility = visibility;
            Image_State_GroupLink.Visibility = visibility;
            Image_State_GroupName.Visibility = visibility;
            Image_State_GroupTargetPackage.Visibility = visibility;

            SetBtnVisibility(isChecked);
        }

        /// <summary>
        /// Posts the change through InvokeHelper.BeginInvoke, so SetState and SetPublisState can
        /// call it from any thread. The new IsExpanded value then drives Expander_Group_Expanded.
        /// </summary>
        public void SetExpended(bool IsExpanded)
        {
            InvokeHelper.BeginInvoke(Expander_Group, () =>
            {
                Expander_Group.IsExpanded = IsExpanded;
            });
        }

        /// <summary>
        /// LoadIdeas attaches this handler to every child checkbox. Ticking any creative ticks the
        /// group as well, so a checked creative always has its unit checked. The flag stops that
        /// tick from spreading to all the other creatives.
        /// </summary>
        private void JwCheckBox_Idea_Checked(object sender, RoutedEventArgs e)
        {
            if (!JwCheckBox_Group.IsChecked.GetValueOrDefault())
            {
                isInternalCheckedChanged = true;
                JwCheckBox_Group.IsChecked = true;
                isInternalCheckedChanged = false;
            }
        }

        /// <summary>
        /// StackPanel_GroupChild is shown only while the expander is closed and collapsed while it
        /// is open.
        /// </summary>
        private void Expander_Group_Expanded(object sender, RoutedEventArgs e)
        {
            if (Expander_Group.IsExpanded)
            {
                StackPanel_GroupChild.Visibility = Visibility.Collapsed;
                return;
            }
            StackPanel_GroupChild.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 来源账户编号
        /// </summary>
        public long SourceAccountId { get; set; }

        /// <summary>
        /// 来源计划编号
        /// </summary>
        public long SourcePlanId { get; set; }

        /// <summary>
        /// 来源计划名称 
        /// </summary>
        public string SourcePlanName { get; set; }

        /// <summary>
        /// 来源计划类型 
        /// </summary>
        public int SourcePlanType { get; set; }

        /// <summary>
        /// 来源单元编号 
        /// </summary>
        public long SourceGroupId { get; set; }

        /// <summary>
        /// 来源单元名称
        /// </summary>
        public string SourceGroupName { get; set; }

        /// <summary>
        /// 来源单元类型 
        /// </summary>
        public int SourceUnitType { get; set; }

        #endregion

        #region tagproperty
        /// <summary>
        /// Set by SetValue only when the source unit used a targeting template. A non-empty value
        /// makes ApplyTarget and GetValue take the template path and skip the three audience rows.
        /// </summary>
        private string SourceTemplateName { get; set; }

        /// <summary>
        /// Starts empty so that the Count checks in ApplyTarget and GetValue work for a source
        /// without audiences. SetValue replaces it with names looked up in the source account, and
        /// MatchTarget looks those names up again in the target account.
        /// </summary>
        private List<string> SourceAudienceNames { get; set; } = new List<string>();

        private List<string> SourceExcludeAudienceNames { get; set; } = new List<string>();

        private List<string> SourcePaidAudienceNames { get; set; } = new List<string>();

        private long SourceAppId { get; set; }

        private string SourceAppName { get; set; }

        /// <summary>
        /// Non-empty when the source link is a landing page given by id (WebUriType 2).
        /// ApplyTarget, the link editor and ApplyGroupLinkUrl check it before SourcePageGroupName.
        /// </summary>
        private string SourceLandingPageName { get; set; }

        private long? SourcePageGroupId { get; set; }

        /// <summary>
        /// Non-empty when the source link is a page group (WebUriType 3). GetValue then sends
        /// PageGroupId instead of Url.
        /// </summary>
        private string SourcePageGroupName { get; set; }

        private int SourceConvTargetType { get; set; }

        private int SourceConvertId { get; set; }

        private string SourceConvertName { get; set; }

        /// <summary>
        /// Derived in SetValue from Target.PlatformOs and passed only to the ConvertTarget dialog,
        /// together with Scope.
        /// </summary>
        private EPlatType PlatType { get; set; }

        private EScope Scope { get; set; }

        /// <summary>
        /// Must be set before SetTarget. Every target-side lookup and picker dialog is scoped to
        /// this account.
        /// </summary>
        public long TarAccountId { get; set; }

        /// <summary>
        /// Written by MatchTarget. It holds the id of a same-name unit in the target plan when that
        /// unit also has the source's unit type, and 0 otherwise. When it is positive, GetValue
        /// returns no new unit data.
        /// </summary>
        public long TarGroupId { get; set; }

        public long TarPlanId { get; set; }

        private int TarConvTargetType { get; set; }

        /// <summary>
        /// Filled by ApplyTarget from the match or by the conversion picker, where 0 means none.
        /// GetValue sends it as ConvertId.
        /// </summary>
        private int TarConvertId { get; set; }

        /// <summary>
        /// Set to true by SetPublisState for a Sucessed or Warn publish result and never cleared
        /// here.
        /// </summary>
        public bool IsPublish { get; set; }

        public bool IsPublishChecked { get; set; }
        #endregion

        /// <summary>
        /// Renames the unit to copy. SetTarget then repeats every target lookup with the new name,
        /// which can change TarGroupId and the group status. ApplyTarget also rewrites the target
        /// rows it fills, and SetIdeaGroup re-targets the creatives. Without a target account the
        /// dialog never opens.
        /// </summary>
        private void JwButton_Edit_Group_Click(object sender, RoutedEventArgs e)
        {
            if (TarAccountId <= 0)
            {
                MessageHelper.Show("", "", false);
                return;
            }
            var moduleName = new ModuleName();
            moduleName.SetValue(SourceGroupName);
            // Prefilled with the current source name. Only a confirmed dialog changes
            // SourceGroupName.
            if (ShellWindow.PopupShowDialog("", moduleName, Window.GetWindow(this)))
            {
                SourceGroupName = moduleName.GetValue().Data;
                SetTarget(TarPlanId);
            }
        }

        /// <summary>
        /// Picks a target app by hand. The dialog's IsToAll box is shown so that one choice can be
        /// sent, through ApplyGroupAppEvent, to listeners such as other unit rows. The id goes into
        /// the Tag, where GetValue reads it.
        /// </summary>
        private void JwButton_Edit_GroupApp_Click(object sender, RoutedEventArgs e)
        {
            var moduleApp = new ModuleApp(TarAccountId);
            moduleApp.JwCheckBox_IsToAll.Visibility = Visibility.Visible;
            if (ShellWindow.PopupShowDialog("", moduleApp, Window.GetWindow(this)))
            {
                if (moduleApp.Result.Data == null)
                {
                    return;
                }
                JwTextBlock_Target_GroupApp.Text = moduleApp.Result.Data.Name;
                JwTextBlock_Target_GroupApp.Tag = moduleApp.Result.Data.Id;
                if (moduleApp.Result.Data.IsToAll)
                {
                    ApplyGroupAppEvent?.Invoke(moduleApp.Result.Data);
                }
            }
        }

        /// <summary>
        /// Opens one of three editors, depending on how the source links. A named landing page
        /// opens the landing-page picker and a page group opens the page-group picker, each storing
        /// the chosen id in the Tag. Otherwise a free URL editor starts from the current target
        /// text.
        /// </summary>
        private void JwButton_Edit_GroupLink_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(SourceLandingPageName))
            {
                var landingPage = new ModuleLandingPage(TarAccountId);
                if (ShellWindow.PopupShowDialog("", landingPage, Window.GetWindow(this)))
                {
                    if (landingPage.Result.Data == null)
                    {
                        return;
                    }
                    JwTextBlock_Target_GroupLink.Text = landingPage.Result.Data.Name;
                    JwTextBlock_Target_GroupLink.Tag = landingPage.Result.Data.Id;
                }
                return;
            }
            if (!string.IsNullOrEmpty(SourcePageGroupName))
            {
                var landingPageGroup = new ModuleLandingPageGroup(TarAccountId);
                if (ShellWindow.PopupShowDialog("", landingPageGroup, Window.GetWindow(this)))
                {
                    if (landingPageGroup.Result.Data == null)
                    {
                        return;
                    }
                    JwTextBlock_Target_GroupLink.Text = landingPageGroup.Result.Data.GroupName;
                    JwTextBlock_Target_GroupLink.Tag = landingPageGroup.Result.Data.GroupId;
                }
                return;
            }
            var linkUrl = new ModuleGroupLinkUrl();
            // IsToAll starts false, so the URL is shared with other listeners only when the user
            // ticks it in the dialog.
            linkUrl.SetValue(new MGroupLinkUrl { Url = JwTextBlock_Target_GroupLink.Text, IsToAll = false });
            if (ShellWindow.PopupShowDialog("", linkUrl, Window.GetWindow(this)))
            {
                var data = linkUrl.Result.Data;
                JwTextBlock_Target_GroupLink.Text = data.Url;
                if (data.IsToAll)
                {
                    ApplyGroupLinkUrlEvent?.Invoke(data.Url);
                }
            }
        }

        /// <summary>
        /// Picks a conversion in the target account. The dialog is given the source plan type cast
        /// to EPlanType, and the PlatType and Scope worked out in SetValue. Exceptions are logged
        /// and swallowed, so a failing dialog does not reach the WPF dispatcher.
        /// </summary>
        private void JwButton_Edit_GroupConv_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var convertTarget = new ConvertTarget(TarAccountId, (EPlanType)SourcePlanType, PlatType, Scope, false);
                if (ShellWindow.PopupShowDialog("", convertTarget, Window.GetWindow(this)))
                {
                    if (convertTarget.Result.Data == null)
                    {
                        return;
                    }
                    var result = convertTarget.GetValue();
                    // Any result whose State is not 0 is ignored and leaves the current conversion
                    // as it was.
                    if (result.State != 0)
                    {
                        return;
                    }
                    if (result.Data.ConvertId.HasValue)
                    {
                        TarConvertId = result.Data.ConvertId.Value;
                        TarConvTargetType = (int)result.Data.ConvTargetType;
                        JwTextBlock_Target_GroupConv.Text = result.Data.ConvertName;
                        JwTextBlock_Target_GroupConv.Tag = TarConvertId;
                        SetState(Image_State_GroupConv, ECopyLocalStatus.Sucessed, "");
                    }
                    else
                    {
                        // A result without a ConvertId clears the conversion. It is still marked
                        // Sucessed, so GetValue accepts a unit with no conversion (ConvertId 0).
                        TarConvertId = 0;
                        JwTextBlock_Target_GroupConv.Text = "";
                        JwTextBlock_Target_GroupConv.Tag = null;
                        SetState(Image_State_GroupConv, ECopyLocalStatus.Sucessed, "");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Picks a targeting template in the target account. A positive id in the Tag makes
        /// GetValue load its Target through AdpApi.GetTemplateTarget instead of reusing the source
        /// unit's targeting.
        /// </summary>
        private void JwButton_Edit_GroupTargetPackage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var targetTemplate = new TargetTemplate(TarAccountId);
                if (ShellWindow.PopupShowDialog("", targetTemplate, Window.GetWindow(this)))
                {
                    if (targetTemplate.Result.Data == null)
                    {
                        return;
                    }
                    JwTextBlock_Target_GroupTargetPackage.Text = targetTemplate.Result.Data.Name;
                    JwTextBlock_Target_GroupTargetPackage.Tag = targetTemplate.Result.Data.Id;
                    SetState(Image_State_GroupTargetPackage, ECopyLocalStatus.Sucessed, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Picks target audiences. Any excluded ids chosen earlier are passed as the dialog's
        /// except list. The result replaces _targetAudienceIds, and the Tag points at that same
        /// list for GetValue. For example, picking A (11) and B (12) shows "A;B" and tags [11, 12].
        /// </summary>
        private void JwButton_Edit_Audiences_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                long[] exceptIds = null;
                if (_targetExcludeAudienceIds != null && _targetExcludeAudienceIds.Count > 0)
                {
                    exceptIds = _targetExcludeAudienceIds.ToArray();
                }
                var audiences = new Audiences(TarAccountId, exceptIds, false, null);
                if (ShellWindow.PopupShowDialog("", audiences, Window.GetWindow(this)))
                {
                    if (audiences.Result.Data == null)
                    {
                        return;
                    }
                    // A new list on each confirm, so an earlier selection is replaced rather than
                    // extended.
                    _targetAudienceIds = new List<long>();
                    var names = new List<string>();
                    foreach (GridAudienceItem item in audiences.Result.Data)
                    {
                        _targetAudienceIds.Add(item.AudienceId);
                        names.Add(item.AudienceName);
                    }
                    JwTextBlock_Target_Audiences.Text = string.Join(";", names);
                    JwTextBlock_Target_Audiences.Tag = _targetAudienceIds;
                    SetState(Image_State_Audiences, ECopyLocalStatus.Sucessed, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Mirror of the audiences picker for excluded audiences, with the chosen inclusion ids
        /// passed as the except list.
        /// </summary>
        private void JwButton_Edit_AudiencesExcept_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                long[] exceptIds = null;
                if (_targetAudienceIds != null && _targetAudienceIds.Count > 0)
                {
                    exceptIds = _targetAudienceIds.ToArray();
                }
                var audiences = new Audiences(TarAccountId, exceptIds, false, null);
                if (ShellWindow.PopupShowDialog("", audiences, Window.GetWindow(this)))
                {
                    if (audiences.Result.Data == null)
                    {
                        return;
                    }
                    _targetExcludeAudienceIds = new List<long>();
                    var names = new List<string>();
                    foreach (GridAudienceItem item in audiences.Result.Data)
                    {
                        _targetExcludeAudienceIds.Add(item.AudienceId);
                        names.Add(item.AudienceName);
                    }
                    JwTextBlock_Target_AudiencesExcept.Text = string.Join(";", names);
                    JwTextBlock_Target_AudiencesExcept.Tag = _targetExcludeAudienceIds;
                    SetState(Image_State_AudiencesExcept, ECopyLocalStatus.Sucessed, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Opens the audience picker with the third flag set to true and no except list, and shows
        /// the chosen names on the paid-audience row. The Tag and status icon it sets are the ones
        /// GetValue checks for paid audiences.
        /// </summary>
        private void JwButton_Edit_AudiencesPaid_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var audiences = new Audiences(TarAccountId, null, true, null);
                if (ShellWindow.PopupShowDialog("", audiences, Window.GetWindow(this)))
                {
                    if (audiences.Result.Data == null)
                    {
                        return;
                    }
                    _targetAudienceIds = new List<long>();
                    var names = new List<string>();
                    foreach (GridAudienceItem item in audiences.Result.Data)
                    {
                        _targetAudienceIds.Add(item.AudienceId);
                        names.Add(item.AudienceName);
                    }
                    JwTextBlock_Target_AudiencesPaid.Text = string.Join(";", names);
                    JwTextBlock_Target_AudiencesPaid.Tag = _targetAudienceIds;
                    SetState(Image_State_AudiencesPaid, ECopyLocalStatus.Sucessed, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }

        /// <summary>
        /// 拷贝的单元基础数据
        /// </summary>
        public Result<GroupEdit> Result { get; private set; } = new Result<GroupEdit>();

        /// <summary>
        /// The popup framework's hook. It returns the same validated result as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Checks the status icon of every item that applies, then builds the unit to create in the
        /// target account. It stops at the first item whose icon Tag is neither Sucessed nor Warn
        /// and returns that icon's ToolTip as the reason.
        /// </summary>
        public Result<GroupEdit> GetValue()
        {
            #region verify
            //投放单元
            if (TarGroupId > 0)
            {
                // A same-name unit of the same type already exists in the target plan, so no new
                // unit data is built. Its id is in TarGroupId.
                return Result.Success(null);
            }
            var name = JwTextBlock_Target_GroupName.Text;
            // SetState stores the status in the icon's Tag. An icon that was never tagged converts
            // to 0 before the cast.
            var val = (ECopyLocalStatus)MyConvert.ToInt(Image_State_GroupName.Tag, 0);
            if (val != ECopyLocalStatus.Sucessed && val != ECopyLocalStatus.Warn)
            {
                return Result.Fail($"单元{name}拷贝失败，原因：{Image_State_GroupName.ToolTip?.ToString()}");
            }
            // The app is checked only when the source had one. ApplyTarget always tags the link
            // and conversion icons, with Sucessed when the source had no value, so those two
            // checks run every time.
            if (!string.IsNullOrEmpty(SourceAppName))
            {
                val = (ECopyLocalStatus)MyConvert.ToInt(Image_State_GroupApp.Tag, 0);
                if (val != ECopyLocalStatus.Sucessed && val != ECopyLocalStatus.Warn)
                {
                    return Result.Fail($"单元{name}拷贝失败，原因：{Image_State_GroupApp.ToolTip?.ToString()}");
                }
            }

            val = (ECopyLocalStatus)MyConvert.ToInt(Image_State_GroupLink.Tag, 0);
            if (val != ECopyLocalStatus.Sucessed && val != ECopyLocalStatus.Warn)
            {
                return Result.Fail($"单元{name}拷贝失败，原因：{Image_State_GroupLink.ToolTip?.ToString()}");
            }
            val = (ECopyLocalStatus)MyConvert.ToInt(Image_State_GroupConv.Tag, 0);
            if (val != ECopyLocalStatus.Sucessed && val != ECopyLocalStatus.Warn)
            {
                return Result.Fail($"单元{name}拷贝失败，原因：{Image_State_GroupConv.ToolTip?.ToString()}");
            }

            // The template and the audience rows exclude each other, the same split ApplyTarget
            // makes with its early return. Each audience row is checked only when the source had
            // names for it.
            if (!string.IsNullOrEmpty(SourceTemplateName))
            {
                val = (ECopyLocalStatus)MyConvert.ToInt(Image_State_GroupTargetPackage.Tag, 0);
                if (val != ECopyLocalStatus.Sucessed && val != ECopyLocalStatus.Warn)
                {
                    return Result.Fail($"单元{name}拷贝失败，原因：{Image_State_GroupTargetPackage.ToolTip?.ToString()}");
                }
            }
            else
            {
                if (SourceAudienceNames.Count > 0)
                {
                    val = (ECopyLocalStatus)MyConvert.ToInt(Image_State_Audiences.Tag, 0);
                    if (val != ECopyLocalStatus.Sucessed && val != ECopyLocalStatus.Warn)
                    {
                        return Result.Fail($"单元{name}拷贝失败，原因：{Image_State_Audiences.ToolTip?.ToString()}");
                    }
                }
                if (SourceExcludeAudienceNames.Count > 0)
                {
                    val = (ECopyLocalStatus)MyConvert.ToInt(Image_State_AudiencesExcept.Tag, 0);
                    if (val != ECopyLocalStatus.Sucessed && val != ECopyLocalStatus.Warn)
                    {
                        return Result.Fail($"单元{name}拷贝失败，原因：{Image_State_AudiencesExcept.ToolTip?.ToString()}");
                    }
                }
                if (SourcePaidAudienceNames.Count > 0)
                {
                    val = (ECopyLocalStatus)MyConvert.ToInt(Image_State_AudiencesPaid.Tag, 0);
                    if (val != ECopyLocalStatus.Sucessed && val != ECopyLocalStatus.Warn)
                    {
                        return Result.Fail($"单元{name}拷贝失败，原因：{Image_State_AudiencesPaid.ToolTip?.ToString()}");
                    }
                }
            }
            #endregion

            #region DATA ITEM
            // No picked or matched app reads as 0 and is sent as null.
            long? appId = MyConvert.ToLong(JwTextBlock_Target_GroupApp.Tag, 0);
            if ((long)appId == 0)
            {
                appId = null;
            }

            string url = null;
            long? pageGroupId = null;
            // 优先落地页名称	
            if (!string.IsNullOrEmpty(SourcePageGroupName))
            {
                // The page-group case sends only PageGroupId and leaves url null.
                pageGroupId = MyConvert.ToNullableLong(JwTextBlock_Target_GroupLink.Tag);
            }
            // 落地页名称无值的情况，以落地页链接作为传输值
            else
            {
                // Otherwise the URL text is sent, unless a landing page id is tagged. For example,
                // a matched page with id 9001 sends Url "9001", the same form that SetValue parses
                // back for WebUriType 2.
                url = JwTextBlock_Target_GroupLink.Text.Trim();
                long groupLinkId = MyConvert.ToLong(JwTextBlock_Target_GroupLink.Tag, 0);
                if (groupLinkId > 0)
                {
                    url = groupLinkId.ToString();
                }
            }

            // A start time already in the past is moved to now. If the source began yesterday, the
            // copy begins at the moment of GetValue. A null start time stays null.
            var beginTime = _groupEdit.BeginTime;

            if (beginTime.HasValue && beginTime < DateTime.Now)
            {
                beginTime = DateTime.Now;
            }

            // Read from the Tag that ApplyTarget or the template picker set. A missing Tag gives
            // 0.
            long? targetPackageId = MyConvert.ToLong(JwTextBlock_Target_GroupTargetPackage.Tag, 0);

            //target
            Target target = null;
            if (targetPackageId > 0)
            {
                //定向包
                target = AdpApi.GetTemplateTarget(TarAccountId, targetPackageId.Value);
            }
            else
            {
                targetPackageId = null;
                // The source unit's Target object itself is changed here. Only non-empty id lists
                // overwrite its arrays, so any row without a list keeps the source's array.
                target = _groupEdit.Target;
                var populations = JwTextBlock_Target_Audiences.Tag as List<long>;
                if (populations != null && populations.Count > 0)
                {
                    target.Population = populations.ToArray();
                }

                var excludePopulations = JwTextBlock_Target_AudiencesExcept.Tag as List<long>;
                if (excludePopulations != null && excludePopulations.Count > 0)
                {
                    target.ExcludePopulation = excludePopulations.ToArray();
                }

                var paidAudience = JwTextBlock_Target_AudiencesPaid.Tag as List<long>;
                if (paidAudience != null && paidAudience.Count > 0)
                {
                    target.PaidAudience = paidAudience.ToArray();
                }
            }

            // PlanId and GroupId are 0, so this describes a new unit. The account, app, link,
            // conversion, name and targeting come from the target side, and everything else comes
            // from the source unit.
            var data = new GroupEdit
            {
                PlanId = 0,
                GroupId = 0,
                TemplateId = targetPackageId,
                AccountId = TarAccountId,
                AppId = appId,
                AppStore = _groupEdit.AppStore,
                AutoTarget = _groupEdit.AutoTarget,
                AutoCreatePhoto = _groupEdit.AutoCreatePhoto,
                AssetMining = _groupEdit.AssetMining,
                BeginTime = beginTime,
                Bid = _groupEdit.Bid,
                BidType = _groupEdit.BidType,
                ConvertId = TarConvertId,
                CpaBid = _groupEdit.CpaBid,
                DayBudget = _groupEdit.DayBudget,
                DayBudgetSchedule = _groupEdit.DayBudgetSchedule,
                DeepConversionBid = _groupEdit.DeepConversionBid,
                DeepConversionType = _groupEdit.DeepConversionType,
                EndTime = _groupEdit.EndTime,
                GiftData = _groupEdit.GiftData,
                GroupName = JwTextBlock_Target_GroupName.Text,
                OcpxActionType = _groupEdit.OcpxActionType,
                PutStatus = _groupEdit.PutStatus == EPutStatus.暂停 ? _groupEdit.PutStatus : null,
                RoiRatio = _groupEdit.RoiRatio,
                SceneId = _groupEdit.SceneId,
                ScheduleTime = _groupEdit.ScheduleTime,
                SchemaUri = _groupEdit.SchemaUri,
                ShowMode = _groupEdit.ShowMode,
                SiteType = _groupEdit.SiteType,
                SmartBid = _groupEdit.SmartBid,
                SmartCover = _groupEdit.SmartCover,
                Speed = _groupEdit.Speed,
                Target = target,
                UnitType = _groupEdit.UnitType,
                Url = url,
                UrlType = _groupEdit.UrlType,
                UseAppMarket = _groupEdit.UseAppMarket,
                VideoLandingPage = _groupEdit.VideoLandingPage,
                WebUriType = _groupEdit.WebUriType,
                IntentionTarget = _groupEdit.IntentionTarget,
                PageGroupId = pageGroupId,
            };

            // Scene 5 is the case that SetValue maps to 跨站推广. For it, IntelliExtend is cleared on
            // the outgoing target.
            if (data.SceneId != null && data.SceneId.Contains(5))
            {
                data.Target.IntelliExtend = null;
            }
            return Result.Success(data);
            #endregion
        }

        /// <summary>
        /// 设置拷贝的单元基础数据-显示
        /// </summary>
        public void SetValue(GroupEdit data)
        {
            // Resets the control for one source unit. Edit buttons stay hidden until SetTarget,
            // and target rows are cleared. Source names are looked up in SourceAccountId, so that
            // property must be set first. Rows the source does not use are collapsed, and
            // creatives load in the background.
            SetBtnVisibility(false);
            _groupEdit = data;
            ClearPanel();

            JwTextBlock_Source_GroupName.Text = _groupEdit.GroupName;

            // A unit with an app hides the link row, and one without an app hides the app row, so
            // only one of the two is shown and editable.
            if (_groupEdit.AppId.HasValue && _groupEdit.AppId > 0)
            {
                DockPanel_GroupLink.Visibility = Visibility.Collapsed;
                SourceAppId = _groupEdit.AppId.Value;
                SourceAppName = AdpApi.GetAppName(SourceAccountId, SourceAppId);
                JwTextBlock_Source_GroupApp.Text = SourceAppName;
            }

            else
            {
                DockPanel_App.Visibility = Visibility.Collapsed;
            }

            // Overwrites any SourceUnitType set by the caller. This value picks the child control
            // type in LoadIdeas, SetIdeaGroup and the group checkbox handler.
            SourceUnitType = _groupEdit.UnitType ?? 0;
            // Defaults are 内容全域推广 and 双平台. Scene 5 switches the scope to 跨站推广, and PlatformOs 2
            // switches the platform to 仅Android.
            Scope = EScope.内容全域推广;
            PlatType = EPlatType.双平台;
            //内容全域推广单元特殊处理
            if (_groupEdit.SceneId != null && _groupEdit.SceneId.Contains(5))
            {
                Scope = EScope.跨站推广;
            }

            if (_groupEdit.Target.PlatformOs == 2)
            {
                PlatType = EPlatType.仅Android;
            }

            //计算落地页名称
            var groupLinkId = 0L;
            // WebUriType 2 stores a landing page id in Url, which is turned into a name.
            // WebUriType 3 takes the name and id from PageGroupDetail.
            if (_groupEdit.WebUriType > 1)
            {
                if (_groupEdit.WebUriType == 2)
                {
                    groupLinkId = MyConvert.ToLong(_groupEdit.Url, 0);

                    if (groupLinkId > 0)
                    {
                        SourceLandingPageName = AdpApi.GetLandingPageName(SourceAccountId, groupLinkId);
                        JwTextBlock_Source_GroupLink.Text = SourceLandingPageName;
                    }
                }
                else if (_groupEdit.WebUriType == 3 && _groupEdit.PageGroupDetail != null)
                {
                    SourcePageGroupId = _groupEdit.PageGroupDetail.GroupId;
                    SourcePageGroupName = _groupEdit.PageGroupDetail.GroupName;
                    JwTextBlock_Source_GroupLink.Text = _groupEdit.PageGroupDetail.GroupName;
                }
            }

            // groupLinkId is nonzero only in the WebUriType 2 branch with a positive parsed id, so
            // every other case shows the raw Url as the source link.
            if (_groupEdit.WebUriType == null || _groupEdit.WebUriType <= 1 || groupLinkId == 0)
            {
                JwTextBlock_Source_GroupLink.Text = _groupEdit.Url;
            }

            SourceConvTargetType = 0;
            //转化目标
            SourceConvertId = _groupEdit.ConvertId ?? 0;
            if (SourceConvertId > 0)
            {
                SourceConvertName = AdpApi.GetConvertName(SourceAccountId, SourceConvertId);
                JwTextBlock_Source_GroupConv.Text = SourceConvertName;
            }
            else
            {
                DockPanel_TargetConvert.Visibility = Visibility.Collapsed;
            }

            var teamplateId = _groupEdit.TemplateId ?? 0;

            // With a template, the three audience rows are hidden. Without one, the template row
            // is hidden and each non-empty audience list is turned into names, with the paid list
            // using the true flag. Audience rows without ids are hidden.
            if (teamplateId > 0)
            {
                SourceTemplateName = AdpApi.GetTemplateName(SourceAccountId, teamplateId);
                JwTextBlock_Source_GroupTargetPackage.Text = SourceTemplateName;
                DockPanel_Audiences.Visibility = Visibility.Collapsed;
                DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                DockPanel_AudiencesPaid.Visibility = Visibility.Collapsed;
            }
            else
            {
                DockPanel_TargetPackage.Visibility = Visibility.Collapsed;
                if (_groupEdit.Target.Population != null && _groupEdit.Target.Population.Length > 0)
                {
                    var list = _groupEdit.Target.Population.ToList();
                    SourceAudienceNames = AdpApi.GetAudienceNames(SourceAccountId, list, false);
                    JwTextBlock_Source_Audences.Text = string.Join(";", SourceAudienceNames.ToArray());
                }
                else
                {
                    DockPanel_Audiences.Visibility = Visibility.Collapsed;
                }

                if (_groupEdit.Target.ExcludePopulation != null && _groupEdit.Target.ExcludePopulation.Length > 0)
                {
                    var list = _groupEdit.Target.ExcludePopulation.ToList();
                    SourceExcludeAudienceNames = AdpApi.GetAudienceNames(SourceAccountId, list, false);
                    JwTextBlock_Source_AudiencesExcept.Text = string.Join(";", SourceExcludeAudienceNames.ToArray());
                }
                else
                {
                    DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                }

                if (_groupEdit.Target.PaidAudience != null && _groupEdit.Target.PaidAudience.Length > 0)
                {
                    var list = _groupEdit.Target.PaidAudience.ToList();
                    SourcePaidAudienceNames = AdpApi.GetAudienceNames(SourceAccountId, list, true);
                    JwTextBlock_Source_AudencesPaid.Text = string.Join(";", SourcePaidAudienceNames.ToArray());
                }
                else
                {
                    DockPanel_AudiencesPaid.Visibility = Visibility.Collapsed;
                }
            }

            //计算创意
            ThreadHelper.Pool(LoadIdeas, $"投放要素-启动扫描创意");
        }

        /// <summary>
        /// Shows or hides all eight edit buttons at once. SetValue hides them, SetTarget shows
        /// them, the group checkbox follows its state, and a successful publish hides them for
        /// good.
        /// </summary>
        private void SetBtnVisibility(bool visible)
        {
            var vis = visible ? Visibility.Visible : Visibility.Collapsed;

            JwButton_Edit_Group.Visibility = vis;
            JwButton_Edit_GroupApp.Visibility = vis;
            JwButton_Edit_GroupLink.Visibility = vis;
            JwButton_Edit_GroupConv.Visibility = vis;
            JwButton_Edit_GroupTargetPackage.Visibility = vis;
            JwButton_Edit_Audiences.Visibility = vis;
            JwButton_Edit_AudiencesExcept.Visibility = vis;
            JwButton_Edit_AudiencesPaid.Visibility = vis;
        }

        /// <summary>
        /// Empties the target column and hides its status icons, so a reused control shows no stale
        /// matches before ApplyTarget runs again.
        /// </summary>
        private void ClearPanel()
        {
            JwTextBlock_Target_GroupName.Text = "";
            Image_State_GroupName.Visibility = Visibility.Collapsed;
            JwTextBlock_Publish_GroupName.Text = "";

            JwTextBlock_Target_GroupApp.Text = "";
            Image_State_GroupApp.Visibility = Visibility.Collapsed;

            JwTextBlock_Target_GroupLink.Text = "";
            Image_State_GroupLink.Visibility = Visibility.Collapsed;

            Image_State_GroupConv.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_GroupConv.Text = "";
            JwTextBlock_Target_GroupTargetPackage.Text = "";
            Image_State_GroupTargetPackage.Visibility = Visibility.Collapsed;
            Image_State_Audiences.Visibility = Visibility.Collapsed;

            JwTextBlock_Target_Audiences.Text = "";
            Image_State_AudiencesExcept.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_AudiencesExcept.Text = "";
            Image_State_AudiencesPaid.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_AudiencesPaid.Text = "";
        }

        /// <summary>
        /// Starts matching against the target plan. The lookups run on a pool thread and must not
        /// touch the UI directly.
        /// </summary>
        // ModuleCopyPlan's name for SetTarget.
        internal void UpdateTargetGroup(long planId) => SetTarget(planId);

        /// <summary>
        /// Shows the edit buttons, records the target plan and starts the name matching off the UI
        /// thread. TarAccountId and the source data from SetValue must already be in place.
        /// </summary>
        internal void SetTarget(long planId)
        {
            SetBtnVisibility(true);
            TarPlanId = planId;
            TarConvTargetType = SourceConvTargetType;
            ThreadPoolHelper.Work(MatchTarget, "");
        }

        private void MatchTarget()
        {
            long groupId = 0;
            int unitType = SourceUnitType;
            var groups = AdpApi.GetGroupsByName(TarAccountId, TarPlanId, SourceGroupName);
            // The first same-name unit in the target plan is taken, and its unit type is used for
            // the type check.
            if (groups != null && groups.Count() > 0)
            {
                var first = groups.First();
                groupId = (long)first[Prilarix.Data.V3.KuaiShou.GroupList.GroupId];
                unitType = (int)first[Prilarix.Data.V3.KuaiShou.Group.UnitType];
            }
            // A same-name unit of another type keeps its id in the match but leaves TarGroupId at
            // 0. For example, with source type 4 and a target unit of type 7, ApplyTarget marks
            // the group Falied and GetValue refuses.
            TarGroupId = unitType == SourceUnitType ? groupId : 0;
            // Each source name is looked up in the target account. ApplyTarget treats 0, a null
            // page group or a shorter id list as not found.
            var appId = AdpApi.GetAppId(TarAccountId, SourceAppName);
            var landingPageId = AdpApi.GetLandingPageId(TarAccountId, SourceLandingPageName);
            var pageGroupId = AdpApi.GetPageGroupId(TarAccountId, SourcePageGroupName);
            var convertId = AdpApi.GetConvertId(TarAccountId, SourceConvertName);
            var templateId = AdpApi.GetTemplateId(TarAccountId, SourceTemplateName);
            var audienceIds = AdpApi.GetAudienceIds(TarAccountId, SourceAudienceNames, false);
            var excludeAudienceIds = AdpApi.GetAudienceIds(TarAccountId, SourceExcludeAudienceNames, false);
            var paidAudienceIds = AdpApi.GetAudienceIds(TarAccountId, SourcePaidAudienceNames, true);

            var targetItem = new TargetMatch
            {
                AudienceIds = audienceIds,
                ExcludeAudienceIds = excludeAudienceIds,
                PaidAudienceIds = paidAudienceIds,
                ConvertId = convertId,
                TemplateId = templateId,
                GroupId = groupId,
                UnitType = unitType,
                LandingPageId = landingPageId,
                PageGroupId = pageGroupId,
                AppId = appId,
            };
            // ApplyTarget is queued on the UI thread without waiting. The creatives are then given
            // groupId even when the types differ.
            InvokeHelper.BeginInvoke(this, () => ApplyTarget(targetItem));
            SetIdeaGroup(groupId, SourceUnitType);
        }

        /// <summary>
        /// Runs on the UI thread with the pool-thread results. It fills each target row and tags
        /// each status icon, matching the checks in GetValue. For a same-name unit, a matching type
        /// gives Warn ("存在同名单元复制") and a different type gives Falied. With no such unit, the group
        /// is Sucessed.
        /// </summary>
        private void ApplyTarget(TargetMatch targetItem)
        {
            //单元
            ECopyLocalStatus stateGroup = ECopyLocalStatus.None;
            string desGroup = string.Empty;
            if (targetItem.GroupId > 0)
            {
                if (targetItem.UnitType == SourceUnitType)
                {
                    stateGroup = ECopyLocalStatus.Warn;
                    desGroup = $"存在同名单元复制";
                }
                else
                {
                    stateGroup = ECopyLocalStatus.Falied;
                    desGroup = $"账户中存在同名,但类型不一致单元";
                }
            }
            else
            {
                stateGroup = ECopyLocalStatus.Sucessed;
            }
            JwTextBlock_Target_GroupName.Text = SourceGroupName;
            SetState(Image_State_GroupName, stateGroup, desGroup);
            //应用
            ECopyLocalStatus stateApp = ECopyLocalStatus.Sucessed;
            string desApp = string.Empty;
            // Only a source app needs a match. Without one, the app row is Sucessed by default.
            if (!string.IsNullOrEmpty(SourceAppName))
            {
                if (targetItem.AppId > 0)
                {
                    JwTextBlock_Target_GroupApp.Text = SourceAppName;
                    JwTextBlock_Target_GroupApp.Tag = targetItem.AppId;
                }
                else
                {
                    JwTextBlock_Target_GroupApp.Text = "";
                    stateApp = ECopyLocalStatus.Falied;
                    desApp = $"目标账户未通过应用名称:{SourceAppName}";
                }
            }
            SetState(Image_State_GroupApp, stateApp, desApp);
            //落地页
            ECopyLocalStatus stateGroupLink = ECopyLocalStatus.Sucessed;
            string desGroupLink = string.Empty;
            // Named landing pages take precedence over page groups. A plain URL is copied over
            // from the source text and needs no match.
            if (!string.IsNullOrEmpty(SourceLandingPageName))
            {
                if (targetItem.LandingPageId > 0)
                {
                    JwTextBlock_Target_GroupLink.Text = SourceLandingPageName;
                    JwTextBlock_Target_GroupLink.Tag = targetItem.LandingPageId;
                }
                else
                {
                    JwTextBlock_Target_GroupLink.Text = "";
                    stateGroupLink = ECopyLocalStatus.Falied;
                    desGroupLink = $"目标账户中未通过落地页名称:{SourceLandingPageName}";
                }
            }
            else if (!string.IsNullOrEmpty(SourcePageGroupName))
            {
                if (targetItem.PageGroupId.HasValue)
                {
                    JwTextBlock_Target_GroupLink.Text = SourcePageGroupName;
                    JwTextBlock_Target_GroupLink.Tag = targetItem.PageGroupId;
                }
                else
                {
                    JwTextBlock_Target_GroupLink.Text = "";
                    stateGroupLink = ECopyLocalStatus.Falied;
                    desGroupLink = $"目标账户中未通过落地页名称:{SourcePageGroupName}";
                }
            }
            else
            {
                JwTextBlock_Target_GroupLink.Text = JwTextBlock_Source_GroupLink.Text;
            }
            SetState(Image_State_GroupLink, stateGroupLink, desGroupLink);

            ECopyLocalStatus stategroupConv = ECopyLocalStatus.Sucessed;
            string desgroupConv = string.Empty;

            //转化
            TarConvertId = targetItem.ConvertId;
            // Set as the match result even when nothing matched. TarConvertId is then 0, and the
            // conversion row is Falied only when the source had a conversion name.
            TarConvTargetType = SourceConvTargetType;
            if (!string.IsNullOrEmpty(SourceConvertName))
            {
                if (targetItem.ConvertId > 0)
                {
                    JwTextBlock_Target_GroupConv.Text = SourceConvertName;
                    JwTextBlock_Target_GroupConv.Tag = targetItem.ConvertId;
                }
                else
                {
                    JwTextBlock_Target_GroupConv.Text = "";
                    stategroupConv = ECopyLocalStatus.Falied;
                    desgroupConv = $"目标账户中未通过转化目标名称:{SourceConvertName}";
                }
            }

            SetState(Image_State_GroupConv, stategroupConv, desgroupConv);

            //定向包
            if (!string.IsNullOrEmpty(SourceTemplateName))
            {
                ECopyLocalStatus stateTargetPackage = ECopyLocalStatus.Sucessed;
                string desTargetPackage = string.Empty;

                if (targetItem.TemplateId > 0)
                {
                    JwTextBlock_Target_GroupTargetPackage.Text = SourceTemplateName;
                    JwTextBlock_Target_GroupTargetPackage.Tag = targetItem.TemplateId;
                }
                else
                {
                    JwTextBlock_Target_GroupTargetPackage.Text = "";
                    stateTargetPackage = ECopyLocalStatus.Falied;
                    desTargetPackage = $"目标账户中未通过定向包名称:{SourceTemplateName}";
                }
                SetState(Image_State_GroupTargetPackage, stateTargetPackage, desTargetPackage);
                return;
            }

            ECopyLocalStatus stateAudiences = ECopyLocalStatus.Sucessed;
            string desAudiences = string.Empty;
            if (SourceAudienceNames.Count > 0)
            {
                // Every name has to resolve. For example, source names A and B with only A found
                // give 1 != 2, so the row is Falied and its Tag keeps its old value.
                if (targetItem.AudienceIds.Count == SourceAudienceNames.Count)
                {
                    JwTextBlock_Target_Audiences.Text = string.Join(";", SourceAudienceNames);
                    JwTextBlock_Target_Audiences.Tag = targetItem.AudienceIds;
                }
                else
                {
                    JwTextBlock_Target_Audiences.Text = "";
                    stateAudiences = ECopyLocalStatus.Falied;
                    desAudiences = $"目标账户中定向人群名称:{string.Join(";", SourceAudienceNames)}";
                }
            }
            SetState(Image_State_Audiences, stateAudiences, desAudiences);

            ECopyLocalStatus stateAudiencesExcept = ECopyLocalStatus.Sucessed;
            string desAudiencesExcept = string.Empty;
            if (SourceExcludeAudienceNames.Count > 0)
            {
                if (targetItem.ExcludeAudienceIds.Count == SourceExcludeAudienceNames.Count)
                {
                    JwTextBlock_Target_AudiencesExcept.Text = string.Join(";", SourceExcludeAudienceNames);
                    JwTextBlock_Target_AudiencesExcept.Tag = targetItem.ExcludeAudienceIds;
                }
                else
                {
                    JwTextBlock_Target_AudiencesExcept.Text = "";
                    stateAudiencesExcept = ECopyLocalStatus.Falied;
                    desAudiencesExcept = $"目标账户中定向人群名称:{string.Join(";", SourceExcludeAudienceNames)}";
                }
            }
            SetState(Image_State_AudiencesExcept, stateAudiencesExcept, desAudiencesExcept);

            ECopyLocalStatus stateAudiencesPaid = ECopyLocalStatus.Sucessed;
            string desAudiencesPaid = string.Empty;
            if (SourcePaidAudienceNames.Count > 0)
            {
                if (targetItem.PaidAudienceIds.Count == SourcePaidAudienceNames.Count)
                {
                    JwTextBlock_Target_AudiencesPaid.Text = string.Join(";", SourcePaidAudienceNames);
                    JwTextBlock_Target_AudiencesPaid.Tag = targetItem.PaidAudienceIds;
                }
                else
                {
                    JwTextBlock_Target_AudiencesPaid.Text = "";
                    stateAudiencesPaid = ECopyLocalStatus.Falied;
                    desAudiencesPaid = $"目标账户中定向人群名称:{string.Join(";", SourcePaidAudienceNames)}";
                }
            }
            SetState(Image_State_AudiencesPaid, stateAudiencesPaid, desAudiencesPaid);
        }

        /// <summary>
        /// ModuleCopy's record of a group copied with all its checked creatives: written to the client's log,
        /// source to target (what the history keeps is a choice; nothing in these sources reads it back).
        /// </summary>
        public void SaveHistoryData()
        {
            LogHelper.Log.Info($"快手广告组复制：{SourceAccountId}/{SourceGroupId} -> {TarAccountId}/{TarGroupId}");
        }

        /// <summary>
        /// Shows the publish result on the group row. Sucessed and Warn both mark IsPublish, lock
        /// the group checkbox and hide the edit buttons. Falied shows red text with the caller's
        /// reason and leaves the checkbox enabled. Any non-success also collapses the expander.
        /// </summary>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            if (state != ECopyLocalStatus.Sucessed)
            {
                SetExpended(false);
            }
            InvokeHelper.Invoke(JwTextBlock_Publish_GroupName, () =>
            {
                var text = string.Empty;
                var color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        text = "已发布";
                        color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Green);
                        IsPublish = true;
                        // The Sucessed case clears the reason, and Warn replaces the caller's
                        // reason with its own fixed text.
                        des = "";
                        JwCheckBox_Group.IsEnabled = false;
                        SetBtnVisibility(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        IsPublish = true;
                        text = "已发布";
                        color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                        des = "同名单元已成功发布";
                        JwCheckBox_Group.IsEnabled = false;
                        SetBtnVisibility(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        text = ("发布失败");
                        color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        break;
                    default:
                        text = "";
                        break;
                }
                JwTextBlock_Publish_GroupName.Foreground = color;
                JwTextBlock_Publish_GroupName.Text = text;
                // The state is kept in the Tag next to the text, in the same way SetState tags the
                // status icons.
                JwTextBlock_Publish_GroupName.Tag = state;
                JwTextBlock_Publish_GroupName.ToolTip = des;
            });
        }

        /// <summary>
        /// Shows an icon for one item and stores its state in the Tag that GetValue reads. Sucessed
        /// always replaces the message with "复制成功". Warn and Falied keep the caller's message and
        /// collapse the expander. Any other state keeps the icon's previous image.
        /// </summary>
        private void SetState(Image image, ECopyLocalStatus state, string message = "")
        {
            switch (state)
            {
                case ECopyLocalStatus.Sucessed:
                    message = "复制成功";
                    image.Source = ModuleCopy.ImageFinishBrush;
                    break;
                case ECopyLocalStatus.Warn:
                    image.Source = ModuleCopy.ImageWarnBrush;
                    SetExpended(false);
                    break;
                case ECopyLocalStatus.Falied:
                    image.Source = ModuleCopy.ImageErroBrush;
                    SetExpended(false);
                    break;
            }
            image.Visibility = Visibility.Visible;
            image.Tag = state;
            image.ToolTip = message;
        }

        /// <summary>
        /// Sends the target account, plan and unit to every child creative and calls its SetTarget,
        /// synchronously on the UI thread. groupId is 0 when no same-name unit exists, so the
        /// creatives target a new unit.
        /// </summary>
        private void SetIdeaGroup(long groupId, int unitType)
        {
            InvokeHelper.Invoke(StackPanel_Child, () =>
            {
                foreach (var item in StackPanel_Child.Children)
                {
                    if (unitType == 4)
                    {
                        (item as ModuleCopyIdea).TarAccountId = TarAccountId;
                        (item as ModuleCopyIdea).TarGroupId = groupId;
                        (item as ModuleCopyIdea).TarPlanId = TarPlanId;
                        (item as ModuleCopyIdea).SetTarget(groupId);
                    }
                    else
                    {
                        (item as ModuleCopyAdvProgramIdea).TarAccountId = TarAccountId;
                        (item as ModuleCopyAdvProgramIdea).TarGroupId = groupId;
                        (item as ModuleCopyAdvProgramIdea).TarPlanId = TarPlanId;
                        (item as ModuleCopyAdvProgramIdea).SetTarget(groupId);
                    }
                }
            });
        }

        /// <summary>
        /// Runs on a pool thread. It clears the child rows on the UI thread, fetches the source
        /// creatives off it, and then builds the rows back on the UI thread. Each row's checkbox is
        /// hooked to JwCheckBox_Idea_Checked.
        /// </summary>
        private void LoadIdeas()
        {
            InvokeHelper.Invoke(StackPanel_Child, () =>
            {
                StackPanel_Child.Children.Clear();
            });
            List<IdeaEdit> ideas = null;
            List<ProgramIdeaEdit> advProgramIdeas = null;
            // Type 4 loads creatives by plan and unit. Every other type loads program creatives by
            // unit.
            if (_groupEdit.UnitType == 4)
            {
                ideas = AdpApi.GetIdeas(SourceAccountId, SourcePlanId, SourceGroupId);
            }
            else
            {
                advProgramIdeas = AdpApi.GetProgramIdeas(SourceAccountId, SourceGroupId);
            }
            InvokeHelper.Invoke(StackPanel_Child, () =>
            {
                if (ideas != null)
                {
                    foreach (var idea in ideas)
                    {
                        var item = new ModuleCopyIdea();
                        item.SourceAccountId = SourceAccountId;
                        item.SourcePlanId = idea.PlanId;
                        item.SourceIdeaId = idea.IdeaId.GetValueOrDefault();
                        item.TarAccountId = TarAccountId;
                        item.SetValue(idea);
                        item.JwCheckBox_Idea.Checked += new RoutedEventHandler(JwCheckBox_Idea_Checked);
                        StackPanel_Child.Children.Add(item);
                    }
                }
                else
                {
                    foreach (var idea in advProgramIdeas)
                    {
                        // Program creatives without photos get no row, so they can't be selected
                        // or copied.
                        if (idea.PhotoList != null && idea.PhotoList.Length != 0)
                        {
                            var item = new ModuleCopyAdvProgramIdea();
                            item.SourceAccountId = SourceAccountId;
                            item.SourceIdeaId = idea.GroupId;
                            item.TarAccountId = TarAccountId;
                            item.SourceGroup = _groupEdit;
                            item.SetValue(idea);
                            item.JwCheckBox_Idea.Checked += new RoutedEventHandler(JwCheckBox_Idea_Checked);
                            StackPanel_Child.Children.Add(item);
                        }
                    }
                }
            });
        }

        #region Ui-Event
        /// <summary>
        /// Raised by the free URL editor when IsToAll is ticked, carrying the new URL.
        /// </summary>
        public event Action<string> ApplyGroupLinkUrlEvent;

        /// <summary>
        /// Takes a shared URL only when the link row is shown and the source doesn't link to a
        /// named landing page, so an id-based link is never overwritten by plain text.
        /// </summary>
        public void ApplyGroupLinkUrl(string url)
        {
            if (DockPanel_GroupLink.Visibility == Visibility.Visible && string.IsNullOrEmpty(SourceLandingPageName))
            {
                JwTextBlock_Target_GroupLink.Text = url;
            }
        }

        public event Action<MAppItem> ApplyGroupAppEvent;

        /// <summary>
        /// Takes a shared app only when the app row is shown, which SetValue allows only for source
        /// units with an app.
        /// </summary>
        public void ApplyGroupApp(MAppItem data)
        {
            if (DockPanel_App.Visibility == Visibility.Visible)
            {
                JwTextBlock_Target_GroupApp.Text = data.Name;
                JwTextBlock_Target_GroupApp.Tag = data.Id;
            }
        }
        #endregion

        /// <summary>
        /// Carries every lookup result from MatchTarget's pool thread to ApplyTarget on the UI
        /// thread in one object. A value of 0, a null PageGroupId or a short id list means that the
        /// name was not found.
        /// </summary>
        private class TargetMatch
        {
            internal long GroupId { get; set; }

            internal int UnitType { get; set; }

            internal long AppId { get; set; }

            internal long LandingPageId { get; set; }

            internal long? PageGroupId { get; set; }

            internal int ConvertId { get; set; }

            internal long TemplateId { get; set; }

            internal List<long> AudienceIds { get; set; }

            internal List<long> ExcludeAudienceIds { get; set; }

            internal List<long> PaidAudienceIds { get; set; }
        }
    }
}
