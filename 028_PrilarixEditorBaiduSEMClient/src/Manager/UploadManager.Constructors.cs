/*
 * Sets up the column lists that UploadManager selects for plans, groups, keywords, ideas, industry
 * URLs and OCPC packages, and gives each instance two empty lists of long ids. The static
 * constructor fills the shared SqlColumn arrays once, before the type is first used, so every
 * instance reads the same arrays, while the instance constructor only creates the per-instance
 * lists. Most entity kinds get a pair of arrays: a short one of editor columns plus parent ids,
 * and an "all" one that repeats it and appends base-table columns renamed with As. A small helper
 * tests a type code against 1.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.SEM.Model;
using Prilarix.Login.V4;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// Each instance starts with its own empty id lists, so nothing collected by one
        /// UploadManager leaks into another; the column arrays, by contrast, are static and shared.
        /// </summary>
        public UploadManager()
        {
            // Both lists begin empty rather than null, so later code can add to them or iterate
            // them without a null check.
            _list_clean = new List<long>();
            _list_clean2 = new List<long>();
        }

        /// <summary>
        /// Runs once per application domain, before the first instance is created or any static
        /// member is touched; every array built here is therefore ready before any instance method
        /// can use it.
        /// </summary>
        static UploadManager()
        {
            #region PlanInfo

            // Plan columns taken only from the PlanEditor side, 18 in all, including PlanId and
            // PlanName as the row identity.
            _baiduColumn = new SqlColumn[]
            {
                Sem.PlanEditor.PlanId,
                Sem.PlanEditor.PlanName,
                Sem.PlanEditor.Budget,
                Sem.PlanEditor.BidPrefer,
                Sem.PlanEditor.Device,
                Sem.PlanEditor.EndDate,
                Sem.PlanEditor.ExactNegativeWords,
                Sem.PlanEditor.ExcludeIp,
                Sem.PlanEditor.NegativeWords,
                Sem.PlanEditor.Pause,
                Sem.PlanEditor.PcPriceRatio,
                Sem.PlanEditor.PriceRatio,
                Sem.PlanEditor.RegionTarget,
                Sem.PlanEditor.RegionType,
                Sem.PlanEditor.RegionPriceFactor,
                Sem.PlanEditor.Schedule,
                Sem.PlanEditor.ShowProb,
                Sem.PlanEditor.AdType
            };

            // Starts with the same 18 PlanEditor columns in the same order, then appends 15
            // columns from Sem.Plan, each renamed through As to a lower-case underscore name,
            // giving 33 columns. PlanId, PlanName and RegionPriceFactor have no Sem.Plan
            // counterpart here. Device is renamed to "mobile", not "device", so any code that
            // reads this result by name must use "mobile".
            _allBaiduColumn = new SqlColumn[]
            {
                Sem.PlanEditor.PlanId,
                Sem.PlanEditor.PlanName,
                Sem.PlanEditor.Budget,
                Sem.PlanEditor.BidPrefer,
                Sem.PlanEditor.Device,
                Sem.PlanEditor.EndDate,
                Sem.PlanEditor.ExactNegativeWords,
                Sem.PlanEditor.ExcludeIp,
                Sem.PlanEditor.NegativeWords,
                Sem.PlanEditor.Pause,
                Sem.PlanEditor.PcPriceRatio,
                Sem.PlanEditor.PriceRatio,
                Sem.PlanEditor.RegionTarget,
                Sem.PlanEditor.RegionType,
                Sem.PlanEditor.RegionPriceFactor,
                Sem.PlanEditor.Schedule,
                Sem.PlanEditor.ShowProb,
                Sem.PlanEditor.AdType,

                Sem.Plan.PcPriceRatio.As( "pc_price_ratio"),
                Sem.Plan.PriceRatio.As( "price_ratio"),
                Sem.Plan.Budget.As( "budget"),
                Sem.Plan.BidPrefer.As( "bid_prefer"),
                Sem.Plan.Device.As( "mobile"),
                Sem.Plan.EndDate.As( "end_date"),
                Sem.Plan.ExactNegativeWords.As( "exact_negative_words"),
                Sem.Plan.ExcludeIp.As( "exclude_ip"),
                Sem.Plan.NegativeWords.As( "negative_words"),
                Sem.Plan.Pause.As( "pause"),
                Sem.Plan.RegionTarget.As( "region_target"),
                Sem.Plan.RegionType.As( "region_type"),
                Sem.Plan.Schedule.As( "schedule"),
                Sem.Plan.ShowProb.As( "show_prob"),
                Sem.Plan.AdType.As( "ad_type"),
            };

            #endregion PlanInfo

            #region GroupInfo

            // Group columns: the owning PlanId from GroupList, 17 GroupEditor columns, and
            // BidPrefer taken from PlanEditor rather than from the group, 19 in all.
            _groupColumn = new SqlColumn[]
            {
                Sem.GroupList.PlanId,
                Sem.GroupEditor.GroupId,
                Sem.GroupEditor.GroupName,
                Sem.GroupEditor.AbroadRotio,
                Sem.GroupEditor.AdPlatformOS,
                Sem.GroupEditor.ExactNegativeWords,
                Sem.GroupEditor.ExactRotio,
                Sem.GroupEditor.MaxPrice,
                Sem.GroupEditor.NegativeWords,
                Sem.GroupEditor.Pause,
                Sem.GroupEditor.PcPriceRatio,
                Sem.GroupEditor.PhraseRotio,
                Sem.GroupEditor.PriceRatio,
                Sem.GroupEditor.PcFinalUrl,
                Sem.GroupEditor.PcTrackParam,
                Sem.GroupEditor.MobileFinalUrl,
                Sem.GroupEditor.MobileTrackParam,
                Sem.GroupEditor.SegmentRecommendStatus,
                Sem.PlanEditor.BidPrefer
            };

            // Repeats the 19 columns of the short group list, then adds 10 Sem.Group columns under
            // As names, for 29. The URL and tracking columns and SegmentRecommendStatus get no
            // Sem.Group counterpart, and AdPlatformOS is renamed "platform".
            _allgroupColumn = new SqlColumn[]
            {
                Sem.GroupList.PlanId,
                Sem.GroupEditor.GroupId,
                Sem.GroupEditor.GroupName,
                Sem.GroupEditor.AbroadRotio,
                Sem.GroupEditor.AdPlatformOS,
                Sem.GroupEditor.ExactNegativeWords,
                Sem.GroupEditor.ExactRotio,
                Sem.GroupEditor.MaxPrice,
                Sem.GroupEditor.NegativeWords,
                Sem.GroupEditor.Pause,
                Sem.GroupEditor.PcPriceRatio,
                Sem.GroupEditor.PhraseRotio,
                Sem.GroupEditor.PriceRatio,
                Sem.GroupEditor.PcFinalUrl,
                Sem.GroupEditor.PcTrackParam,
                Sem.GroupEditor.MobileFinalUrl,
                Sem.GroupEditor.MobileTrackParam,
                Sem.GroupEditor.SegmentRecommendStatus,
                Sem.PlanEditor.BidPrefer,


                Sem.Group.AbroadRotio.As( "abroad_rotio"),
                Sem.Group.AdPlatformOS.As( "platform"),
                Sem.Group.ExactNegativeWords.As( "exact_negative_words"),
                Sem.Group.ExactRotio.As( "exact_rotio"),
                Sem.Group.MaxPrice.As( "max_price"),
                Sem.Group.NegativeWords.As( "negative_words"),
                Sem.Group.Pause.As( "pause"),
                Sem.Group.PcPriceRatio.As( "pc_price_ratio"),
                Sem.Group.PhraseRotio.As( "phrase_rotio"),
                Sem.Group.PriceRatio.As( "price_ratio"),
            };

            #endregion GroupInfo

            #region KeywordInfo

            // Keyword columns: PlanId and GroupId from KeywordList locate the keyword under its
            // plan and group, followed by 11 KeywordEditor columns, 13 in all.
            _keywordColumn = new SqlColumn[]
            {
                Sem.KeywordList.PlanId,
                Sem.KeywordList.GroupId,
                Sem.KeywordEditor.KeywordId,
                Sem.KeywordEditor.Keyword,
                 Sem.KeywordEditor.DeeplinkUrl,
                 Sem.KeywordEditor.MatchType,
                 Sem.KeywordEditor.MiniProgramUrl,
                 Sem.KeywordEditor.MobileDestinationUrl,
                 Sem.KeywordEditor.Pause,
                 Sem.KeywordEditor.Price,
                 Sem.KeywordEditor.Tag,
                 Sem.KeywordEditor.PcDestinationUrl,
                 Sem.KeywordEditor.Tabs,
            };

            // Same 13 columns, then 8 Sem.Keyword columns under As names, for 21; Keyword,
            // KeywordId and Tag have no Sem.Keyword counterpart here.
            _allkeywordColumn = new SqlColumn[]
            {
                Sem.KeywordList.PlanId,
                Sem.KeywordList.GroupId,
                Sem.KeywordEditor.KeywordId,
                Sem.KeywordEditor.Keyword,
                Sem.KeywordEditor.DeeplinkUrl,
                Sem.KeywordEditor.MatchType,
                Sem.KeywordEditor.MiniProgramUrl,
                Sem.KeywordEditor.MobileDestinationUrl,
                Sem.KeywordEditor.Pause,
                Sem.KeywordEditor.Price,
                Sem.KeywordEditor.Tag,
                Sem.KeywordEditor.PcDestinationUrl,
                Sem.KeywordEditor.Tabs,

                Sem.Keyword.DeeplinkUrl.As( "deeplink_url"),
                Sem.Keyword.MatchType.As( "match_type"),
                Sem.Keyword.MiniProgramUrl.As( "mini_program_url"),
                Sem.Keyword.MobileDestinationUrl.As( "mobile_destination_url"),
                Sem.Keyword.Pause.As( "pause"),
                Sem.Keyword.Price.As( "price"),
                Sem.Keyword.PcDestinationUrl.As( "pc_destination_url"),
                Sem.Keyword.Tabs.As( "tabs"),
            };

            #endregion KeywordInfo

            #region IdeaInfo

            // Idea columns list GroupId before PlanId, the reverse of the keyword list, followed
            // by 11 IdeaEditor columns, 13 in all.
            _ideaColumn = new SqlColumn[]
            {
                Sem.IdeaList.GroupId,
                Sem.IdeaList.PlanId,
                Sem.IdeaEditor.IdeaId,
                Sem.IdeaEditor.Title,
                Sem.IdeaEditor.Description1,
                Sem.IdeaEditor.MobileDestinationUrl,
                Sem.IdeaEditor.MobileDisplayUrl,
                Sem.IdeaEditor.Pause,
                Sem.IdeaEditor.Description2,
                Sem.IdeaEditor.PcDisplayUrl,
                Sem.IdeaEditor.PcDestinationUrl,
                Sem.IdeaEditor.MiniProgramUrl,
                Sem.IdeaEditor.Tabs,
            };

            // The same 13 columns plus only three Sem.Idea columns (Pause, MiniProgramUrl, Tabs)
            // under As names, 16 in total; title, descriptions and display or destination URLs are
            // taken from the editor side alone.
            _allIdeaColumn = new SqlColumn[]
            {
                Sem.IdeaList.GroupId,
                Sem.IdeaList.PlanId,
                Sem.IdeaEditor.IdeaId,
                Sem.IdeaEditor.Title,
                Sem.IdeaEditor.Description1,
                Sem.IdeaEditor.MobileDestinationUrl,
                Sem.IdeaEditor.MobileDisplayUrl,
                Sem.IdeaEditor.Pause,
                Sem.IdeaEditor.Description2,
                Sem.IdeaEditor.PcDisplayUrl,
                Sem.IdeaEditor.PcDestinationUrl,
                Sem.IdeaEditor.MiniProgramUrl,
                Sem.IdeaEditor.Tabs,
                Sem.Idea.Pause.As("pause"),
                Sem.Idea.MiniProgramUrl.As("mini_program_url"),
                Sem.Idea.Tabs.As("tabs"),
            };

            #endregion IdeaInfo
            #region Industry
            // Industry URLs get a single list of 9 columns with no "all" counterpart: GroupId and
            // PlanId from IndustryUrlList, then 7 IndustryUrlEditor columns.
            _industryColumn = new SqlColumn[]
            {
                Sem.IndustryUrlList.GroupId,
                Sem.IndustryUrlList.PlanId,
                Sem.IndustryUrlEditor.UrlInfoId,
                Sem.IndustryUrlEditor.Url,
                Sem.IndustryUrlEditor.UrlPrice,
                Sem.IndustryUrlEditor.IndustryTarGetUrl,
                Sem.IndustryUrlEditor.MobileTarGetUrl,
                Sem.IndustryUrlEditor.Pause,
                Sem.IndustryUrlEditor.Status,
            };
            #endregion

            #region Ocpc
            // OCPC rows are keyed by AccountId from OcpcList, not by plan or group, followed by 11
            // OcpcEditor columns, 12 in all.
            _ocpcColumn = new SqlColumn[]
            {
                Sem.OcpcList.AccountId,
                Sem.OcpcEditor.TargetPackageId,
                Sem.OcpcEditor.OcpcBid,
                Sem.OcpcEditor.OcpcDeepCpa,
                Sem.OcpcEditor.DataFlowData,
                Sem.OcpcEditor.AssistTransTypes,
                Sem.OcpcEditor.OcpcBidType,
                Sem.OcpcEditor.EquipmentType,
                Sem.OcpcEditor.Scope,
                Sem.OcpcEditor.TargetPackageName,
                Sem.OcpcEditor.DeepTransTypeMode,
                Sem.OcpcEditor.TransType,
            };

            // Holds exactly the same 12 columns as the short OCPC list, only in a different order
            // (for example AssistTransTypes moves to third place), and adds no base-table columns;
            // any code that reads these columns by position has to follow this order.
            _allOcpcColumn = new SqlColumn[]
            {
                Sem.OcpcList.AccountId,
                Sem.OcpcEditor.TargetPackageId,
                Sem.OcpcEditor.AssistTransTypes,
                Sem.OcpcEditor.OcpcBid,
                Sem.OcpcEditor.OcpcBidType,
                Sem.OcpcEditor.OcpcDeepCpa,
                Sem.OcpcEditor.DataFlowData,
                Sem.OcpcEditor.EquipmentType,
                Sem.OcpcEditor.Scope,
                Sem.OcpcEditor.TargetPackageName,
                Sem.OcpcEditor.TransType,
                Sem.OcpcEditor.DeepTransTypeMode,
            };
            #endregion
        }

        /// <summary>
        /// Reports whether a material type code is exactly 1. For example, 1 gives true, while 0, 2
        /// or any negative value gives false.
        /// </summary>
        private bool CheckKeywordMaterial(int type)
        {
            // Only the value 1 reaches the true branch; every other int, including 0, returns
            // false.
            if (1 != type)
                return false;
            else
                return true;
        }
    }
}
