/*
 * Shows one source ad group beside its copy in a target account as a popup row, checks how each of
 * its settings maps to that account, and builds the group model to publish there. SetValue must
 * run first: it stores the source GroupEdit, fills the source labels from local database lookups,
 * hides rows that do not apply, and starts ModuleCopyGroup_CopyIdeaBizQuery on a pool thread.
 * StartCopy then copies the source conversion fields into the target fields and resolves the group
 * name, conversion, attachment package and audiences by name on a worker thread. CheckTarget then
 * writes the target labels and status icons on the UI thread, and each child ModuleCopyIdea row
 * gets the target ids. The edit buttons open dialogs that overwrite single target values, and each
 * stores a status in an icon's Tag through SetState. GetValue reads those statuses back and
 * assembles the GroupEdit, and SetPublisState shows the publish outcome.
 */
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using MyClass = Prilarix.Baidu.Feed.Client.CommonFunction;
using ResultStatus = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// ModuleCopyGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyGroup : UserControlPopup, IResultFilter<GroupEdit>
    {
        #region Source
        /// <summary>
        /// 源账户ID key
        /// </summary>
        public long SourceAccountId { get; set; }
        /// <summary>
        /// 源计划ID key
        /// </summary>
        public long SourcePlanId { get; set; }
        /// <summary>
        /// 源计划名称
        /// </summary>
        public string SourcePlanName { get; set; }
        /// <summary>
        /// 源推广类型
        /// </summary>
        public int SourceObjectiveType { get; set; }
        /// <summary>
        /// 源单元ID
        /// </summary>
        public long SourceGroupId { get; set; }
        /// <summary>
        /// 源单元名称
        /// </summary>
        public string SourceGroupName { get; set; }
        /// <summary>
        /// 附件包名称
        /// </summary>
        string sourceFeedName { get; set; }
        /// <summary>
        /// 人群
        /// </summary>
        List<string> crowdNames { get; set; } = new List<string>();
        /// <summary>
        /// 排除人群
        /// </summary>
        List<string> excludeCrowdNames { get; set; } = new List<string>();
        /// <summary>
        /// 转化类型
        /// </summary>
        int sourceConvTransTypes { get; set; }
        /// <summary>
        /// 转化ID
        /// </summary>
        long sourceAppTransId;
        /// <summary>
        /// 转化名称
        /// </summary>
        string sourceConvName { get; set; }
        /// <summary>
        /// 转化来源
        /// </summary>
        int sourceTransForm { get; set; }
        /// <summary>
        /// 优化深度转化
        /// </summary>
        public bool? SourceOptimizeDeepTrans { get; set; } = false;
        /// <summary>
        /// 深度出价
        /// </summary>
        public double? SourceDeepOcpcBid { get; set; } = 0.4D;
        /// <summary>
        /// Null by default; SetValue overwrites it from the source OCPC data, which may also be
        /// null, and StartCopy copies it into TarDeepTransType.
        /// </summary>
        public int? SourceDeepTransType { get; set; } = null;
        #endregion

        #region Target
        /// <summary>
        /// 目标账户ID key
        /// </summary>
        public long TarAccountId { get; set; }
        /// <summary>
        /// 目标单元ID key
        /// </summary>
        public long TarGroupId { get; set; }
        /// <summary>
        /// 目标计划ID
        /// </summary>
        public long TarPlanId { get; set; }
        /// <summary>
        /// 转化类型
        /// </summary>
        int TarConvTransTypes { get; set; }
        /// <summary>
        /// 转化ID
        /// </summary>
        long tarAppTransId;
        /// <summary>
        /// 转化来源
        /// </summary>
        int tarTransForm;
        /// <summary>
        /// 目标logo
        /// </summary>
        public long TarIdeaLogoId { get; set; } = 0;
        /// <summary>
        /// 优化深度转化
        /// </summary>
        public bool? TarOptimizeDeepTrans { get; set; } = false;
        /// <summary>
        /// 深度出价
        /// </summary>
        public double? TarDeepOcpcBid { get; set; } = 0.4D;
        /// <summary>
        /// Sent as OcpcType.DeepTransType by GetValue; it is cleared to null when a named landing
        /// page picks a conversion package, and set from the conversion dialog or SetZhlx.
        /// </summary>
        public int? TarDeepTransType { get; set; } = null;
        #endregion

        #region 事件
        /// <summary>
        /// Raised with the "apply to all" flag and URL when the user ticks that box in the link
        /// dialog; Idea_LinkChanged also forwards child idea events through it, so the handler sees
        /// both group-level and idea-level changes.
        /// </summary>
        public event Action<EMaterialType, bool, string> LinkChangedEvent;

        /// <summary>
        /// Raised instead of applying the choice locally when the user ticks the OCPC "apply to
        /// all" box in the conversion dialog; the handler receives the chosen KeyValueItem with its
        /// ConvertItemModel in Tag.
        /// </summary>
        public event Action<EMaterialType, bool, KeyValueItem> zhlxEvent;
        #endregion

        /// <summary>
        /// 是否发布
        /// </summary>
        public bool IsPublish { get; set; } = false;
        /// <summary>
        /// 选择状态
        /// </summary>
        public bool IsPublishChecked { get; set; } = true;

        /// <summary>
        /// 源单元数据
        /// </summary>
        GroupEdit sourceData;

        /// <summary>
        /// 出价方式
        /// </summary>
        int bidType;

        /// <summary>
        /// 推广类型
        /// </summary>
        int tarObjectiveType;

        /// <summary>
        /// 创意选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwCheckBox_Idea_Checked(object sender, RoutedEventArgs e)
        {
            // Checking an idea while its group is unchecked checks the group too, so no idea is
            // selected under an unselected group.
            if (!JwCheckBox_Group.IsChecked.GetValueOrDefault())
            {
                // _SubCheck marks the change as coming from a child; without it the group's Click
                // handler would push the checked state down to every idea in the list.
                _SubCheck = true;
                JwCheckBox_Group.IsChecked = true;
                // Reset right away, so that later clicks the user makes on the group checkbox
                // cascade again.
                _SubCheck = false;
            }
        }

        /// <summary>
        /// 单元选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwCheckBox_Group_Click(object sender, RoutedEventArgs e)
        {
            // This handler is attached to both Checked and Unchecked in the constructor, so
            // IsPublishChecked follows the box in both directions.
            var isCheck = this.JwCheckBox_Group.IsChecked.GetValueOrDefault();
            IsPublishChecked = isCheck;
            if (_SubCheck)
            {
                // When a child caused the change, only IsPublishChecked is updated and the other
                // ideas keep their own state.
                return;
            }
            // The foreach casts each child, so any element in StackPanel_Child that is not a
            // ModuleCopyIdea throws InvalidCastException here.
            foreach (ModuleCopyIdea c in this.StackPanel_Child.Children)
            {
                c.JwCheckBox_Idea.IsChecked = isCheck;
            }
        }

        /// <summary>
        /// Written only by SetLink, from the link Tag (URL) after a group-level link is applied.
        /// </summary>
        private string targetLinkUrl = "";
        /// <summary>
        /// Display name that pairs with targetLinkUrl; when the two differ, the link is a named
        /// page and not a raw URL.
        /// </summary>
        private string targetLinkName = "";
        /// <summary>
        /// True only while JwCheckBox_Idea_Checked sets the group box, so JwCheckBox_Group_Click
        /// can tell a child-driven change from a user click.
        /// </summary>
        private bool _SubCheck;

        /// <summary>
        /// 过渡页类型
        /// </summary>
        public int _campaignType = 1;

        /// <summary>
        /// Wires all edit buttons and the checkbox handlers; SetValue must still be called before
        /// any handler reads sourceData.
        /// </summary>
        public ModuleCopyGroup()
        {
            InitializeComponent();

            // Expanded and Collapsed share one handler, which reads IsExpanded to decide which
            // view to show.
            this.Expander_Group.Expanded += Expander_Group_Expanded;
            this.Expander_Group.Collapsed += Expander_Group_Expanded;

            this.JwButton_Edit_Group.Click += JwButton_Edit_Group_Click;
            this.JwButton_Edit_GroupLink.Click += JwButton_Edit_GroupLink_Click;
            this.JwButton_Edit_GroupConv.Click += JwButton_Edit_GroupConv_Click;
            this.JwButton_Edit_GroupTargetPackage.Click += JwButton_Edit_GroupTargetPackage_Click;
            this.JwButton_Edit_Audiences.Click += JwButton_Edit_Audiences_Click;
            this.JwButton_Edit_AudiencesExcept.Click += JwButton_Edit_AudiencesExcept_Click;
            // Both Checked and Unchecked go to the Click handler, so the cascade to ideas runs for
            // either change.
            this.JwCheckBox_Group.Unchecked += JwCheckBox_Group_Click;
            this.JwCheckBox_Group.Checked += JwCheckBox_Group_Click;
            this.IsPublishChecked = true;
            // The row starts expanded; SetState and SetPublisState collapse it when a warning or
            // failure is shown.
            this.Expander_Group.IsExpanded = true;

        }

        /// <summary>
        /// 是否展开
        /// </summary>
        /// <param name="isExpanded"></param>
        void SetExpanded(bool isExpanded)
        {
            // Handed to InvokeHelper.BeginInvoke with the expander as the target, so the change is
            // queued rather than applied before this method returns; SetPublisState calls this
            // before its own Invoke.
            InvokeHelper.BeginInvoke(() =>
            {
                this.Expander_Group.IsExpanded = isExpanded;
            }, this.Expander_Group);
        }

        /// <summary>
        /// 收起状态点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Expander_Group_Expanded(object sender, RoutedEventArgs e)
        {
            // The visibility is the inverse of the expander: the summary panel
            // StackPanel_GroupChild is shown only while the group is collapsed.
            if (this.Expander_Group.IsExpanded)
            {
                this.StackPanel_GroupChild.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_GroupChild.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 单元名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Edit_Group_Click(object sender, RoutedEventArgs e)
        {
            // The rename triggers StartCopy, whose name lookups all use TarAccountId, so a target
            // account must be chosen first.
            if (this.TarAccountId <= 0)
            {
                ToastHelper.Warning("复制", "请先选择账户", false);
                return;
            }

            var ucName = new ModuleName();
            // The dialog opens with the current name, which after an earlier rename is the edited
            // name and not the original.
            ucName.SetValue(this.SourceGroupName);
            ucName.JwCheckBox_url.Visibility = Visibility.Collapsed;
            if (ShellWindow.PopupShowDialog("修改单元名", ucName, Window.GetWindow(this)))
            {
                // The new name goes to SourceGroupName, which StartCopy uses both for the
                // duplicate-name lookup and for the target label.
                this.SourceGroupName = ucName.GetValue().Data;
                // Rerunning StartCopy with the current plan redoes every match and resets the
                // target conversion fields to the source values, so earlier conversion edits are
                // lost.
                StartCopy(TarPlanId);
            }
        }

        /// <summary>
        /// 单元落地页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Edit_GroupLink_Click(object sender, RoutedEventArgs e)
        {
            var ucLink = new ModuleLink();
            // The link Tag holds the URL and must be non-null here, because ToString on a null Tag
            // throws NullReferenceException.
            ucLink.SetValue(this.TarAccountId, this.JwTextBlock_Target_GroupLink.Tag.ToString(), 1024, "修改账户落地页");
            if (ShellWindow.PopupShowDialog("修改账户落地页", ucLink, Window.GetWindow(this)))
            {
                // With "apply to all" ticked, only LinkChangedEvent is raised and this row's own
                // labels and status are left unchanged.
                if (ucLink.JwCheckBox_url.IsChecked == true)
                {
                    this.LinkChangedEvent?.Invoke(EMaterialType.单元, ucLink.JwCheckBox_url.IsChecked == true, ucLink.GetValue().Data.Value);
                }
                else
                {
                    // The dialog result's Key is the display name and Value is the URL; the Text
                    // and Tag of the link label keep that same split.
                    this.JwTextBlock_Target_GroupLink.Text = ucLink.GetValue().Data.Key;
                    this.JwTextBlock_Target_GroupLink.Tag = ucLink.GetValue().Data.Value;
                    SetState(Image_State_GroupLink, ECopyLocalStatus.Sucessed);

                    // A Key different from Value means a named page was picked, so the conversion
                    // package with the same TransName in the target account's database is looked
                    // up.
                    if (ucLink.GetValue().Data.Key != ucLink.GetValue().Data.Value)
                    {
                        var name = ucLink.GetValue().Data.Key;
                        //过度页名称修改
                        var command = GroupOcpcPackage.Select(GroupOcpcPackage.TransName, GroupOcpcPackage.TransTypes, GroupOcpcPackage.AppTransId, GroupOcpcPackage.TransFrom);
                        command.WhereBuilder = GroupOcpcPackage.TransName == name;
                        var dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(this.TarAccountId));
                        // With several matching packages the last row wins; with none, the
                        // previous target conversion values stay, but the status is still set to
                        // succeeded.
                        foreach (var item in dataReader.Read())
                        {
                            // TransTypes is stored as a JSON int array and only the first entry is
                            // kept; an empty array yields 0.
                            this.TarConvTransTypes = Prilarix.Common.MyJson.Deserialize<int[]>((string)item[GroupOcpcPackage.TransTypes]).FirstOrDefault();
                            // AppTransId is stored as a JSON string and is read as an int, both
                            // for the label Tag and for tarAppTransId.
                            this.JwTextBlock_Target_GroupConv.Tag = Prilarix.Common.MyJson.Deserialize<int>((string)item[GroupOcpcPackage.AppTransId]);
                            this.tarAppTransId = Prilarix.Common.MyJson.Deserialize<int>((string)item[GroupOcpcPackage.AppTransId]);
                            // Unboxed straight to int, so the TransFrom column must hold an int
                            // value.
                            this.tarTransForm = (int)item[GroupOcpcPackage.TransFrom];
                            // Deep-conversion settings are cleared, so GetValue sends null deep
                            // values for a package picked this way.
                            this.TarOptimizeDeepTrans = null;
                            this.TarDeepTransType = null;
                            this.TarDeepOcpcBid = null;
                            // The label reads as "<package name>_<description of the first
                            // transform type>".
                            this.JwTextBlock_Target_GroupConv.Text = $"{item[GroupOcpcPackage.TransName]}_{BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.OCPC转化标识, this.TarConvTransTypes)}";
                        }
                        SetState(Image_State_GroupConv, ECopyLocalStatus.Sucessed);
                    }
                }
            }
        }

        /// <summary>
        /// 单元转化修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Edit_GroupConv_Click(object sender, RoutedEventArgs e)
        {
            // Any exception in the dialog flow is logged with the type name and swallowed, so a
            // failure leaves the previous target conversion in place.
            try
            {
                var ucLink = new ModuleConvert();
                ucLink.Height = 250;
                // The target objective type, set by SetObjType, is cast to the SDK's ESubjectType
                // to filter the conversions offered.
                ucLink.SetValue(this.TarAccountId, (Prilarix.SDKV3.Feed.Baidu.Enum.ESubjectType)this.tarObjectiveType);
                // The dialog is prefilled only when a target conversion id exists; a null optimize
                // flag becomes false and a null deep bid becomes 0 for the dialog.
                if (this.tarAppTransId != 0)
                {
                    var kvtmp = new KeyValueItem()
                    {
                        Key = $"{this.tarAppTransId}",
                        Tag = new ConvertItemModel()
                        {
                            AppTransID = this.tarAppTransId,
                            TransForm = this.tarTransForm,
                            TransType = this.TarConvTransTypes,
                            optimizeDeepTrans = this.TarOptimizeDeepTrans == null ? false : this.TarOptimizeDeepTrans.Value,
                            deepTransType = this.TarDeepTransType,
                            deepOcpcBid = this.TarDeepOcpcBid == null ? 0D : this.TarDeepOcpcBid.Value
                        }
                    };
                    // The campaign type is passed only together with a prefill value, so a dialog
                    // opened with no current conversion does not get _campaignType.
                    ucLink.SetCampaignType(this._campaignType);
                    ucLink.SetValue(kvtmp);
                }
                if (ShellWindow.PopupShowDialog("修改转化类型", ucLink, Window.GetWindow(this)))
                {
                    // A dialog confirmed without any selection changes nothing.
                    if (ucLink?.Result?.Data == null)
                    {
                        return;
                    }

                    var result = ucLink.GetValue();
                    // A selection that the dialog itself reports as failed is ignored as well.
                    if (result.State != ResultStatus.Success)
                    {
                        return;
                    }
                    var zhlx = result.Data;
                    if (zhlx != null)
                    {
                        // With the OCPC "apply to all" box ticked, the choice goes out through
                        // zhlxEvent and none of this row's fields change.
                        if (ucLink.JwCheckBox_ocpc.IsChecked == true)
                        {
                            this.zhlxEvent?.Invoke(EMaterialType.单元, ucLink.JwCheckBox_ocpc.IsChecked == true, zhlx);
                            return;
                        }

                        // The item Key is the conversion id as text; a Key of "123" gives 123, and
                        // text that does not parse gives 0.
                        this.tarAppTransId = Prilarix.Common.MyConvert.ToLong(zhlx.Key, 0L);
                        // When Tag is not a ConvertItemModel, only the id, label and status change
                        // and the type, source and deep settings keep their earlier values.
                        var typeChange = zhlx.Tag as ConvertItemModel;
                        if (typeChange != null)
                        {
                            this.TarConvTransTypes = typeChange.TransType;
                            this.tarTransForm = typeChange.TransForm;
                            this.TarOptimizeDeepTrans = typeChange.optimizeDeepTrans;
                            this.TarDeepOcpcBid = typeChange.deepOcpcBid;
                            this.TarDeepTransType = typeChange.deepTransType;
                        }
                        this.JwTextBlock_Target_GroupConv.Text = zhlx.Value;
                        this.JwTextBlock_Target_GroupConv.Tag = this.tarAppTransId;
                        SetState(Image_State_GroupConv, ECopyLocalStatus.Sucessed, "");
                    }
                    else
                    {
                        // Reached when GetValue returns success with null data: the target
                        // conversion is cleared.
                        this.tarAppTransId = 0;
                        this.JwTextBlock_Target_GroupConv.Text = "";
                        this.JwTextBlock_Target_GroupConv.Tag = null;
                        // Clearing fails the conversion check only when the source group has no
                        // OCPC block; a group with OCPC keeps a succeeded status after clearing.
                        if (this.sourceData.Ocpc == null)
                        {
                            SetState(Image_State_GroupConv, ECopyLocalStatus.Falied, "选择对应账户下的转化标识");
                        }
                        else
                        {
                            SetState(Image_State_GroupConv, ECopyLocalStatus.Sucessed, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Log text is the full type name followed by a comma; the exception carries the
                // detail.
                Log.Error($"{this.GetType().FullName},", ex);
            }
        }

        /// <summary>
        /// 单元附件修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Edit_GroupTargetPackage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Packages are offered from the target account and filtered by the target
                // objective type.
                var ucLink = new TargetPackage(this.TarAccountId, this.tarObjectiveType, null);
                if (ShellWindow.PopupShowDialog("修改投放附件包", ucLink, Window.GetWindow(this)))
                {
                    // A confirmed dialog with no package picked keeps the previous package.
                    if (ucLink.Result.Data == null)
                    {
                        return;
                    }
                    this.JwTextBlock_Target_GroupTargetPackage.Text = ucLink.Result.Data.Name;
                    this.JwTextBlock_Target_GroupTargetPackage.Tag = ucLink.Result.Data.Id;
                    // An Id of 0 or less is kept in Tag but marks the row failed; GetValue checks
                    // this status only when the source group had a package.
                    if (ucLink.Result.Data.Id > 0)
                    {
                        SetState(Image_State_GroupTargetPackage, ECopyLocalStatus.Sucessed);
                    }
                    else
                    {
                        SetState(Image_State_GroupTargetPackage, ECopyLocalStatus.Falied, "未匹配到");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{this.GetType().FullName},", ex);
            }
        }

        /// <summary>
        /// 单元人群包选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Edit_Audiences_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Audiences are chosen from the target account, so the ids stored below are
                // already target-account ids.
                var ucLink = new Audiences(this.TarAccountId);
                if (ShellWindow.PopupShowDialog("选择定向人群", ucLink, Window.GetWindow(this)))
                {
                    if (ucLink.Result.Data == null)
                    {
                        return;
                    }

                    // The status is always succeeded here, even when the user confirms an empty
                    // selection, which then clears the crowd list.
                    ECopyLocalStatus statu = ECopyLocalStatus.Sucessed;
                    string des = string.Empty;
                    var ids = new List<long>();
                    var names = new List<string>();
                    foreach (var item in ucLink.Result.Data)
                    {
                        ids.Add(item.AudienceId);
                        names.Add(item.AudienceName);
                    }
                    this.JwTextBlock_Target_Audiences.Text = string.Join(",", names);
                    // Tag holds the ids as a JSON array string, which GetValue reads back as a
                    // string array for Audience.Crowd.
                    this.JwTextBlock_Target_Audiences.Tag = Prilarix.Common.MyJson.SerializeObject(ids);
                    SetState(Image_State_Audiences, statu, des);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{this.GetType().FullName},", ex);
            }
        }

        /// <summary>
        /// 单元排除人群包选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_Edit_AudiencesExcept_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var ucLink = new Audiences(this.TarAccountId);
                if (ShellWindow.PopupShowDialog("选择排除人群", ucLink, Window.GetWindow(this)))
                {
                    if (ucLink.Result.Data == null)
                    {
                        return;
                    }
                    // Same flow as the include-audience picker: any confirmed selection, including
                    // an empty one, counts as succeeded.
                    ECopyLocalStatus statu = ECopyLocalStatus.Sucessed;
                    string des = string.Empty;
                    var ids = new List<long>();
                    var names = new List<string>();
                    foreach (var item in ucLink.Result.Data)
                    {
                        ids.Add(item.AudienceId);
                        names.Add(item.AudienceName);
                    }
                    this.JwTextBlock_Target_AudiencesExcept.Text = string.Join(",", names);
                    // The tooltip shows the full list, which a narrow label may cut off.
                    this.JwTextBlock_Target_AudiencesExcept.ToolTip = string.Join(",", names);
                    // Read back by GetValue into Audience.ExcludeCrowd.
                    this.JwTextBlock_Target_AudiencesExcept.Tag = Prilarix.Common.MyJson.SerializeObject(ids);
                    SetState(Image_State_AudiencesExcept, statu, des);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{this.GetType().FullName},", ex);
            }
        }

        /// <summary>
        /// A single Result instance is reused: every GetValue call sets its outcome through Success
        /// or Fail and returns this same object.
        /// </summary>
        public Result<GroupEdit> Result { get; private set; } = new Result<GroupEdit>();

        /// <summary>
        /// Base-class hook for the popup; it gives the same result that GetValue builds.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 更新数据模型
        /// </summary>
        /// <returns></returns>
        public Result<GroupEdit> GetValue()
        {
            // When a group with the same name already exists in the target, the result is success
            // with null data and none of the checks below run.
            if (this.TarGroupId > 0)
            {
                return this.Result.Success(null);
            }
            // The target label, not sourceData.GroupName, names the group in every failure message
            // below.
            string groupName = this.JwTextBlock_Target_GroupName.Text;
            // SetState stores the status enum in the icon's Tag; only Sucessed and Warn pass, and
            // the icon's tooltip becomes the failure text.
            var state = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(this.Image_State_GroupName.Tag);
            if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
            {
                return this.Result.Fail($"单元【{groupName}】:{this.Image_State_GroupName.ToolTip}");
            }

            // The conversion status is checked for every group, including those without OCPC, so
            // it needs a status written by CheckTarget or an edit first.
            state = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(this.Image_State_GroupConv.Tag);
            if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
            {
                return this.Result.Fail($"单元【{groupName}】:{this.Image_State_GroupConv.ToolTip}");
            }

            // A source attachment package replaces the audience checks: with a package only its
            // status counts, and the crowd statuses are checked only when there is no package.
            if (!string.IsNullOrEmpty(this.sourceFeedName))
            {
                state = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(this.Image_State_GroupTargetPackage.Tag);
                if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                {
                    return this.Result.Fail($"单元【{groupName}】:{this.Image_State_GroupTargetPackage.ToolTip}");
                }
            }
            else
            {
                // Crowd statuses matter only when the source group had crowds; an empty list skips
                // the check.
                if (this.crowdNames.Count > 0)
                {
                    state = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(this.Image_State_Audiences.Tag);
                    if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                    {
                        return this.Result.Fail($"单元【{groupName}】:{this.Image_State_Audiences.ToolTip}");
                    }
                }

                if (this.excludeCrowdNames.Count > 0)
                {
                    state = (ECopyLocalStatus)Prilarix.Common.MyConvert.ToInt(this.Image_State_AudiencesExcept.Tag);
                    if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                    {
                        return this.Result.Fail($"单元【{groupName}】:{this.Image_State_AudiencesExcept.ToolTip}");
                    }
                }
            }

            // Stays null when the source group has no OCPC block, so the copy is sent without
            // OCPC.
            OCPCType ocpc = null;
            //手百、浏览器、联盟使用URL
            var lpurl = this.JwTextBlock_Target_GroupLink.Tag.ToString().Trim();
            // The OCPC block keeps bid, level, stage-one skip and pay mode from the source, and
            // takes the conversion id, source, type and deep settings from the target fields, with
            // the landing URL from the target link Tag.
            if (this.sourceData.Ocpc != null)
            {
                // Single-device test on the source audience: exactly one Device entry that is "1"
                // or "10".
                if (this.sourceData.Audience != null && this.sourceData.Audience.Device != null && this.sourceData.Audience.Device.Length == 1 && (this.sourceData.Audience.Device[0] == "1" || this.sourceData.Audience.Device[0] == "10"))
                {
                    ocpc = new OCPCType()
                    {
                        AppTransId = this.tarAppTransId,
                        TransFrom = this.tarTransForm,
                        OcpcBid = this.sourceData.Ocpc.OcpcBid,
                        LpUrl = lpurl,
                        TransType = this.TarConvTransTypes,
                        OcpcLevel = this.sourceData.Ocpc.OcpcLevel,
                        IsSkipStageOne = this.sourceData.Ocpc.IsSkipStageOne,
                        PayMode = this.sourceData.Ocpc.PayMode,
                        OptimizeDeepTrans = this.TarOptimizeDeepTrans,
                        DeepOcpcBid = this.TarDeepOcpcBid,
                        DeepTransType = this.TarDeepTransType
                    };
                }
                else
                {
                    ocpc = new OCPCType()
                    {
                        AppTransId = this.tarAppTransId,
                        TransFrom = this.tarTransForm,
                        LpUrl = lpurl,
                        OcpcBid = this.sourceData.Ocpc.OcpcBid,
                        TransType = this.TarConvTransTypes,
                        OcpcLevel = this.sourceData.Ocpc.OcpcLevel,
                        IsSkipStageOne = this.sourceData.Ocpc.IsSkipStageOne,
                        PayMode = this.sourceData.Ocpc.PayMode,
                        OptimizeDeepTrans = this.TarOptimizeDeepTrans,
                        DeepOcpcBid = this.TarDeepOcpcBid,
                        DeepTransType = this.TarDeepTransType
                    };
                }
                // Within one account, a missing target conversion falls back to the source id; for
                // example, source id 555 with tarAppTransId 0 sends 555.
                if (this.SourceAccountId == this.TarAccountId && this.tarAppTransId == 0)
                {
                    ocpc.AppTransId = this.sourceAppTransId;
                }
            }

            var Audience = this.sourceData.Audience;
            // CopyAudience copies the crowd lists only within the same account; across accounts
            // they stay null unless the target Tags below provide them.
            var copyAudience = CopyAudience(Audience);

            // The package Tag holds an id or null; 0, including an unparsable value, becomes null
            // so that no package is sent.
            long? tarAtpfeedId = Prilarix.Common.MyConvert.ToLong(this.JwTextBlock_Target_GroupTargetPackage.Tag, 0L);

            if (tarAtpfeedId == 0)
            {
                tarAtpfeedId = null;
            }
            // The crowd lists are replaced only when the copied audience exists and the Tag
            // parses; a source group without Audience sends no crowds even if some were picked.
            if (this.JwTextBlock_Target_Audiences.Tag != null)
            {
                var crowd = Prilarix.Common.MyJson.Deserialize<string[]>(this.JwTextBlock_Target_Audiences.Tag);
                if (copyAudience != null && crowd != null)
                {
                    copyAudience.Crowd = crowd;
                }
            }
            if (this.JwTextBlock_Target_AudiencesExcept.Tag != null)
            {
                var excludeCrowd = Prilarix.Common.MyJson.Deserialize<string[]>(this.JwTextBlock_Target_AudiencesExcept.Tag);
                if (copyAudience != null && excludeCrowd != null)
                {
                    copyAudience.ExcludeCrowd = excludeCrowd;
                }
            }

            // GroupId and PlanId are left 0 and Producttypes empty; the name comes from
            // sourceData.GroupName, while a rename changes only SourceGroupName, which drives the
            // lookup and the target label.
            GroupEdit edit = new GroupEdit()
            {
                GroupId = 0,
                PlanId = 0,
                GroupName = this.sourceData.GroupName,
                Ftypes = this.sourceData.Ftypes,
                Producttypes = new int[0],
                Pause = this.sourceData.Pause,
                Audience = copyAudience,
                Bidtype = this.sourceData.Bidtype,
                Bid = this.sourceData.Bid,
                Ocpc = ocpc,
                AutoOpt = this.sourceData.AutoOpt,
                AtpFeedId = tarAtpfeedId,
            };
            return this.Result.Success(edit);
        }

        /// <summary>
        /// Array fields are copied element by element so the copy's arrays are separate from the
        /// source's; the other properties are assigned as they are, and App and CustomMediaPackage
        /// go through mapping helpers.
        /// </summary>
        AudienceType CopyAudience(AudienceType source)
        {
            if (source == null)
            {
                return null;
            }
            var copy = new AudienceType();
            copy.Age = CopyValue(source.Age);
            copy.Sex = source.Sex;
            copy.Education = CopyValue(source.Education);
            copy.Region = CopyValue(source.Region);
            copy.IntentIntension = source.IntentIntension;
            copy.Keywords = CopyValue(source.Keywords);
            copy.KeywordsExtend = source.KeywordsExtend;
            copy.ArticleType = CopyValue(source.ArticleType);
            copy.Place = CopyValue(source.Place);
            copy.BizArea = CopyValue(source.BizArea);
            copy.CustomArea = CopyCustomArea(source.CustomArea);
            copy.Useractiontype = CopyValue(source.Useractiontype);
            copy.Device = CopyValue(source.Device);
            copy.Net = source.Net;
            copy.App = CopyApp(source.App);
            copy.ExcludeTrans = source.ExcludeTrans;
            copy.MediaBindType = source.MediaBindType;
            copy.MediaCategoriesBindType = source.MediaCategoriesBindType;
            copy.MediaCategories = CopyValue(source.MediaCategories);
            copy.MediaidsBindType = source.MediaidsBindType;
            copy.MediaPackage = CopyValue(source.MediaPackage);
            copy.Mediaids = CopyValue(source.Mediaids);
            copy.NewInterests = CopyValue(source.NewInterests);
            copy.AndroidVersion = CopyValue(source.AndroidVersion);
            copy.IosVersion = CopyValue(source.IosVersion);
            copy.LifeStage = CopyValue(source.LifeStage);
            copy.CustomMediaPackage = CopyMediaPackage(source.CustomMediaPackage);
            copy.CustomAge = source.CustomAge;
            copy.AutoExpansion = source.AutoExpansion;
            copy.DeeplinkOnly = source.DeeplinkOnly;
            copy.AndroidBrands = source.AndroidBrands;
            copy.MobilePhonePrice = source.MobilePhonePrice;
            copy.Eshopcrowds = source.Eshopcrowds;
            copy.Eldscrowds = source.Eldscrowds;
            copy.Tradecrowds = source.Tradecrowds;
            copy.ExcludeTransFilterTime = source.ExcludeTransFilterTime;
            // Crowd ids belong to an account, so they are carried over only when source and target
            // accounts are the same.
            if (SourceAccountId == TarAccountId)
            {
                copy.Crowd = CopyValue(source.Crowd);
                copy.ExcludeCrowd = CopyValue(source.ExcludeCrowd);
            }
            return copy;
        }

        /// <summary>
        /// Media package ids are specific to an account: within the same account the source array
        /// itself is returned, not a copy.
        /// </summary>
        private string[] CopyMediaPackage(string[] source)
        {
            if (source == null)
            {
                return null;
            }
            if (SourceAccountId == TarAccountId)
            {
                return source;
            }
            List<string> list = new List<string>();
            foreach (var item in source)
            {
                // Each id is translated through IDMapping.TarIdTransform and ids with no
                // counterpart are dropped; for example, 3 ids with one unmapped give a 2-element
                // array.
                var mid = Data.V3.BaiduFeed.IDMapping.TarIdTransform(SourceAccountId, TarAccountId, item);
                if (!string.IsNullOrEmpty(mid))
                {
                    list.Add(mid);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Within the same account the source App instance itself is returned; across accounts a
        /// new App is built from item ids, type and a copy of Behavior.
        /// </summary>
        private QuaveNor.Baidu.Feed.Model.App CopyApp(QuaveNor.Baidu.Feed.Model.App source)
        {
            if (source == null)
            {
                return null;
            }
            if (SourceAccountId == TarAccountId)
            {
                return source;
            }
            var copy = new QuaveNor.Baidu.Feed.Model.App()
            {
                List = CopyAppItem(source.List),
                Type = source.Type,
                Behavior = CopyValue(source.Behavior)
            };

            return copy;
        }

        /// <summary>
        /// Only Id is copied into each new AppItem and it is not translated, so every other AppItem
        /// property is left at its default.
        /// </summary>
        private AppItem[] CopyAppItem(AppItem[] source)
        {
            if (source == null)
            {
                return null;
            }
            List<AppItem> list = new List<AppItem>();
            foreach (var item in source)
            {
                AppItem copy = new AppItem()
                {
                    Id = item.Id
                };
                list.Add(copy);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Chosen over the generic overload for int[] arguments; the result is the same, an
        /// element-wise copy, with null passed through.
        /// </summary>
        private int[] CopyValue(int[] source)
        {
            if (source == null)
            {
                return null;
            }

            List<int> list = new List<int>();
            foreach (var item in source)
            {
                list.Add(item);
            }
            return list.ToArray();
        }

        /// <summary>
        /// A shallow copy: the array is new, but reference-type elements are shared with the
        /// source.
        /// </summary>
        private T[] CopyValue<T>(T[] source)
        {
            if (source == null)
            {
                return null;
            }

            List<T> list = new List<T>();
            foreach (var item in source)
            {
                list.Add(item);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Builds new CustomArea objects with LocationName, R, X and Y, so circle-area entries are
        /// not shared with the source.
        /// </summary>
        CustomArea[] CopyCustomArea(CustomArea[] source)
        {
            if (source == null)
            {
                return null;
            }
            List<CustomArea> list = new List<CustomArea>();
            foreach (var item in source)
            {
                var copy = new CustomArea()
                {
                    LocationName = item.LocationName,
                    R = item.R,
                    X = item.X,
                    Y = item.Y
                };
                list.Add(copy);
            }
            return list.ToArray();
        }

        #region 设置方式
        /// <summary>
        /// 设置出价方式
        /// </summary>
        public void SetBidType(int bidType)
        {
            // Any bid type other than 3 hides the landing-link row; nothing in this class shows it
            // again, so the row stays hidden for this control.
            this.bidType = bidType;
            if (this.bidType != 3)
            {
                this.DockPanel_GroupLink.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 设置推广类型
        /// </summary>
        /// <param name="objType"></param>
        public void SetObjType(int objType)
        {
            // Objective types 2 and 3 also hide the landing-link row, and this setter never shows
            // it again either.
            this.tarObjectiveType = objType;
            if (this.tarObjectiveType == 2 || this.tarObjectiveType == 3)
            {
                this.DockPanel_GroupLink.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Must come before StartCopy and GetValue, which all read sourceData; a null data throws
        /// at once on data.Bidtype.
        /// </summary>
        public void SetValue(GroupEdit data)
        {
            // Edit buttons stay hidden until StartCopy shows them, so no dialog opens before the
            // target is known.
            VisibilityEdit(false);
            this.sourceData = data;
            // A null Bidtype counts as 0, which is not 3, so the link row is hidden.
            SetBidType(data.Bidtype ?? 0);
            InitErrorInfo();
            this.JwTextBlock_Source_GroupName.Text = this.sourceData.GroupName;
            if (this.sourceData.Ocpc != null)
            {
                // The source landing URL is matched against OnlineUrl in the source account's site
                // table, so the label can show the page name in place of the URL.
                var command = Data.V3.BaiduFeed.BribevikSite.Select(Data.V3.BaiduFeed.BribevikSite.PageName, Data.V3.BaiduFeed.BribevikSite.OnlineUrl);
                var dbIndex = DBKeyHelper.GetDBIndex(this.SourceAccountId);
                command.WhereBuilder = Data.V3.BaiduFeed.BribevikSite.OnlineUrl == this.sourceData.Ocpc.LpUrl;
                var count = command.ExecuteCount(dbIndex);
                var dataReader = command.ExecuteDataReader(dbIndex);
                // The count and the reader are two separate queries; with several matches the last
                // page name wins, and with none the raw URL is shown.
                if (count > 0)
                {
                    foreach (var item in dataReader.Read())
                    {
                        this.JwTextBlock_Source_GroupLink.Text = (string)item[Data.V3.BaiduFeed.BribevikSite.PageName];
                    }
                }
                else
                {
                    this.JwTextBlock_Source_GroupLink.Text = this.sourceData.Ocpc.LpUrl;
                }

                // The target conversion row is shown only for a positive source conversion id; a
                // null id compares as false and hides it.
                if (this.sourceData.Ocpc.AppTransId > 0)
                {
                    this.DockPanel_TargetConvert.Visibility = Visibility.Visible;
                    this.JwTextBlock_Source_GroupConv.Text = Data.V3.BaiduFeed.GroupOcpcPackage.GetNameByIdKey(this.SourceAccountId, this.sourceData.Ocpc.AppTransId);
                }
                else
                {
                    this.DockPanel_TargetConvert.Visibility = Visibility.Collapsed;
                }
                if (this.sourceData.Audience != null && this.sourceData.Audience.Device != null && this.sourceData.Audience.Device.Length > 0)
                {
                    // Only the first device entry is checked.
                    var device = this.sourceData.Audience.Device[0];
                    // A single-device check on the first entry: "1" or "10" with a group Type
                    // other than 1 hides the landing-link row.
                    if ((device == "1" || device == "10") && this.sourceData.Type != 1)
                    {
                        this.DockPanel_GroupLink.Visibility = Visibility.Collapsed;
                    }
                }

            }
            else
            {
                // Without OCPC there is neither a landing URL nor a conversion to map, so both
                // rows are hidden.
                this.DockPanel_GroupLink.Visibility = Visibility.Collapsed;
                this.DockPanel_TargetConvert.Visibility = Visibility.Collapsed;
            }
            // Null OCPC values become 0 for type, id and source, while the deep values are copied
            // as they are and may replace the defaults with null.
            if (data.Ocpc != null)
            {
                this.sourceConvTransTypes = data.Ocpc.TransType ?? 0;
                this.sourceAppTransId = data.Ocpc.AppTransId ?? 0;
                this.sourceTransForm = data.Ocpc.TransFrom ?? 0;
                this.SourceOptimizeDeepTrans = data.Ocpc.OptimizeDeepTrans;
                this.SourceDeepOcpcBid = data.Ocpc.DeepOcpcBid;
                this.SourceDeepTransType = data.Ocpc.DeepTransType;
                // sourceConvName is set only for a positive id; when it stays empty, CheckTarget
                // takes its reset branch and does not look up a conversion by name.
                if (this.sourceAppTransId > 0)
                {
                    this.sourceConvName = GroupOcpcPackage.GetNameByIdKey(this.SourceAccountId, this.sourceAppTransId);
                    this.JwTextBlock_Source_GroupConv.Text = this.sourceConvName;
                }
            }


            // Whenever the source group has an audience, the target package row is hidden here,
            // before the package check further down.
            if (this.sourceData.Audience != null)
            {
                var audience = this.sourceData.Audience;
                this.DockPanel_TargetPackage.Visibility = Visibility.Collapsed;
                // A missing or empty crowd array hides the audience row and leaves crowdNames as
                // it was, which is initially the empty list.
                if (audience.Crowd != null && audience.Crowd.Length > 0)
                {
                    string[] crowd = audience.Crowd;
                    if (crowd.Length > 0)
                    {
                        var cIds = new List<long>();
                        foreach (var item in crowd)
                        {
                            // Empty entries are skipped and non-numeric entries become 0 before
                            // the ids are mapped to names in the source account.
                            if (!string.IsNullOrEmpty(item))
                            {
                                cIds.Add(Prilarix.Common.MyConvert.ToLong(item, 0L));
                            }
                        }
                        // The names, not the ids, are kept, because StartCopy resolves them by
                        // name in the target account.
                        this.crowdNames = Data.V3.BaiduFeed.IDMapping.IdsTransform(this.SourceAccountId, cIds);
                        this.JwTextBlock_Source_Audences.Text = string.Join(",", crowdNames.ToArray());
                        this.JwTextBlock_Source_Audences.ToolTip = string.Join(",", crowdNames.ToArray());
                    }
                    else
                    {
                        this.DockPanel_Audiences.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    this.DockPanel_Audiences.Visibility = Visibility.Collapsed;
                }
                // Same flow for excluded crowds, filling excludeCrowdNames for the later name
                // lookup.
                if (audience.ExcludeCrowd != null && audience.ExcludeCrowd.Length > 0)
                {
                    string[] excludeCrowd = audience.ExcludeCrowd;
                    if (excludeCrowd.Length > 0)
                    {
                        var ecIds = new List<long>();
                        foreach (var item in excludeCrowd)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                ecIds.Add(Prilarix.Common.MyConvert.ToLong(item, 0L));
                            }
                        }
                        this.excludeCrowdNames = Data.V3.BaiduFeed.IDMapping.IdsTransform(this.SourceAccountId, ecIds);
                        this.JwTextBlock_Source_AudiencesExcept.Text = string.Join(",", this.excludeCrowdNames.ToArray());
                        this.JwTextBlock_Source_AudiencesExcept.ToolTip = string.Join(",", this.excludeCrowdNames.ToArray());
                    }
                    else
                    {
                        this.DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    this.DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                }
            }
            // A null AtpFeedId counts as no package.
            if (this.sourceData.AtpFeedId.GetValueOrDefault() != 0)
            {
                var pkId = this.sourceData.AtpFeedId.GetValueOrDefault();
                // The package name is what StartCopy looks up in the target account, and a
                // non-empty name makes GetValue check the package in place of the crowds.
                this.sourceFeedName = Data.V3.BaiduFeed.IDMapping.QueryNameUseIdKey(this.SourceAccountId, pkId);
                this.JwTextBlock_Source_GroupTargetPackage.Text = this.sourceFeedName;

                // Crowd rows are hidden for a group with a package, matching GetValue, which skips
                // the crowd checks in that case.
                this.DockPanel_Audiences.Visibility = Visibility.Collapsed;
                this.DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
            }

            //独立协程
            ThreadHelper.Pool(() =>
            {
                // The idea query runs on a pool thread named "getIdeas", so SetValue returns
                // before the child idea rows exist.
                ModuleCopyGroup_CopyIdeaBizQuery();
            }, "getIdeas");
        }
        #endregion

        #region 下拉3级
        /// <summary>
        /// 创意落地页修改事件
        /// </summary>
        /// <param name="mType"></param>
        /// <param name="isAll"></param>
        /// <param name="link"></param>
        void Idea_LinkChanged(EMaterialType mType, bool isAll, string link)
        {
            // Relays a child idea's link change upward unchanged, so one handler serves both group
            // and idea links.
            LinkChangedEvent?.Invoke(mType, isAll, link);
        }

        /// <summary>
        /// 设置单元的URL落地页
        /// </summary>
        /// <param name="mType"></param>
        /// <param name="link"></param>
        public void SetLink(EMaterialType mType, string link)
        {
            // Group links are applied only while the group is checked; creative links go to every
            // child idea whatever the group checkbox shows.
            if (mType == EMaterialType.单元)
            {
                if (this.JwCheckBox_Group.IsChecked == true)
                {
                    // The URL is matched against OnlineUrl in the target account's site table; Tag
                    // always gets the URL, and Text gets the page name when found or else the URL.
                    var command = Data.V3.BaiduFeed.BribevikSite.Select(Data.V3.BaiduFeed.BribevikSite.PageName, Data.V3.BaiduFeed.BribevikSite.OnlineUrl);
                    var dbIndex = DBKeyHelper.GetDBIndex(this.TarAccountId);
                    command.WhereBuilder = Data.V3.BaiduFeed.BribevikSite.OnlineUrl == link;
                    var count = command.ExecuteCount(dbIndex);
                    var reader = command.ExecuteDataReader(dbIndex);
                    if (count > 0)
                    {
                        this.JwTextBlock_Target_GroupLink.Tag = link;
                        foreach (var item in reader.Read())
                        {
                            this.JwTextBlock_Target_GroupLink.Text = (string)item[Data.V3.BaiduFeed.BribevikSite.PageName];
                        }
                    }
                    else
                    {
                        this.JwTextBlock_Target_GroupLink.Tag = link;
                        this.JwTextBlock_Target_GroupLink.Text = link;
                    }

                    // Marked succeeded whether or not a page name was found, because a raw URL is
                    // accepted as it is.
                    SetState(Image_State_GroupLink, ECopyLocalStatus.Sucessed);
                    this.targetLinkUrl = this.JwTextBlock_Target_GroupLink.Tag.ToString();
                    this.targetLinkName = this.JwTextBlock_Target_GroupLink.Text;
                    // A page name different from the URL triggers the same package lookup as the
                    // link dialog, replacing the target conversion with the package named after
                    // the page.
                    if (this.targetLinkUrl != this.targetLinkName)
                    {
                        var name = this.targetLinkName;
                        //过度页名称修改
                        var packageCommand = GroupOcpcPackage.Select(GroupOcpcPackage.TransName, GroupOcpcPackage.TransTypes, GroupOcpcPackage.AppTransId, GroupOcpcPackage.TransFrom);
                        packageCommand.WhereBuilder = GroupOcpcPackage.TransName == name;
                        var dataReader = packageCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(this.TarAccountId));
                        foreach (var item in dataReader.Read())
                        {
                            // Only the first transform type is kept, and the deep settings below
                            // are cleared; with no matching package the earlier conversion values
                            // stay.
                            this.TarConvTransTypes = Prilarix.Common.MyJson.Deserialize<int[]>((string)item[GroupOcpcPackage.TransTypes]).FirstOrDefault();
                            this.JwTextBlock_Target_GroupConv.Tag = Prilarix.Common.MyJson.Deserialize<int>((string)item[GroupOcpcPackage.AppTransId]);
                            this.tarAppTransId = Prilarix.Common.MyJson.Deserialize<int>((string)item[GroupOcpcPackage.AppTransId]);
                            this.tarTransForm = (int)item[GroupOcpcPackage.TransFrom];
                            this.TarOptimizeDeepTrans = null;
                            this.TarDeepOcpcBid = null;
                            this.TarDeepTransType = null;
                            this.JwTextBlock_Target_GroupConv.Text = $"{item[GroupOcpcPackage.TransName]}_{BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.OCPC转化标识, this.TarConvTransTypes)}";
                        }
                        SetState(Image_State_GroupConv, ECopyLocalStatus.Sucessed);
                    }
                }
            }
            else if (mType == EMaterialType.创意)
            {
                // The cast in foreach requires every child to be a ModuleCopyIdea.
                foreach (ModuleCopyIdea c in this.StackPanel_Child.Children)
                {
                    c.SetLink(mType, link);
                }
            }
        }

        /// <summary>
        /// 设置过渡页类型
        /// </summary>
        /// <param name="mType"></param>
        /// <param name="zhlx"></param>
        /// <param name="CampaignType"></param>
        public void SetZhlx(EMaterialType mType, KeyValueItem zhlx, int CampaignType)
        {
            // When Tag is not a ConvertItemModel, only the label, Tag and status change, using the
            // current tarAppTransId.
            var typeChange = zhlx.Tag as ConvertItemModel;
            if (typeChange != null)
            {
                // sourceData.Ocpc must be non-null in both branches below, because its PayMode,
                // LpUrl and other values are read while the replacement is built.
                this.tarAppTransId = Prilarix.Common.MyConvert.ToLong(typeChange.AppTransID, 0L);
                // Campaign type 4 builds the new OCPC block without OcpcBid and DeepOcpcBid and
                // leaves TarDeepOcpcBid unchanged; other types copy the source bid and take the
                // deep bid from the selection.
                if (CampaignType == 4)
                {
                    // sourceData.Ocpc itself is replaced, so GetValue later takes bid, level,
                    // stage-one skip and pay mode from this new object.
                    this.sourceData.Ocpc = new OCPCType()
                    {
                        DeepTransType = typeChange.deepTransType,
                        TransFrom = typeChange.TransForm,
                        OptimizeDeepTrans = typeChange.optimizeDeepTrans,
                        TransType = typeChange.TransType,
                        PayMode = this.sourceData.Ocpc.PayMode,
                        AppTransId = this.tarAppTransId,
                        LpUrl = this.sourceData.Ocpc.LpUrl,
                        IsSkipStageOne = this.sourceData.Ocpc.IsSkipStageOne,
                        OcpcLevel = this.sourceData.Ocpc.OcpcLevel,
                    };
                    this.TarConvTransTypes = typeChange.TransType;
                    this.tarTransForm = typeChange.TransForm;
                    this.TarOptimizeDeepTrans = typeChange.optimizeDeepTrans;
                    this.TarDeepTransType = typeChange.deepTransType;
                }
                else
                {
                    this.sourceData.Ocpc = new OCPCType()
                    {
                        DeepTransType = typeChange.deepTransType,
                        TransFrom = typeChange.TransForm,
                        OptimizeDeepTrans = typeChange.optimizeDeepTrans,
                        TransType = typeChange.TransType,
                        PayMode = this.sourceData.Ocpc.PayMode,
                        AppTransId = this.tarAppTransId,
                        LpUrl = this.sourceData.Ocpc.LpUrl,
                        IsSkipStageOne = this.sourceData.Ocpc.IsSkipStageOne,
                        OcpcLevel = this.sourceData.Ocpc.OcpcLevel,
                        DeepOcpcBid = typeChange.deepOcpcBid,
                        OcpcBid = this.sourceData.Ocpc.OcpcBid
                    };
                    this.TarConvTransTypes = typeChange.TransType;
                    this.tarTransForm = typeChange.TransForm;
                    this.TarOptimizeDeepTrans = typeChange.optimizeDeepTrans;
                    this.TarDeepOcpcBid = typeChange.deepOcpcBid;
                    this.TarDeepTransType = typeChange.deepTransType;
                }
            }
            // The label shows the item Value and Tag holds the id; the status is succeeded even
            // when Tag was not a ConvertItemModel.
            this.JwTextBlock_Target_GroupConv.Text = zhlx.Value;
            this.JwTextBlock_Target_GroupConv.Tag = this.tarAppTransId;
            SetState(Image_State_GroupConv, ECopyLocalStatus.Sucessed);
        }
        #endregion

        #region 私有
        /// <summary>
        /// 链接按钮显示状态
        /// </summary>
        /// <param name="visible"></param>
        void VisibilityEdit(bool visible)
        {
            // Hidden, unlike Collapsed, keeps each button's layout space, so the row does not
            // shift when editing is switched on.
            Visibility vis = visible ? Visibility.Visible : Visibility.Hidden;
            this.JwButton_Edit_Group.Visibility = vis;
            this.JwButton_Edit_GroupLink.Visibility = vis;
            this.JwButton_Edit_GroupConv.Visibility = vis;
            this.JwButton_Edit_GroupTargetPackage.Visibility = vis;
            this.JwButton_Edit_Audiences.Visibility = vis;
            this.JwButton_Edit_AudiencesExcept.Visibility = vis;
        }

        /// <summary>
        /// 初始化错误信息
        /// </summary>
        void InitErrorInfo()
        {
            // Clears the target labels and hides the status icons without resetting their Tags, so
            // GetValue sees an earlier status until a new SetState call writes one.
            this.JwTextBlock_Target_GroupName.Text = "";
            this.Image_State_GroupName.Visibility = Visibility.Hidden;

            // The publish label is cleared too, so a reloaded row shows no earlier publish result.
            this.JwTextBlock_Publish_GroupName.Text = "";
            this.JwTextBlock_Target_GroupLink.Text = "";
            this.Image_State_GroupLink.Visibility = Visibility.Hidden;

            this.Image_State_GroupConv.Visibility = Visibility.Hidden;
            this.JwTextBlock_Target_GroupConv.Text = "";

            this.JwTextBlock_Target_GroupTargetPackage.Text = "";
            this.Image_State_GroupTargetPackage.Visibility = Visibility.Hidden;

            this.Image_State_Audiences.Visibility = Visibility.Hidden;
            this.JwTextBlock_Target_Audiences.Text = "";

            this.Image_State_AudiencesExcept.Visibility = Visibility.Hidden;
            this.JwTextBlock_Target_AudiencesExcept.Text = "";
        }

        /// <summary>
        /// 复制事件
        /// </summary>
        /// <param name="plan"></param>
        internal void StartCopy(long plan)
        {
            //复制状态开启
            VisibilityEdit(true);

            // Must be set before the worker starts, because the group lookup and UpdateIdeasTarget
            // both read TarPlanId.
            this.TarPlanId = plan;

            // The target conversion fields are reset to the source values, discarding any edit
            // made since the last copy.
            this.TarConvTransTypes = this.sourceConvTransTypes;
            this.tarTransForm = this.sourceTransForm;
            this.TarOptimizeDeepTrans = this.SourceOptimizeDeepTrans;
            this.TarDeepOcpcBid = this.SourceDeepOcpcBid;
            this.TarDeepTransType = this.SourceDeepTransType;
            this.tarAppTransId = this.sourceAppTransId;

            // The name lookups run on a pool worker labelled "vvv", so the UI stays responsive
            // while the target database is queried.
            ThreadPoolHelper.Work(() =>
            {
                //获取目标单元ID
                long tmpTarGroupId = 0;
                // Looks for a group with the same name in the target plan; its GroupId column is
                // text and is parsed to a long, with 0 when absent or unparsable.
                var data = MyClass.GetGroupIdByGroupName(TarAccountId, TarPlanId, SourceGroupName);
                if (data.Data != null)
                {
                    tmpTarGroupId = Prilarix.Common.MyConvert.ToLong((string)data[GroupList.GroupId], 0L);
                }
                // Set from the worker thread; once it is positive, GetValue returns success with
                // null data and skips every check.
                TarGroupId = tmpTarGroupId;
                // The chained assignment overwrites tarAppTransId, copied from the source id just
                // before, with the id found by conversion name.
                var appTransId = this.tarAppTransId = MyClass.TarConvNameUseIds(TarAccountId, sourceConvName);

                // The package and both crowd lists are resolved by name in the target account and
                // compared in CheckTarget.
                var atpfeedId = MyClass.TarAtpfeedIdUseIds(TarAccountId, sourceFeedName);
                var crowdIds = MyClass.ArrTarIdUseIds(TarAccountId, crowdNames);
                var excludeCrowdIds = MyClass.ArrTarIdUseIds(TarAccountId, excludeCrowdNames);

                var targetItem = new TargetItem();
                targetItem.CrowdIds = crowdIds;
                targetItem.ExcludeCrowdIds = excludeCrowdIds;
                targetItem.AppTransId = appTransId;
                targetItem.AtpFeedId = atpfeedId;
                targetItem.GroupId = tmpTarGroupId;

                // Labels and icons are UI elements, so CheckTarget is queued onto the control's
                // dispatcher and not run on the worker.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.CheckTarget(targetItem);
                }, this);

                // Child ideas receive the found group id, or 0 when the name is new, and start
                // their own copy.
                this.UpdateIdeasTarget(tmpTarGroupId);

            }, "vvv");
        }

        /// <summary>
        /// 验证回调
        /// </summary>
        /// <param name="targetItem"></param>
        void CheckTarget(TargetItem targetItem)
        {
            //复制单元名提示
            #region 单元名
            var state = ECopyLocalStatus.None;
            string error = string.Empty;
            // An existing group with the same name is a warning, not a failure; GetValue lets
            // warnings pass.
            if (targetItem.GroupId > 0)
            {
                state = ECopyLocalStatus.Warn;
                error = "账户下已存在相同名称的单元";
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            // Shows SourceGroupName, so a renamed group shows its new name here.
            this.JwTextBlock_Target_GroupName.Text = SourceGroupName;
            SetState(Image_State_GroupName, state, error);

            // If the source link label is a page name in the source account, the page with the
            // same name in the target account must exist, and the target Tag takes that page's
            // OnlineUrl.
            var sourceCommand = Data.V3.BaiduFeed.BribevikSite.Select(Data.V3.BaiduFeed.BribevikSite.PageName, Data.V3.BaiduFeed.BribevikSite.OnlineUrl);
            sourceCommand.WhereBuilder = Data.V3.BaiduFeed.BribevikSite.PageName == this.JwTextBlock_Source_GroupLink.Text;
            if (sourceCommand.ExecuteCount(DBKeyHelper.GetDBIndex(this.SourceAccountId)) > 0)
            {
                var targetCommand = Data.V3.BaiduFeed.BribevikSite.Select(Data.V3.BaiduFeed.BribevikSite.PageName, Data.V3.BaiduFeed.BribevikSite.OnlineUrl);
                var dbIndex = DBKeyHelper.GetDBIndex(this.TarAccountId);
                targetCommand.WhereBuilder = Data.V3.BaiduFeed.BribevikSite.PageName == this.JwTextBlock_Source_GroupLink.Text;
                var count = targetCommand.ExecuteCount(dbIndex);
                var dataReader = targetCommand.ExecuteDataReader(dbIndex);
                error = "";
                // For example, a source page "Landing A" with a target page "Landing A" at another
                // URL puts that target URL in Tag; with several matches the last one wins.
                if (count > 0)
                {
                    this.JwTextBlock_Target_GroupLink.Text = this.JwTextBlock_Source_GroupLink.Text;
                    foreach (var item in dataReader.Read())
                    {
                        this.JwTextBlock_Target_GroupLink.Tag = item[Data.V3.BaiduFeed.BribevikSite.OnlineUrl];
                    }

                    state = ECopyLocalStatus.Sucessed;
                }
                else
                {
                    // No same-named page in the target account clears Text and Tag to empty
                    // strings and fails the row, so GetValue rejects the group.
                    this.JwTextBlock_Target_GroupLink.Text = string.Empty;
                    this.JwTextBlock_Target_GroupLink.Tag = string.Empty;
                    state = ECopyLocalStatus.Falied;
                    error = "未匹配到落地页：" + this.JwTextBlock_Source_GroupLink.Text;
                }
            }
            else
            {
                // A label that is not a known page name is treated as a raw URL and copied as both
                // text and URL.
                this.JwTextBlock_Target_GroupLink.Text = this.JwTextBlock_Source_GroupLink.Text;
                this.JwTextBlock_Target_GroupLink.Tag = this.JwTextBlock_Source_GroupLink.Text;
                state = ECopyLocalStatus.Sucessed;
            }
            SetState(Image_State_GroupLink, state, error);
            #endregion


            #region 转化
            state = ECopyLocalStatus.Sucessed;
            error = string.Empty;
            // A named source conversion must be found by name in the target account; otherwise the
            // conversion row fails.
            if (!string.IsNullOrEmpty(this.sourceConvName))
            {
                if (targetItem.AppTransId > 0)
                {
                    this.JwTextBlock_Target_GroupConv.Text = this.sourceConvName;
                    this.JwTextBlock_Target_GroupConv.Tag = targetItem.AppTransId;
                }
                else
                {
                    this.JwTextBlock_Target_GroupConv.Text = "";
                    state = ECopyLocalStatus.Falied;
                    error = "未匹配到转化名：" + this.sourceConvName;
                }
            }
            else
            {
                //重置
                this.TarConvTransTypes = this.sourceConvTransTypes;
                this.tarTransForm = this.sourceTransForm;
                this.TarOptimizeDeepTrans = this.SourceOptimizeDeepTrans;
                this.TarDeepOcpcBid = this.SourceDeepOcpcBid;
                this.TarDeepTransType = this.SourceDeepTransType;
                if (TarConvTransTypes != 0)
                {
                    this.JwTextBlock_Target_GroupConv.Text = "只获取注册";
                }
            }
            SetState(Image_State_GroupConv, state, error);
            #endregion


            #region 账户附件类型
            // The package check replaces the crowd checks, matching GetValue, which also checks
            // only the package when the source has one.
            if (!string.IsNullOrEmpty(this.sourceFeedName))
            {
                state = ECopyLocalStatus.Sucessed;
                error = string.Empty;
                if (targetItem.AtpFeedId > 0)
                {
                    this.JwTextBlock_Target_GroupTargetPackage.Text = this.sourceFeedName;
                    this.JwTextBlock_Target_GroupTargetPackage.Tag = targetItem.AtpFeedId;
                }
                else
                {
                    this.JwTextBlock_Target_GroupTargetPackage.Text = "";
                    state = ECopyLocalStatus.Falied;
                    error = "未匹配到附件包：" + this.sourceFeedName;
                }
                SetState(Image_State_GroupTargetPackage, state, error);
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
                error = string.Empty;
                //状态检查-人群
                if (crowdNames.Count > 0)
                {
                    if (targetItem.CrowdIds.Count == crowdNames.Count)
                    {
                        this.JwTextBlock_Target_Audiences.Text = string.Join(",", crowdNames.ToArray());
                        this.JwTextBlock_Target_Audiences.ToolTip = string.Join(",", crowdNames.ToArray());
                        // Tag holds the List<long> from the lookup here, whereas the audience
                        // dialog stores a JSON string.
                        this.JwTextBlock_Target_Audiences.Tag = targetItem.CrowdIds;
                    }
                    else
                    {
                        this.JwTextBlock_Target_Audiences.Text = "";
                        this.JwTextBlock_Target_Audiences.ToolTip = "";
                        this.JwTextBlock_Target_Audiences.Tag = "";
                        state = ECopyLocalStatus.Falied;
                        error = "未匹配到人群包：" + string.Join(",", crowdNames.ToArray());
                    }
                }
                // Written as succeeded even when the source has no crowds, so the icon shows a
                // status either way.
                SetState(Image_State_Audiences, state, error);

                state = ECopyLocalStatus.Sucessed;
                error = string.Empty;
                if (this.excludeCrowdNames.Count > 0)
                {
                    // Same rule for excluded crowds: a partial match counts as a failure.
                    if (targetItem.ExcludeCrowdIds.Count == this.excludeCrowdNames.Count)
                    {
                        this.JwTextBlock_Target_AudiencesExcept.Text = string.Join(",", this.excludeCrowdNames.ToArray());
                        this.JwTextBlock_Target_AudiencesExcept.ToolTip = string.Join(",", this.excludeCrowdNames.ToArray());
                        this.JwTextBlock_Target_AudiencesExcept.Tag = targetItem.ExcludeCrowdIds;
                    }
                    else
                    {
                        this.JwTextBlock_Target_AudiencesExcept.Text = "";
                        this.JwTextBlock_Target_AudiencesExcept.ToolTip = "";
                        this.JwTextBlock_Target_AudiencesExcept.Tag = "";
                        state = ECopyLocalStatus.Falied;
                        error = "未匹配到排除人群包：" + string.Join(",", this.excludeCrowdNames.ToArray());
                    }
                }
                SetState(Image_State_AudiencesExcept, state, error);
            }

            #endregion

        }

        /// <summary>
        /// 目标账户匹配结果
        /// </summary>
        private class TargetItem
        {
            /// <summary>
            /// 已存在的目标单元ID
            /// </summary>
            internal long GroupId { get; set; }
            /// <summary>
            /// 目标转化ID
            /// </summary>
            internal long AppTransId { get; set; }
            /// <summary>
            /// 目标附件包ID
            /// </summary>
            internal long AtpFeedId { get; set; }
            /// <summary>
            /// 目标人群ID
            /// </summary>
            internal List<long> CrowdIds { get; set; }
            /// <summary>
            /// 目标排除人群ID
            /// </summary>
            internal List<long> ExcludeCrowdIds { get; set; }
        }
        #endregion

        #region 是否发布
        /// <summary>
        /// Writes the status enum into image.Tag for GetValue to read; Sucessed always replaces the
        /// message with "无错误", and Warn or Falied also collapse the row.
        /// </summary>
        private void SetState(System.Windows.Controls.Image image, ECopyLocalStatus status, string error = "")
        {
            switch (status)
            {
                case ECopyLocalStatus.Sucessed:
                    error = "无错误";
                    image.Source = ModuleCopy.ImageFinishBrush;
                    break;
                case ECopyLocalStatus.Warn:
                    image.Source = ModuleCopy.ImageWarnBrush;
                    SetExpanded(false);
                    break;
                case ECopyLocalStatus.Falied:
                    image.Source = ModuleCopy.ImageErroBrush;
                    SetExpanded(false);
                    break;
            }
            // The icon is shown and tagged for any status; None sets no image source and GetValue
            // rejects it.
            image.Visibility = Visibility.Visible;
            image.Tag = status;
            image.ToolTip = error;
        }
        /// <summary>
        /// 发布状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            // Any result other than success collapses the row, and that step is queued before the
            // label update.
            if (state != ECopyLocalStatus.Sucessed)
            {
                SetExpanded(false);
            }

            // Run synchronously on the publish label's dispatcher, so this method can be called
            // from a worker thread.
            InvokeHelper.Invoke(() =>
            {
                string publisState = string.Empty;
                var color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                switch (state)
                {
                    // Success and Warn both mark IsPublish, replace des with a fixed message,
                    // disable the checkbox and hide the edit buttons, so a published group cannot
                    // be edited or reselected.
                    case ECopyLocalStatus.Sucessed:
                        publisState = "完成";
                        color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Green);
                        this.IsPublish = true;
                        des = "发布完成";
                        this.JwCheckBox_Group.IsEnabled = false;
                        VisibilityEdit(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        this.IsPublish = true;
                        publisState = "完成(过滤)";
                        color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                        des = "发布完成(已过滤的数据)";
                        this.JwCheckBox_Group.IsEnabled = false;
                        VisibilityEdit(false);
                        break;
                    // A failure keeps the caller's des as the tooltip and leaves editing enabled,
                    // so the group can be fixed and published again.
                    case ECopyLocalStatus.Falied:
                        publisState = "失败";
                        color = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        break;
                }
                // None keeps the black brush and an empty state text, but its state and des are
                // still stored in Tag and tooltip.
                this.JwTextBlock_Publish_GroupName.Foreground = color;
                this.JwTextBlock_Publish_GroupName.Text = publisState;
                this.JwTextBlock_Publish_GroupName.Tag = state;
                this.JwTextBlock_Publish_GroupName.ToolTip = des;
            }, this.JwTextBlock_Publish_GroupName);
        }
        #endregion

        /// <summary>
        /// 更新创意TAR单元ID
        /// </summary>
        /// <param name="groupId"></param>
        void UpdateIdeasTarget(long groupId)
        {
            // Runs synchronously on the child panel's dispatcher, so StartCopy's worker waits
            // until every idea has started its own copy.
            InvokeHelper.Invoke(() =>
            {
                foreach (var item in this.StackPanel_Child.Children)
                {
                    // The result of the as-cast is used without a null check, so a child that is
                    // not a ModuleCopyIdea throws NullReferenceException.
                    var ideaControl = item as ModuleCopyIdea;
                    ideaControl.TarAccountId = this.TarAccountId;
                    ideaControl.TarGroupId = groupId;
                    ideaControl.TarPlanId = this.TarPlanId;
                    // Each idea gets the target account, plan and group id before its StartCopy,
                    // which receives 0 when the group is new.
                    ideaControl.StartCopy(groupId);
                }
            }, this.StackPanel_Child);
        }

    }
}
