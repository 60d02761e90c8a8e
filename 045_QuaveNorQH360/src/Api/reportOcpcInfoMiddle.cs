/*
 * Holds one OCPC report row in which every value-type field is nullable, so a row can arrive with
 * fields absent. ToActual copies the row into reportOcpcInfo. Each nullable number or date is
 * collapsed to its type's default there. Strings are copied unchanged and may still be null.
 */
using System;

namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// ocpc报表列表
    /// </summary>
    public partial class ReportService
    {
        /// <summary>
        /// Intermediate OCPC report row. In ToActual, a null date becomes DateTime.MinValue, while
        /// null views and clicks (int), converts and factConverts (long) and totalCost (double, in
        /// yuan) each become zero. For example, a row with clicks null and totalCost 12.5 yields
        /// clicks 0 and totalCost 12.5. After conversion a missing value and a real zero can no
        /// longer be told apart, so code that needs that difference must read this type rather than
        /// the converted one.
        /// </summary>
        public class reportOcpcInfoMiddle
        {
            /// <summary>
            /// 数据对应日期
            /// </summary>
            public DateTime? date { get; set; }

            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long? campaignId { get; set; }

            /// <summary>
            /// 推广计划名
            /// </summary>
            public string campaignName { get; set; }

            /// <summary>
            /// OCPC计划
            /// </summary>
            public long? ocpcId { get; set; }

            /// <summary>
            /// OCPC计划名
            /// </summary>
            public string ocpcName { get; set; }

            /// <summary>
            /// OCPC投放方式
            /// </summary>
            public int? ocpcStage { get; set; }

            /// <summary>
            /// OCPC投放方式名称
            /// </summary>
            public string ocpcStageName { get; set; }

            /// <summary>
            /// OCPC数据源
            /// </summary>
            public long? ocpcDataSource { get; set; }

            /// <summary>
            /// OCPC数据源名称
            /// </summary>
            public string ocpcDataSourceName { get; set; }

            /// <summary>
            /// OCPC再营销
            /// </summary>
            public string ocpcRemark { get; set; }

            /// <summary>
            /// OCPC再营销名称
            /// </summary>
            public string ocpcRemarkName { get; set; }

            /// <summary>
            /// 展示数
            /// </summary>
            public int? views { get; set; }

            /// <summary>
            /// 点击数
            /// </summary>
            public int? clicks { get; set; }

            /// <summary>
            /// 总花费（单位：元）
            /// </summary>
            public double? totalCost { get; set; }

            /// <summary>
            /// 转化次数
            /// </summary>
            public long? converts { get; set; }

            /// <summary>
            /// 实际转化次数
            /// </summary>
            public long? factConverts { get; set; }

            /// <summary>
            /// 类型
            /// </summary>
            public string type { get; set; }

            /// <summary>
            /// 转换为reportOcpcInfo类型的实例
            /// </summary>
            /// <returns></returns>
            public reportOcpcInfo ToActual() => new()
            {
                date = this.date ?? default,
                campaignId = this.campaignId ?? default,
                campaignName = this.campaignName,
                ocpcId = this.ocpcId ?? default,
                ocpcName = this.ocpcName,
                ocpcStage = this.ocpcStage ?? default,
                ocpcStageName = this.ocpcStageName,
                ocpcDataSource = this.ocpcDataSource ?? default,
                ocpcDataSourceName = this.ocpcDataSourceName,
                ocpcRemark = this.ocpcRemark,
                ocpcRemarkName = this.ocpcRemarkName,
                views = this.views ?? default,
                clicks = this.clicks ?? default,
                totalCost = this.totalCost ?? default,
                converts = this.converts ?? default,
                factConverts = this.factConverts ?? default,
                type = this.type,
            };
        }
    }
}
