using System;

namespace QuaveNor.Ellanix
{
    public partial class AccService : ServiceBase
    {

        #region AccountBaiduReport 账户流量统计

        #region MReportAccountBaiduItemResponse 账户流量统计 类
        /// <summary>
        /// One row per reporting level and date for the Raid account, sent by Baidu. Cpc, Ctr and
        /// Cpm are platform figures carried as given. For 120 spent, 40 clicks and 2000
        /// impressions, Cpc is 3, Ctr is 40/2000 = 0.02 (2%) and Cpm is 120/2000*1000 = 60. Click
        /// and Impression are decimal here, so they must be whole values before any integer
        /// conversion.
        /// </summary>
        [Serializable]
        public class MReportAccountBaiduItemResponse
        {
            /// <summary>
            /// 统计维度类型
            /// </summary>
            public EReportDeviceType Type { get; set; }

            /// <summary>
            /// 统计维度时间
            /// </summary>
            public DateTime Report_date { get; set; }

            /// <summary>
            /// Og-ID
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 消费（花费）
            /// </summary>
            public decimal Cost { get; set; }

            /// <summary>
            /// 平均点击价格
            /// </summary>
            public decimal Cpc { get; set; }

            /// <summary>
            /// 点击量
            /// </summary>
            public decimal Click { get; set; }

            /// <summary>
            /// 展现量
            /// </summary>
            public decimal Impression { get; set; }

            /// <summary>
            /// 点击率
            /// </summary>
            public decimal Ctr { get; set; }

            /// <summary>
            /// 千次展现成本
            /// </summary>
            public decimal Cpm { get; set; }

        }
        #endregion

        #region MReportAccountBaiduRequest 账户流量统计 类
        public partial class MReportAccountBaiduRequest
        {
            /// <summary>
            /// 设备ID
            /// <para>百度为：注：当type为0时，id可为任意数值，as，ps，us则会统计全帐户下所有的此维度数据</para>
            /// </summary>
            public long id
            {
                // Reads and writes accountId, so id and accountId are two names for one value and
                // cannot drift apart.
                get { return accountId; }
                // Setting id also changes accountId.
                set { accountId = value; }
            }

            /// <summary>
            /// 报告下载级别，参照AdInfoT
            /// </summary>
            public EReportDeviceType type
            {
                // The type alias reads deviceType, so the request level and deviceType are one
                // value.
                get { return deviceType; }
                // Setting type also changes deviceType.
                set { deviceType = value; }
            }

            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime bdate
            {
                // bdate and beginDate are the same stored value.
                get { return beginDate; }
                // Nothing here checks bdate against edate. Any ordering rule belongs to the caller
                // or the platform.
                set { beginDate = value; }
            }

            /// <summary>
            /// 结束时间
            /// </summary>
            public DateTime edate
            {
                // edate and endDate are the same stored value.
                get { return endDate; }
                // Setting edate also changes endDate. Nothing here checks that it falls on or
                // after bdate.
                set { endDate = value; }
            }

        }
        #endregion

        #endregion

        #region VelsalixReport 账户流量统计(神马)

        #region MReportAccountVelsalixItemResponse 账户流量统计(神马) 类
        /// <summary>
        /// The Velsalix row has no Type or Cpm member, unlike the Baidu row. Code that handles
        /// several platforms in one path cannot read the level or Cpm from these rows.
        /// </summary>
        [Serializable]
        public class MReportAccountVelsalixItemResponse
        {
            /// <summary>
            /// 统计维度时间
            /// </summary>
            public DateTime Report_date { get; set; }

            /// <summary>
            /// Og-ID
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 消费（花费）
            /// </summary>
            public decimal Cost { get; set; }

            /// <summary>
            /// 平均点击价格
            /// </summary>
            public decimal Cpc { get; set; }

            /// <summary>
            /// 点击量
            /// </summary>
            public decimal Click { get; set; }

            /// <summary>
            /// 展现量
            /// </summary>
            public decimal Impression { get; set; }

            /// <summary>
            /// 点击率
            /// </summary>
            public decimal Ctr { get; set; }

        }
        #endregion

        #region MReportAccountVelsalixRequest 账户流量统计(神马) 类
        /// <summary>
        /// It has the same shape as the other platform requests. Unlike the Baidu request, its
        /// members are plain auto-properties with no second names.
        /// </summary>
        [Serializable]
        public class MReportAccountVelsalixRequest
        {
            /// <summary>
            /// 设备ID
            /// <para>神马为：注：当type为0时，id可为任意数值，as，ps，us则会统计全帐户下所有的此维度数据</para>
            /// </summary>
            public long id { get; set; }

            /// <summary>
            /// 报告下载级别，参照AdInfoT
            /// </summary>
            public EReportDeviceType type { get; set; }

            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime bdate { get; set; }

            /// <summary>
            /// 结束时间
            /// </summary>
            public DateTime edate { get; set; }

        }
        #endregion

        #endregion

        #region SougouReport 账户流量统计(搜狗)
        #region MReportAccountSogouItemResponse 账户流量统计(搜狗) 类
        /// <summary>
        /// The Sogou row adds Position and Appdownload. Position is an average, so it may hold
        /// fractions such as 2.5. Appdownload is a whole count held in a long.
        /// </summary>
        [Serializable]
        public class MReportAccountSogouItemResponse
        {
            /// <summary>
            /// 统计维度类型
            /// </summary>
            public EReportDeviceType Type { get; set; }

            /// <summary>
            /// 统计维度时间
            /// </summary>
            public DateTime Report_date { get; set; }

            /// <summary>
            /// Og-ID
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 消费（花费）
            /// </summary>
            public decimal Cost { get; set; }

            /// <summary>
            /// 平均点击价格
            /// </summary>
            public decimal Cpc { get; set; }

            /// <summary>
            /// 点击量
            /// </summary>
            public decimal Click { get; set; }

            /// <summary>
            /// 展现量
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
            /// APP下载量
            /// </summary>
            public long Appdownload { get; set; }

        }
        #endregion

        #region MReportAccountSogouRequest 账户流量统计(搜狗)类
        /// <summary>
        /// This request has the same members as the Baidu, Velsalix and Dianjing requests, so a
        /// caller can fill all four from one set of values.
        /// </summary>
        [Serializable]
        public class MReportAccountSogouRequest
        {
            /// <summary>
            /// 设备ID
            /// <para>搜狗为：注：当type为AccountO时，id可为任意数值，UnitId，CreativeId，KeywordId则会统计全帐户下所有的此维度数据</para>
            /// </summary>
            public long id { get; set; }

            /// <summary>
            /// 报告下载级别，参照AdInfoT
            /// </summary>
            public EReportDeviceType type { get; set; }

            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime bdate { get; set; }

            /// <summary>
            /// 结束时间
            /// </summary>
            public DateTime edate { get; set; }

        }
        #endregion

        #endregion

        #region DianJingReport 账户流量统计(点睛)
        #region MReportAccountDianjingItemResponse 账户流量统计(点睛) 类
        /// <summary>
        /// The Dianjing row uses different names and types from the other platforms. Views plays
        /// the role of Impression, Clicks the role of Click and TotalCost the role of Cost. Views
        /// and Clicks are int, so they overflow past int.MaxValue, while the other rows store these
        /// figures as decimal. When merging platforms, map these members explicitly.
        /// </summary>
        [Serializable]
        public class MReportAccountDianjingItemResponse
        {
            /// <summary>
            /// 统计维度类型
            /// </summary>
            public EReportDeviceType Type { get; set; }

            /// <summary>
            /// 统计维度时间
            /// </summary>
            public DateTime Report_date { get; set; }

            /// <summary>
            /// Og-ID
            /// </summary>
            public long Raid { get; set; }

            /// <summary>
            /// 浏览量
            /// </summary>
            public int Views { get; set; }

            /// <summary>
            /// 点击量
            /// </summary>
            public int Clicks { get; set; }

            /// <summary>
            /// 点击率
            /// </summary>
            public decimal Ctr { get; set; }

            /// <summary>
            /// 消费（花费）
            /// </summary>
            public decimal TotalCost { get; set; }

            /// <summary>
            /// 平均点击价格
            /// </summary>
            public decimal Cpc { get; set; }

        }
        #endregion

        #region MReportAccountDianjingRequest 账户流量统计(点睛) 类
        /// <summary>
        /// The request fields match the other platforms, so only the row type differs for Dianjing.
        /// </summary>
        [Serializable]
        public class MReportAccountDianjingRequest
        {
            /// <summary>
            /// 设备ID
            /// <para>点睛为：注：当type为0时，id可为任意数值，as，ps，us则会统计全帐户下所有的此维度数据</para>
            /// </summary>
            public long id { get; set; }

            /// <summary>
            /// 报告下载级别，参照AdInfoT
            /// </summary>
            public EReportDeviceType type { get; set; }

            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime bdate { get; set; }

            /// <summary>
            /// 结束时间
            /// </summary>
            public DateTime edate { get; set; }

        }
        #endregion

        #endregion
    }
}
