/*
 * Translates audience data between the service types nested in AudienceService and the
 * application's model types, in both directions. Methods named To* read service objects and build
 * model objects. Get* methods build the service's add-or-update parameter from an edit model.
 * Every converter returns null for null input, so absent nested members stay absent instead of
 * becoming empty, and array converters keep the input's length and order. Nested shapes are
 * handled by calling sibling converters: audiences recurse into themselves, conf content calls the
 * target-conf converter, and recommended-crowd groups descend three levels.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Lanmenia.Api;
using static QuaveNor.Lanmenia.Api.AudienceService;
using QuaveNor.Model;
using PackageEdit = QuaveNor.Feed.Lanmenia.Model.PackageEdit;
using UploadFile = QuaveNor.Feed.Lanmenia.Model.UploadFile;
using AudienceInfo = QuaveNor.Feed.Lanmenia.Model.AudienceInfo;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// The class has only static methods and no fields, so calls need no setup and can come in any
    /// order. NoInlining on each method stops the JIT from inlining it, so every converter stays as
    /// its own frame in stack traces.
    /// </summary>
    public class AdapterAudience
    {
        /// <summary>
        /// Builds one AudienceInfo per service record and copies the fields one to one. The four
        /// time fields go through MyConvert.ToDateTimeByMillisecond. The three nested audience
        /// lists are converted by calling this method again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AudienceInfo[] ToAudience(AudienceVO[] datas)
        {
            // A null array gives null, not an empty array. This is also what ends the recursion
            // for records whose nested lists are missing.
            if (datas is null)
            {
                return null;
            }

            // The result has exactly the input's length and index order. Each element is
            // dereferenced, so the input must not contain null entries.
            AudienceInfo[] list = new AudienceInfo[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Recursion depth follows how deeply the service nests look-alike, combination and
                // targeting audiences. For example, a record with two look-alikes whose own lists
                // are null yields two nested AudienceInfo items whose lists are also null.
                list[i] = new AudienceInfo
                {
                    Id = datas[i].id,
                    Name = datas[i].name,
                    PackageType = datas[i].packageType,
                    PackageCustomType = datas[i].packageCustomType,
                    PackageSource = datas[i].packageSource,
                    GroupName = datas[i].groupName,
                    CreateTime = Prilarix.Common.MyConvert.ToDateTimeByMillisecond(datas[i].createTime),
                    ModifyTime = Prilarix.Common.MyConvert.ToDateTimeByMillisecond(datas[i].modifyTime),
                    ExpireTime = Prilarix.Common.MyConvert.ToDateTimeByMillisecond(datas[i].expireTime),
                    PushTime = Prilarix.Common.MyConvert.ToDateTimeByMillisecond(datas[i].pushTime),
                    PackageStatus = datas[i].packageStatus,
                    PushStatus = datas[i].pushStatus,
                    UploadSize = datas[i].uploadSize,
                    AudienceSize = datas[i].audienceSize,
                    CoverageSize = datas[i].coverageSize,
                    Tags = datas[i].tags,
                    WithCampaign = datas[i].withCampaign,
                    LookAlikeAudienceVOList = ToAudience(datas[i].lookAlikeAudienceVOList),
                    CombinationAudienceVOList = ToAudience(datas[i].combinationAudienceVOList),
                    CanPush = datas[i].canPush,
                    CanLookAlike = datas[i].canLookAlike,
                    CanCopy = datas[i].canCopy,
                    CanDelete = datas[i].canDelete,
                    CanCombine = datas[i].canCombine,
                    WithSchedule = datas[i].withSchedule,
                    ConfContent = datas[i].confContent,
                    TargetingAudienceVOList = ToAudience(datas[i].targetingAudienceVOList),
                    ShareTargetAccountIdList = datas[i].shareTargetAccountIdList,
                    CanShare = datas[i].canShare,
                    HasDataReport = datas[i].hasDataReport,
                    IosCoverageSize = datas[i].iosCoverageSize,
                    AndroidCoverageSize = datas[i].androidCoverageSize,
                    Creator = datas[i].creator,
                    CreatorRole = datas[i].creatorRole,
                    ComputeErrorCause = datas[i].computeErrorCause
                };
            }

            return list;
        }

        /// <summary>
        /// Copies only the file name and token. Null input yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UploadFile ToUploadFile(UploadFileVO data)
        {
            if (data is null)
            {
                return null;
            }

            UploadFile info = new UploadFile
            {
                FileName = data.fileName,
                FileToken = data.fileToken
            };

            return info;
        }

        /// <summary>
        /// Builds the request parameter for creating or updating an audience from an edit model.
        /// The conf content goes through GetConfContent, so it is null when the edit carries none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AudienceAddOrUpdateParameter GetAudienceEdit(PackageEdit data)
        {
            if (data is null)
            {
                return null;
            }

            // PackageType is cast to int only when it is set, so an unset type stays null in the
            // request instead of becoming 0.
            AudienceAddOrUpdateParameter info = new AudienceAddOrUpdateParameter
            {
                packageId = data.PackageId,
                packageType = data.PackageType == null ? null : (int)data.PackageType,
                name = data.Name,
                groupName = data.GroupName,
                tags = data.Tags,
                ConfContent = GetConfContent(data.ConfContent)
            };

            return info;
        }

        /// <summary>
        /// Reads the service's conf content into the model. Integer codes become enums, the start
        /// and end numbers become dates, and the match-type strings become enums. GetConfContent
        /// performs the reverse mapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Model.ConfContent ToConfContent(Api.AudienceService.ConfContent data)
        {
            if (data is null)
            {
                return null;
            }

            // Start and end arrive as numbers. Their decimal text is parsed with
            // MyCommand.Template0, the same format GetConfContent uses when it writes them.
            DateTime? start = null;
            // When the value is missing, data.start?.ToString() gives null and TryParseExact
            // returns false. Text that does not match the template also returns false. In both
            // cases start stays null with no error raised.
            if (DateTime.TryParseExact(data.start?.ToString(), MyCommand.Template0, null, System.Globalization.DateTimeStyles.None, out DateTime startTemp))
            {
                start = startTemp;
            }

            DateTime? end = null;
            if (DateTime.TryParseExact(data.end?.ToString(), MyCommand.Template0, null, System.Globalization.DateTimeStyles.None, out DateTime endTemp))
            {
                end = endTemp;
            }

            // Codes are cast to ECodeType, EBehavior and EPrecision only when present. A cast does
            // not check that the number is a defined member, so an unknown code becomes an unnamed
            // enum value. Null or empty match-type and keyword-time-delta strings become null
            // without calling EnumHelper.Parse.
            Model.ConfContent info = new Model.ConfContent
            {
                Version = data.version,
                CodeType = data.codeType == null ? null : (ECodeType)data.codeType,
                FileName = data.fileName,
                FileToken = data.fileToken,
                UploadSize = data.uploadSize,
                CampaignIds = data.campaignIds,
                Behavior = data.behavior == null ? null : (EBehavior)data.behavior,
                TimeRange = data.timeRange,
                Start = start,
                End = end,
                Operator = data.@operator,
                Value = data.value,
                IndustryIds = data.industryIds,
                Precision = data.precision == null ? null : (EPrecision)data.precision,
                IncludeList = data.includeList,
                ExcludeList = data.excludeList,
                SeedId = data.seedId,
                SeedType = data.seedType,
                SeedConf = data.seedConf,
                TargetConf = ToTargetConf(data.targetConf),
                AudienceSize = data.audienceSize,
                RecommendedCrowdIds = data.recommendedCrowdIds,
                AddType = data.addType,
                MatchType = string.IsNullOrEmpty(data.matchType) ? null : EnumHelper.Parse<EMatchType>(data.matchType),
                KeywordTimeDelta = string.IsNullOrEmpty(data.keywordTimeDelta) ? null : EnumHelper.Parse<EKeywordTimeDelta>(data.keywordTimeDelta)
            };
            return info;
        }

        /// <summary>
        /// Copies the device type and the include-seed flag. Null gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Model.TargetConf ToTargetConf(Api.AudienceService.TargetConf data)
        {
            if (data is null)
            {
                return null;
            }

            Model.TargetConf info = new Model.TargetConf
            {
                DeviceType = data.deviceType,
                IncludeSeed = data.includeSeed
            };

            return info;
        }

        /// <summary>
        /// Does the reverse of ToConfContent. Enums are written as their integer codes, dates as
        /// numbers, and the two string enums by name, giving the form the service object holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Api.AudienceService.ConfContent GetConfContent(QuaveNor.Feed.Lanmenia.Model.ConfContent data)
        {
            if (data is null)
            {
                return null;
            }

            // Dates are formatted with MyCommand.Template0 and the text is converted by
            // MyConvert.ToInt with 0 as its second argument. An unset Start or End stays null.
            // MatchType and KeywordTimeDelta are written with ToString, so a defined value carries
            // the member name that ToConfContent later parses back.
            Api.AudienceService.ConfContent info = new Api.AudienceService.ConfContent
            {
                version = data.Version,
                codeType = data.CodeType == null ? null : (int)data.CodeType,
                fileName = data.FileName,
                fileToken = data.FileToken,
                uploadSize = data.UploadSize,
                campaignIds = data.CampaignIds,
                behavior = data.Behavior == null ? null : (int)data.Behavior,
                timeRange = data.TimeRange,
                start = data.Start == null ? null : Prilarix.Common.MyConvert.ToInt(data.Start.Value.ToString(MyCommand.Template0), 0),
                end = data.End == null ? null : Prilarix.Common.MyConvert.ToInt(data.End.Value.ToString(MyCommand.Template0), 0),
                @operator = data.Operator,
                value = data.Value,
                industryIds = data.IndustryIds,
                precision = data.Precision == null ? null : (int)data.Precision,
                includeList = data.IncludeList,
                excludeList = data.ExcludeList,
                seedId = data.SeedId,
                seedType = data.SeedType,
                seedConf = data.SeedConf,
                targetConf = GetTargetConf(data.TargetConf),
                audienceSize = data.AudienceSize,
                recommendedCrowdIds = data.RecommendedCrowdIds,
                addType = data.AddType,
                matchType = data.MatchType is null ? null : data.MatchType.ToString(),
                keywordTimeDelta = data.KeywordTimeDelta is null ? null : data.KeywordTimeDelta.ToString()
            };

            return info;
        }

        /// <summary>
        /// Mirrors ToTargetConf for the outgoing direction and copies the same two fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Api.AudienceService.TargetConf GetTargetConf(QuaveNor.Feed.Lanmenia.Model.TargetConf data)
        {
            if (data is null)
            {
                return null;
            }

            Api.AudienceService.TargetConf info = new Api.AudienceService.TargetConf
            {
                deviceType = data.DeviceType,
                includeSeed = data.IncludeSeed
            };

            return info;
        }

        /// <summary>
        /// Maps each recommended crowd's id, display text and coverage. The loop bound uses the
        /// output length, which equals the input length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Model.RecommendedCrowdVO[] ToRecommendedCrowdVO(Api.AudienceService.RecommendedCrowdVO[] datas)
        {
            if (datas is null)
            {
                return null;
            }

            Model.RecommendedCrowdVO[] list = new Model.RecommendedCrowdVO[datas.Length];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new Model.RecommendedCrowdVO
                {
                    Id = datas[i].id,
                    ShowText = datas[i].showText,
                    Coverage = datas[i].coverage,
                };
            }

            return list;
        }

        /// <summary>
        /// Converts the top of a three-level grouping. Each level-one group keeps its name and
        /// passes its child list to ToGroupLevel2, which in turn calls ToGroupLevel3. A null list
        /// at any level stops the descent there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Model.RecommendedCrowdGroupLevel1VO[] ToRecommendedCrowdGroupLevel1VO(Api.AudienceService.RecommendedCrowdGroupLevel1VO[] datas)
        {
            if (datas is null)
            {
                return null;
            }

            Model.RecommendedCrowdGroupLevel1VO[] list = new Model.RecommendedCrowdGroupLevel1VO[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                list[i] = new Model.RecommendedCrowdGroupLevel1VO
                {
                    Name1 = datas[i].name1,
                    GroupLevel2List = ToGroupLevel2(datas[i].groupLevel2List)
                };
            }

            return list;
        }

        /// <summary>
        /// Converts a flat list of dedicated groups, copying only the group id and name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Model.DedicatedRecommendedCrowdGroupVO[] ToDedicatedRecommendedCrowdGroupVO(Api.AudienceService.DedicatedRecommendedCrowdGroupVO[] datas)
        {
            if (datas is null)
            {
                return null;
            }

            Model.DedicatedRecommendedCrowdGroupVO[] list = new Model.DedicatedRecommendedCrowdGroupVO[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                list[i] = new Model.DedicatedRecommendedCrowdGroupVO
                {
                    GroupId = datas[i].groupId,
                    Name = datas[i].name
                };
            }

            return list;
        }

        /// <summary>
        /// Converts the middle level, copying the level-two name and converting the children
        /// through ToGroupLevel3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Model.GroupLevel2[] ToGroupLevel2(Api.AudienceService.GroupLevel2[] datas)
        {
            if (datas is null)
            {
                return null;
            }

            Model.GroupLevel2[] list = new Model.GroupLevel2[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                list[i] = new Model.GroupLevel2
                {
                    Name2 = datas[i].name2,
                    GroupLevel3List = ToGroupLevel3(datas[i].groupLevel3List)
                };
            }

            return list;
        }

        /// <summary>
        /// Converts the leaf level of the grouping. These entries have no children, only a group id
        /// and a name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Model.GroupLevel3[] ToGroupLevel3(Api.AudienceService.GroupLevel3[] datas)
        {
            if (datas is null)
            {
                return null;
            }

            Model.GroupLevel3[] list = new Model.GroupLevel3[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                list[i] = new Model.GroupLevel3
                {
                    GroupId = datas[i].groupId,
                    Name3 = datas[i].name3
                };
            }

            return list;
        }
    }
}
