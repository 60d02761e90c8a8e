/*
 * Edits one audience-targeting entry for the batch-add flow inside a drawer popup.
 * SetValue(ModuleBatchMarketing) must run first, because it stores the account and marketing scene
 * that every other method reads, and it hides four sections for the Search scene. When editing,
 * SetValue(BatchAddAudienceData) then fills each child selector from a stored entry and remembers
 * its name. On submit, BtnSure reads the selectors in a fixed order into a new
 * BatchAddAudienceData and stops at the first failed result. It then writes the entry into the
 * shared BatchAddPreviewItemData.AudienceData list, saving it as a template if that is chosen,
 * notifies BatchAddPreviewItem and closes the drawer.
 */
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using Prilarix.QainChuan.Client.Controls.Target.Models.Data;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using QuaveNor.Feed.Qianchuan;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Interface;
using EResultState = Prilarix.QianChuan.Client.Controls.Models.ResultState;
using System.Windows.Controls;
using System.Linq;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Popups
{
    /// <summary>
    /// BatchAddTarget.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddTarget : UserControlPopup, IResultFilter<BatchAddAudienceData>
    {
        /// <summary>
        /// Context for the entry being edited: the account, the marketing scene and goal, and the
        /// stored name and serialized data. BtnSure and both SetValue overloads dereference it, so
        /// it must be assigned through SetValue(ModuleBatchMarketing) before they run.
        /// </summary>
        public ModuleBatchMarketing ModuleBatchMarketing { get; set; }

        /// <summary>
        /// Drawer hosting this popup. Cancel closes it, and so does a submit that passes
        /// validation.
        /// </summary>
        public JwDrawer mJwDrawer { get; set; }

        /// <summary>
        /// When true, SetValue loads the entry from ModuleBatchMarketing.Data instead of the
        /// preview list. BtnSure then skips the in-list replace logic and reports the change
        /// through EditPreviewItemChanged.
        /// </summary>
        public bool IsSubmitEdit = false;

        /// <summary>
        /// Name the entry had when SetValue loaded it; stays empty for a new entry. BtnSure uses it
        /// to find the entry it replaces and passes it to the preview notifications.
        /// </summary>
        public string oldAudienceName = "";

        /// <summary>
        /// Type passed in through SetAudienceType; the template value "定向模板" decides which save
        /// branch BtnSure takes.
        /// </summary>
        private string AudienceType = "";

        /// <summary>
        /// Set to true only by SetValue(BatchAddAudienceData), which marks the popup as editing an
        /// existing entry.
        /// </summary>
        private bool isEdit = false;

        private Result<BatchAddAudienceData> upResult = new Result<BatchAddAudienceData>();

        public Result<BatchAddAudienceData> Result { get => upResult; private set => upResult = value; }

        public BatchAddTarget()
        {
            // The button handlers are attached after InitializeComponent because the buttons are
            // created by it.
            InitializeComponent();
            init();
        }

        private void init()
        {
            JwButton_Submit.Click += BtnSure;
            JwButton_Cancle.Click += BtnCancle;
        }

        private void BtnCancle(object sender, RoutedEventArgs e)
        {
            mJwDrawer.Close();
        }

        /// <summary>
        /// Builds the entry from the child selectors in order. Any failed result shows its first
        /// fail message and returns early, leaving the drawer open and the shared list unchanged.
        /// </summary>
        private void BtnSure(object sender, RoutedEventArgs e)
        {
            BatchAddAudienceData rData = new BatchAddAudienceData();
            rData.AccountId = ModuleBatchMarketing.AccountId;
            rData.AccountName = ModuleBatchMarketing.AccountName;
            rData.MarketingScene = ModuleBatchMarketing.mMarketingScene;
            rData.MarketingGoal = ModuleBatchMarketing.mMarketingGoal;

            // Region, gender and age are read in every scene; the interest, fan, audience and
            // auto-extend selectors are read only for the Feed scene.
            var RegionsRes = Regions.GetValue();
            if (RegionsRes.State != EResultState.Success)
            {
                SetError(RegionsRes.Fails[0].Message);
                return;
            }

            rData.District = RegionsRes.Data.RegionType;
            rData.City = RegionsRes.Data.Region;
            rData.LocationType = RegionsRes.Data.LocationType;

            var GenderRes = Gender.GetValue();
            if (GenderRes.State != EResultState.Success)
            {
                SetError(GenderRes.Fails[0].Message);
                return;
            }
            rData.Gender = GenderRes.Data;
            var AgeRes = Age.GetValue();

            if (AgeRes.State != EResultState.Success)
            {
                SetError(AgeRes.Fails[0].Message);
                return;
            }
            rData.Age = AgeRes.Data.ToArray();

            if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.Feed)
            {
                var InterestActionRes = InterestAction.GetValue();

                if (InterestActionRes.State != EResultState.Success)
                {
                    SetError(InterestActionRes.Fails[0].Message);
                    return;
                }
                // Unlimited is stored as a null SmartInterestAction. SetValue relies on this and
                // leaves the InterestAction selector untouched when it reads null back.
                rData.SmartInterestAction = InterestActionRes.Data.ActionInterestType == EActionInterestType.Unlimited ? null : InterestActionRes.Data.ActionInterestType;
                // Unlimited and Recommend both store empty action and interest lists instead of
                // the selector's own items.
                if (InterestActionRes.Data.ActionInterestType == EActionInterestType.Unlimited ||
                    InterestActionRes.Data.ActionInterestType == EActionInterestType.Recommend)
                {
                    rData.Actions =
                        new ActionItem()
                        {
                            ActionCategories = new List<long>()?.ToArray(),
                            ActionDays = null,
                            ActionScene = new List<EActionScene>()?.ToArray(),
                            ActionWords = new Dictionary<long, string>()
                        };
                    rData.InterestCategories = new List<long>()?.ToArray();
                    rData.InterestWords = new Dictionary<long, string>();
                }
                else if ((InterestActionRes.Data.Action.CategoryItems != null ||
                            InterestActionRes.Data.Action.CategoryItems.Count != 0) &&
                            (InterestActionRes.Data.Action.KeywordItems != null ||
                            InterestActionRes.Data.Action.KeywordItems.Count != 0))
                {
                    // Missing Action or Interest parts fall back to empty collections, so the
                    // saved entry never carries nulls there.
                    if (InterestActionRes.Data.Action != null)
                    {
                        rData.Actions = new ActionItem()
                        {
                            ActionScene = InterestActionRes.Data.Action.ActionScenes?.ToArray(),
                            ActionDays = InterestActionRes.Data.Action.ActionDays,
                            ActionCategories = InterestActionRes.Data.Action.CategoryItems?.ToArray(),
                            ActionWords = InterestActionRes.Data.Action.KeywordItems,
                        };
                    }
                    else
                    {
                        rData.Actions =
                            new ActionItem()
                            {
                                ActionCategories = new List<long>()?.ToArray(),
                                ActionDays = null,
                                ActionScene = new List<EActionScene>()?.ToArray(),
                                ActionWords = new Dictionary<long, string>()
                            };
                    }

                    if (InterestActionRes.Data.Interest != null)
                    {
                        rData.InterestCategories = InterestActionRes.Data.Interest.CategoryItems?.ToArray();
                        rData.InterestWords = InterestActionRes.Data.Interest.KeywordItems;
                    }
                    else
                    {
                        rData.InterestCategories = new List<long>()?.ToArray();
                        rData.InterestWords = new Dictionary<long, string>();
                    }

                }
                else
                {
                    // Types that reach this branch are saved as Unlimited, but unlike the first
                    // branch the action and interest fields are left unset.
                    rData.SmartInterestAction = EActionInterestType.Unlimited;
                }
            }


            if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.Feed)
            {
                var AwemeFanSelectRes = AwemeFanSelect.GetValue();

                if (AwemeFanSelectRes.State != EResultState.Success)
                {
                    SetError(AwemeFanSelectRes.Fails[0].Message);
                    return;
                }
                // A null fan result leaves every AwemeFan field unset rather than clearing it.
                if (AwemeFanSelectRes.Data != null)
                {
                    rData.AwemeFanBehaviors = AwemeFanSelectRes.Data.AwemeFanBehaviors?.ToArray();
                    // When the only behavior chosen is FollowedUser, no day range is stored. Any
                    // other selection, or an added behavior such as [FollowedUser, X], keeps
                    // AwemeFanDays.
                    if (AwemeFanSelectRes.Data.AwemeFanBehaviors != null &&
                         AwemeFanSelectRes.Data.AwemeFanBehaviors.Count == 1 &&
                         AwemeFanSelectRes.Data.AwemeFanBehaviors.First() == EBehaviors.FollowedUser)
                    {
                        rData.AwemeFanBehaviorsDays = null;
                    }
                    else
                    {
                        rData.AwemeFanBehaviorsDays = AwemeFanSelectRes.Data.AwemeFanDays;
                    }
                    rData.AwemeFanCategories = AwemeFanSelectRes.Data.CategoryItems?.ToArray();
                    rData.AwemeFanAccounts = AwemeFanSelectRes.Data.TalentItems;

                }

            }

            var PlatformReturnRes = Platform.GetValue();
            if (PlatformReturnRes.State != EResultState.Success)
            {
                SetError(PlatformReturnRes.Fails[0].Message);
                return;
            }
            rData.Platform = PlatformReturnRes.Data?.ToArray();

            Result<List<ENetType>> NetReturnRes = Net.GetValue();
            if (NetReturnRes.State != EResultState.Success)
            {
                SetError(NetReturnRes.Fails[0].Message);
                return;
            }

            // The net types are copied into a new array. If the selector returns null data,
            // rData.Ac is never assigned.
            var Ac = new List<ENetType>();
            if (NetReturnRes.Data != null)
            {
                foreach (var item in NetReturnRes.Data)
                {
                    Ac.Add(item);
                }
                rData.Ac = Ac.ToArray();
            }


            // For Search with the VideoPromGoods goal, Ac is cleared even when the Net selector
            // returned values.
            if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.Search &&
                ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.VideoPromGoods)
            {
                rData.Ac = null;
            }

            if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.Feed)
            {
                var AudiencesReturnRes = Audiences.GetValue();
                if (AudiencesReturnRes.State != EResultState.Success)
                {
                    SetError(AudiencesReturnRes.Fails[0].Message);
                    return;
                }
                rData.RetargetingTagsInclude = AudiencesReturnRes.Data.CrowdIDs.ToArray();
                rData.RetargetingTagsExclude = AudiencesReturnRes.Data.ExceptIDs.ToArray();
            }

            if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.Feed)
            {
                Result<CanOpenAudience> openAudienceResult = AutoExtend.GetValue();
                if (openAudienceResult.State != EResultState.Success)
                {
                    SetError(openAudienceResult.Fails[0].Message);
                    return;
                }
                rData.AutoExtendEnabled = openAudienceResult.Data.AutoExtendEnabled;
                rData.AutoExtendTargets = openAudienceResult.Data.AutoExtendTarget?.ToArray();
            }

            // The timestamp is formatted with the current culture's default pattern.
            rData.AddAudienceTime = DateTime.Now.ToString();

            try
            {
                rData.AudienceName = JwTextBox_Name.Text;

                // An empty name gets a default prefix plus the current date. The non-template
                // default also appends the digits "1900", which the custom format copies
                // literally, so the two defaults differ.
                if (rData.AudienceName == "")
                {
                    if (JwCheckBox_Temp.IsChecked == true)
                    {
                        rData.AudienceName = "定向模板名称" + DateTime.Now.ToString("yyyyMMdd");
                    }
                    else
                    {
                        rData.AudienceName = "定向模板名称" + DateTime.Now.ToString("yyyyMMdd1900");
                    }
                }
                else if (JwTextBox_Name.Text.Length > 20)
                {
                    rData.AudienceName = JwTextBox_Name.Text.Substring(0, 10) + "等一批";
                }
                else
                {
                    rData.AudienceName = JwTextBox_Name.Text;
                }


                // A checked template box takes the template path: the entry is saved persistently
                // through BatchAddManager and also added to the shared preview list.
                if (JwCheckBox_Temp.IsChecked == true)
                {
                    // When editing from the preview list, the old entry is removed before the
                    // duplicate check, so keeping the same name does not count as a clash with
                    // itself.
                    if (isEdit && !IsSubmitEdit)
                    {
                        var findData = BatchAddPreviewItemData.AudienceData.Find(
                             a => a.AccountId == rData.AccountId && a.AudienceName == oldAudienceName
                             );
                        // IndexOf returns -1 when no entry matched, and the guard below then skips
                        // reinsertion.
                        int findIndex = BatchAddPreviewItemData.AudienceData.IndexOf(findData);
                        BatchAddPreviewItemData.AudienceData.Remove(
                            findData);
                        List<BatchAddAudienceData> findNameData = BatchAddPreviewItemData.AudienceData.FindAll(
                            a => a.AccountId == rData.AccountId && a.AudienceName == rData.AudienceName);
                        // At this point the old entry is already gone from AudienceData. On a
                        // duplicate name it is put back at its former position before returning.
                        if (findNameData != null && findNameData.Count > 0)
                        {
                            if (findIndex >= 0)
                            {
                                BatchAddPreviewItemData.AudienceData.Insert(findIndex, findData);
                            }
                            SetError("定向模板名称不能重复");
                            return;
                        }
                    }
                    rData.AudienceType = "定向模板";

                    // Records the template-creation click; the ClickAsync result is not awaited
                    // here.
                    TrackingManager.ClickAsync(ETrackCode.BatchAdd, 1003000, "OfflineCreateOrientationTemplate", "");

                    // The whole entry is stored as JSON under its account and name at the Audience
                    // level.
                    BatchAddManager.SaveBatchAddTemp(EDistributionLevel.Audience,
                        Prilarix.Common.MyJson.SerializeObject(rData),
                        rData.AudienceName,
                        rData.AccountId,
                        rData.AccountName);

                    BatchAddPreviewItemData.AudienceData.Add(rData);
                    // oldAudienceName is empty for a new entry, so the preview is told which
                    // entry, if any, was replaced.
                    BatchAddPreviewItemData.BatchAddPreviewItem.ShowTargetItemChanged(rData.AccountId, oldAudienceName);
                }
                else
                {
                    // Both lookups run before the list is changed. findData therefore refers to
                    // the old entry, and findNameData to entries that already use the new name.
                    var findNameData = BatchAddPreviewItemData.AudienceData.FindAll(
                         a => a.AccountId == rData.AccountId && a.AudienceName == rData.AudienceName);
                    var findData = BatchAddPreviewItemData.AudienceData.Find(
                        a => a.AccountId == rData.AccountId && a.AudienceName == oldAudienceName
                        );

                    if (isEdit && !IsSubmitEdit)
                    {
                        // A duplicate is rejected only when the name changed. Saving under the
                        // same name always passes, because the only match is the entry being
                        // replaced.
                        if (rData.AudienceName != oldAudienceName &&
                            findNameData != null && findNameData.Count > 0)
                        {
                            SetError("定向名称不能重复");
                            return;
                        }
                        rData.AudienceType = "定向未生成";
                        // The new entry is appended before the old one is removed. The edited
                        // entry therefore moves to the end of the list, not its former position.
                        BatchAddPreviewItemData.AudienceData.Add(rData);
                        BatchAddPreviewItemData.AudienceData.Remove(findData);
                        BatchAddPreviewItemData.BatchAddPreviewItem.ShowTargetItemChanged(rData.AccountId, oldAudienceName);

                        TrackingManager.ClickAsync(ETrackCode.BatchAdd, 1007001, "OfflineCreateTargetingPackageNotGenerated", "");
                    }
                    else
                    {
                        // When the popup was opened for a template entry and the template box is
                        // unchecked, nothing is added to the list here. The template is updated
                        // through EditTargetDataChanged below instead.
                        if (AudienceType != "定向模板")
                        {
                            if (rData.AudienceName != oldAudienceName &&
                                findNameData != null && findNameData.Count > 0)
                            {
                                SetError("定向名称不能重复");
                                return;
                            }
                            rData.AudienceType = "定向未生成";
                            BatchAddPreviewItemData.AudienceData.Add(rData);
                        }
                    }
                }
                // For a submitted entry, the preview receives the old name and the new JSON so it
                // can replace the stored record.
                if (IsSubmitEdit)
                {
                    BatchAddPreviewItemData.BatchAddPreviewItem
                    .EditPreviewItemChanged(
                        ModuleBatchMarketing.AccountId,
                        oldAudienceName,
                        Prilarix.Common.MyJson.SerializeObject(rData),
                        EDistributionLevel.Audience
                        );
                }
                // Editing a template always pushes the data back as a template, whatever the
                // checkbox state.
                if (isEdit && AudienceType == "定向模板")
                {
                    rData.AudienceType = "定向模板";
                    BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetDataChanged(rData);
                }

                // Runs on every branch that reaches this point and announces the final name and
                // type. The type stays null when no branch assigned one.
                BatchAddPreviewItemData.BatchAddPreviewItem.TargetAddItemNameChanged(
                    new BatchAddTemp()
                    {
                        AccountId = rData.AccountId,
                        AccountName = rData.AccountName,
                        AddTemplateTime = DateTime.Now.ToString(),
                        TemplateName = rData.AudienceName,
                        DistributionLevel = EDistributionLevel.Audience,
                        TemplateType = rData.AudienceType,
                    });
            }
            catch (Exception ex)
            {
                // Errors are only logged. The drawer still closes below, so an exception midway
                // can leave the shared list partly updated.
                LogHelper.Log.Error("定向创编addAudience异常:", ex);
            }
            mJwDrawer.Close();
        }

        public Result<BatchAddAudienceData> GetValue()
        {
            return null;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// The parameter is not read. The entry comes from ModuleBatchMarketing.Data when
        /// IsSubmitEdit is set, otherwise from the preview list by account id and mName.
        /// </summary>
        public void SetValue(BatchAddAudienceData datas)
        {

            BatchAddAudienceData findData = new BatchAddAudienceData();
            if (IsSubmitEdit)
            {
                findData = Prilarix.Common.MyJson.Deserialize<BatchAddAudienceData>(ModuleBatchMarketing.Data);
            }
            else
            {
                // Find returns null when no entry has that account and name; the reads below
                // assume a match.
                findData = BatchAddPreviewItemData.AudienceData.Find(
                a => a.AccountId == ModuleBatchMarketing.AccountId && a.AudienceName == ModuleBatchMarketing.mName
                );
            }

            var region = new TargetRegionData();
            region.RegionType = findData.District;
            // City values are stored as strings and converted to ints for the region selector.
            region.Region = findData.City?.Select(a => Prilarix.Common.MyConvert.ToInt(a, 0))?.ToArray();
            region.LocationType = findData.LocationType != null ? findData.LocationType : null;

            Regions.SetValue(region);

            Gender.SetValue(findData.Gender.Value);
            Age.SetValue(findData.Age?.ToList());


            // Here the sections load for every scene except Search, while BtnSure reads them only
            // for Feed.
            if (ModuleBatchMarketing.mMarketingScene != EMarketingScene.Search)
            {
                var action = new ActionInterestReturnData();
                action.ActionInterestType = findData.SmartInterestAction;
                action.Interest = new ActionInterestReturnItem();
                action.Interest.CategoryItems = findData.InterestCategories?.ToList();
                action.Interest.KeywordItems = findData.InterestWords;
                action.Action = new ActionInterestReturnItem();
                // A missing day count is shown as 0.
                action.Action.ActionDays = findData.Actions.ActionDays ?? 0;
                if (findData.Actions.ActionScene != null)
                {
                    List<EActionScene> actionScene = new List<EActionScene>();
                    foreach (var item in findData.Actions.ActionScene)
                    {
                        actionScene.Add(item);
                    }
                    action.Action.ActionScenes = actionScene;
                }

                action.Action.CategoryItems = findData.Actions.ActionCategories?.ToList();
                action.Action.KeywordItems = findData.Actions.ActionWords;

                // A null type, which BtnSure stores for Unlimited, leaves the selector in its
                // default state.
                if (action.ActionInterestType != null)
                {
                    InterestAction.SetValue(action);
                }


            }

            if (ModuleBatchMarketing.mMarketingScene != EMarketingScene.Search)
            {
                var awemeFan = new AwemeFanReturnData();
                awemeFan.AwemeFanBehaviors = findData.AwemeFanBehaviors?.ToList();
                awemeFan.CategoryItems = findData.AwemeFanCategories != null ?
                                        findData.AwemeFanCategories?.ToList() :
                                        new List<long>();
                awemeFan.TalentItems = findData.AwemeFanAccounts;
                awemeFan.AwemeFanDays = findData.AwemeFanBehaviorsDays;
                awemeFan.IsNoLimit = false;
                // No stored behaviors means the fan selector is shown as unrestricted.
                if (awemeFan.AwemeFanBehaviors == null || awemeFan.AwemeFanBehaviors.Count <= 0)
                {
                    awemeFan.IsNoLimit = true;
                }
                AwemeFanSelect.SetValue(awemeFan);
            }

            Platform.SetValue(findData.Platform?.ToList());
            Net.SetValue(findData.Ac?.ToList());

            if (ModuleBatchMarketing.mMarketingScene != EMarketingScene.Search)
            {
                var action = new TargetAudiencesData();
                action.CrowdIDs = findData.RetargetingTagsInclude.ToList();
                action.ExceptIDs = findData.RetargetingTagsExclude.ToList();
                Audiences.SetValue(action);
            }
            if (ModuleBatchMarketing.mMarketingScene != EMarketingScene.Search)
            {
                var openAudience = new CanOpenAudience();
                // A missing auto-extend flag is shown as 0.
                openAudience.AutoExtendEnabled = findData.AutoExtendEnabled ?? 0;
                if (findData.AutoExtendTargets != null)
                {
                    var autoExtendTargets = new List<EAutoExtendTargets>();
                    foreach (var item in findData.AutoExtendTargets)
                    {
                        autoExtendTargets.Add(item);
                    }
                    openAudience.AutoExtendTarget = autoExtendTargets;
                }
                AutoExtend.SetValue(openAudience);
            }
            // Keeping the loaded name lets BtnSure find and replace this entry even if the user
            // renames it. Setting isEdit switches BtnSure to its edit branches.
            JwTextBox_Name.Text = findData.AudienceName;

            oldAudienceName = findData.AudienceName;

            isEdit = true;
        }

        /// <summary>
        /// Call with the entry's type before submitting. For a template, the template checkbox is
        /// hidden, so BtnSure's unchecked path is the one that runs.
        /// </summary>
        public void SetAudienceType(string audienceType)
        {
            if (audienceType == "定向模板")
            {
                JwCheckBox_Temp.Visibility = Visibility.Collapsed;
            }
            AudienceType = audienceType;
        }

        /// <summary>
        /// Must be called before any other use, since it sets the ModuleBatchMarketing that BtnSure
        /// and SetValue read. It also passes the account id to the selectors that need it.
        /// </summary>
        public void SetValue(ModuleBatchMarketing moduleBatchMarketing)
        {
            this.ModuleBatchMarketing = moduleBatchMarketing;
            try
            {
                AwemeFanSelect.SetAccountId(moduleBatchMarketing.AccountId);
                InterestAction.SetAccountId(moduleBatchMarketing.AccountId);
                Audiences.SetAccountId(moduleBatchMarketing.AccountId);
                // Search hides the four sections that BtnSure reads only for Feed. The net section
                // is also hidden when the goal is the enum's zero value.
                if (this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.Search)
                {
                    JwGroupBox_InterestAction.Visibility = Visibility.Collapsed;
                    JwGroupBox_AwemeFanSelect.Visibility = Visibility.Collapsed;
                    JwGroupBox_Audiences.Visibility = Visibility.Collapsed;
                    JwGroupBox_AutoExtend.Visibility = Visibility.Collapsed;
                    JwGroupBox_Net.Visibility = this.ModuleBatchMarketing.mMarketingGoal == 0 ?
                        Visibility.Collapsed : Visibility.Visible;
                    // The region section label depends on the scene.
                    Regions.JwGroupBox_Regions.ItemsText = "电商组件常用行为发生市";
                }
                else
                {
                    JwGroupBox_InterestAction.Visibility = Visibility.Visible;
                    JwGroupBox_AwemeFanSelect.Visibility = Visibility.Visible;
                    JwGroupBox_Audiences.Visibility = Visibility.Visible;
                    JwGroupBox_AutoExtend.Visibility = Visibility.Visible;
                    Regions.JwGroupBox_Regions.ItemsText = "常住市";
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged and swallowed. ModuleBatchMarketing has already been
                // assigned, so later calls still see the new context.
                LogHelper.Log.Error("批量创编界面SetValue异常:", ex);
            }

        }


        /// <summary>
        /// Shows the message in the error label. The popup stays open so the user can correct the
        /// input and submit again.
        /// </summary>
        public void SetError(string error)
        {
            JwLabel_Error.Visibility = Visibility.Visible;
            JwLabel_Error.Content = error;
        }

    }
}
