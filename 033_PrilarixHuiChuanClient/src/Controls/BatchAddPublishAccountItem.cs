/*
 * Represents one row of a batch publishing grid: an account together with the group, plan and idea
 * settings chosen for it, exposed as bindable properties. Read-only properties turn the chosen
 * strategy, target template, app, audiences and ideas into display text and into "missing" flags.
 * ValidLocal checks those flags and reports the outcome through SetStatus. GetGroupEdit,
 * GetPlanEdit and GetIdeaEdit then map the row into request models. GetPlanEdit needs a group id
 * and GetIdeaEdit needs a plan id and a group id, so the group and plan must already have ids
 * before the later models are built. GetCopy clones a row under a new key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 批量发布账户行情
    /// </summary>
    public class BatchAddPublishAccountItem : Prilarix.ExControl.ExGridLiteItem
    {
        #region 基本属性
        /// <summary>
        /// 主键唯一标识不变
        /// </summary>
        public string Guid { get; } = MyGuid.NewGuid();

        /// <summary>
        /// Holds an EBachAddState value as an int; SetStatus writes it through the property so
        /// change notification fires.
        /// </summary>
        private int status;
        /// <summary>
        /// 发布状态  BachAddState
        /// </summary>
        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                // Bound grid cells refresh only because of the notification raised after this
                // write; assigning the field directly would leave the state column stale.
                status = value;
                NotifyPropertyChanged(nameof(Status));
            }
        }

        private string vStatus;
        /// <summary>
        /// 发布状态显示信息
        /// </summary>
        public string VStatus
        {
            get
            {
                return vStatus;
            }
            set
            {
                // Set together with Status by SetStatus; an empty string clears any earlier error
                // text.
                vStatus = value;
                NotifyPropertyChanged(nameof(VStatus));
            }
        }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 计划Id（已发布计划复制时使用）
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 推广组名
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 推广目的
        /// </summary>
        public EObjectiveType ObjectiveType { get; set; }

        /// <summary>
        /// 当前表述是否为可以使用的ID
        /// </summary>
        public bool IsValidGroup
        {
            get
            {
                // GroupId defaults to 0, so a row counts as having a usable group only after a
                // positive id is assigned.
                return GroupId>0;
            }
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName { get; set; } 
         

        /// <summary>
        /// 安卓、IOS App 推广渠道
        /// </summary>
        public ModuleAndroidIOSAppItem AppItem { get; set; }

        /// <summary>
        /// 安卓、IOS App 推广渠道
        /// </summary>
        public string AndriodIOSApp
        {
            get
            {
                if (AppItem != null)
                {
                    return AppItem.appName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 当前是否缺少 Android/iOS app（为 true 表示未设置应用）
        /// </summary>
        public bool IsValidAndriodIOSApp
        {
            get
            {
                // Returns true when no app is set, meaning "missing"; ValidLocal treats true as an
                // error for app objectives.
                if (AppItem==null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 计划策略
        /// </summary>
        public BatchAddRuleStrategyGridItem Strategy { get; set; }
 
        /// <summary>
        /// 计划策略名称
        /// </summary>
        public string StrategyName
        {
            get
            {
                if (Strategy!=null)
                {
                    return Strategy.PlanStrategyName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 统计链接
        /// </summary>
        public string LinkUrl
        {
            get
            {
                if (Strategy == null)
                {
                    return string.Empty ;
                }
                // When a site is selected, the site name stands in for the link, so IsValidLinkUrl
                // then checks only the site name and ignores Strategy.Link.
                if (Strategy.SiteId.HasValue)
                {
                    return Strategy.SiteName;
                }
                return Strategy.Link;
            }
        }

        /// <summary>
        /// app链接
        /// </summary>
        public string SchemeUrl
        {
            get
            {
                if (Strategy == null)
                {
                    return "";
                }
                if (Strategy.SchemeUrl != null || Strategy.SchemeUrl != "")
                {
                    return Strategy.SchemeUrl;
                }
                return "";
            }
            set
            {
                // Writes straight into Strategy, so it requires a non-null Strategy.
                Strategy.SchemeUrl = value;
            }
        }
        public string ExposureMonitorUrl
        {
            get
            {
                // The exposure monitor url lives only on the first idea; with no ideas the getter
                // returns an empty string.
                if (IdeaList == null || IdeaList.Count == 0)
                {
                    return "";
                }
                if (IdeaList[0].exposureMonitorUrl != null || IdeaList[0].exposureMonitorUrl != "")
                {
                    return IdeaList[0].exposureMonitorUrl;
                }
                return "";
            }
            set
            {
                // Only the first idea is updated, and the value is dropped when there are no
                // ideas.
                if (IdeaList != null&&IdeaList.Count>0)
                {
                    IdeaList[0].exposureMonitorUrl = value;
                }
            }
        }
        /// <summary>
        /// 微信/QQ账户(类型为推广URL(0))的群组链接
        /// </summary>
        public List<UrlType> GroupTargetUrl { get; set; }

        /// <summary>
        /// 当前链接是否为空
        /// </summary>
        public bool IsValidLinkUrl
        {
            get
            {
                // True means the link is missing: null, empty or whitespace only (for example "  "
                // trims to ""), which ValidLocal reports as an error.
                return string .IsNullOrEmpty(this.LinkUrl?.Trim());
            }
        }

        /// <summary>
        /// 当前Schemeurl是否为空
        /// </summary>
        public bool IsValidSchemeUrlLinkUrl
        {
            get
            {
                // Same rule as IsValidLinkUrl, applied to the value returned by the SchemeUrl
                // getter.
                return string.IsNullOrEmpty(this.SchemeUrl?.Trim());
            }
        }

        /// <summary>
        /// 定向模板(系统推荐的或者本地的) 
        /// </summary>
        public BatchAddRuleTargetGridItem TargetTemplate { get; set; }

        /// <summary>
        /// 定向模板名称
        /// </summary>
        public string TargetName
        {
            get
            {
                if (TargetTemplate!=null)
                {
                    return TargetTemplate.TargetName;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// 定向模板行业定向
        /// </summary>
        public EAudienceTargeting? AudienceTargeting { get; set; }

        /// <summary>
        /// 选择定向行业
        /// </summary>
        public AudienceType[] Audiences { get; set; }

        /// <summary>
        /// 选择人群
        /// </summary>
        public string Audience
        {
            get
            {
                // When targeting is disabled (null or Undefined), the text is "无" whatever
                // Audiences holds.
                if (AudienceTargeting == EAudienceTargeting.Undefined || AudienceTargeting == null) 
                {
                    return "无";
                }
                string str = string.Empty;
                if (Audiences!=null&&Audiences.Length>0)
                {
                    int tCountBao = 0;
                    int tCountDong = 0;
                    // Any mode other than TypeDong counts as included. For example, three
                    // audiences with one TypeDong give tCountBao 2 and tCountDong 1, and the text
                    // "包含（2）个人群;排除（1）个人群;".
                    foreach (var item in Audiences)
                    {
                        if (AudienceType.TypeDong==item.Mode)
                        {
                            tCountDong++;
                        }
                        else
                        {
                            tCountBao++;
                        }
                    }
                    if (tCountBao>0)
                    {
                        str += "包含（" + tCountBao + "）个人群;";
                    }
                    if (tCountDong > 0)
                    {
                        str += "排除（" + tCountDong + "）个人群;";
                    }
                }
                // Targeting is enabled but no audiences are selected, so the text still falls back
                // to "无".
                if (string.IsNullOrEmpty(str))
                {
                    str = "无";
                }
                return str.Trim();
            }
        }
        /// <summary>
        /// 转化目标ID
        /// </summary>
        public long? ConvertId { get; set; }

        /// <summary>
        /// 转化目标类型
        /// </summary>
        public int? ConvertType { get; set; }

        
        /// <summary>
        /// 分类的目标类型  
        /// </summary>
        public int? DeepConvertType { get; set; }

        /// <summary>
        /// 转化目标
        /// </summary>
        public string Convert { get; set; }
         
        /// <summary>
        /// 跟踪方式
        /// </summary>
        public ETrackMode? TrackMode { get; set; }

        /// <summary>
        /// 当前是否缺少优化目标信息
        /// </summary>
        public bool IsValidConvert
        {
            get
            {
                // Without a strategy there is no optimisation target, so no conversion is reported
                // as missing.
                if (Strategy == null)
                {
                    return false;
                }
                //如果优化目标为转化量优化，
                return Strategy.OptTarget == EOptTarget.CvcOpt && string.IsNullOrEmpty(Convert);
            }
        }

        #region 推广计划单元监测创意集
        /// <summary>
        /// 创意集
        /// </summary>
        public List<IdeaGridItem> IdeaList { get; set; }
 
        /// <summary>
        /// 第一个创意的图片
        /// </summary>
        public string Image1
        {
            get
            {
                // All three image properties read only the first idea and return null when the
                // list is null or empty, so no index is taken on an empty list.
                if (IdeaCount<=0)
                {
                    return null;
                }
                return IdeaList[0].Image1;
            }
        }
        public string Image2
        {
            get
            {
                if (IdeaCount <= 0)
                {
                    return null;
                }
                return IdeaList[0].Image2;
            }
        }
        public string Image3
        {
            get
            {
                if (IdeaCount <= 0)
                {
                    return null;
                }
                return IdeaList[0].Image3;
            }
        }
        public int IdeaCount
        {
            get
            {
                // Counting a null list as zero is what lets the image getters guard with a single
                // IdeaCount check.
                if (IdeaList==null)
                {
                    return 0; 
                }
                return IdeaList.Count;
            }
        }



        /// <summary>
        /// 创意标签
        /// </summary>
        public IdeaTagItem IdeaTag { get; set; } = new IdeaTagItem();
         

        /// <summary>
        /// 创意标签的描述
        /// </summary>
        public string IdeaTagInfo
        {
            get
            {
                // IdeaTag starts as a new instance, so "不启用" appears only after it has been set to
                // null.
                if (IdeaTag==null)
                {
                    return "不启用";
                }
                return IdeaTag.Descript;
            }
        }


        /// <summary>
        /// 计划支持的创意样式
        /// 1 大图 2 图集 3 三小图 4 组图 5 视频
        /// </summary>
        public int? ShowMode { get; set; }
         

        #endregion
        /// <summary>
        /// 点击监测链接 
        /// </summary>
        public string ClickMonitorUrl { get; set; }

        /// <summary>
        /// 投放来源
        /// </summary>
        public string CommonSource { get; set; }
        

        /// <summary>
        /// 上传到媒体云Logo的ID
        /// </summary>
        public long? LogoId { get; set; }

        /// <summary>
        /// 媒体云logo名称
        /// </summary>
        public string LogoName { get; set; }

        /// <summary>
        /// 媒体云logo图片
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage LogoImage { get; set; }
        #endregion


        #region 方法
        /// <summary>
        /// 获取行主键
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // The key is the Guid fixed at construction; a row made by GetCopy is a new instance
            // and so gets its own key.
            return Guid;
        }

        /// <summary>
        /// 设置状态，并刷新
        /// </summary>
        /// <param name="status"></param>
        /// <param name="erroMsg"></param>
        public void SetStatus(EBachAddState status, string erroMsg = "")
        {
            // Both assignments run in one delegate passed to InvokeHelper.BeginInvoke at
            // ApplicationIdle priority, so state and message are applied together; leaving erroMsg
            // at its default clears the message.
            InvokeHelper.BeginInvoke(() => {
                Status =(int)status;
                VStatus = erroMsg;
            }, null, true, DispatcherPriority.ApplicationIdle);

        }


        /// <summary>
        /// 获得一个副本
        /// </summary>
        /// <returns></returns>
        public BatchAddPublishAccountItem GetCopy()
        {
            // A fresh instance gives the copy a new Guid, so the copy and its source can sit in
            // the same grid as separate rows.
            var data = new BatchAddPublishAccountItem();
         
            data.Status = this.Status ;
            data.PlanName = this.PlanName ;
            data.GroupName = this.GroupName;
            data.Convert = this.Convert;
            data.AccountId = this.AccountId;
            // IdeaTag, TargetTemplate, LogoImage and Audiences are assigned directly, while the
            // ideas and Strategy go through Copy.
            data.IdeaTag = this.IdeaTag;
            data.IdeaList = IdeaList == null? null: IdeaList.Select(x => x.Copy()).ToList();
            // Calls Copy on Strategy without a null check, so a row without a strategy cannot be
            // copied.
            data.Strategy = this.Strategy.Copy();
            data.TargetTemplate = this.TargetTemplate;
            data.LogoImage = this.LogoImage;
            data.Audiences = this.Audiences;
            data.ClickMonitorUrl = this.ClickMonitorUrl;
            data.CommonSource = this.CommonSource;
            data.Convert = this.Convert;
            data.ConvertId = this.ConvertId;
            data.ConvertType = this.ConvertType;
            data.ObjectiveType = this.ObjectiveType;
            data.ShowMode = this.ShowMode;
            data.LogoId = this.LogoId;
            data.TrackMode = this.TrackMode;
            data.DeepConvertType = this.DeepConvertType;
            data.AudienceTargeting = this.AudienceTargeting;
            // Members not assigned above, such as VStatus, GroupId, AppItem, LogoName and
            // GroupTargetUrl, keep their defaults in the copy.
            return data;
        }

         /// <summary>
         /// 判断是否有效的本地数据
         /// 安卓、IOS App 推广渠道
         /// 当前链接对应的类型是否有效
         /// </summary>
         /// <returns></returns>
         public bool ValidLocal()
        {
            // The checks run in a fixed order and stop at the first failure; each failure sets
            // LocalErro with a message and returns false. For App and Module_AndroidIOSApp
            // objectives, a missing AppItem fails first.
            if ((ObjectiveType== EObjectiveType.Module_AndroidIOSApp|| ObjectiveType == EObjectiveType.App) && IsValidAndriodIOSApp)
            {
                 // 移动应用及移动应用下载要有应用
                if (ObjectiveType == EObjectiveType.App)
                {
                    SetStatus(EBachAddState.LocalErro, $"当前推广目的【移动应用(4)】时生必须要有【AndroidIOSApp】应用。");
                }
                else
                {
                    SetStatus(EBachAddState.LocalErro, $"当前推广目的【整体推广(0)】时生AndroidIOSApp应用只允许为苹果链接。");
                }

                return false;
            }
            // Every objective except Module_AndroidIOSApp needs a non-empty link, or a site name
            // when a site is selected.
            if ( ObjectiveType != EObjectiveType.Module_AndroidIOSApp && IsValidLinkUrl)
            {
                SetStatus(EBachAddState.LocalErro, $"当前行为不允许链接为空。");
                return false;
            }

            //如果计划模版的优化目标是转化量优化，但在使用中，没有传入其他转化目标，则会保存
            //失败，并返回提醒：您选择的计划模版优化目标为转化量优化，请选择其他转化目标再次提交。
            if (IsValidConvert)
            {
                SetStatus(EBachAddState.LocalErro, $"{Strategy.PlanStrategyName}计划策略选择的优化目标为转化量优化，但没有传入转化目标");
                return false;
            }
            // Passing all three checks resets the state to None and clears any earlier message.
            SetStatus(EBachAddState.None);
            return true;
        }
        #endregion

        #region 其他方法

        /// <summary>
        /// 获得推广组
        /// </summary>
        /// <returns></returns>
        public QuaveNor.Feed.Lanmenia.Model.GroupEdit GetGroupEdit(EObjectiveType objectiveType)
        {
            // The group type comes from the objectiveType parameter, not from the row's
            // ObjectiveType property.
            return new GroupEdit()
            {
                AccountId = AccountId,
                GroupName = GroupName,
                ObjectiveType = objectiveType,
                //由原来的1修改为-1.185436平台不存在该ID导致发布推广组不成功
                Budget = -1,
                DeliveryMode = EDeliveryMode.Normal//修复极速 发布 失败
            };
        }

        /// <summary>
        /// 获得推广计划
        /// </summary>
        /// <returns></returns>
        public QuaveNor.Feed.Lanmenia.Model.PlanEdit GetPlanEdit(long groupId, EObjectiveType objectiveType,EOptTarget optTarget)
        {
            //投放信息
            var planEdit =new PlanEdit()
            {
                GroupId = groupId,
                EnableAnxt = Strategy.EnableAnxt,
                Delivery = Strategy.Delivery,
                ChargeType = Strategy.ChargeType,//收费类型
                Budget = Strategy.Budget,
                Bids = new BidType[] {
                    Strategy.BidType
                     }, 
                Objectives = new Objective[]{
                GetObjective()
                }, 
                OptTarget = optTarget,
                Paused = false ,
                PlanId = null,
                PlanName = PlanName,//投放名称
                Schedule = Strategy.Schedule,
                TrackArgs = Strategy.TrackArgs,
                Type = objectiveType,
                Targetings = new Targeting[] { GetTargeting() },
                DeliveryMode = EDeliveryMode.Normal//修复投放创建问题
            };
            //由于自动优化规则，转化优化目标 不允许传入(当前不启用自动优化规则)
            if (ConvertId ==null || ConvertId<=0)
            {
                planEdit.EnableAnxt = Strategy.EnableAnxt;
            }
            // The plan reads Strategy, and through GetTargeting also TargetTemplate, without null
            // checks, so both must be set first. optTarget and objectiveType come from the
            // parameters rather than from Strategy or the row.
            return planEdit;
        }
         

        /// <summary>
        /// 获得推广对象
        /// </summary>
        /// <returns></returns>
        private Objective GetObjective()
        {
            // Link, group links and site come from Strategy, and the app fields come from AppItem,
            // each null when no app is set. SchemeUrl uses the app's value when present, otherwise
            // Strategy.SchemeUrl; with no AppItem, for example, the strategy's scheme url is sent.
            return new Objective()
            {
                AdConvertId = ConvertId,
                ConvertType = ConvertType,
                DeepConvertType = DeepConvertType,
                TargetUrl = Strategy.Link,
                GroupTargetUrl = Strategy.GroupTargetUrl?.ToArray(), 
                SiteId = Strategy.SiteId,//站点功能

                AppKey = AppItem?.appKey,
                AppName = AppItem?.appName,
                DownloadUrl = AppItem?.downloadUrl,
                PackageKey = AppItem?.packageKey,
                PackageName = AppItem?.packageName,
                SchemeUrl = AppItem?.schemeUrl==null? Strategy.SchemeUrl : AppItem.schemeUrl,

                AppLogo = AppItem?.appLogo,
                Developer = AppItem?.developer,
                Permission = AppItem?.permission,
                Privacy = AppItem?.privacy,
                UpdateTime = AppItem?.updateTime,
                VersionName  = AppItem?.versionName
        };
        }
        private Targeting GetTargeting()
        {
            // Writes this row's audience settings onto the template's Targeting and returns it;
            // TargetTemplate must be non-null.
            var targetItem = TargetTemplate.Targeting;
            targetItem.AudienceTargeting = AudienceTargeting;
            targetItem.Audiences = Audiences;
            return targetItem;
        }
        /// <summary>
        /// 获得一枚推广计划单元
        /// </summary>
        /// <returns></returns>
        internal IdeaEdit GetIdeaEdit(long planId, long groupId, long videoId, QuaveNor.Feed.Lanmenia.Model.IdeaContent ideaContent, IdeaGridItem creative)
        {
            // Click monitor, source, logo, show mode and tag all come from the row, so every idea
            // built from one row shares them. ExposureMonitorUrl is read from the row's first
            // idea, not from the creative passed in. Style and AttachCreative come from the
            // creative, and the content comes from the parameter.
            var ideaEdit = new IdeaEdit()
            {
                AttachCreative = creative.IdeaContent.AttachCreative,
                ClickMonitorUrl = ClickMonitorUrl,
                  CommonSource = CommonSource,
                Content = ideaContent,
                 GroupId = groupId,
                 IdeaId = null,
            Index = null,
                ExposureMonitorUrl= ExposureMonitorUrl,
            Industry = IdeaTag?.Industry,
                Label=IdeaTag?.Label,
                LogoId = LogoId,
                Paused = false,
                PlanId = planId,
                ShowMode = ShowMode,
                Style = (int)creative.Style,
            };

            //视频创意
            if (videoId > 0)
            {
                // A videoId of zero or less leaves VideoId unset, which is the case for non-video
                // creatives.
                ideaEdit.VideoId = videoId;
            }

            //添加关键词包     
            if (creative.IdeaContent.WordPackageId!=null)
            {
                // The keyword package id is sent in its string form, and only when the creative
                // has one.
                ideaEdit.Wildcards = creative.IdeaContent.WordPackageId.ToString();
            }

              
            return ideaEdit;
         }

        #endregion
    }
}
