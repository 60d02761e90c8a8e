using System.Collections.Generic;
using Prilarix.Common;
using MNUJf7X1odPfJ3VdTr7;

namespace KCBOFkzYE4iqppth5V
{
    /// <summary>
    /// 报表数据结果集
    /// </summary>
    internal partial class nHNnvaG0oDg94TClRg : FT2xLeXwUMsOLIfRAta
    {
     /// <summary>
     /// 报表数据添加修改实体类
     /// </summary>
        public partial class VcG0GP3B2SOjiX1A2bp
        {
            /// <summary>
            ///  报表列表
            /// </summary>
            /// <value>报表列表</value>
            public List<ReportCampaign> Reports { get => nyf5kDjnNRM; set => nyf5kDjnNRM = value; }
        }

        /// <summary>
        /// Identifies one campaign by campaign id, platform and account id, as used in the Reports
        /// list above. It holds only these three plain fields and checks nothing, so a zero id or a
        /// default platform is accepted as given.
        /// </summary>
        public class ReportCampaign
        {
            /// <summary>
            /// 计划ID
            /// </summary>
            private long campaignId;
            /// <summary>
            /// 平台
            /// </summary>
            private EPlatform platform;
            /// <summary>
            /// 帐户ID
            /// </summary>
            private long accountId;

            /// <summary>
            /// 计划ID
            /// </summary>
            /// <value>计划ID</value>
            public long CampaignId { get => campaignId; set => campaignId = value; }
            /// <summary>
            /// 平台
            /// </summary>
            /// <value>平台</value>
            public EPlatform Platform { get => platform; set => platform = value; }
            /// <summary>
            /// 帐户ID
            /// </summary>
            /// <value>帐户ID</value>
            public long AccountId { get => accountId; set => accountId = value; }
        }

        /// <summary>
        /// Report row for an ad group inside a campaign, with names alongside the ids and the core
        /// metric series in Data. Data starts as null, and the class does not check that it belongs
        /// to the ids it is stored with.
        /// </summary>
        public class CampaignUnitReport
        {
            /// <summary>
            /// CampaignID
            /// </summary>
            private long campaignId;
            /// <summary>
            /// 平台
            /// </summary>
            private EPlatform platform;
            /// <summary>
            /// 账户ID
            /// </summary>
            private long accountId;
            /// <summary>
            /// 计划名称
            /// </summary>
            private string campaignName;
            /// <summary>
            /// 推广组ID
            /// </summary>
            private long unitId;
            /// <summary>
            /// 推广组名称
            /// </summary>
            private string unitName;
            /// <summary>
            /// 核心指标
            /// </summary>
            private List<ReportValue> data;
            /// <summary>
            /// 计划ID
            /// </summary>
            /// <value>计划ID</value>
            public long CampaignId { get => campaignId; set => campaignId = value; }
            /// <summary>
            /// 平台
            /// </summary>
            /// <value>平台</value>
            public EPlatform Platform { get => platform; set => platform = value; }
            /// <summary>
            /// 账户ID
            /// </summary>
            /// <value>账户ID</value>
            public long AccountId { get => accountId; set => accountId = value; }
            /// <summary>
            /// 计划名称
            /// </summary>
            /// <value>计划名称</value>
            public string CampaignName { get => campaignName; set => campaignName = value; }
            /// <summary>
            /// 推广组ID
            /// </summary>
            /// <value>推广组ID</value>
            public long UnitId { get => unitId; set => unitId = value; }
            /// <summary>
            /// 推广组名称
            /// </summary>
            /// <value>推广组名称</value>
            public string UnitName { get => unitName; set => unitName = value; }
            /// <summary>
            /// 报表数据
            /// </summary>
            /// <value>报表数据</value>
            public List<ReportValue> Data { get => data; set => data = value; }
        }

        /// <summary>
        /// Report row for an ad group. It carries the same identifiers and metrics list as
        /// CampaignUnitReport, plus the search terms for that group. Neither list is created here,
        /// so Data and SearchWords are null until assigned, and code reading them must allow for
        /// that.
        /// </summary>
        public class UnitReport
        {
            /// <summary>
            /// UnitID
            /// </summary>
            private long unitId;
            /// <summary>
            /// 平台
            /// </summary>
            private EPlatform platform;
            /// <summary>
            /// 账户ID
            /// </summary>
            private long accountId;
            /// <summary>
            /// CampaignID
            /// </summary>
            private long campaignId;
            /// <summary>
            /// 计划名称
            /// </summary>
            private string campaignName;
            /// <summary>
            /// 推广名称
            /// </summary>
            private string unitName;
            /// <summary>
            /// 核心指标
            /// </summary>
            private List<ReportValue> data;
            /// <summary>
            /// 搜索词
            /// </summary>
            private List<string> searchWords;
            /// <summary>
            /// unitID
            /// </summary>
            /// <value>unitID</value>
            public long UnitId { get => unitId; set => unitId = value; }
            /// <summary>
            /// 平台
            /// </summary>
            /// <value>平台</value>
            public EPlatform Platform { get => platform; set => platform = value; }
            /// <summary>
            /// 账户ID
            /// </summary>
            /// <value>账户ID</value>
            public long AccountId { get => accountId; set => accountId = value; }
            /// <summary>
            /// 计划ID
            /// </summary>
            /// <value>计划ID</value>
            public long CampaignId { get => campaignId; set => campaignId = value; }
            /// <summary>
            /// 计划名称
            /// </summary>
            /// <value>计划名称</value>
            public string CampaignName { get => campaignName; set => campaignName = value; }
            /// <summary>
            /// 推广组名称
            /// </summary>
            /// <value>推广组名称</value>
            public string UnitName { get => unitName; set => unitName = value; }
            /// <summary>
            /// 核心指标
            /// </summary>
            /// <value>核心指标</value>
            public List<ReportValue> Data { get => data; set => data = value; }
            /// <summary>
            /// 搜索词
            /// </summary>
            /// <value>搜索词</value>
            public List<string> SearchWords { get => searchWords; set => searchWords = value; }
        }

        /// <summary>
        /// One time-stamped entry in a report series. The value is kept as a string, not a number,
        /// so any parsing, rounding or empty-value handling is left to whoever reads it. There are
        /// no defaults: a new instance has a null Value and a default Time.
        /// </summary>
        public class ReportValue
        {
            /// <summary>
            /// 时间
            /// </summary>
            private tvrQkn3elOwtmPCIS1V time;
            /// <summary>
            /// 数据
            /// </summary>
            private string value;
            /// <summary>
            /// 时间
            /// </summary>
            /// <value>时间</value>
            public tvrQkn3elOwtmPCIS1V Time { get => time; set => time = value; }
            /// <summary>
            /// 数据
            /// </summary>
            /// <value>数据</value>
            public string Value { get => this.value; set => this.value = value; }
        }

        /// <summary>
        /// Paging and query settings for a report request. It does no checking: PageIndex, Total
        /// and CurrentCount take any int, including zero or negative, and the enums take whatever
        /// value is assigned. Callers must keep these consistent, since GetCacheKey uses the values
        /// as they stand.
        /// </summary>
        public class ReportQuery
        {
            /// <summary>
            /// 总数
            /// </summary>
            private int total;
            /// <summary>
            /// 当前页码
            /// </summary>
            private int pageIndex;
            /// <summary>
            /// 报表类型
            /// </summary>
            private TKU02k3aAxg5It4owUA reportType;
            /// <summary>
            /// 报表对象
            /// </summary>
            private G55aQM3le7Yd76npfpl reportObject;
            /// <summary>
            /// 报表数据值类型
            /// </summary>
            private elmGUO3oHBPykM09njn dataValueType;
            /// <summary>
            /// 预计收入
            /// </summary>
            private decimal estimatedIncome;
            /// <summary>
            /// 当前数据条数
            /// </summary>
            private int currentCount;
            /// <summary>
            /// 总数
            /// </summary>
            /// <value>总数</value>
            public int Total { get => total; set => total = value; }
            /// <summary>
            /// 当前页码
            /// </summary>
            /// <value>当前页码</value>
            public int PageIndex { get => pageIndex; set => pageIndex = value; }
            /// <summary>
            /// 报表类型
            /// </summary>
            /// <value>报表类型</value>
            public TKU02k3aAxg5It4owUA ReportType { get => reportType; set => reportType = value; }
            /// <summary>
            /// 报表对象
            /// </summary>
            /// <value>报表对象</value>
            public G55aQM3le7Yd76npfpl ReportObject { get => reportObject; set => reportObject = value; }
            /// <summary>
            /// 报表数据值类型
            /// </summary>
            /// <value>报表数据值类型</value>
            public elmGUO3oHBPykM09njn DataValueType { get => dataValueType; set => dataValueType = value; }
            /// <summary>
            /// 预计收入
            /// </summary>
            /// <value>预计收入</value>
            public decimal EstimatedIncome { get => estimatedIncome; set => estimatedIncome = value; }
            /// <summary>
            /// 当前数据条数
            /// </summary>
            /// <value>当前数据条数</value>
            public int CurrentCount { get => currentCount; set => currentCount = value; }
            /// <summary>
            /// 返回缓存全局ID
            /// </summary>
            /// <returns></returns>
            public string GetCacheKey()
            {
                // The key joins five parts in a fixed order: Total, PageIndex, then ReportType,
                // ReportObject and DataValueType as their integer values. The same separator from
                // the jQN5T3xqjFP call sits between each pair. EstimatedIncome and CurrentCount
                // are not part of the key, so two queries that differ only in those share one
                // cache entry. Because the enums are written as numbers, renumbering their members
                // changes every key built from them, and entries stored under the old numbering
                // stop matching. Changing the field order or the separator has the same effect.
                // Example: Total 40, PageIndex 2 and the three enum values 1, 3, 0 always give the
                // key "40", sep, "2", sep, "1", sep, "3", sep, "0".
                return $"{Total}{j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(134820)}{PageIndex}{j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(134820)}{(int)ReportType}{j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(134820)}{(int)ReportObject}{j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(134820)}{(int)DataValueType}";
            }
        }

        public partial class PJE8px3El3owUB9oQH0
        {
            /// <summary>
            /// 是否是自推单
            /// </summary>
            private bool isSelfPromoted;
            /// <summary>
            /// 媒体
            /// </summary>
            private EPlatform platform;
            /// <summary>
            /// 账户ID
            /// </summary>
            private long accountId;
            /// <summary>
            /// 账户名字
            /// </summary>
            private string accountName;
            /// <summary>
            /// 报表没有数据传递的值
            /// </summary>
            private int noDataValue;
            /// <summary>
            /// 搜索引擎值
            /// </summary>
            private v0ih1K3iMnHHcAIiJ5E searchEngine;
            /// <summary>
            /// 花费
            /// </summary>
            private double cost;
            /// <summary>
            /// 转化价值
            /// </summary>
            private double conversionValue;
            /// <summary>
            /// ROI
            /// </summary>
            private double roi;
            /// <summary>
            /// 展现次数
            /// </summary>
            private long impressions;
            /// <summary>
            /// 点击次数
            /// </summary>
            private long clicks;
            /// <summary>
            /// 转化总数
            /// </summary>
            private long conversions;
            /// <summary>
            /// 是否是自推单，没有值为false
            /// </summary>
            /// <value>是否是自推单，没有值为false</value>
            public bool IsSelfPromoted { get => isSelfPromoted; set => isSelfPromoted = value; }
            /// <summary>
            /// 媒体
            /// </summary>
            /// <value>媒体</value>
            public EPlatform Platform { get => platform; set => platform = value; }
            /// <summary>
            /// 账户ID
            /// </summary>
            /// <value>账户ID</value>
            public long AccountId { get => accountId; set => accountId = value; }
            /// <summary>
            /// 账户名字
            /// </summary>
            /// <value>账户名字</value>
            public string AccountName { get => accountName; set => accountName = value; }
            /// <summary>
            /// 报表没有数据传递的值
            /// </summary>
            /// <value>报表没有数据传递的值</value>
            public int NoDataValue { get => noDataValue; set => noDataValue = value; }
            /// <summary>
            /// 搜索引擎值
            /// </summary>
            /// <value>搜索引擎值</value>
            public v0ih1K3iMnHHcAIiJ5E SearchEngine { get => searchEngine; set => searchEngine = value; }
        }
    }
}
