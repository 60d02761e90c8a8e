/*
 * Turns the header text of an imported spreadsheet column into an ImportColumnItem for each of
 * four platforms. Each item names the material level the column feeds (account, plan, group,
 * keyword or idea) and the column of that level that receives the value. The four dictionaries are
 * static field initializers, built when the type is initialized and shared from then on.
 * GetColumns picks one of them by EPlatform and returns that same instance, not a copy. Keys use
 * the default string comparer, so matching is exact and case-sensitive, and each spelling of a
 * heading needs its own key.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// Has no instance state: all data sits in static fields, so every caller in the process reads
    /// the same tables. The four dictionary fields are static readonly, which stops the references
    /// from being replaced after type initialization. The dictionaries themselves stay mutable, so
    /// an entry added, changed or removed through any reference, including one returned by
    /// GetColumns, changes lookups for every later caller.
    /// </summary>
    public class ImportColumnSource 
    {
        /// <summary>
        /// Header map used for EPlatform.win360, and one of only two tables with account-level
        /// entries (five of them). Entries use indexer initializers, so a repeated key would
        /// silently keep the last value instead of throwing during type initialization. Many
        /// headers map to one column: "地域", "地域定位模式" and "使用的排除地域" all land on
        /// PlanEditor.RegionTarget. Near-identical headers are separate keys that can go to
        /// different levels. "暂 停", with a space, maps to PlanEditor.Pause, while "暂停" maps to
        /// GroupEditor.Pause. Likewise "小程序" feeds KeywordEditor.MiniProgramUrl, while "小程序URL"
        /// feeds IdeaEditor.MiniProgramUrl.
        /// </summary>
        public static readonly Dictionary<string, ImportColumnItem> QH360Column
            = new Dictionary<string, ImportColumnItem>
            {
                ["账户"]      = new ImportColumnItem{  DataType = ELocalMateriayType.Account  ,Column =Account.AccountId},
                ["账户名称"]  = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.AccountName },
                ["账户状态"]  = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.Status },
                ["账户日预算"] = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.Budget },
                ["IP白名单"]   = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.ExcludeIp },


                ["推广计划名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
                ["计划状态"]     = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Status },
                ["暂停/启用"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
                ["电脑出价系数"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PcPriceRatio },
                ["投放方式"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer },
                ["地域"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
                ["地域定位模式"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
                ["投放时段"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
                ["每日投放时间"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
                ["每日预算（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
                ["使用的排除地域"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
                ["创造推广时间"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
                ["移动出价系数"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PriceRatio },
                ["暂 停"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
                ["预 算（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
                ["计划Id"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanId },
                ["状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Status },
                ["推广计划"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
                ["推广计划设置（每日预算/元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
                ["计划出价策略"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer },
                ["计划投放地域"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
                ["计划地域匹配模式"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.ShowProb },
                ["推广时段"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer },
                ["计划否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Tag },
                ["计划推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
                ["计划否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.NegativeWords },
                ["计划精确否词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.ExactNegativeWords },
                ["投放平台"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.AdType },




                ["推广组状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Status },
                ["推广组暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
                ["最高出价"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
                ["电脑出价比例"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.PcPriceRatio },
                ["推广组"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
                ["推广组ID"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupId },
                ["推广组名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
                ["推广组推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Status },
                ["出价"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
                ["推广组否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.NegativeWords },
                ["精确匹配否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWords },
                ["暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
                ["出价已本地化"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.LocalStatus },
                ["推广组类别"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Tag },
                ["移动溢价比"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column =GroupEditor.PriceRatio },
                ["电脑溢价比"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column =GroupEditor.PcPriceRatio },
                ["组否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column =GroupEditor.NegativeWordsCount },
                ["组精确否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWordsCount },

                ["电脑访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
                ["移动访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl },
                ["移动受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl },
                ["电脑受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
                ["电脑受访URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
                ["移动受访URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl },
                ["服务商关键词ID"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.KeywordId },
                ["关键词状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Status },
                ["关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Keyword },
                ["关键词出价（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Price },
                ["关键词暂停（启用后推广他）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Pause },
                ["关键词质量度"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcQuality },
                ["匹配模式"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MatchType },
                ["是否在下线地区投放"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.LocalStatus },
                ["出价类型"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Tag },
                ["预计首页首位"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.LeftPriceGuide },
                ["预估M端首页首位最低价"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MPriceGuide },
                ["小程序"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MiniProgramUrl },

                //创意
                ["小程序URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MiniProgramUrl },
                ["推广网页状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Status },
                ["描述1"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description1 },
                ["描述2"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description2 },
                ["创意电脑访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
                ["创意移动访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MobileDestinationUrl },
                ["创意移动受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MobileDestinationUrl },
                ["创意电脑受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
                ["服务商推广网页ID"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.IdeaId },
                ["创意标题"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Title },
                ["创意描述1"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description1 },
                ["创意描述2"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description2 },
                ["电脑展现URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDisplayUrl },
                ["PC推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Status },
                ["创意暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Pause },
                ["在线状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.LocalStatus },
                ["移动创意类型"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Tag },
                ["移动落地页URl"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MobileDestinationUrl },
                ["电脑落地页URl"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
                ["创意小程序"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MiniProgramUrl },

            };



        /// <summary>
        /// Header map returned for EPlatform.百度. It has no Account entries, so an account heading
        /// such as "账户名称" finds nothing here, even though it is a key in QH360Column. Some headers
        /// shared with other tables map to a different column. For example, "计划投放地域" goes to
        /// PlanEditor.RegionType here, but to PlanEditor.RegionTarget in QH360Column. Counts and
        /// word lists are kept apart: "否定关键词" maps to PlanEditor.NegativeWordsCount, while "计划否定词"
        /// maps to PlanEditor.NegativeWords. The long explanatory headers are keys too and only
        /// match when every character, including full-width punctuation and spaces, is the same.
        /// </summary>
        public static readonly Dictionary<string, ImportColumnItem>
        BaiduColumn = new Dictionary<string, ImportColumnItem>
        {
            ["推广计划名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
            ["计划状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Status },
            ["暂停/启用"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
            ["每日预算（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
            ["投放方式"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer },
            ["地域"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
            ["投放时段"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
            ["创造推广时间"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
            ["使用的排除地域"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
            ["计划投放地域"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionType },
            ["暂 停"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
            ["预 算（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
            ["推广计划"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
            ["状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Status },
            ["推广时段"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer },
            ["计划出价策略"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer },
            ["计划否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.NegativeWords },
            ["否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.NegativeWordsCount },
            ["计划精确否词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.ExactNegativeWords },
            ["精确否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.ExactNegativeWordsCount },
            ["投放平台"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.AdType },

            ["推广组状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Status },
            ["推广组暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
            ["最高出价"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
            ["推广组"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
            ["推广组否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.NegativeWords },
            ["精确匹配否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWords },
            ["暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
            ["出价"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
            ["推广组名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
            ["推广组推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Status },
            ["电脑最终访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.PcFinalUrl },
            ["移动最终访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MobileFinalUrl },
            ["网页ID"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.SegmentRecommendStatus },
            ["组否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.NegativeWordsCount },
            ["推广组名称（添加后，组内推广资料都将属于该推广组）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
            ["推广组暂停（暂停后，推广组下元素都不会推广）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
            ["推广组关键词出价（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
            ["推广组否定关键词（英文逗号分隔）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.NegativeWords },
            ["组内精准否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWords },
            ["组精确否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWordsCount },
            ["推广组电脑最终访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.PcFinalUrl },
            ["推广组电脑监控后缀"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.PcTrackParam },
            ["推广组移动最终访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MobileFinalUrl },
            ["推广组移动监控后缀"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MobileTrackParam },
            ["推广组分词推荐状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.SegmentRecommendStatus },

            ["关键词数"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.KeyWordCount },
            ["关键词推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Status },
            ["小程序URL（添加后，就有小程序入口，领取跳转才有效。若为空，则按照默认跳回到原访问URL地址）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MiniProgramUrl },
            ["关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Keyword },
            ["电脑访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
            ["电脑受访URL(注：域名（http://或https://后第一个单斜杠前的部分）必须在推广计划“受访URL白名单”，任意路径！支持汉字、字母、数字、下划线和短横线，长度限制不超过255汉字!必须写http:// 或 https:// 开头)"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
            ["移动受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl },
            ["电脑受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
            ["关键词名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Keyword },
            ["关键词个数"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.KeyWordCount },
            ["关键词暂停（暂停后，关键词将暂停推广）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Pause },
            ["关键词暂停（启用后推广他）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Pause },
            ["关键词出价（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Price },
            ["电脑受访URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
            ["匹配模式"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MatchType },
            ["移动受访URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl },
            ["预估M端首页首位最低价"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MPriceGuide },
            ["小程序"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MiniProgramUrl },
            ["预计首页首位"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.LeftPriceGuide },
            ["关键词状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Status },

            ["小程序URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MiniProgramUrl },
            ["推广网页状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Status },
            ["创意电脑访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
            ["创意电脑落地页URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
            ["移动落地页URl"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MobileDestinationUrl },
            ["创意移动受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MobileDestinationUrl },
            ["描述1"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description1 },
            ["描述2"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description2 },
            ["PC推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Status },
            ["创意暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Pause },
            ["创意标题"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Title },
            ["创意描述1"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description1 },
            ["创意描述2"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description2 },
            ["创意电脑推广URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
            ["暂停推广"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Pause },
            ["电脑落地页URl"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },



        };



        /// <summary>
        /// Header map returned for EPlatform.HuiChuan. Several headers shared with the other tables
        /// point to a different level here. "推广组名称" and "推广组" map to PlanEditor.PlanName, while
        /// "推广计划" maps to GroupEditor.GroupName. Because the comparer is exact, "预算(元)" with ASCII
        /// parentheses maps to PlanEditor.Budget, but "预 算（元）" with a space and full-width
        /// parentheses maps to GroupEditor.MaxPrice. There are six account entries, including
        /// "地域投放" mapping to Account.RegionTarget. Ideas get a single "创意描述" header, which fills
        /// IdeaEditor.Description1 only.
        /// </summary>
        public readonly static Dictionary<string, ImportColumnItem>
            HuichuanColumn = new Dictionary<string, ImportColumnItem>
            {
                ["账户ID"] = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.AccountId },
                ["账户名"] = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.AccountName },
                ["账户推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.Status },
                ["账户预算"] = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.Budget },
                ["地域投放"] = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.RegionTarget },
                ["IP排除"] = new ImportColumnItem { DataType = ELocalMateriayType.Account, Column = Account.ExcludeIp },
                ["预算(元)"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
                ["地域定向"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
                ["推广时间"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
                ["推广组暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
                ["计划名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
                ["暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
                ["推广组名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
                ["推广计划ID"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanId },
                ["推广组状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Status },
                ["推广组"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
                ["推广计划预算（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
                ["推广计划地域设置"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
                ["推广时间段"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
                ["计算机排除IP"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.ExcludeIp },
                ["推广组推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
                ["推广计划关键词否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.NegativeWords },
                ["推广计划关键词精准否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.ExactNegativeWords },




                ["推广组Id"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupId },
                ["推广计划"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
                ["推广组PC推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Status },
                ["预 算（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
                ["组内否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.NegativeWords },
                ["推广组精准否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWords },
                ["推广组暂停推广"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
                ["暂 停"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },


                ["电脑访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
                ["关键词电脑访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
                ["电脑受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
                ["移动受访URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl },
                ["服务商关键词ID"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.KeywordId },
                ["关键词推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Status },
                ["关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Keyword },
                ["关键词出价"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Price },
                ["电脑受访URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
                ["匹配模式"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MatchType },
                ["关键词暂停（启用后推广他）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Pause },
                ["质量度"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcQuality },
                ["关键词暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Pause },
                ["关键词状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Status },
                ["创意访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
                ["创意落地页URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
                ["创意电脑展现URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDisplayUrl },
                ["创意Id"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.IdeaId },
                ["创意状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Status },
                ["标题创意"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Title },
                ["创意描述"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description1 },
                ["电脑落地页"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
                ["展现URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDisplayUrl },
                ["创意暂停推广"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Pause},

            };

        /// <summary>
        /// Header map returned for EPlatform.Sogou. It shares most keys with BaiduColumn but is a
        /// separate literal, so an edit meant for both tables has to be made in each. It adds plan
        /// price-ratio headers: "电脑出价系数" and "PC出价系数比例" both map to PlanEditor.PcPriceRatio. It
        /// adds "计划推广时段" for PlanEditor.Schedule and "电脑展现URL" for IdeaEditor.PcDisplayUrl. It
        /// lacks BaiduColumn's group final-URL and tracking-suffix headers and "计划投放地域", so those
        /// columns are not matched for this platform. Like BaiduColumn, it has no account-level
        /// entries.
        /// </summary>
        public readonly static Dictionary<string, ImportColumnItem>
        SogouColumn = new Dictionary<string, ImportColumnItem>
        {
            ["推广计划名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
            ["计划状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Status },
            ["暂停/启用"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
            ["每日预算（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
            ["电脑出价系数"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PcPriceRatio },
            ["投放方式"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer },
            ["地域"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
            ["计划推广时段"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
            ["计划地域设置"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
            ["创造推广时间"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Schedule },
            ["使用的排除地域"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.RegionTarget },
            ["移动出价系数"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PriceRatio },
            ["PC出价系数比例"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PcPriceRatio },
            ["暂 停"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Pause },
            ["预 算（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Budget },
            ["推广计划"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.PlanName },
            ["状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.Status },
            ["推广时段"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer },
            ["计划出价策略"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.BidPrefer  },
            ["计划否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.NegativeWords },
            ["否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.NegativeWordsCount },
            ["计划精确否词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.ExactNegativeWords },
            ["精确否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.ExactNegativeWordsCount },
            ["投放平台"] = new ImportColumnItem { DataType = ELocalMateriayType.Plan, Column = PlanEditor.AdType },


            ["推广组状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Status },
            ["电脑出价比例"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.PcPriceRatio },
            ["推广组"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
            ["推广组暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
            ["最高出价"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
            ["推广组否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.NegativeWords },
            ["精确匹配否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWords },
            ["暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
            ["出价"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
            ["推广组名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
            ["推广组推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Status },
            ["电脑溢价比"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.PcPriceRatio },
            ["移动溢价比"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.PriceRatio },
            ["组否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.NegativeWordsCount },
            ["推广组名称（添加后，组内推广资料都将属于该推广组）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.GroupName },
            ["推广组暂停（暂停后，推广组下元素都不会推广）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.Pause },
            ["推广组关键词出价（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.MaxPrice },
            ["推广组否定关键词（英文逗号分隔）"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.NegativeWords },
            ["组内精准否定词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWords },
            ["组精确否定关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Group, Column = GroupEditor.ExactNegativeWordsCount },



            ["关键词数"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.KeyWordCount },
            ["关键词推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Status },
            ["小程序URL（添加后，就有小程序入口，领取跳转才有效。若为空，则按照默认跳回到原访问URL地址）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MiniProgramUrl },
            ["关键词"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Keyword },
            ["电脑访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
            ["电脑受访URL(注：域名（http://或https://后第一个单斜杠前的部分）必须在推广计划“受访URL白名单”，任意路径！支持汉字、字母、数字、下划线和短横线，长度限制不超过255汉字!必须写http:// 或 https:// 开头)"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
            ["移动受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl },
            ["电脑受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
            ["关键词名称"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Keyword },
            ["关键词暂停（暂停后，关键词将暂停推广）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Pause },
            ["关键词暂停（启用后推广他）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Pause },
            ["关键词出价（元）"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Price },
            ["电脑受访URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.PcDestinationUrl },
            ["匹配模式"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MatchType },
            ["移动受访URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MobileDestinationUrl },
            ["预估M端首页首位最低价"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MPriceGuide },
            ["小程序"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.MiniProgramUrl },
            ["预计首页首位"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.LeftPriceGuide },
            ["关键词状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Keyword, Column = KeywordEditor.Status },

            ["小程序URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MiniProgramUrl },
            ["推广网页状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Status },
            ["创意电脑受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
            ["创意电脑访问URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
            ["创意电脑落地页URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
            ["移动落地页URl"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MobileDestinationUrl },
            ["创意移动受访Url"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.MobileDestinationUrl },
            ["描述1"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description1 },
            ["描述2"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description2 },
            ["PC推广状态"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Status },
            ["创意暂停"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Pause },
            ["创意标题"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Title },
            ["创意描述1"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description1 },
            ["创意描述2"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Description2 },
            ["创意电脑推广URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },
            ["暂停推广"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.Pause },
            ["电脑展现URL"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDisplayUrl },
            ["电脑落地页URl"] = new ImportColumnItem { DataType = ELocalMateriayType.Idea, Column = IdeaEditor.PcDestinationUrl },



        };

        /// <summary>
        /// Five header strings kept in a public static field that is neither readonly nor wrapped.
        /// Both the list contents and the field reference can be changed at run time by any code
        /// that can reach the class. Some of the strings also appear as keys in the header maps.
        /// "关键词" is a key in all four tables, and "账户名称" is a key in QH360Column mapped to
        /// Account.AccountName. The same text can therefore be both a listed header here and a
        /// mapped column there.
        /// </summary>
        public static List<string> AccountErrorHeader =  new List<string> { "名称","推广组","创意","关键词"
                ,"账户名称" };

        /// <summary>
        /// Gets its result by a direct switch on the platform value, with no copying or merging.
        /// The returned dictionary is the shared static instance, so callers must treat it as
        /// read-only or they change the mapping for everyone. The result can be null, so callers
        /// need to check it before indexing or calling TryGetValue.
        /// </summary>
        public static Dictionary<string,ImportColumnItem> GetColumns(EPlatform aType)
        {
            // Only the four EPlatform members below have a table. Any other named member, and any
            // integer cast to EPlatform that matches no case, falls to the default branch.
            switch (aType)
            {
                // The EPlatform.百度 case returns BaiduColumn, whose lack of account entries means
                // account headers from this platform are not matched.
                case EPlatform.百度: return BaiduColumn;
                // The EPlatform.win360 case returns QH360Column, one of the two tables that can
                // route headers to account-level columns.
                case EPlatform.win360: return QH360Column;
                // The EPlatform.HuiChuan case returns HuichuanColumn. Here the same heading can
                // resolve to a different level. For example, "推广组名称" yields DataType Plan and
                // Column PlanEditor.PlanName instead of a group column.
                case EPlatform.HuiChuan: return HuichuanColumn;
                // The EPlatform.Sogou case returns SogouColumn, which overlaps BaiduColumn but is
                // looked up independently.
                case EPlatform.Sogou: return SogouColumn;
                // Returns null rather than an empty dictionary or an exception. An unlisted
                // platform therefore shows up only when the caller uses the result. For example,
                // GetColumns(p)["关键词"] with such a p throws a NullReferenceException at the
                // indexer, not here.
                default: return null;
            }
        }
    }
}
