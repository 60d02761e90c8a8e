/*
 * Turns one parsed row of a conversion custom report into a ConvCustomReport model. The
 * constructor passes the row's string values and a CustomReportIndex to the base adapter. Each
 * read-only property takes its column through Index and converts it with a base helper, such as
 * ToLong or ToDateTime, on every read. AccountId and Device are not taken from the row, so the
 * caller sets them before calling ToModel.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Fills ConvCustomReport through ISDKModel, with CustomReportIndex as the column map that
    /// BasicAdapterFileXiaolu uses for lookups.
    /// </summary>
    public class AdapterConvCustomReportFile : BasicAdapterFileXiaolu<CustomReportIndex>, IConvCustomReportAdapter, global::QuaveNor.Interface.ISDKModel<ConvCustomReport>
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
                // Nothing is cached, so each read of Date converts the column again; the other
                // getters work the same way.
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
                // Unlike the numeric columns, the search term goes through ToValueOriginal, which
                // keeps it as a string.
                return ToValueOriginal(Index.Searchword);
            }
        }

        /// <summary>
        /// 设备
        /// </summary>
        public int Device { get; set;
        }

        /// <summary>
        /// 有效咨询量点咨询（网页咨询）：新访客或回访客与访客互动形成的新会话数量。
        /// </summary>
        public long Dialogue
        {
            get
            {
                return ToLong(Index.Dialogue);
            }
        }

        /// <summary>
        /// 累计咨询量点咨询（网页咨询）：新访客与访客互动（或加上网页上报咨询）形成的新会话数量之和。
        /// </summary>
        public long TotalDialogue
        {
            get
            {
                return ToLong(Index.TotalDialogue);
            }
        }

        /// <summary>
        /// 访客数点咨询（网页咨询）：访客当天全网站任意对话窗口的对话接入数量。面咨询：面咨询指面对面咨询对话，访客当天全网站任意对话窗口的对话接入数量。
        /// </summary>
        public long Guest
        {
            get
            {
                return ToLong(Index.Guest);
            }
        }

        /// <summary>
        /// 累计访客数点咨询（网页咨询）：点咨询网页访客数之和，同一访客当天在全网站任意对话窗口的对话接入多次记录1次。
        /// </summary>
        public long TotalGuest
        {
            get
            {
                return ToLong(Index.TotalGuest);
            }
        }

        /// <summary>
        /// 流失量点咨询（网页咨询）：流失访客数量。
        /// </summary>
        public long Fleave
        {
            get
            {
                return ToLong(Index.Fleave);
            }
        }

        /// <summary>
        /// 累计流失量点咨询（网页咨询）：累计流失访客数量。
        /// </summary>
        public long TotalLeave
        {
            get
            {
                return ToLong(Index.TotalLeave);
            }
        }

        /// <summary>
        /// Only the row and index are stored here, so a bad cell shows up only when the property
        /// that reads it is used.
        /// </summary>
        public AdapterConvCustomReportFile(string[] values, CustomReportIndex index) : base(values, index)
        {
        }

        /// <summary>
        /// Builds the model from the getters, converting each column once per call; AccountId and
        /// Device stay at 0 unless they were set beforehand.
        /// </summary>
        public ConvCustomReport ToModel()
        {
            // Device is cast straight from int to EDevice, so any stored number carries through,
            // for example 0 if it was never set.
            return new ConvCustomReport
            {
                AccountId = AccountId,
                PlanId = PlanId,
                GroupId = GroupId,
                KeywordId = KeywordId,
                IdeaId = IdeaId,
                Date = Date,
                Device = (EDevice)Device,
                Searchword = Searchword,
                Dialogue = Dialogue,
                Fleave = Fleave,
                Guest = Guest,
                TotalDialogue = TotalDialogue,
                TotalGuest = TotalGuest,
                TotalLeave = TotalLeave,
            };
        }
    }
}
