/*
 * Builds the copy-preview tree for copying ad groups, their plans and their creatives from a
 * source advertiser account to a target account, doing all database and asset reads on a
 * background task. Each group, plan, plan setting and creative becomes a NewCopyDataItem. Its
 * ParentKey and Level (1 group, 2 plan, 3 plan setting or creative title, 4 landing URL or
 * component) place it in the tree. Its SourceValue holds what the source has, and its TargetValue
 * holds what would be written to the target. Within one account every node is marked Success;
 * across accounts most settings start as Fail with a reduced or empty target value unless a
 * package or audience of the same name is found in the target, and the user edits them through
 * each node's EditCallback. Batches are appended to tSource and lSource_Filter parent before
 * children, plan ids are recorded in DicIsDownloadUrl along the way, and at the end tSource is
 * copied into tSource_Demo on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using static Prilarix.Data.V3.Command;
using Prilarix.ExControl.Controls;
using Prilarix.Login.V4;
using static QuaveNor.Extensions;
using static QuaveNor.Toutiao.ToutiaoEnumnExtensions;
// The QuaveNor types by name: QuaveNor's and QuaveNor.Toutiao's Group/Plan/Idea types would hide the
// TouTiao tables of the same names.
using EnumHelper = QuaveNor.EnumHelper;
using Assets = QuaveNor.Toutiao.Assets;
using AssetsList = QuaveNor.Toutiao.AssetsList;
using ECampaignType = QuaveNor.Toutiao.ECampaignType;
using EConvType = QuaveNor.Toutiao.EConvType;
using EDeepOpt = QuaveNor.Toutiao.EDeepOpt;
using EDownloadMode = QuaveNor.Toutiao.EDownloadMode;
using EDownloadType = QuaveNor.Toutiao.EDownloadType;
using EGroupAppDownloadType = QuaveNor.Toutiao.EGroupAppDownloadType;
using ELandingType = QuaveNor.Toutiao.ELandingType;
using EMarketingPurpose = QuaveNor.Toutiao.EMarketingPurpose;
using ComponentMaterials = global::QuaveNor.Model.ComponentMaterials;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// The returned task does all of the reading on a thread-pool thread. It completes only
        /// after tSource_Demo has been refilled and Loading(false) has been called. An exception
        /// from a reader, a cast or a lookup faults the task and skips both of those final steps.
        /// Nothing here clears tSource, lSource_Filter or DicIsDownloadUrl first, so each run
        /// appends to whatever they already hold.
        /// </summary>
        [Method(retry = 3)]
        public Task LoadData()
        {
            // Everything inside this lambda runs off the UI thread; only the tSource_Demo refresh
            // at the end is passed through InvokeHelper.Invoke.
            return Task.Run(() =>
            {
                // Groups are listed for m_AccountId_Source, while every later lookup and every
                // match decision keys on m_SourceAdvertiserId and m_TargetAdvertiserId.
                var groupReader = this.GetGroupReader(this.m_AccountId_Source);
                // Each group row yields one level-1 node, then the nodes for each of its plans and
                // their creatives, before the next group row is read.
                foreach (var gItem in groupReader.Read())
                {
                    // The same name fills both source and target, so a copied group keeps its name
                    // unless it is changed through ShowName.
                    var gName = (string)gItem[GroupList.GroupName];
                    // gList holds just this group's node, so it can be handed to AddRange in the
                    // same form as the plan and creative batches.
                    var gList = new HashSet<NewCopyDataItem>();

                    // Group nodes are the only ones created already selected, and they are marked
                    // Success with no account check. The group id serves as MaterialId on both
                    // sides.
                    var gListItem = new NewCopyDataItem
                    {
                        IsSelected = true,
                        Filed = ENewCopyField.Group,
                        Level = 1,
                        ShowSelect = true,
                        EditType = ENewCopyEditType.Default,
                        MatchStatus = ENewCopyMatchStatus.Success,
                        PublishStatus = ENewCopyPublishStatus.Unknown,
                        SourceValue = new NewCopyTextValue
                        {
                            Value = gItem[GroupList.GroupName],
                            MaterialId = (long)gItem[Group.GroupId]
                        },
                        TargetValue = new NewCopyTextValue
                        {
                            Value = gName,
                            MaterialId = (long)gItem[Group.GroupId]
                        },
                        ExpandedChangedCallback = this.ExpandSubTree,
                        IsExpanded = true,
                        EditCallback = this.ShowName,
                    };
                    // ValidGroupName is given the node only after every initializer value,
                    // including the default Success status, has been set.
                    this.ValidGroupName(gName, gListItem);

                    gList.Add(gListItem);

                    // The group node is appended before its plans are read, so in tSource a group
                    // precedes every plan and creative that points to it through ParentKey.
                    tSource.AddRange(gList, NotifyCollectionChangedAction.Reset);

                    // Every batch appended to tSource is also appended to lSource_Filter, so the
                    // two collections grow in step.
                    this.lSource_Filter.AddRange(gList);

                    // The group's marketing purpose is kept for the deep-bid section below, where
                    // it decides whether each plan of the group gets a deep-bid node.
                    var group_MarketingPurpose = gItem[Group.MarketingPurpose];

                    // Plans are looked up by the group id passed through MyConvert.ToLong. Each
                    // plan row becomes a level-2 node whose ParentKey is the group node's Key.
                    var planReader = this.GetPlanReaderByGroup(MyConvert.ToLong((string)gItem[Group.GroupId]));
                    foreach (var pItem in planReader.Read())
                    {
                        // 构建计划名称
                        var pName = (string)pItem[PlanList.PlanName];
                        // pList collects the plan node together with all its level-3 and level-4
                        // settings. They are appended to tSource as one batch after the
                        // landing-page section.
                        var pList = new HashSet<NewCopyDataItem>();

                        // The plan name is copied unchanged to the target. The plan id is the
                        // MaterialId of this node and of every setting node built from the plan's
                        // own columns. Plan nodes enable selection without being preselected,
                        // unlike groups.
                        var pListItem = new NewCopyDataItem
                        {
                            ParentKey = gListItem.Key,
                            Filed = ENewCopyField.Plan,
                            Level = 2,
                            ShowSelect = true,
                            SelectedEnable = true,
                            EditType = ENewCopyEditType.Default,
                            MatchStatus = ENewCopyMatchStatus.Success,
                            PublishStatus = ENewCopyPublishStatus.Unknown,
                            SourceValue = new NewCopyTextValue
                            {
                                Value = pItem[PlanList.PlanName],
                                MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                            },
                            TargetValue = new NewCopyTextValue
                            {
                                Value = pItem[PlanList.PlanName],
                                MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                            },
                            ExpandedChangedCallback = this.ExpandSubTree,
                            IsExpanded = true,
                            EditCallback = this.ShowName1,
                        };
                        // As with groups, name validation runs on the completed plan node.
                        this.ValidPlanName(pName, pListItem);
                        pList.Add(pListItem);

                        #region 推广链接
                        //构建推广链接(单选)
                        var pDownloadUrl = pItem[Prilarix.Data.V3.TouTiao.Plan.DownloadUrl];
                        // A non-empty download URL adds a level-3 DownloadUrl node, and
                        // DicIsDownloadUrl records whether the app settings carry over unchanged.
                        // An empty URL adds no node and records true for the plan.
                        if (!string.IsNullOrEmpty(pDownloadUrl.ToString()))
                        {
                            // These defaults are Fail and an empty tooltip; only the same-account
                            // branch below changes them.
                            ENewCopyMatchStatus Status = ENewCopyMatchStatus.Fail;
                            string ToolTip = "";

                            //根据推广链接构建应用详情页2
                            var appCommand = From(MaterialAppManagement.Table).Select(MaterialAppManagement.AppName)
                            .Where(MaterialAppManagement.DownloadUrl == pItem[Prilarix.Data.V3.TouTiao.Plan.DownloadUrl].ToString());
                            // The app name is looked up in the source advertiser's database
                            // (chosen through GetDBIndex) by an exact match on the download URL.
                            var appReader = appCommand.ExecuteDataReader(this.m_SourceAdvertiserId.GetDBIndex());
                            // This takes the AppName of the first matching row, or null when the
                            // lookup returns no rows. If several apps share the URL, only the
                            // first row counts.
                            var appPagesName = appReader.Count > 0 ? appReader.Read()?.First()[MaterialAppManagement.AppName].ToString() : null;
                            // When no app name is found, or the name is empty, the URL text itself
                            // becomes the display name in the source column.
                            if (string.IsNullOrEmpty(appPagesName))
                            {
                                //应用详情页2构建失败
                                pDownloadUrl = pItem[Prilarix.Data.V3.TouTiao.Plan.DownloadUrl];
                                appPagesName = pDownloadUrl.ToString();
                            }

                            // apiPage collects the source plan's app settings. qqmPage is the
                            // value offered for the target and starts out empty.
                            var apiPage = new AppManagementItem();
                            var qqmPage = new AppManagementItem();
                            // DownloadMode and AppType go through ToNullableInt with the ?.
                            // operator, so a value that converts to null leaves the enum property
                            // null instead of throwing.
                            apiPage.DownloadMode = MyConvert.ToNullableInt(pItem[Prilarix.Data.V3.TouTiao.Plan.DownloadMode])?.To<EDownloadMode>();
                            apiPage.DownloadUrl = pItem[Prilarix.Data.V3.TouTiao.Plan.DownloadUrl].ToString();
                            apiPage.AppType = MyConvert.ToNullableInt(pItem[Prilarix.Data.V3.TouTiao.Plan.AppType])?.To<EGroupAppDownloadType>();
                            apiPage.Package = pItem[Prilarix.Data.V3.TouTiao.Plan.Package].ToString();
                            apiPage.AppName = appPagesName;
                            // Same account: the target reuses the apiPage object itself, so both
                            // names refer to one AppManagementItem, and the node is Success.
                            // Different account: only AppType and DownloadMode carry over. The
                            // URL, package and app name stay empty on the target, and the node
                            // stays Fail.
                            if (this.m_SourceAdvertiserId == this.m_TargetAdvertiserId)
                            {
                                qqmPage = apiPage;
                                Status = ENewCopyMatchStatus.Success;
                                ToolTip = "推广链接验证通过";

                                // Dictionary.Add throws ArgumentException if the plan id is
                                // already a key. Each plan reaches exactly one of the three Add
                                // calls in this section, so DicIsDownloadUrl must not already hold
                                // the plan when it is loaded.
                                DicIsDownloadUrl.Add((long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId], true);
                            }
                            else
                            {
                                // Across accounts the plan is recorded as false, matching the Fail
                                // status of its download node.
                                DicIsDownloadUrl.Add((long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId], false);

                                qqmPage.AppType = apiPage.AppType;
                                qqmPage.DownloadMode = apiPage.DownloadMode;  
                            }

                            // The source column shows the app name (or the URL) as text, while the
                            // target is an app-management value that ShowDownloadType edits. Like
                            // the other setting nodes, it starts collapsed.
                            var pDownloadUrlMapping = new NewCopyDataItem
                            {
                                ParentKey = pListItem.Key,
                                Filed = ENewCopyField.DownloadUrl,
                                Level = 3,
                                ShowSelect = false,
                                EditType = ENewCopyEditType.Default,
                                MatchStatus = Status,
                                MatchStatusToolTip = ToolTip,
                                PublishStatus = ENewCopyPublishStatus.Unknown,
                                SourceValue = new NewCopyTextValue
                                {
                                    Value = appPagesName,
                                    MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                                },
                                TargetValue = new NewCopyAppManagementValue
                                {
                                    Value = qqmPage,
                                    MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                                },
                                ExpandedChangedCallback = this.ExpandSubTree,
                                IsExpanded = false,
                                EditCallback = this.ShowDownloadType,
                            };
                            pList.Add(pDownloadUrlMapping);
                        }
                        else
                        {
                            //表示是 推广页类型 5
                            DicIsDownloadUrl.Add((long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId], true);
                        }
                        #endregion

                        #region 行动点击
                        //条件满足继续构建行动点击
                        if (!string.IsNullOrEmpty(pItem[Prilarix.Data.V3.TouTiao.Plan.ExternalAction].ToString()) 
                            || !string.IsNullOrEmpty(pItem[Prilarix.Data.V3.TouTiao.Plan.ExternalActions].ToString())
                            || !string.IsNullOrEmpty(pItem[Prilarix.Data.V3.TouTiao.Plan.ConvertId].ToString()))
                        {

                            // An action node is added when any of the single action, the action
                            // list or the convert id column has text. The action list column is a
                            // JSON array of strings, and the code below handles the list being
                            // null or empty.
                            var x_ExternalAction = pItem[Prilarix.Data.V3.TouTiao.Plan.ExternalAction].ToString();
                            var x_ExternalActions = MyJson.Deserialize<List<string>>(pItem[Prilarix.Data.V3.TouTiao.Plan.ExternalActions]);
                        
                            var x_ConvertId = pItem[Prilarix.Data.V3.TouTiao.Plan.ConvertId].ToString();
                            // This default button name survives when a convert id is present and
                            // no convert record replaces it. It also stays on the target across
                            // accounts, because only the same-account branch copies the resolved
                            // name in.
                            var x_btnName = "落地页打开";
                            // type is read only when there is no convert id. It then comes from
                            // the single action, or failing that from the first listed action.
                            EConvType type = 0;
                            // The target action starts as a full copy of the source plan's action
                            // settings. MarketingPurpose and LandingType use .Value, so if
                            // ToNullableInt yields null for either group column this throws
                            // InvalidOperationException. AppName is filled from the Package
                            // column, and GroupType from the group's campaign type.
                            var ConvertInfo = new ConvertInfo
                            {
                                Name = x_btnName,
                                MarketingPurpose = MyConvert.ToNullableInt(gItem[Group.MarketingPurpose]).Value.To<EMarketingPurpose>(),
                                LandingType = MyConvert.ToNullableInt(gItem[Group.LandingType]).Value.To<ELandingType>(),
                                DownloadType = MyConvert.ToNullableInt(pItem[Prilarix.Data.V3.TouTiao.Plan.DownloadType])?.To<EDownloadType>(),
                                DownloadUrl = pItem[Prilarix.Data.V3.TouTiao.Plan.DownloadUrl].ToString(),
                                AppType =  MyConvert.ToNullableInt(pItem[Prilarix.Data.V3.TouTiao.Plan.AppType])?.To<EGroupAppDownloadType>(),
                                AppName = pItem[Prilarix.Data.V3.TouTiao.Plan.Package].ToString(),
                                ConvertId = MyConvert.ToNullableLong(x_ConvertId),//帐户ID转行动ID
                                ExternalAction = x_ExternalAction,
                                DeepExternalAction = pItem[Prilarix.Data.V3.TouTiao.Plan.DeepExternalAction].ToString(),
                                ExternalActions = x_ExternalActions,
                                GroupType = MyConvert.ToInt((string)gItem[Group.CampaignType]).To<ECampaignType>(), // 传递广告组类型
                                AssetIds = MyJson.Deserialize<List<long>>(pItem[Prilarix.Data.V3.TouTiao.Plan.AssetIds]),
                            }; 
                            // Action nodes default to Fail. isSuccess is set only in the
                            // same-account branch, so across accounts this node is always Fail.
                            ENewCopyMatchStatus Status = ENewCopyMatchStatus.Fail;
                            string ToolTip = "单选行动按钮匹配失败";
                            bool isSuccess = false;

                            // The single action wins over the list. When both are empty, the
                            // convert id is used instead, and it supplies a button name rather
                            // than a type.
                            if (!string.IsNullOrEmpty(x_ExternalAction))
                            {
                                type = EnumHelper.Parse<EConvType>(x_ExternalAction);
                            }
                            else if (x_ExternalActions != null && x_ExternalActions.Count > 0)
                            {
                                // Only the first entry of the action list decides the type; any
                                // further entries are kept in ExternalActions but do not affect
                                // the name.
                                type = EnumHelper.Parse<EConvType>(x_ExternalActions[0]);
                            }
                            else if (!string.IsNullOrEmpty(x_ConvertId))
                            {
                                // The convert record is looked up in the source advertiser. When
                                // it returns no rows, the default button name stays.
                                var dr = MyConvGroupHelper.GetConvertById(this.m_SourceAdvertiserId, MyConvert.ToNullableLong(x_ConvertId));
                                if (dr.Count > 0)
                                {
                                    x_btnName = dr.Read().First()[MaterialToolsAdConvert.Name].ToString();
                                }
                            }

                            // Without a convert id, the name is the description of the parsed
                            // type. For example, if ExternalAction is empty, the list column holds
                            // "[]" and ConvertId is empty, the check above still passes because
                            // "[]" is not empty, no type is parsed, and the name becomes the
                            // description of EConvType value 0.
                            if (string.IsNullOrEmpty(x_ConvertId))
                            {
                                x_btnName = type.ToDesc();
                            }

                            // 设置默认行动类型及名称
                            if (this.m_SourceAdvertiserId == this.m_TargetAdvertiserId)
                            {
                                // Only the same-account case writes the resolved button name into
                                // the target action.
                                ConvertInfo.Name = x_btnName;
                                isSuccess = true;
                            }
                            else
                            {
                                // Across accounts the account-specific parts are cleared: the
                                // action strings, the deep action, the asset ids, the download URL
                                // and the app name. The convert id, marketing purpose, landing
                                // type, download type, app type and group type are kept.
                                ConvertInfo.ExternalAction = null;
                                ConvertInfo.ExternalActions = null;
                                ConvertInfo.DeepExternalAction = null;
                                ConvertInfo.AssetIds = null;
                                ConvertInfo.DownloadUrl = null;
                                ConvertInfo.AppName = null;
                            }

                            if (isSuccess)
                            {
                                Status = ENewCopyMatchStatus.Success;
                                ToolTip = "单选行动按钮匹配验证通过";
                            }

                            // The source column carries only the button name, wrapped in a fresh
                            // ConvertInfo, while the target carries the full and possibly cleared
                            // ConvertInfo that CopyConvert edits.
                            var convert = new NewCopyDataItem
                            {
                                ParentKey = pListItem.Key,
                                Filed = ENewCopyField.Convert,
                                Level = 3,
                                ShowSelect = false,
                                EditType = ENewCopyEditType.Default,
                                MatchStatus = Status,
                                MatchStatusToolTip = ToolTip,
                                PublishStatus = ENewCopyPublishStatus.Unknown,
                                SourceValue = new NewCopyConvertValue
                                {
                                    Value = new ConvertInfo
                                    {
                                        Name = x_btnName
                                    },
                                    MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                                },
                                TargetValue = new NewCopyConvertValue
                                {
                                    Value = ConvertInfo,
                                    MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId],
                                },
                                ExpandedChangedCallback = this.ExpandSubTree,
                                IsExpanded = false,
                                EditCallback = this.CopyConvert,
                            };
                            pList.Add(convert);
                        }
                        #endregion

                        #region 定向包
                        // A package counts as present only when its id converts to a value above
                        // 0. The audience sections below use the opposite test, so a plan gets
                        // either a package node or audience nodes, never both.
                        string pTargetingPackageId = pItem[Prilarix.Data.V3.TouTiao.Plan.TargetingPackageId].ToString();
                        if (MyConvert.ToLong(pTargetingPackageId, 0) > 0)
                        {
                            AudienceInfo Info = new AudienceInfo();

                            ENewCopyMatchStatus Status = ENewCopyMatchStatus.Fail;
                            string ToolTip = "定向包(地域)匹配失败";
                            // The source package name is found by id in the source advertiser. It
                            // then serves as the key for finding a package with the same name in
                            // the target.
                            string x_name = this.m_SourceAdvertiserId.GetPackageName(MyConvert.ToLong(pTargetingPackageId, 0));

                            // DeliveryRange is unboxed straight to int?, so the column must hold a
                            // boxed int or null or an InvalidCastException is thrown. AppType goes
                            // through MyConvert instead.
                            Info.DeliveryRange = (int?)pItem[Prilarix.Data.V3.TouTiao.Plan.DeliveryRange];
                            Info.AppType = MyConvert.ToNullableInt(pItem[Prilarix.Data.V3.TouTiao.Plan.AppType]);

                            // Same account: the source name is reused and the node is Success.
                            if (this.m_TargetAdvertiserId == this.m_SourceAdvertiserId)
                            {
                                Info.Name = x_name;
                                Status = ENewCopyMatchStatus.Success;
                                ToolTip = "定向包(地域)匹配验证通过";
                            }
                            else
                            {
                                // Across accounts, GetPackageName is called with id 0 and the
                                // source name, and a non-empty result counts as a match. With no
                                // match, Info.Name stays unset and the node is Fail.
                                var x_pName = this.m_TargetAdvertiserId.GetPackageName(0, x_name);
                                if (!string.IsNullOrEmpty(x_pName))
                                {
                                    Info.Name = x_pName;
                                    Status = ENewCopyMatchStatus.Success;
                                    ToolTip = "定向包(地域)匹配验证通过";
                                }
                            }
                            // The source column shows the package name as text, while the target
                            // holds the AudienceInfo that Edit_Audiences edits.
                            var target = new NewCopyDataItem
                            {
                                ParentKey = pListItem.Key,
                                Filed = ENewCopyField.TargetingPackage,
                                Level = 3,
                                ShowSelect = false,
                                EditType = ENewCopyEditType.Default,
                                MatchStatus = Status,
                                MatchStatusToolTip = ToolTip,
                                PublishStatus = ENewCopyPublishStatus.Unknown,
                                SourceValue = new NewCopyTextValue
                                {
                                    Value = x_name,
                                    MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                                },
                                TargetValue = new NewCopyTargetingValue
                                {
                                    Value = Info,
                                    MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId],
                                },
                                ExpandedChangedCallback = this.ExpandSubTree,
                                IsExpanded = false,
                                EditCallback = this.Edit_Audiences
                            };
                            pList.Add(target);
                        }
                        #endregion


                        #region 定向人群（包含和排除）
                        // Include and exclude audience ids are read from the plan row's
                        // MaterialTargeting columns as JSON arrays of longs, before the package
                        // test.
                        var retargetingTagsInclude = MyJson.Deserialize<List<long>>(pItem[MaterialTargeting.RetargetingTagsInclude]);
                        var retargetingTagsExclude = MyJson.Deserialize<List<long>>(pItem[MaterialTargeting.RetargetingTagsExclude]);
                        // Audience nodes are built only when the plan has no targeting package. A
                        // null list skips its node, while an empty list still yields one.
                        if (pTargetingPackageId == null || MyConvert.ToLong(pTargetingPackageId, 0) <= 0)
                        {
                            if (retargetingTagsInclude != null)
                            {
                                //定义一个数组，存放包含ID及其名称

                                List<AudienceType> Info = new List<AudienceType>();

                                List<AudienceType> src_Info = new List<AudienceType>();

                                ENewCopyMatchStatus Status = ENewCopyMatchStatus.Fail;

                                string ToolTip = "定向人群包含匹配失败";

                                // GetNewAudienceNames maps the source ids to names, and the loop
                                // below pairs names with ids by index. The returned list must
                                // therefore hold a name for every id, or OutFailIds[i] throws
                                // ArgumentOutOfRangeException. The names are joined with a
                                // full-width comma for the source column; for example, ids 11 and
                                // 12 named A and B show as "A，B".
                                List<string> OutFailIds = this.m_SourceAdvertiserId.GetNewAudienceNames(retargetingTagsInclude);
                                var pRetargetingTagsInclude = string.Join("，", OutFailIds.ToArray());

                                // Mode 1 marks these entries as included audiences; the exclude
                                // section builds the same kind of entries with Mode 2.
                                for (int i = 0; i < retargetingTagsInclude.Count; i++)
                                {
                                    Info.Add(new AudienceType { Audience = retargetingTagsInclude[i], AudienceName = OutFailIds[i], Mode = 1 });
                                }

                                // The two account checks are complementary. The same account
                                // reuses the entries built above. A different account looks the
                                // audiences up by name in the target with mode 1, and an empty
                                // result sets the target value to null and leaves the node Fail.
                                if (this.m_TargetAdvertiserId == this.m_SourceAdvertiserId)
                                {
                                    src_Info = Info;
                                    Status = ENewCopyMatchStatus.Success;
                                    ToolTip = "定向人群包含匹配验证通过";
                                }

                                if (this.m_TargetAdvertiserId != this.m_SourceAdvertiserId)
                                {
                                    src_Info = this.m_TargetAdvertiserId.GetAudiencesByPackageName(OutFailIds, 1);
                                    if (src_Info.Count == 0)
                                    {
                                        src_Info = null; //表示不匹配
                                    }
                                    else
                                    {
                                        Status = ENewCopyMatchStatus.Success;
                                        ToolTip = "定向人群包含匹配验证通过";
                                    }
                                }

                                // Include and exclude nodes share Edit_Audience and differ only in
                                // Filed (Audiences versus AudiencesExcept) and in their entries'
                                // Mode. Both carry the target advertiser as AccountId.
                                var _include = new NewCopyDataItem
                                {
                                    ParentKey = pListItem.Key,
                                    Filed = ENewCopyField.Audiences,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = Status,
                                    MatchStatusToolTip = ToolTip,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = pRetargetingTagsInclude,
                                        MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                                    },
                                    TargetValue = new NewCopyAudienceValue
                                    {
                                        Value = src_Info,
                                        MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId],
                                        AccountId = this.m_TargetAdvertiserId
                                    },
                                    ExpandedChangedCallback = this.ExpandSubTree,
                                    IsExpanded = false,
                                    EditCallback = this.Edit_Audience
                                };
                                pList.Add(_include);

                            }
                        }

                        // This is the same package test as for includes, so exclude nodes appear
                        // under the same condition; each list is checked for null on its own.
                        if (pTargetingPackageId == null || MyConvert.ToLong(pTargetingPackageId, 0) <= 0)
                        {
                            if (retargetingTagsExclude != null)
                            {


                                //定义一个数组，存放排除ID及其名称
                                List<AudienceType> Info = new List<AudienceType>();

                                List<AudienceType> src_Info = new List<AudienceType>();

                                ENewCopyMatchStatus Status = ENewCopyMatchStatus.Fail;

                                string ToolTip = "定向人群排除匹配失败";

                                // Names come from the same source lookup as for includes, with the
                                // same rule that the name list must cover every id.
                                List<string> OutFailIds = this.m_SourceAdvertiserId.GetNewAudienceNames(retargetingTagsExclude);
                                var pRetargetingTagsExclude = string.Join("，", OutFailIds.ToArray()); //排除人群文字格式


                                for (int i = 0; i < retargetingTagsExclude.Count; i++)
                                {
                                    Info.Add(new AudienceType { Audience = retargetingTagsExclude[i], AudienceName = OutFailIds[i], Mode = 2 });
                                }


                                // Matching mirrors the include case, using mode 2 for the lookup
                                // in the target account.
                                if (this.m_TargetAdvertiserId == this.m_SourceAdvertiserId)
                                {
                                    src_Info = Info;
                                    Status = ENewCopyMatchStatus.Success;
                                    ToolTip = "定向人群排除匹配验证通过";
                                }

                                if (this.m_TargetAdvertiserId != this.m_SourceAdvertiserId)
                                {
                                    src_Info = this.m_TargetAdvertiserId.GetAudiencesByPackageName(OutFailIds, 2);
                                    if (src_Info.Count == 0)
                                    {
                                        src_Info = null; //表示不匹配
                                    }
                                    else
                                    {
                                        Status = ENewCopyMatchStatus.Success;
                                        ToolTip = "定向人群排除匹配验证通过";
                                    }
                                }

                                var _exclude = new NewCopyDataItem
                                {
                                    ParentKey = pListItem.Key,
                                    Filed = ENewCopyField.AudiencesExcept,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = Status,
                                    MatchStatusToolTip = ToolTip,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = pRetargetingTagsExclude,
                                        MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                                    },
                                    TargetValue = new NewCopyAudienceValue
                                    {
                                        Value = src_Info,
                                        MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId],
                                        AccountId = this.m_TargetAdvertiserId
                                    },
                                    ExpandedChangedCallback = this.ExpandSubTree,
                                    IsExpanded = false,
                                    EditCallback = this.Edit_Audience
                                };
                                pList.Add(_exclude);
                            }
                        }
                        #endregion


                        #region


                        // The deep-bid node depends on the group's marketing purpose, not on a
                        // plan column. Only a value that converts to 0 adds it; null or any other
                        // value skips it, because a null int? compared with 0 is false.
                        var pDeepBidType0 = MyConvert.ToNullableInt(group_MarketingPurpose);
                        if (pDeepBidType0 == 0)
                        {
                            var type = new ModelDeepBidType();
                            type.ModelDeepBid = new ModelDeepBid();
                            // DeepBidType is read as a string, converted to int and then to
                            // EDeepOpt, and its description becomes the text in the source column.
                            // DeepCpabid is unboxed as double?, so that column must hold a double
                            // or null.
                            type.ModelDeepBid.DeepBidType = MyConvert.ToInt((string)pItem[Prilarix.Data.V3.TouTiao.Plan.DeepBidType]).To<EDeepOpt>();
                            type.DeepBidTypeName = type.ModelDeepBid.DeepBidType.ToDesc();
                            type.ModelDeepBid.DeepCpaBid = (double?)pItem[Prilarix.Data.V3.TouTiao.Plan.DeepCpabid];




                            // This node uses the plan key as its parent, like the other level-3
                            // nodes. It is always marked Success, with no account check.
                            var n_deepbidtype = new NewCopyDataItem
                            {
                                ParentKey = pListItem.Key,
                                Filed = ENewCopyField.DeepBidType,
                                Level = 3,
                                ShowSelect = false,
                                EditType = ENewCopyEditType.Default,
                                MatchStatus = ENewCopyMatchStatus.Success,
                                PublishStatus = ENewCopyPublishStatus.Unknown,
                                SourceValue = new NewCopyTextValue
                                {
                                    Value = type.DeepBidTypeName,
                                    MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                                },
                                TargetValue = new NewCopyDeepBidValue
                                {
                                    Value = type,
                                    MaterialId = (long)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]
                                },
                                ExpandedChangedCallback = this.ExpandSubTree,
                                IsExpanded = true,
                                EditCallback = this.ShowDeepBidType
                            };

                            pList.Add(n_deepbidtype);
                        }

                        #endregion


                        #region 落地页链接
                        // Only the first row of the plan's idea reader supplies both landing URLs.
                        // With no rows, no level-4 URL node is added for the plan.
                        var pPlanId = this.GetPlanIdeaReaderByPlan(MyConvert.ToLong((string)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]));
                        if (pPlanId.Count > 0)
                        {
                            var webUrl = pPlanId.Read().First()[PlanIdea.WebUrl].ToString();

                            // 判断落地页baseurl
                            var shopUrl = pPlanId.Read().First()[PlanIdea.ExternalUrl].ToString();

                            // Each URL below adds its node only when it has text, so a row with
                            // both URLs set yields two level-4 nodes.
                            if (webUrl != null || shopUrl != null)
                            {
                                if (!string.IsNullOrEmpty(webUrl))
                                {
                                    // The web URL carries over only within the same account.
                                    // Across accounts the target is an empty string and the node
                                    // is Fail, left for ShowEditName.
                                    var Status = ENewCopyMatchStatus.Fail;
                                    var ToolTip = "落地页链接匹配验证失败";
                                    string _Weburl = string.Empty;

                                    if (this.m_SourceAdvertiserId == this.m_TargetAdvertiserId)
                                    {
                                        Status = ENewCopyMatchStatus.Success;
                                        ToolTip = "落地页链接匹配验证通过";
                                        _Weburl = webUrl;
                                    }

                                    // These URL nodes take the plan row's PlanId column, cast to
                                    // string, as ParentKey, while the level-3 nodes use
                                    // pListItem.Key.
                                    var WebUrl = new NewCopyDataItem
                                    {
                                        ParentKey = (string)pItem[PlanList.PlanId],
                                        Filed = ENewCopyField.WebUrl,
                                        Level = 4,
                                        ShowSelect = false,
                                        EditType = ENewCopyEditType.Default,
                                        MatchStatus = Status,
                                        MatchStatusToolTip = ToolTip,
                                        PublishStatus = ENewCopyPublishStatus.Unknown,
                                        SourceValue = new NewCopyTextValue
                                        {
                                            Value = webUrl,
                                            MaterialId = (long)pItem[PlanList.PlanId]
                                        },
                                        TargetValue = new NewCopyTextValue
                                        {
                                            Value = _Weburl,
                                            MaterialId = (long)pItem[PlanList.PlanId]
                                        },
                                        ExpandedChangedCallback = this.ExpandSubTree,
                                        IsExpanded = false,
                                        EditCallback = this.ShowEditName
                                    };
                                    pList.Add(WebUrl);
                                }

                                // The external URL node is Success regardless of the target
                                // account and copies the URL unchanged.
                                if(!string.IsNullOrEmpty(shopUrl))
                                {
                                    var shopListUrl = new NewCopyDataItem
                                    {
                                        ParentKey = (string)pItem[PlanList.PlanId],
                                        Filed = ENewCopyField.ExternalUrl,
                                        Level = 4,
                                        ShowSelect = false,
                                        EditType = ENewCopyEditType.Default,
                                        MatchStatus = ENewCopyMatchStatus.Success,
                                        MatchStatusToolTip = "落地页链接匹配验证通过",
                                        PublishStatus = ENewCopyPublishStatus.Unknown,
                                        SourceValue = new NewCopyTextValue
                                        {
                                            Value = shopUrl,
                                            MaterialId = (long)pItem[PlanList.PlanId]
                                        },
                                        TargetValue = new NewCopyTextValue
                                        {
                                            Value = shopUrl
                                            ,MaterialId = (long)pItem[PlanList.PlanId]
                                        },
                                        ExpandedChangedCallback = this.ExpandSubTree,
                                        IsExpanded = false,
                                        EditCallback = this.ShowEditName
                                    };
                                    pList.Add(shopListUrl);   
                                }
                            }
                        }
                        #endregion 

                        // The plan and all its settings are appended as one batch after the
                        // group's batch and before any creative of the plan.
                        tSource.AddRange(pList, NotifyCollectionChangedAction.Reset);

                        this.lSource_Filter.AddRange(pList);

                        #region 广告
                        // Creatives are read per plan. For each idea row, an empty
                        // CreativeMaterialMode selects the custom-creative branch and any other
                        // value selects the programmatic branch.
                        var iReader = this.GetIdeaReader(MyConvert.ToLong((string)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId]));

                        // 添加广告列表节点
                        foreach (var iItem in iReader.Read())
                        {
                            #region 创意匹配
                            // The branch is decided on the ToString text of the column, so only an
                            // empty string selects the custom branch.
                            var CreativeMaterialMode = iItem[PlanIdea.CreativeMaterialMode];
                            var iList = new HashSet<NewCopyDataItem>();
                            if (string.IsNullOrEmpty(CreativeMaterialMode.ToString()))
                            {
                                #region 有创意
                                // Title items are read by the plan id. Each one becomes a level-3
                                // Idea node under the plan, possibly followed by a component node.
                                foreach (var titleItem in this.GetIdeaItem(MyConvert.ToLong((string)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId])).Read())
                                {
                                    // 创意方案
                                    var uInfo = new IdeaTitleModel();
                                    // The title's word ids are stored as a JSON array of longs.
                                    uInfo.Title = (string)titleItem[IdeaList.Title];
                                    uInfo.WordIds = MyJson.Deserialize<List<long>>((string)titleItem[Prilarix.Data.V3.TouTiao.Idea.CreativeWordIds]);

                                    // Source and target refer to the same IdeaTitleModel instance,
                                    // so a change made to that object is seen from both sides. The
                                    // idea id is the MaterialId.
                                    var uItem = new NewCopyDataItem
                                    {
                                        ParentKey = pListItem.Key,
                                        Filed = ENewCopyField.Idea,
                                        Level = 3,
                                        ShowSelect = true,
                                        EditType = ENewCopyEditType.Default,
                                        MatchStatus = ENewCopyMatchStatus.Success,
                                        PublishStatus = ENewCopyPublishStatus.Unknown,
                                        SourceValue = new NewCopyIdeaTitleValue
                                        {
                                            Value = uInfo,
                                            MaterialId = (long)titleItem[Prilarix.Data.V3.TouTiao.Idea.IdeaId],
                                        },
                                        TargetValue = new NewCopyIdeaTitleValue
                                        {
                                            Value = uInfo,
                                            MaterialId = (long)titleItem[Prilarix.Data.V3.TouTiao.Idea.IdeaId],
                                        },
                                        ExpandedChangedCallback = this.ExpandSubTree,
                                        IsExpanded = true,
                                        EditCallback = this.Edit_IdeaTitle
                                    };

                                    iList.Add(uItem);

                                    #region 组件匹配
                                    // Only the first component in the idea's component list is
                                    // looked up and copied; any further entries are ignored.
                                    var ComponentInfo = MyJson.Deserialize<List<ComponentMaterials>>(titleItem[Prilarix.Data.V3.TouTiao.Idea.ComponentInfo]);
                                    if (ComponentInfo != null && ComponentInfo.Count > 0)
                                    {
                                        ENewCopyMatchStatus Status = ENewCopyMatchStatus.Fail;

                                        string ToolTip = "组件匹配失败";

                                        // _component stays an empty ComponentItem unless source
                                        // and target are the same account, in which case it
                                        // becomes the component that was looked up.
                                        ComponentItem _component = new ComponentItem();
                                        ComponentItem component = new ComponentItem()
                                        {
                                            ComponentId = ComponentInfo?.First()?.ComponentId
                                        };

                                        var c_AdOwner = this.m_SourceAdvertiserId;
                                        var component_reader = new QuaveNor.Toutiao.AssetsList()
                                        {
                                            Id = ComponentInfo?.First()?.ComponentId
                                        };

                                        // The component name is fetched from the source
                                        // advertiser's assets, filtered by component id. With no
                                        // result, component.Name stays null in the source column.
                                        var componentCopys = QuaveNor.Toutiao.Assets.List(c_AdOwner, component_reader);
                                        if (componentCopys.Datas != null && componentCopys.Datas.Length > 0)
                                        {
                                            component.Name = componentCopys.Datas[0].ComponentName;
                                        }

                                        // Components match only within one account. Across
                                        // accounts the node is Fail and its target is the empty
                                        // ComponentItem, left for Edit_Component.
                                        if (this.m_SourceAdvertiserId == this.m_TargetAdvertiserId)
                                        {
                                            Status = ENewCopyMatchStatus.Success;
                                            ToolTip = "组件匹配";
                                            _component = component;
                                        }

                                        // Component nodes sit at level 4 under the idea title
                                        // node, not under the plan.
                                        var newComponent = new NewCopyDataItem
                                        {
                                            ParentKey = uItem.Key,
                                            Filed = ENewCopyField.Component,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.Default,
                                            MatchStatus = Status,
                                            MatchStatusToolTip = ToolTip,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                            SourceValue = new NewCopyTextValue
                                            {
                                                Value = component.Name,
                                                MaterialId = (long)titleItem[Prilarix.Data.V3.TouTiao.Idea.IdeaId],
                                            },
                                            TargetValue = new NewCopyComponentValue
                                            {
                                                Value = _component,
                                                MaterialId = (long)titleItem[Prilarix.Data.V3.TouTiao.Idea.IdeaId],
                                            },
                                            ExpandedChangedCallback = this.ExpandSubTree,
                                            IsExpanded = false,
                                            EditCallback = this.Edit_Component
                                        };
                                        iList.Add(newComponent);
                                    }
                                    #endregion
                                }
                                #endregion 
                            }

                            else
                            {
                                #region 程序化
                                // The programmatic branch takes the first programmatic idea row of
                                // the plan. First() throws InvalidOperationException if there is
                                // none.
                                var iInfo = this.GetProIdeaItem(MyConvert.ToLong((string)pItem[Prilarix.Data.V3.TouTiao.Plan.PlanId])).Read().First();

                                var uInfo = new IdeaTitleModel();
                                uInfo.TitleList = new Dictionary<string, List<long>>();
                                // The title is the text before the first comma of the
                                // IdeaMaterialsCount column; for example, a value "a,b" gives "a",
                                // and a value with no comma is used whole.
                                uInfo.Title = iInfo[PlanIdea.IdeaMaterialsCount].ToString().Split(new char[] { ',' })?.First();

                                // All titles for the plan are read from the title list table in
                                // the source advertiser's database, keyed by the plan id taken
                                // from the programmatic row.
                                var command = From(PlanIdeaTitleList.Table).Select(PlanIdeaTitleList.Title, PlanIdeaTitleList.CreativeWordIds)
                                .Where(PlanIdeaTitleList.PlanId == MyConvert.ToLong((string)iInfo[PlanIdea.PlanId]));

                                //循环获取标题列表
                                var adProIdeaIdTitleList = command.ExecuteDataReader(this.m_SourceAdvertiserId.GetDBIndex()).Read();

                                foreach (var titleList in adProIdeaIdTitleList)
                                {
                                    // Titles become dictionary keys, so a repeated title makes Add
                                    // throw ArgumentException. Each title maps to its own word id
                                    // list.
                                    uInfo.TitleList.Add(titleList[PlanIdeaTitleList.Title].ToString(), MyJson.Deserialize<List<long>>(titleList[PlanIdeaTitleList.CreativeWordIds], new List<long>()));
                                }

                                // Unlike custom titles, this node uses the plan id as MaterialId
                                // and Edit_IdeaTitle_D as its callback. As there, source and
                                // target share one uInfo instance.
                                var title = new NewCopyDataItem
                                {
                                    ParentKey = pListItem.Key,
                                    Filed = ENewCopyField.Idea,
                                    Level = 3,
                                    ShowSelect = true,
                                    SelectedEnable = true,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    SourceValue = new NewCopyIdeaTitleValue
                                    {
                                        Value = uInfo,
                                        MaterialId = (long)iInfo[PlanIdea.PlanId],
                                    },
                                    TargetValue = new NewCopyIdeaTitleValue
                                    {
                                        Value = uInfo,
                                        MaterialId = (long)iInfo[PlanIdea.PlanId],
                                    },
                                    ExpandedChangedCallback = this.ExpandSubTree,
                                    IsExpanded = true,
                                    EditCallback = this.Edit_IdeaTitle_D
                                };
                                iList.Add(title);

                                #region 程序化组件
                                // Components of a programmatic creative use the same first-entry
                                // lookup and same-account rule as custom ones.
                                var ComponentInfo = MyJson.Deserialize<List<ComponentMaterials>>(iInfo[PlanIdea.ComponentInfo]);
                                if (ComponentInfo != null && ComponentInfo.Count > 0)
                                {
                                    ENewCopyMatchStatus Status = ENewCopyMatchStatus.Fail;

                                    string ToolTip = "组件匹配失败";

                                    ComponentItem _component = new ComponentItem();
                                    ComponentItem component = new ComponentItem()
                                    {
                                        ComponentId = ComponentInfo?.First()?.ComponentId
                                    };

                                    var c_AdOwner = this.m_SourceAdvertiserId;
                                    var component_reader = new QuaveNor.Toutiao.AssetsList()
                                    {
                                        Id = ComponentInfo?.First()?.ComponentId
                                    };
                                    var componentCopys = QuaveNor.Toutiao.Assets.List(c_AdOwner, component_reader);
                                    if (componentCopys.Datas != null && componentCopys.Datas.Length > 0)
                                    {
                                        component.Name = componentCopys.Datas[0].ComponentName;
                                    }

                                    if (this.m_SourceAdvertiserId == this.m_TargetAdvertiserId)
                                    {
                                        Status = ENewCopyMatchStatus.Success;
                                        ToolTip = "组件匹配";
                                        _component = component;
                                    }

                                    // The node is parented to the programmatic title node, and its
                                    // MaterialId comes from the current idea row's PlanId column.
                                    var newComponent = new NewCopyDataItem
                                    {
                                        ParentKey = title.Key,
                                        Filed = ENewCopyField.Component,
                                        Level = 4,
                                        ShowSelect = false,
                                        EditType = ENewCopyEditType.Default,
                                        MatchStatus = Status,
                                        MatchStatusToolTip = ToolTip,
                                        PublishStatus = ENewCopyPublishStatus.Unknown,
                                        SourceValue = new NewCopyTextValue
                                        {
                                            Value = component.Name,
                                            MaterialId = (long)iItem[PlanIdea.PlanId],
                                        },
                                        TargetValue = new NewCopyComponentValue
                                        {
                                            Value = _component,
                                            MaterialId = (long)iItem[PlanIdea.PlanId],
                                        },
                                        ExpandedChangedCallback = this.ExpandSubTree,
                                        IsExpanded = false,
                                        EditCallback = this.Edit_Component
                                    };
                                    iList.Add(newComponent);
                                }

                                #endregion
                                #endregion
                            }

                            #endregion

                            // 加入根级集合
                            tSource.AddRange(iList, NotifyCollectionChangedAction.Reset);

                            // Each idea row's batch is appended as soon as it is built, so
                            // creatives follow their plan's batch in tSource.
                            this.lSource_Filter.AddRange(iList);
                        }
                    }
                                    #endregion
                }
                // After every group has been read, tSource_Demo is cleared and refilled from
                // tSource on the UI thread, receiving the whole accumulated tree in one Reset.
                InvokeHelper.Invoke(() =>
                {
                    this.tSource_Demo.Clear();
                    this.tSource_Demo.AddRange(tSource, NotifyCollectionChangedAction.Reset);
                });
                // Loading(false) is called from the background thread once InvokeHelper.Invoke has
                // returned.
                this.Loading(false);
            });
        }
    }
}
