/*
 * Wraps one split row of a conversion report and turns the cells named by a ConvReportIndex into
 * typed values, parsing them again on every read. The caller fills in AccountId and Device, since
 * neither comes from the row. ToModel then builds a ConvReport from all the properties.
 */
using Prilarix.Common;
using System;
using QuaveNor.Model;

namespace QuaveNor.Ellanix
{
    public class AdapterConvReportFile : BasicAdapterFileXiaolu<ConvReportIndex>, IConvReportAdapter, global::QuaveNor.Interface.ISDKModel<ConvReport>
    {
        /// <summary>
        /// 账号编号
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date
        {
            get
            {
                return ToDateTime(Index.Date);
            }
        }

        /// <summary>
        /// 推广计划编号
        /// </summary>
        public long PlanId
        {
            get
            {
                return ToLong(Index.PlanId);
            }
        }

        /// <summary>
        /// 推广组编号
        /// </summary>
        public long GroupId
        {
            get
            {
                return ToLong(Index.GroupId);
            }
        }

        /// <summary>
        /// 关键词编号
        /// </summary>
        public long KeywordId
        {
            get
            {
                return ToLong(Index.KeywordId);
            }
        }

        /// <summary>
        /// 创意编号
        /// </summary>
        public long IdeaId
        {
            get
            {
                return ToLong(Index.IdeaId);
            }
        }

        /// <summary>
        /// 搜索词
        /// </summary>
        public string Searchword
        {
            get
            {
                // This returns the raw cell text, so "--" is kept. A column position of -1, or one
                // past the end of the row, gives an empty string.
                return ToValueOriginal(Index.Searchword);
            }
        }

        /// <summary>
        /// 设备
        /// </summary>
        public int Device { get; set;
        }

        /// <summary>
        /// 有效咨询量
        /// </summary>
        public long Conv
        {
            get
            {
                // If the column is absent or holds "--", an empty string is passed to
                // MyConvert.ToLong with 0 as its fallback value.
                return ToLong(Index.Conv);
            }
        }

        public AdapterConvReportFile(string[] values, ConvReportIndex index) : base(values, index)
        {
        }

        public ConvReport ToModel()
        {
            // Each getter is evaluated here, so every column is parsed once per call. Device is
            // cast to EDevice with no check that the number is a defined member.
            return new ConvReport
            {
                AccountId = AccountId,
                PlanId = PlanId,
                GroupId = GroupId,
                KeywordId = KeywordId,
                IdeaId = IdeaId,
                Date = Date,
                Conv = Conv,
                Device = (EDevice)Device,
                Searchword = Searchword,
            };
        }
    }
}
