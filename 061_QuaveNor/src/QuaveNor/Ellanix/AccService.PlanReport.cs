using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 推广数据报表
    /// </summary>
    public partial class AccService : ServiceBase
    {
        #region 实体类

        /// <summary>
        /// 推广计划实体类
        /// </summary>
        [Serializable]
        public class iReportPlan
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long AdId { get; set; }

            /// <summary>
            /// 推广计划ID集合
            /// </summary>
            public List<long> PlanIds { get; set; }

            /// <summary>
            /// 报表类型 
            /// 单元/关键词这种单个数值的时候，type=1
            /// PC组合包的时候type=2
            /// 多组合包的时候，type=3
            /// </summary>
            public int ReportType { get; set; } = 3;

            /// <summary>
            /// 报表开始日期
            /// </summary>
            public DateTime bdate { get; set; } = DateTime.Now.AddDays(-1);

            /// <summary>
            /// 报表结束日期
            /// </summary>
            public DateTime edate { get; set; } = DateTime.Now;
        }

        /// <summary>
        /// 百度推广数据报表实体
        /// </summary>
        [Serializable]
        public class MReportPlanBaiduRequest : iReportPlan
        {
        }

        /// <summary>
        /// 点睛广告数据报表实体
        /// </summary>
        [Serializable]
        public class MReportPlanDianjingRequest : iReportPlan
        {
        }

        /// <summary>
        /// 搜狗推广数据报表实体
        /// </summary>
        [Serializable]
        public class MReportPlanSogouRequest : iReportPlan
        {
        }

        /// <summary>
        /// 神马推广数据报表实体
        /// </summary>
        [Serializable]
        public class MReportPlanVelsalixRequest : iReportPlan
        {
        }

        /// <summary>
        /// 百度推广数据报表子项实体
        /// </summary>
        [Serializable]
        public class MReportPlanBaiduItemResponse
        {
            /// <summary>
            /// Subject（1：创意；2：关键词）
            /// </summary>
            public long Type { get; set; }

            /// <summary>
            /// 名称 Row ID（创意ID/关键词 ID）	
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 推广计划ID	
            /// </summary>
            public long Planid { get; set; }

            /// <summary>
            /// 报表日期（日粒度）	例：20160826
            /// </summary>
            public DateTime Report_date { get; set; }

            /// <summary>
            /// 总花费	
            /// </summary>
            public decimal Cost { get; set; }

            /// <summary>
            /// 平均点击花费	
            /// </summary>
            public decimal Cpc { get; set; }

            /// <summary>
            /// 点击数	
            /// </summary>
            public decimal Click { get; set; }

            /// <summary>
            /// 展现数 
            /// </summary>
            public decimal Impression { get; set; }

            /// <summary>
            /// 点击率	
            /// </summary>
            public decimal Ctr { get; set; }

            /// <summary>
            /// 千次展现花费	
            /// </summary>
            public decimal Cpm { get; set; }
        }

        /// <summary>
        /// 点睛广告数据报表子项实体
        /// </summary>
        [Serializable]
        public class MReportPlanDianjingItemResponse
        {
            /// <summary>
            /// Subject（1：创意；2：定向；3：人群；4：频道；）
            /// </summary>
            public long Type { get; set; }

            /// <summary>
            /// 名称 Row ID（创意ID/定向ID/人群ID/频道ID）	
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 推广计划ID	
            /// </summary>
            public long Planid { get; set; }

            /// <summary>
            /// 报表日期（日粒度）	例：20160826
            /// </summary>
            public DateTime Report_date { get; set; }

            /// <summary>
            /// 展现次数	
            /// </summary>
            public int Views { get; set; }

            /// <summary>
            /// 点击次数	
            /// </summary>
            public int Clicks { get; set; }

            /// <summary>
            /// 点击率	
            /// </summary>
            public decimal Ctr { get; set; }

            /// <summary>
            /// 总花费	
            /// </summary>
            public decimal TotalCost { get; set; }
        }

        /// <summary>
        /// 神马推广数据报表子项实体
        /// </summary>
        [Serializable]
        public class MReportPlanVelsalixItemResponse
        {
            /// <summary>
            /// 名称( Type为单元/关键词这种单个数值的时候，该字段是关键词ID；Type是PC组合包的时候，该字段是组合包ID；Type是多组合包的时候，该字段是关键词ID；Type是未选择时，该字段是日期对应的关键词ID汇总组合)）	
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 推广计划ID	
            /// </summary>
            public long Planid { get; set; }

            /// <summary>
            /// 报表日期（日粒度）	例：20160826
            /// </summary>
            public DateTime Report_date { get; set; }

            /// <summary>
            /// 总花费	
            /// </summary>
            public decimal Cost { get; set; }

            /// <summary>
            /// 平均点击花费	
            /// </summary>
            public decimal Cpc { get; set; }

            /// <summary>
            /// 点击数	
            /// </summary>
            public decimal Click { get; set; }

            /// <summary>
            /// 展现数 
            /// </summary>
            public decimal Impression { get; set; }

            /// <summary>
            /// 点击率	
            /// </summary>
            public decimal Ctr { get; set; }
        }

        /// <summary>
        /// 搜狗推广数据报表子项实体
        /// </summary>
        [Serializable]
        public class MReportPlanSogouItemResponse
        {
            /// <summary>
            /// Subject（1：创意；2：关键词）
            /// </summary>
            public long Type { get; set; }

            /// <summary>
            /// 名称 Row ID（创意ID/关键词 ID）	
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 推广计划ID	
            /// </summary>
            public long Planid { get; set; }

            /// <summary>
            /// 报表日期（日粒度）	例：20160826
            /// </summary>
            public DateTime Report_date { get; set; }

            /// <summary>
            /// 总花费	
            /// </summary>
            public decimal Cost { get; set; }

            /// <summary>
            /// 平均点击花费	
            /// </summary>
            public decimal Cpc { get; set; }

            /// <summary>
            /// 点击数	
            /// </summary>
            public decimal Click { get; set; }

            /// <summary>
            /// 展现数 
            /// </summary>
            public decimal Impression { get; set; }

            /// <summary>
            /// 点击率	
            /// </summary>
            public decimal Ctr { get; set; }

            /// <summary>
            /// 平均排名	
            /// </summary>
            public decimal Position { get; set; }

            /// <summary>
            /// IOS应用下载量	
            /// </summary>
            public long Appdownload { get; set; }
        }

        /// <summary>
        /// 推广计划设置报表实体
        /// </summary>
        [Serializable]
        public class MReportPlanSetRequest : RepPlan
        {
        }

        /// <summary>
        /// 推广数据报表实体
        /// </summary>
        [Serializable]
        public class RepPlan
        {
            /// <summary>
            /// 主ID
            /// </summary>
            public long AccountId { get; set; }

            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long planid { get; set; }

            /// <summary>
            /// 报表类型 
            /// 单元/关键词这种单个数值的时候，type=1
            /// PC组合包的时候type=2
            /// 多组合包的时候，type=3
            /// </summary>
            public int ReportType { get; set; } = 3;

            /// <summary>
            /// 报表开始时间
            /// </summary>
            public DateTime bdate { get; set; } = DateTime.Now.AddDays(-1);

            /// <summary>
            /// 报表结束时间
            /// </summary>
            public DateTime edate { get; set; } = DateTime.Now;

            /// <summary>
            /// 行数据（Row）返回的推广计划数据报表（日粒度）
            /// </summary>
            public List<List<object>> Rows { get; set; }
        }
        #endregion
    }
}
