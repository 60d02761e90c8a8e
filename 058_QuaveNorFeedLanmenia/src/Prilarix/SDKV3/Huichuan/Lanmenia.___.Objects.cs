/*
 * Converts objects in both directions between the SDK-side transfer types and the local model
 * types for ad converts, SDKs, audiences, accounts, plans, groups and ideas. Inbound methods build
 * local model objects from SDK objects, and the ToAli methods build SDK objects from local
 * objects, mostly the Edit types. All methods are static and share no state. Nested parts are
 * converted by calls to sibling methods, for example ToAliAudienceParameter to ToAliConfContent to
 * ToAliTargetConf, or ToRecommendedCrowdGroups to ToGroupLevel2s to ToGroupLevel3s. Enums cross as
 * integers by plain casts, ConfContent dates cross as yyyyMMdd numbers, and MatchType and
 * KeywordTimeDelta cross as enum member names.
 */
using System;
using System.Linq;
using QuaveNor;
using static QuaveNor.Account;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Feed.Lanmenia.Account;
using static QuaveNor.Feed.Lanmenia.AdConvert;
using static QuaveNor.Feed.Lanmenia.Audience;
using static QuaveNor.Feed.Lanmenia.Idea;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Feed.Lanmenia.Plan;
using QuaveNor.Model;
using Prilarix.Common;
using EPlanStatus = QuaveNor.Feed.Lanmenia.EPlanStatus;
using EIdeaStatus = QuaveNor.Feed.Lanmenia.EIdeaStatus;
using IdeaContent = QuaveNor.Feed.Lanmenia.Model.IdeaContent;

namespace Prilarix.SDKV3.Huichuan
{
    //数据转换
    partial class HuichuanConverter
    {
        /// <summary>
        /// 转换SDK-AdConvert类对象为本地AdConvert类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.AdConvertInfo[] ToAdConvertInfos(QuaveNor.Ali.Feed.AdConvert.AdConvertType[] i)
        {
            // A null array maps to null, not to an empty array, so callers must check the result
            // for null before enumerating it.
            if (i == null) return null;
            // Builds one AdConvertInfo per input element, in the same order. Platform is always
            // set to a non-null int? produced by Convert.ToInt32, whatever the SDK value.
            // TrackMode is cast numerically to ETrackMode, so an integer with no matching enum
            // member still passes through unchanged. An SDK trackMode of null stays null.
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.AdConvertInfo
            {
                Index = m.index,
                Id = m.id,
                Name = m.name,
                Platform = new int?(System.Convert.ToInt32(m.platform)),
                AppId = m.appId,
                PackageName = m.packageName,
                DownloadUrl = m.downloadUrl,
                ConvertType = m.convertType,
                FeedbackUrl = m.feedbackUrl,
                CallbackUrl = m.callbackUrl,
                TrackMode = m.trackMode.HasValue ? new ETrackMode?((ETrackMode)m.trackMode) : new ETrackMode?(),
                DeepConvertType = m.deepConvertType,
                ConnectState = m.connectState
            }).ToArray();
        }

        /// <summary>
        /// 转换SDK-Sdk类对象为本地Sdk类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.SdkInfo ToSdkInfo(QuaveNor.Ali.Feed.AdConvert.SdkType i)
        {
            if (i == null) return null;
            // Copies the four identity fields one to one. ToAliSdk writes the same four fields
            // back, so a round trip keeps them all.
            return new QuaveNor.Feed.Lanmenia.Model.SdkInfo
            {
                Id = i.id,
                AppName = i.appName,
                AppNameCn = i.appNameCn,
                PackageName = i.packageName
            };
        }

        /// <summary>
        /// 转换本地AdConvert类对象为SDK-AdConvert类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Ali.Feed.AdConvert.AdConvertType[] ToAliAdConverts(QuaveNor.Feed.Lanmenia.Model.AdConvertEdit[] i)
        {
            // Null input gives null output, matching the inbound ToAdConvertInfos.
            if (i == null) return null;
            // Platform is turned into a string. Null stays null, 0 becomes "android", 1 becomes
            // "ios", and any other value becomes "web". For example, Platform 2 and Platform 7
            // both become "web". CallbackUrl and ConnectState are read by ToAdConvertInfos but are
            // not written here, so they never reach the SDK object from this method.
            return i.Select(m => new QuaveNor.Ali.Feed.AdConvert.AdConvertType
            {
                index = m.Index,
                id = m.Id,
                name = m.Name,
                platform = m.Platform == null ? null : (int)m.Platform == 0 ? "android" : (int)m.Platform == 1 ? "ios" : "web",
                appId = m.AppId,
                packageName = m.PackageName,
                downloadUrl = m.DownloadUrl,
                convertType = m.ConvertType,
                feedbackUrl = m.FeedbackUrl,
                trackMode = m.TrackMode.HasValue ? ((int?)m.TrackMode) : null,
                deepConvertType = m.DeepConvertType
            }).ToArray();
        }

        /// <summary>
        /// 转换本地Sdk类对象为SDK-Sdk类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Ali.Feed.AdConvert.SdkType ToAliSdk(QuaveNor.Feed.Lanmenia.Model.SdkEdit i)
        {
            if (i == null) return null;
            // Inverse of ToSdkInfo, with the same four fields and no conversion.
            return new QuaveNor.Ali.Feed.AdConvert.SdkType
            {
                id = i.Id,
                appName = i.AppName,
                appNameCn = i.AppNameCn,
                packageName = i.PackageName
            };
        }

        /// <summary>
        /// 转换SDK-Audience类对象为本地Audience类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.AudienceInfo[] ToAudienceInfos(QuaveNor.Ali.Feed.Audience.AudienceVO[] i)
        {
            // The look-alike, combination and targeting audience lists are converted by calling
            // this same method again. A null nested list stays null, and nesting depth is limited
            // only by the incoming data.
            if (i == null) return null;
            // The four time fields are millisecond values passed through ToDateTimeByMillisecond.
            // The null-conditional operator keeps an absent time as null instead of calling the
            // conversion on it. All other fields are copied as they are, including ConfContent,
            // which is not converted here by ToConfContent.
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.AudienceInfo
            {
                Id = m.id,
                Name = m.name,
                PackageType = m.packageType,
                PackageCustomType = m.packageCustomType,
                PackageSource = m.packageSource,
                GroupName = m.groupName,
                CreateTime = m.createTime?.ToDateTimeByMillisecond(),
                ModifyTime = m.modifyTime?.ToDateTimeByMillisecond(),
                ExpireTime = m.expireTime?.ToDateTimeByMillisecond(),
                PushTime = m.pushTime?.ToDateTimeByMillisecond(),
                PackageStatus = m.packageStatus,
                PushStatus = m.pushStatus,
                UploadSize = m.uploadSize,
                AudienceSize = m.audienceSize,
                CoverageSize = m.coverageSize,
                Tags = m.tags,
                WithCampaign = m.withCampaign,
                LookAlikeAudienceVOList = ToAudienceInfos(m.lookAlikeAudienceVOList),
                CombinationAudienceVOList = ToAudienceInfos(m.combinationAudienceVOList),
                CanPush = m.canPush,
                CanLookAlike = m.canLookAlike,
                CanCopy = m.canCopy,
                CanDelete = m.canDelete,
                CanCombine = m.canCombine,
                WithSchedule = m.withSchedule,
                ConfContent = m.confContent,
                TargetingAudienceVOList = ToAudienceInfos(m.targetingAudienceVOList),
                ShareTargetAccountIdList = m.shareTargetAccountIdList,
                CanShare = m.canShare,
                HasDataReport = m.hasDataReport,
                IosCoverageSize = m.iosCoverageSize,
                AndroidCoverageSize = m.androidCoverageSize,
                Creator = m.creator,
                CreatorRole = m.creatorRole,
                ComputeErrorCause = m.computeErrorCause,
            }).ToArray();
        }

        /// <summary>
        /// 转换SDK-Audience类对象为本地Audience类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.UploadFile ToUploadFile(QuaveNor.Ali.Feed.Audience.UploadFileVO i)
        {
            if (i == null) return null;
            // Copies only the file name and the file token, which identify an uploaded file.
            return new QuaveNor.Feed.Lanmenia.Model.UploadFile
            {
                FileName = i.fileName,
                FileToken = i.fileToken
            };
        }

        /// <summary>
        /// 转换本地Audience类对象为SDK-Audience类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Ali.Feed.Audience.AudienceAddOrUpdateParameter ToAliAudienceParameter(QuaveNor.Feed.Lanmenia.Model.PackageEdit i)
        {
            if (i == null) return null;
            // PackageType is cast from its enum to int?, with null kept as null. ConfContent is
            // converted through ToAliConfContent, so a null ConfContent gives a null confContent
            // on the parameter. PackageId is copied as is, so whether this adds or updates depends
            // on the value the caller sets.
            return new QuaveNor.Ali.Feed.Audience.AudienceAddOrUpdateParameter
            {
                packageId = i.PackageId,
                packageType = i.PackageType == null ? null : ((int?)i.PackageType),
                name = i.Name,
                groupName = i.GroupName,
                tags = i.Tags,
                ConfContent = HuichuanConverter.ToAliConfContent(i.ConfContent)
            };
        }

        /// <summary>
        /// 转换SDK-ConfContent类对象为本地ConfContent类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.ConfContent ToConfContent(QuaveNor.Ali.Feed.Audience.ConfContent i)
        {
            // Null input returns null before any date parsing is tried.
            if (i == null) return null;
            // Start and End default to null and are set only when the SDK number parses as a
            // calendar date.
            DateTime? start = null;
            // The SDK start value is turned into text and must match exactly eight digits in year,
            // month, day order. A null start gives a null string, for which TryParseExact returns
            // false. Values such as 0, a seven-digit number or a month of 13 also fail, and each
            // of these leaves Start null without throwing. The null provider makes the parse use
            // the current culture.
            if (DateTime.TryParseExact(i.start?.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime _start))
                start = _start;
            DateTime? end = null;
            // The same parse is applied to the end value, with the same rule that a failure gives
            // null.
            if (DateTime.TryParseExact(i.end?.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime _end))
                end = _end;
            // The codeType, behavior and precision values are cast numerically to their enums,
            // with null kept as null. TargetConf is converted through ToTargetConf. MatchType and
            // KeywordTimeDelta arrive as text: a null or empty string gives null, and any other
            // string is handed to EnumHelper.Parse. ToAliConfContent writes these back with enum
            // ToString, which produces member names.
            return new QuaveNor.Feed.Lanmenia.Model.ConfContent
            {
                Version = i.version,
                CodeType = i.codeType == null ? null : (ECodeType?)i.codeType,
                FileName = i.fileName,
                FileToken = i.fileToken,
                UploadSize = i.uploadSize,
                CampaignIds = i.campaignIds,
                Behavior = i.behavior == null ? null : (EBehavior?)i.behavior,
                TimeRange = i.timeRange,
                Start = start,
                End = end,
                Operator = i.@operator,
                Value = i.value,
                IndustryIds = i.industryIds,
                Precision = i.precision == null ? null : (EPrecision?)i.precision,
                IncludeList = i.includeList,
                ExcludeList = i.excludeList,
                SeedId = i.seedId,
                SeedType = i.seedType,
                SeedConf = i.seedConf,
                TargetConf = HuichuanConverter.ToTargetConf(i.targetConf),
                AudienceSize = i.audienceSize,
                RecommendedCrowdIds = i.recommendedCrowdIds,
                AddType = i.addType,
                MatchType = string.IsNullOrEmpty(i.matchType) ? null : QuaveNor.EnumHelper.Parse<EMatchType>(i.matchType),
                KeywordTimeDelta = string.IsNullOrEmpty(i.keywordTimeDelta) ? null : QuaveNor.EnumHelper.Parse<EKeywordTimeDelta>(i.keywordTimeDelta)
            };
        }

        /// <summary>
        /// 转换SDK-TargetConf类对象为本地TargetConf类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.TargetConf ToTargetConf(QuaveNor.Ali.Feed.Audience.TargetConf i)
        {
            if (i == null) return null;
            // Copies the device type and the include-seed flag. ToAliTargetConf is the exact
            // inverse.
            return new QuaveNor.Feed.Lanmenia.Model.TargetConf
            {
                DeviceType = i.deviceType,
                IncludeSeed = i.includeSeed
            };
        }

        /// <summary>
        /// 转换本地ConfContent类对象为SDK-ConfContent类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Ali.Feed.Audience.ConfContent ToAliConfContent(QuaveNor.Feed.Lanmenia.Model.ConfContent i)
        {
            // Mirrors ToConfContent field for field, so a ConfContent read from the SDK and sent
            // back keeps every field it mapped.
            if (i == null) return null;
            // Start and End are formatted as yyyyMMdd, which is the exact pattern ToConfContent
            // parses, and then passed to ToInt with 0 to get the numeric form the SDK holds. A
            // null date stays null. The enum fields are cast to int?. MatchType and
            // KeywordTimeDelta become their enum member names through ToString.
            return new QuaveNor.Ali.Feed.Audience.ConfContent
            {
                version = i.Version,
                codeType = i.CodeType == null ? null : (int?)i.CodeType,
                fileName = i.FileName,
                fileToken = i.FileToken,
                uploadSize = i.UploadSize,
                campaignIds = i.CampaignIds,
                behavior = i.Behavior == null ? null : ((int?)i.Behavior),
                timeRange = i.TimeRange,
                start = i.Start == null ? null : i.Start.Value.ToString("yyyyMMdd").ToInt(0),
                end = i.End == null ? null : i.End.Value.ToString("yyyyMMdd").ToInt(0),
                @operator = i.Operator,
                value = i.Value,
                industryIds = i.IndustryIds,
                precision = i.Precision == null ? null : (int?)i.Precision,
                includeList = i.IncludeList,
                excludeList = i.ExcludeList,
                seedId = i.SeedId,
                seedType = i.SeedType,
                seedConf = i.SeedConf,
                targetConf = HuichuanConverter.ToAliTargetConf(i.TargetConf),
                audienceSize = i.AudienceSize,
                recommendedCrowdIds = i.RecommendedCrowdIds,
                addType = i.AddType,
                matchType = i.MatchType?.ToString(),
                keywordTimeDelta = i.KeywordTimeDelta?.ToString()
            };
        }

        /// <summary>
        /// 转换本地TargetConf类对象为SDK-TargetConf类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Ali.Feed.Audience.TargetConf ToAliTargetConf(QuaveNor.Feed.Lanmenia.Model.TargetConf i)
        {
            if (i == null) return null;
            // Inverse of ToTargetConf, copying the same two fields.
            return new QuaveNor.Ali.Feed.Audience.TargetConf
            {
                deviceType = i.DeviceType,
                includeSeed = i.IncludeSeed
            };
        }

        /// <summary>
        /// 转换SDK-RecommendedCrowdVO类对象为本地RecommendedCrowdVO类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO[] ToRecommendedCrowds(QuaveNor.Ali.Feed.Audience.RecommendedCrowdVO[] i)
        {
            // Null input gives null. An empty array gives an empty array, because the loop then
            // runs zero times.
            if (i == null) return null;
            // The output array is sized from the input, so indexes line up one to one and order is
            // kept.
            QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO[] o = new QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO[i.Length];
            // Each element must be non-null, because i[n].id is read directly and a null element
            // would throw a NullReferenceException.
            for (int n = 0; n < o.Length; n++)
            {
                // Copies the id, the display text and the coverage. No values are converted.
                o[n] = new QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdVO
                {
                    Id = i[n].id,
                    ShowText = i[n].showText,
                    Coverage = i[n].coverage
                };
            }
            return o;
        }

        /// <summary>
        /// 转换SDK类对象为本地类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdGroupLevel1VO[] ToRecommendedCrowdGroups(QuaveNor.Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.Item[] i)
        {
            // Converts the top level of a three-level group tree. Each level here is built by
            // calling ToGroupLevel2s, which in turn calls ToGroupLevel3s.
            if (i == null) return null;
            // The output array has the same length and order as the input.
            QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdGroupLevel1VO[] o = new QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdGroupLevel1VO[i.Length];
            // Input elements must be non-null, because their fields are read without a check.
            for (int n = 0; n < o.Length; n++)
            {
                // A null groupLevel2List becomes a null GroupLevel2List, because ToGroupLevel2s
                // returns null for null input.
                o[n] = new QuaveNor.Feed.Lanmenia.Model.RecommendedCrowdGroupLevel1VO
                {
                    Name1 = i[n].name1,
                    GroupLevel2List = HuichuanConverter.ToGroupLevel2s(i[n].groupLevel2List)
                };
            }
            return o;
        }

        /// <summary>
        /// 转换SDK类对象为本地类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.DedicatedRecommendedCrowdGroupVO[] ToDedicatedCrowdGroups(QuaveNor.Ali.Feed.Audience.GetDedicatedRecommendedCrowdGroupList.Item[] i)
        {
            // Null input gives null. Unlike the selection groups, these dedicated groups are flat,
            // with no nested list.
            if (i == null) return null;
            // The output array has the same length and order as the input.
            QuaveNor.Feed.Lanmenia.Model.DedicatedRecommendedCrowdGroupVO[] o = new QuaveNor.Feed.Lanmenia.Model.DedicatedRecommendedCrowdGroupVO[i.Length];
            for (int n = 0; n < o.Length; n++)
            {
                // Copies only the group id and the name. Each element must be non-null.
                o[n] = new QuaveNor.Feed.Lanmenia.Model.DedicatedRecommendedCrowdGroupVO
                {
                    GroupId = i[n].groupId,
                    Name = i[n].name
                };
            }
            return o;
        }

        /// <summary>
        /// 转换SDK类对象为本地类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.GroupLevel2[] ToGroupLevel2s(QuaveNor.Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.ItemLevel2[] i)
        {
            // The second tree level. A null list gives null, which ToRecommendedCrowdGroups stores
            // as it is.
            if (i == null) return null;
            // The output array matches the input in length and order.
            QuaveNor.Feed.Lanmenia.Model.GroupLevel2[] o = new QuaveNor.Feed.Lanmenia.Model.GroupLevel2[i.Length];
            for (int n = 0; n < o.Length; n++)
            {
                // Copies the level-two name and converts the children through ToGroupLevel3s.
                // Elements must be non-null.
                o[n] = new QuaveNor.Feed.Lanmenia.Model.GroupLevel2
                {
                    Name2 = i[n].name2,
                    GroupLevel3List = HuichuanConverter.ToGroupLevel3s(i[n].groupLevel3List)
                };
            }
            return o;
        }

        /// <summary>
        /// 转换SDK类对象为本地类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.GroupLevel3[] ToGroupLevel3s(QuaveNor.Ali.Feed.Audience.GetSelectionRecommendedCrowdGroupList.ItemLevel3[] i)
        {
            // The leaf level of the tree. Only this level carries a GroupId, and the upper levels
            // carry only names and children.
            if (i == null) return null;
            // The output array matches the input in length and order.
            QuaveNor.Feed.Lanmenia.Model.GroupLevel3[] o = new QuaveNor.Feed.Lanmenia.Model.GroupLevel3[i.Length];
            for (int n = 0; n < o.Length; n++)
            {
                // Copies the leaf group id and its name. Elements must be non-null.
                o[n] = new QuaveNor.Feed.Lanmenia.Model.GroupLevel3
                {
                    GroupId = i[n].groupId,
                    Name3 = i[n].name3
                };
            }
            return o;
        }

        /// <summary>
        /// 转换SDK类对象为本地类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.AccountInfo ToAccountInfo(QuaveNor.Ali.Feed.Account.AccountInfoType i)
        {
            return new QuaveNor.Feed.Lanmenia.Model.AccountInfo
            {
                AccountId = i.accountId,
                UserId = i.userId,
                UserName = i.userName,
                Balance = i.balance,
                CompanyName = i.companyName,
                SiteName = i.siteName,
                Industry1 = i.industry1,
                Industry2 = i.industry2,
                Industry3 = i.industry3,
                FinanceState = i.financeState,
                AuditState = i.auditState,
                Budget = Prilarix.Common.MyConvert.ToDouble(i.budget, 0d),
            };
        }

        /// <summary>
        /// 转换SDK-Plan类对象为本地Plan类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.PlanInfo[] ToPlans(QuaveNor.Ali.Feed.Campaign.CampaignType[] i)
        {
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.PlanInfo
            {
                GroupId = m.adGroupId,
                PlanId = m.id,
                PlanName = m.name,
                Type = m.type.HasValue ? new EObjectiveType?((EObjectiveType)m.type.Value) : new EObjectiveType?(),
                Paused = m.paused,
                State = m.state.HasValue ? new EPlanStatus?((EPlanStatus)m.state.Value) : new EPlanStatus?(),
                OptTarget = m.optTarget.HasValue ? new EOptTarget?((EOptTarget)m.optTarget.Value) : new EOptTarget?(),
                Delivery = m.delivery.HasValue ? new EDelivery?((EDelivery)m.delivery.Value) : new EDelivery?(),
                Objectives = HuichuanConverter.ToObjectives(m.objectives),
                TrackArgs = m.trackArgs,
                Targetings = HuichuanConverter.ToTargetings(m.targetings),
                Budget = Prilarix.Common.MyConvert.ToDouble(m.budget, 0d),
                Schedule = HuichuanConverter.ToSchedule(m.schedule),
                ChargeType = m.chargeType.HasValue ? new EChargeType?((EChargeType)m.chargeType.Value) : new EChargeType?(),
                Bids = HuichuanConverter.ToBids(m.bids),
                AnxtStatus = (EAnxtStatus?)m.anxtStatus,
                EnableAnxt = m.enableAnxt,
            }).ToArray();
        }

        /// <summary>
        /// 转换本地Plan类对象为SDK-Plan类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.Campaign.CampaignType[] ToAliCampaigns(QuaveNor.Feed.Lanmenia.Model.PlanEdit[] i)
        {
            // Null input gives null, unlike the inbound ToPlans, which has no such check.
            if (i == null) return null;
            // A Budget of -1 is sent as the string "1". Any other value is formatted with two
            // decimals, so 12.5 becomes "12.50", and null stays null. The enums go out as int?
            // values. Index is written here, while State and AnxtStatus, which ToPlans reads, are
            // not sent.
            return i.Select(m => new QuaveNor.Ali.Feed.Campaign.CampaignType
            {
                id = m.PlanId,
                adGroupId = m.GroupId,
                name = m.PlanName,
                type = m.Type.HasValue ? ((int?)m.Type.Value) : null,
                paused = m.Paused,
                optTarget = m.OptTarget.HasValue ? ((int?)m.OptTarget.Value) : null,
                delivery = m.Delivery.HasValue ? ((int?)m.Delivery.Value) : null,
                objectives = HuichuanConverter.ToAliObjectives(m.Objectives),
                trackArgs = m.TrackArgs,
                targetings = HuichuanConverter.ToAliTargetings(m.Targetings),
                budget = m.Budget == -1 ? "1" : m.Budget?.ToString("F2"),
                schedule = HuichuanConverter.ToAliSchedule(m.Schedule),
                chargeType = m.ChargeType.HasValue ? ((int?)m.ChargeType.Value) : null,
                bids = HuichuanConverter.ToAliBids(m.Bids),
                index = m.Index,
                enableAnxt = m.EnableAnxt
            }).ToArray();
        }

        /// <summary>
        /// 转换SDK-Group类对象为本地Group类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.GroupInfo[] ToGroups(long accountId, QuaveNor.Ali.Feed.AdGroup.AdGroupType[] i)
        {
            // A null SDK array gives null. Otherwise every resulting group gets the accountId
            // argument, because the value comes from the parameter and not from the SDK element.
            if (i == null) return null;
            // ObjectiveType is cast numerically to EObjectiveType when it is present. The paused
            // flag maps to Pause, and Index is copied.
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.GroupInfo
            {
                AccountId = accountId,
                GroupId = m.id,
                GroupName = m.name,
                ObjectiveType = m.objectiveType.HasValue ? new EObjectiveType?((EObjectiveType)m.objectiveType) : new EObjectiveType?(),
                Pause = m.paused,
                Index = m.index
            }).ToArray();
        }

        /// <summary>
        /// 转换本地Group类对象为SDK-Group类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.AdGroup.AdGroupType[] ToAliAdGroups(QuaveNor.Feed.Lanmenia.Model.GroupEdit[] i)
        {
            // Inverse of ToGroups, except that AccountId is not written, since the SDK group is
            // built without one.
            if (i == null) return null;
            // ObjectiveType is cast back to int?, with null kept as null. Id, name, pause and
            // index are copied as they are.
            return i.Select(m => new QuaveNor.Ali.Feed.AdGroup.AdGroupType
            {
                id = m.GroupId,
                name = m.GroupName,
                objectiveType = m.ObjectiveType.HasValue ? (int?)m.ObjectiveType.Value : null,
                paused = m.Pause,
                index = m.Index
            }).ToArray();
        }

        /// <summary>
        /// 转换SDK-Idea类对象为本地Idea类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.IdeaInfo[] ToIdeas(QuaveNor.Ali.Feed.TemplateCreative.CreativeType[] i)
        {
            // Null input gives null. Each element's content is a JSON string that is decoded
            // below.
            if (i == null) return null;
            // The content JSON is deserialized into the SDK ideaContent shape and then wrapped by
            // the IdeaContent constructor. State is cast numerically to EIdeaStatus when it is
            // present. RefuseReason and InvalidReasonList are read here but are not written back
            // by ToAliCreatives.
            return i.Select(m => new QuaveNor.Feed.Lanmenia.Model.IdeaInfo
            {
                IdeaId = m.id,
                PlanId = m.campaignId,
                GroupId = m.adGroupId,
                Style = m.style,
                ShowMode = m.showMode,
                ClickMonitorUrl = m.clickMonitorUrl,
                RefuseReason = m.refuseReason,
                Content = new IdeaContent(Prilarix.Common.MyJson.Deserialize<QuaveNor.BelnoDex.TemplateCreative.ideaContent>(m.content)),
                State = m.state.HasValue ? new EIdeaStatus?((EIdeaStatus)m.state) : new EIdeaStatus?(),
                Paused = m.paused,
                VideoId = m.videoId,
                Wildcards = m.wildcards,
                AttachCreative = m.attachCreative,
                InvalidReasonList = m.invalidReasonList,
                Index = m.index,
                Label = m.label,
                Industry = m.industry,
                LogoId = m.logoId
            }).ToArray();
        }

        /// <summary>
        /// 转换本地Idea类对象为SDK-Idea类对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Ali.Feed.TemplateCreative.CreativeType[] ToAliCreatives(QuaveNor.Feed.Lanmenia.Model.IdeaEdit[] i)
        {
            // Null input gives null. Each element must have a non-null Content, because
            // Content.ToMediaInfo() is called on it directly.
            if (i == null) return null;
            // The content is turned back into JSON by serializing ToMediaInfo() with null members
            // left out and "" passed as the second argument. State, RefuseReason and
            // InvalidReasonList are not sent. All other fields copy the values that ToIdeas reads.
            return i.Select(m => new QuaveNor.Ali.Feed.TemplateCreative.CreativeType
            {
                id = m.IdeaId,
                adGroupId = m.GroupId,
                campaignId = m.PlanId,
                style = m.Style,
                showMode = m.ShowMode,
                clickMonitorUrl = m.ClickMonitorUrl,
                content = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(m.Content.ToMediaInfo(), ""),
                paused = m.Paused,
                videoId = m.VideoId,
                wildcards = m.Wildcards,
                attachCreative = m.AttachCreative,
                index = m.Index,
                label = m.Label,
                industry = m.Industry,
                logoId = m.LogoId
            }).ToArray();
        }
    }
}
