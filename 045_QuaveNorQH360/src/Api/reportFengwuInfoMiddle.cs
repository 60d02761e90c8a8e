namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// 蜂鸟报表列表
    /// </summary>
    public partial class ReportService
    {
        public partial class reportFengwuInfoMiddle
        {
            /// <summary>
            /// 推广单元ID
            /// </summary>
            public long? groupId { get => extraLongValue; set => extraLongValue = value; }

            /// <summary>
            /// 推广单元名
            /// </summary>
            public string groupName { get => extraTextValue; set => extraTextValue = value; }

            /// <summary>
            /// 点击量
            /// </summary>
            public int? clicks { get => extraClickValue; set => extraClickValue = value; }

            /// <summary>
            /// 总消费
            /// </summary>
            public double? totalCost { get => extraCostValue; set => extraCostValue = value; }

            /// <summary>
            /// 展现量
            /// </summary>
            public int? views { get => extraCountValue; set => extraCountValue = value; }

            /// <summary>
            /// 转换为reportFengwuInfo类型的实例
            /// </summary>
            /// <returns></returns>
            public reportFengwuInfo ToActual() => new()
            {
                adType = this.adType,
                campaignId = this.campaignId ?? default,
                campaignName = this.campaignName,
                date = this.date ?? default,
                groupId = this.groupId ?? default,
                groupName = this.groupName,
                clicks = this.clicks ?? default,
                totalCost = this.totalCost ?? default,
                views = this.views ?? default,
            };
        }
    }
}
