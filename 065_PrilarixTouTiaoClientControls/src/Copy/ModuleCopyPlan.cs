/*
 * Keeps the copy-plan row's source and target data and the two steps the copy flow relies on.
 * SetValue loads a source plan into the source labels, then on a pool thread loads its creatives
 * and adds one child row per creative or one row for the whole creative. GetValue reads the status
 * icons and the Tags of the target text blocks, which the edit dialogs fill, and turns them into
 * the plan edit to submit. SourceAccountId, SourcePlanId and TarAccountId are read during loading
 * and by the child rows, so they must be set before SetValue.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;

namespace Prilarix.TouTiao.Client.Controls.Copy
{
    using QuaveNor.Toutiao;
    public partial class ModuleCopyPlan : Interface.IResultFilter<PlanEdit>
    {
        #region 同步操作
        /// <summary>
        /// 推广目的-更改请求
        /// </summary>
        public event Action<bool, string> LinkChangedEvent;

        /// <summary>
        /// 应用下载-更改请求
        /// </summary>
        public event Action<bool, string> DownloadLinkChangedEvent;
        #endregion

        #region 基础数据
        /// <summary>
        /// 原计划数据
        /// </summary>
        private PlanEdit _planEdit;

        /// <summary>
        /// 是否由创意选中触发计划选中
        /// </summary>
        private bool isIdeaChecking;

        /// <summary>
        /// 原账户ID
        /// </summary>
        public long SourceAccountId { get; set; } = 0;
        /// <summary>
        /// 原账户组ID
        /// </summary>
        public long SourceGroupId { get; set; } = 0;
        /// <summary>
        /// 原广告组名称
        /// </summary>
        public string SourceGroupName { get; set; }

        /// <summary>
        /// 原广告计划ID
        /// </summary>
        public long SourcePlanId { get; set; } = 0;
        /// <summary>
        /// 原广告计划名称
        /// </summary>
        public string SourcePlanName { get; set; }
        /// <summary>
        /// 落地页
        /// </summary>
        public string SourceUrl { get; set; }
        /// <summary>
        /// 原定向包名称
        /// </summary>
        private string PlanAppName { get; set; }
        /// <summary>
        /// 目标定向包ID
        /// </summary>
        private long TarTargetPackageId { get; set; }
        /// <summary>
        /// 自定义人群包-包含-人群ID
        /// </summary>
        private List<long> CustomIncludeAudienceIds { get; set; }
        /// <summary>
        /// 自定义人群包-排除-人群ID
        /// </summary>
        private List<long> CustomExcludeAudienceIds { get; set; }
        /// <summary>
        /// 目标校验ID
        /// </summary>
        private long TarCheckId { get; set; }
        /// <summary>
        /// 自定义人群包-包含-人群名称
        /// </summary>
        public List<string> customaudienceInname { get; set; } = null;
        /// <summary>
        /// 自定义人群包-排除-人群名称
        /// </summary>
        public List<string> customaudienceExname { get; set; } = null;

        /// <summary>
        /// 目标账户ID
        /// </summary>
        public long TarAccountId { get; set; } = 0;
        /// <summary>
        /// 目标账户组ID
        /// </summary>
        public long TarGroupId { get; set; } = 0;
        /// <summary>
        /// 目标计划ID
        /// </summary>
        public long TarPlanId { get; set; } = 0;
        /// <summary>
        /// 着陆页类型
        /// </summary>
        private ELandingType LandingType { get; set; } = 0;

        #endregion

        #region 创意标签
        /// <summary>
        /// 目标创意标签
        /// </summary>
        public ModelIdeaCopy TarIdeaLable { get; set; } = new ModelIdeaCopy();

        #endregion

        #region 是否发布
        /// <summary>
        /// 是否发布广告计划（否则只复制广告计划）
        /// </summary>
        public bool IsPublish { get; set; } = false;

        /// <summary>
        /// 是否选中发布
        /// </summary>
        public bool IsPublishChecked { get; set; } = false;
        #endregion /
        #region ResultFilter
        /// <summary>
        /// Created empty in the constructor; the Result property exposes it, and only this class
        /// can replace it.
        /// </summary>
        private Result<PlanEdit> _result;
        /// <summary>
        /// 计划Edit
        /// </summary>
        public Result<PlanEdit> Result { get => _result; private set => _result = value; }

        /// <summary>
        /// Returns the plan edit through the filter interface; all checking and assembly happen in
        /// GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取计划Edit
        /// </summary>
        /// <returns></returns>
        public Result<PlanEdit> GetValue()
        {
            //如果已经创建计划，则直接返回
            if (TarPlanId > 0)
            {
                // A target plan id above zero means the plan already exists on the target side, so
                // no checks run and this success carries null data.
                return Result.Success(null);
            }
            //计划宇创意均有错误！不执行。
            string planName = JwTextBlock_Target_PlanName.Text;
            // Each status icon keeps its ECopyLocalStatus as a number in Tag; a missing or
            // non-numeric Tag becomes 0 and passes only if 0 is Sucessed or Warn. The name check
            // runs first, then the link check, and the first failing check returns.
            ECopyLocalStatus state = (ECopyLocalStatus)MyConvert.ToInt(Image_State_PlanName.Tag, 0);
            if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
            {
                // The failure text names the plan and appends the icon's tooltip, which adds
                // nothing when the tooltip is null.
                return Result.Fail("计划[" + planName + "]未能验证通过，[" + Image_State_PlanName.ToolTip?.ToString());
            }
            state = (ECopyLocalStatus)MyConvert.ToInt(Image_State_PlanLink.Tag, 0);
            if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
            {
                return Result.Fail("计划[" + planName + "]未能验证通过，[" + Image_State_PlanLink.ToolTip?.ToString());
            }
            // A negative target package id lets the package icon decide; otherwise the audience
            // icons are checked, each only when the source plan had custom audiences of that kind,
            // so a plan without them skips both checks.
            if (TarTargetPackageId < 0)
            {
                state = (ECopyLocalStatus)MyConvert.ToInt(Image_State_PlanTargetPackage.Tag, 0);
                if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                {
                    return Result.Fail("计划[" + planName + "]未能验证通过，[" + Image_State_PlanTargetPackage.ToolTip?.ToString());
                }
            }
            else
            {
                // The audience id lists are created in the constructor and SetValue only replaces
                // them with filtered lists, so they are never null here.
                if (CustomIncludeAudienceIds.Count > 0)
                {
                    state = (ECopyLocalStatus)MyConvert.ToInt(Image_State_Audiences.Tag, 0);
                    if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                    {
                        return Result.Fail("计划[" + planName + "]未能验证通过，[" + Image_State_Audiences.ToolTip?.ToString());
                    }
                }
                if (CustomExcludeAudienceIds.Count > 0)
                {
                    state = (ECopyLocalStatus)MyConvert.ToInt(Image_State_AudiencesExcept.Tag, 0);
                    if (state != ECopyLocalStatus.Sucessed && state != ECopyLocalStatus.Warn)
                    {
                        return Result.Fail("计划[" + planName + "]未能验证通过，[" + Image_State_AudiencesExcept.ToolTip?.ToString());
                    }
                }
            }

            //创意标签
            TarIdeaLable = JwTextBlock_Target_IdeaLabel.Tag as ModelIdeaCopy;

            //定向包
            long planTargetPackageId = 0;
            // Both lists start empty and stay empty whenever a target package is chosen, so the
            // result never carries a package and custom audiences together.
            List<long> customincludeAudiences = new List<long>();
            List<long> customexcludeAudiences = new List<long>();

            // The target package text keeps the chosen package id in Tag. For example, Tag 123
            // gives package 123 and empty audience lists, while a null or 0 Tag gives package 0
            // and the audiences picked in the include and exclude dialogs.
            long temp = MyConvert.ToLong(JwTextBlock_Target_PlanTargetPackage.Tag, 0);
            if (temp > 0)
            {
                planTargetPackageId = temp;
            }
            else
            {
                //自定义人群定向包
                List<long> temp1 = JwTextBlock_Target_Audiences.Tag as List<long>;
                // The audience dialogs store a List<long> in Tag; any other Tag, or none, adds no
                // ids. The ids are copied, so later changes to the Tag list do not reach the
                // result.
                if (temp1 != null && temp1.Count > 0)
                {
                    foreach (long customincludeAudience in temp1)
                    {
                        customincludeAudiences.Add(customincludeAudience);
                    }
                }
                List<long> temp2 = JwTextBlock_Target_AudiencesExcept.Tag as List<long>;
                if (temp2 != null && temp2.Count > 0)
                {
                    foreach (long customexcludeAudience in temp2)
                    {
                        customexcludeAudiences.Add(customexcludeAudience);
                    }
                }
            }
            //最终参数
            PlanEdit planCopyPara = new PlanEdit();
            //基础数据
            planCopyPara = _planEdit;
            //id
            planCopyPara.PlanId = _planEdit.PlanId;
            //获取计划名称
            planCopyPara.PlanName = JwTextBlock_Target_PlanName.Text.Trim();
            //获取定向包
            planCopyPara.AudiencePackageId = planTargetPackageId;
            //自定义人群包-包含
            planCopyPara.RetargetingTagsInclude = customincludeAudiences.ToList();
            //自定义排除人群包
            planCopyPara.RetargetingTagsExclude = customexcludeAudiences.ToList();

            //返回数据
            return Result.Success(planCopyPara);

        }
        #endregion

        #region SetValue
        /// <summary>
        /// Loads a source plan: hides the edit controls, clears the target column, fills the source
        /// labels from the plan and the database, then reloads the creative rows on a pool thread.
        /// </summary>
        public void SetValue(PlanEdit data)
        {
            // The edit buttons and icons stay hidden until SetTargetGroup enables them.
            SetEnable(false);
            //设置源数据
            _planEdit = data;
            //清空目标数据
            ClearTarget();
            JwTextBlock_Source_PlanName.Text = _planEdit.PlanName;
            //检查着陆页类型
            int? appTypeNew = CopyPlanHelper.GetLandingType(data.AccountId, data.PlanId);
            //记录着陆页类型
            LandingType = (ELandingType)MyConvert.ToNullableInt(appTypeNew).GetValueOrDefault();
            // No download type, or NO_DOWNLOAD, hides the target promotion link row.
            if (data.DownloadType == null || data.DownloadType == EDownloadType.NO_DOWNLOAD)
            {
                //隐藏推广目的
                JwTextBlock_Target_PlanElLink.Visibility = Visibility.Collapsed;
            }
            //设置落地页
            if (data.DownloadUrl != null && data.DownloadUrl != "")
            {
                string appName = string.Empty;
                // The app name is looked up by exact download URL in the database picked by the
                // plan's account, so AccountId must have a value here. When several rows match,
                // the last one read wins.
                Command command = MaterialAppManagement.Select(MaterialAppManagement.AppName);
                command.WhereBuilder = (WhereBuilder)(MaterialAppManagement.DownloadUrl == data.DownloadUrl);
                foreach (DataReaderItem item in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(data.AccountId.Value)).Read())
                {
                    appName = item[MaterialAppManagement.AppName].ToString();
                }
                // With no matching app name, the raw URL is shown instead.
                if (string.IsNullOrEmpty(appName))
                {
                    JwTextBlock_Source_PlanDownloadLink.Text = data.DownloadUrl;
                }
                else
                {
                    JwTextBlock_Source_PlanDownloadLink.Text = appName;
                }
            }
            else
            {
                // A missing or empty download URL hides the target download link row.
                JwTextBlock_Target_PlanDlLink.Visibility = Visibility.Collapsed;
            }
            //设置转化名称
            if ((data.ExternalAction != null) || (data.ExternalActions != null)
                || (data.DeepExternalAction != null) || (data.ConvertId != null))
            {
                // adtype keeps its default unless ExternalAction or the first ExternalActions
                // entry sets it; it is shown only in the fallback below.
                EConvType adtype = default(EConvType);
                //调用api转化
                if (data.ExternalAction != null)
                {
                    adtype = data.ExternalAction.Value;
                }
                else if (data.ExternalActions != null && data.ExternalActions.Count > 0)
                {
                    // Only the first listed action names the conversion type.
                    adtype = EnumHelper.Parse<EConvType>(data.ExternalActions[0]);
                }
                else if (data.ConvertId != null)
                {
                    // With only a ConvertId, the conversion name comes from the database, and the
                    // last non-empty name read wins.
                    foreach (DataReaderItem item in CopyPlanHelper.GetConvertById(data.AccountId, data.ConvertId).Read())
                    {
                        if (!string.IsNullOrEmpty((string)item[MaterialToolsAdConvert.Name]))
                        {
                            JwTextBlock_Source_AdConvert.Text = item[MaterialToolsAdConvert.Name].ToString();
                        }
                    }
                }
                // The label is replaced only while it still holds the placeholder text and the
                // plan has no ConvertId. For a plan that sets only DeepExternalAction, this shows
                // the description of the default type.
                if (JwTextBlock_Source_AdConvert.Text == "拟创建转化目标")
                {
                    if (data.ConvertId == null)
                    {
                        JwTextBlock_Source_AdConvert.Text = adtype.ToDesc();
                    }
                }
            }
            //资产
            if (data.AssetIds != null && data.AssetIds.Count > 0)
            {
                // The asset row is shown only when the plan lists at least one asset id.
                JwTextBlock_Asset.Visibility = Visibility.Visible;
            }
            else
            {
                JwTextBlock_Asset.Visibility = Visibility.Collapsed;
            }
            //检查定向包
            long AudiencePackageId = 0;
            // A null package id counts as 0. A positive id shows the package name and hides both
            // custom audience rows; otherwise the package row is hidden and the retargeting tags
            // are shown.
            if (_planEdit.AudiencePackageId != null)
            {
                AudiencePackageId = (long)_planEdit.AudiencePackageId;
            }
            if (AudiencePackageId > 0)
            {
                //获取定向包名称
                PlanAppName = CopyPlanHelper.GetAudiencePackageName(SourceAccountId, AudiencePackageId, null);
                // The package name is looked up with SourceAccountId, not with the plan's own
                // AccountId.
                JwTextBlock_Source_PlanTargetPackage.Text = PlanAppName;
                //隐藏自定义人群定向包
                DockPanel_Audiences.Visibility = Visibility.Collapsed;
                DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
            }
            else
            {
                //隐藏计划定向包
                DockPanel_TargetPackage.Visibility = Visibility.Collapsed;
                //自定义人群包-包含
                if (_planEdit.RetargetingTagsInclude != null && _planEdit.RetargetingTagsInclude.Count() > 0)
                {
                    List<long> list = new List<long>();
                    foreach (long RetargetingTagsInclude in _planEdit.RetargetingTagsInclude)
                    {
                        list.Add(RetargetingTagsInclude);
                    }
                    if (list.Count > 0)
                    {
                        // Only positive ids are kept, so [5, 0, -1, 7] becomes [5, 7]. The
                        // filtered list becomes CustomIncludeAudienceIds, which GetValue uses to
                        // decide whether the include icon must pass.
                        List<long> temp = new List<long>();
                        foreach (long tx in list)
                        {
                            if (tx > 0)
                            {
                                temp.Add(tx);
                            }
                        }
                        CustomIncludeAudienceIds = temp;
                        // Names are looked up on the source account and shown comma-joined.
                        customaudienceInname = CopyPlanHelper.GetAudienceNames(SourceAccountId, temp);
                        JwTextBlock_Source_Audences.Text = string.Join(",", customaudienceInname.ToArray());
                    }
                    else
                    {
                        //没有包含自定义的定向人群包 隐藏
                        DockPanel_Audiences.Visibility = Visibility.Collapsed;
                    }
                }
                //自定义人群包-排除
                if (_planEdit.RetargetingTagsExclude != null && _planEdit.RetargetingTagsExclude.Count() > 0)
                {
                    List<long> list = new List<long>();
                    foreach (long RetargetingTagsExclude in _planEdit.RetargetingTagsExclude)
                    {
                        list.Add(RetargetingTagsExclude);
                    }
                    if (list.Count > 0)
                    {
                        List<long> temp = new List<long>();
                        foreach (long tx in list)
                        {
                            if (tx > 0)
                            {
                                temp.Add(tx);
                            }
                        }
                        // The excluded ids are filtered the same way; CustomExcludeAudienceIds
                        // then makes GetValue check the exclude icon.
                        CustomExcludeAudienceIds = temp;
                        customaudienceExname = CopyPlanHelper.GetAudienceNames(SourceAccountId, temp);
                        JwTextBlock_Source_AudiencesExcept.Text = string.Join(",", customaudienceExname.ToArray());
                    }
                    else
                    {
                        //没有排除自定义的定向人群包 隐藏
                        DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // With no excluded tags, the exclude row is hidden, and the include row is
                    // hidden too when there are no included tags either.
                    if (_planEdit.RetargetingTagsInclude == null || _planEdit.RetargetingTagsInclude.Count() == 0)
                    {
                        DockPanel_Audiences.Visibility = Visibility.Collapsed;
                    }
                    DockPanel_AudiencesExcept.Visibility = Visibility.Collapsed;
                }
            }
            // Creatives load on a pool thread. Every control change inside goes back through
            // InvokeHelper.Invoke on StackPanel_Child, because WPF controls may only be touched on
            // their own thread.
            ThreadHelper.Pool(() =>
            {
                //清空创意
                InvokeHelper.Invoke(() =>
                {
                    // Old rows are removed first, so calling SetValue again does not stack rows
                    // from the previous plan.
                    StackPanel_Child.Children.Clear();
                }, StackPanel_Child, true);
                //是否存在已复制创意
                bool isExist = BIdea.GetPlanIdByIdea(SourceAccountId, SourcePlanId);
                //获取原计划创意列表
                List<CustomCreativeList> creativeList = CopyPlanHelper.GetCreativeList(SourceAccountId, SourcePlanId, 0);
                //获取原计划创意
                List<IdeaEdit> creatives = CopyPlanHelper.GetIdeas(SourceAccountId, SourcePlanId, isExist, 0);

                // Without creatives, the source tag label shows an empty ModelIdeaCopy.
                ModelIdeaCopy temper = new ModelIdeaCopy();
                // The tag is taken from creatives[0], and only when creatives is not empty.
                if (creatives.Count > 0)
                {
                    // The creative tag comes only from the first creative's third industry id and
                    // keywords; its display name is looked up on the source account.
                    int? thirdIndustryId = (int?)creatives[0].ThirdIndustryId;
                    string[] adKeyWords = creatives[0].AdKeywords?.ToArray();
                    string thirdIndustryName = (CopyPlanHelper.GetIdeaTagName(SourceAccountId, thirdIndustryId == null ? (long?)null : thirdIndustryId, adKeyWords != null ? adKeyWords.ToList() : null));
                    temper = new ModelIdeaCopy
                    {
                        adKeywords = adKeyWords != null ? adKeyWords.ToList() : null,
                        thirdIndustryId = thirdIndustryId,
                        Descript = thirdIndustryName
                    };
                }
                InvokeHelper.Invoke(() =>
                {
                    JwTextBlock_Source_IdeaLabel.Text = temper.Descript;
                    // The source label's Tag holds the tag for display; GetValue reads the target
                    // label's Tag instead, and anything there other than a ModelIdeaCopy becomes
                    // null.
                    JwTextBlock_Source_IdeaLabel.Tag = temper;

                    //设置创意
                    if (creatives.Count > 0)
                    {
                        //设置落地页-链接
                        if (string.IsNullOrEmpty(creatives[0].AdData.ExternalUrl) && string.IsNullOrEmpty(creatives[0].AdData.WebUrl))
                        {
                            JwTextBlock_Target_IdeaDlLink.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            // ExternalUrl wins over WebUrl. With ExternalUrl empty and WebUrl set,
                            // WebUrl is shown and also kept in SourceUrl.
                            JwTextBlock_Source_IdeaDownloadLink.Text = SourceUrl = (!string.IsNullOrEmpty(creatives[0].AdData.ExternalUrl) ? creatives[0].AdData.ExternalUrl : creatives[0].AdData.WebUrl);
                        }

                        // Without a material mode, each entry in CreativeList becomes its own
                        // ModuleCopyIdea row; with one, the whole creative becomes a single
                        // ModuleCopyProIdea row.
                        if (creatives[0].CreativeMaterialMode == null)
                        {
                            foreach (var creative in creatives[0].CreativeList)
                            {
                                // Each row gets the source ids and the target account, plus the
                                // first component material's id, or null when there are none.
                                ModuleCopyIdea moduleIdeaCopy = new ModuleCopyIdea
                                {
                                    SourceAccountId = SourceAccountId,
                                    SourcePlanId = SourcePlanId,
                                    SourceIdeaId = creative.CreativeId.GetValueOrDefault(),
                                    TarAccountId = TarAccountId,
                                    SourceComponentId = (creative.ComponentMaterials == null || creative.ComponentMaterials.Length == 0 ? null : creative.ComponentMaterials[0].ComponentId)
                                };
                                moduleIdeaCopy.SetValue(creative);
                                // Subscribing each row's checkbox lets a creative check reach this
                                // control's handler.
                                moduleIdeaCopy.JwCheckBox_Idea.Checked += JwCheckBox_Idea_Checked;
                                StackPanel_Child.Children.Add(moduleIdeaCopy);
                            }
                        }
                        else
                        {
                            // The component id is taken from the first ComponentInfo entry, or
                            // null when that list is missing or empty.
                            ModuleCopyProIdea moduleIdeaCopy = new ModuleCopyProIdea
                            {
                                SourceAccountId = SourceAccountId,
                                SourcePlanId = SourcePlanId,
                                TarAccountId = TarAccountId,
                                SourceComponentId = (creatives[0].AdData.ComponentInfo == null ||
                                 creatives[0].AdData.ComponentInfo.Count <= 0 ? null : creatives[0].AdData.ComponentInfo[0].ComponentId)
                            };
                            moduleIdeaCopy.SetValue(creatives[0].Creative); moduleIdeaCopy.JwCheckBox_Idea.Checked += JwCheckBox_Idea_Checked;
                            StackPanel_Child.Children.Add(moduleIdeaCopy);
                        }
                    }
                    else
                    {
                        // With no creatives there is no creative link to edit, so that target row
                        // is hidden.
                        JwTextBlock_Target_IdeaDlLink.Visibility = Visibility.Collapsed;
                    }
                }, StackPanel_Child, true);
            }, "查询原计划创意");
        }

        #endregion

        #region 目标计划检查数据
        /// <summary>
        /// 目标计划检查数据
        /// </summary>
        private class ModuleCopyPlanObject
        {
            /// <summary>
            /// 目标广告组中已存在的同名计划ID
            /// </summary>
            internal long ExistPlanId { get; set; }
            /// <summary>
            /// 校验ID
            /// </summary>
            internal long CheckId { get; set; }
            /// <summary>
            /// 目标定向包ID
            /// </summary>
            internal long TargetPackageId { get; set; }
            /// <summary>
            /// 自定义人群包-包含-人群ID
            /// </summary>
            internal List<long> IncludeAudienceIds { get; set; }
            /// <summary>
            /// 自定义人群包-排除-人群ID
            /// </summary>
            internal List<long> ExcludeAudienceIds { get; set; }
        }
        #endregion
    }
}
