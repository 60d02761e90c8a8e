/*
 * Base type of the daily-report request classes, each of which carries a rows list of one of these
 * nested row types. Derived classes can name the nested types without qualification.
 * SetReportAccount is partial, so other parts may add members. Nothing here fills, checks or
 * computes these property bags.
 */
using System;

namespace QuaveNor.V3
{
        #region 日报
            #region 请求数据 and 返回数据
                #region 基本request和response
                /// <summary>
                /// 基本的日报对象
                /// </summary>
                public partial class SetReportAccount
                {
                    /// <summary>
                    /// 日期
                    /// </summary>
                    public class DianjingRow
                    {
                        /// <summary>
                        /// The date does no time-zone handling; its DateTimeKind is whatever the
                        /// caller sets.
                        /// </summary>
                        public DateTime date { get; set; }
                        /// <summary>
                        /// impression is an int, capped at 2,147,483,647, while click is a long.
                        /// </summary>
                        public int impression { get; set; }

                        public long click { get; set; }

                        public decimal cost { get; set; }

                        /// <summary>
                        /// cpc and ctr are stored as given; nothing here derives them from cost,
                        /// click or impression, so they can disagree.
                        /// </summary>
                        public decimal cpc { get; set; }

                        public decimal ctr { get; set; }
                    }

                    /// <summary>
                    /// 搜狗
                    /// </summary>
                    public partial class qvSD013QFBqHPpUmnuG
                    {
                        public decimal cpc { get; set; }
                        public decimal ctr { get; set; }
                        /// <summary>
                        /// position is a decimal, so fractional values such as 2.5 fit.
                        /// </summary>
                        public decimal position { get; set; }
                        /// <summary>
                        /// Sogou没质量度
                        /// </summary>
                        public int qscore { get; set; }

                    }
                    /// <summary>
                    /// 神马
                    /// </summary>
                    public class VelsalixRow
                    {
                        /// <summary>
                        /// Same fields and types as DianjingRow, so the notes on impression, cpc
                        /// and ctr hold here too.
                        /// </summary>
                        public DateTime date { get; set; }
                        public int impression { get; set; }

                        public long click { get; set; }

                        public decimal cost { get; set; }

                        public decimal cpc { get; set; }

                        public decimal ctr { get; set; }
                    }
                }
                #endregion
                #endregion
        #endregion
}
