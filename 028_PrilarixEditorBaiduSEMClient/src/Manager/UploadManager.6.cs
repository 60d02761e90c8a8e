/*
 * Builds, once per process, the column lists used to read plans, groups, keywords, ideas, industry
 * URLs and OCPC packages from the local editor tables, and gives each instance two empty id lists
 * of its own. Each "_all" list repeats its short counterpart's columns. For plans, groups,
 * keywords and ideas it then adds matching base-table columns under snake_case aliases, so both
 * sides of a row can be read in one query. ImageUpload sends an image segment to the remote
 * service and, on success, rewrites the local list and editor rows from the local ids to the
 * returned ids in one batch. CheckKeywordMaterial tests a type code against a single value.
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
        /// Each instance starts with two new, empty id lists rather than sharing any; only the
        /// column arrays below are shared, because they are static.
        /// </summary>
        public UploadManager()
        {
            _list_clean = new List<long>();
            _list_clean2 = new List<long>();
        }

        /// <summary>
        /// Runs once, before the class is first used; the arrays it fills are shared by every
        /// instance and are not rebuilt afterwards.
        /// </summary>
        static UploadManager()
        {
            #region PlanInfo

            // Plan columns are taken only from the plan editor table, with PlanId first and
            // PlanName second.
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

            // Holds the same eighteen editor columns as _baiduColumn in the same order, followed
            // by fifteen plan-table columns renamed with snake_case aliases so the base-table
            // copies get distinct names. For example, Sem.Plan.Device is read as "mobile". PlanId,
            // PlanName and RegionPriceFactor have no aliased counterpart.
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

            // Group columns draw on three tables: PlanId from the group list table, BidPrefer from
            // the plan editor table, and the rest from the group editor table.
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

            // Holds the same nineteen columns as _groupColumn, plus ten group-table columns under
            // aliases, with AdPlatformOS read as "platform". The URL, tracking and
            // SegmentRecommendStatus columns are not repeated from the base table.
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

            // Keyword columns: the plan and group ids come from the keyword list table, and the
            // thirteen columns in all are otherwise from the keyword editor table.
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

            // Holds the same thirteen columns plus eight keyword-table columns under aliases. The
            // ids, Keyword and Tag are not repeated from the base table.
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

            // Idea columns, with GroupId listed before PlanId; both come from the idea list table.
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

            // Holds the same thirteen columns as _ideaColumn plus only three idea-table columns,
            // aliased as pause, mini_program_url and tabs.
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
            // Industry URL columns; this category has a single list and no aliased base-table
            // variant.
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
            // OCPC columns: AccountId comes from the list table and the other eleven from the
            // editor table.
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

            // Holds the same twelve columns as _ocpcColumn in a different order and adds no
            // aliased base-table columns.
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
        /// Uploads one image segment for the given user and, when the service reports no failures,
        /// writes the returned segments back over the local rows. ids holds the local segment ids
        /// in the same order as result.Datas: the i-th returned segment replaces the row whose id
        /// is ids[i]. ids must therefore have at least as many entries as the returned data, or
        /// indexing throws. Any reported failure stops the whole write-back.
        /// </summary>
        private void ImageUpload(ImageSegmentAdd imageAdd, long _userId, List<long> ids)
        {
            // Every update is collected here and sent in a single call at the end.
            var commands = new List<Command>();
            var result = ImageSegment.Add(_userId, imageAdd);
            // Only the first failure is logged, with the material type and dash placeholders
            // filling the remaining log fields.
            if (result.Fails.Length > 0)
            {
                _progressPlan.WriteLog(
                            EMaterialType.材料.GetAttachBinderData(),
                            result.Fails[0].ToString(),
                            "－",
                            "－",
                            "－");
            }
            else
            {
                // Runs before any row is built from result, so the loop below reads result as
                // DownImage leaves it.
                Download.DownImage(result);

                var ss = result.Datas;

                // i walks the returned data and j walks the local ids; they always advance
                // together, so j equals i. Example: with ids {11, 12} and returned segments 901
                // and 902, local row 11 becomes 901 and row 12 becomes 902.
                for (int i = 0, j=0; i < ss.Length; i++,j++)
                {
                    // Re-keys the list-table row from the local id to the id the service assigned.
                    commands.Add(Sem.ImageSegmentList.Update(
                        Sem.ImageSegmentList.SegmentId == ss[i].SegmentId)
                        .Where(Sem.ImageSegmentList.SegmentId == ids[j]));
                    // Copies the service's fields onto the editor row, which is still found by its
                    // local id because it is a separate table from the list row re-keyed above.
                    // Desc is stored as JSON text and Tag is reset to 0.
                    commands.Add(Sem.ImageSegmentEditor.Update(
                        Sem.ImageSegmentEditor.AuditStatus == ss[i].AuditStatus,
                        Sem.ImageSegmentEditor.Desc == MyJson.SerializeObject(ss[i].Desc),
                        Sem.ImageSegmentEditor.ReasonText == ss[i].ReasonText,
                        Sem.ImageSegmentEditor.SegmentId == ss[i].SegmentId,
                        Sem.ImageSegmentEditor.SegmentSign == ss[i].SegmentSign,
                        Sem.ImageSegmentEditor.SegmentType == ss[i].SegmentType,
                        Sem.ImageSegmentEditor.Status == ss[i].Status,
                        Sem.ImageSegmentEditor.Url == ss[i].Url,
                        Sem.ImageSegmentEditor.ImageLocalpath == ss[i].ImageLoaclPath,
                        Sem.ImageSegmentEditor.Tag == 0
                        ).Where(Sem.ImageSegmentEditor.SegmentId == ids[j]));
                }

                // Skips the database call when the service returned no data, leaving commands
                // empty.
                if (commands.Count > 0)
                {
                    // One call runs both updates for every returned segment against _db.
                    Operation.ExecuteNonQuery(_db, commands.ToArray());
                }
            }
        }

        /// <summary>
        /// Returns true only when type is 1, and false for any other value, including 0 and
        /// negative values.
        /// </summary>
        private bool CheckKeywordMaterial(int type)
        {
            if (1 != type)
                return false;
            else
                return true;
        }
    }
}
