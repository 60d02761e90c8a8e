/*
 * Describes a media record as a Table subclass with eight readonly Column fields, each returned by
 * a get-only property. Code outside the class can read these columns but cannot replace them.
 */
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Baidufeed
{
    public class Mp : Table
    {
		private readonly Column mpId;
		private readonly Column mpName;
		private readonly Column mpType;
		/// <summary>
		/// mediaids holds the set of media IDs, and mediaIdCount holds its total as a separate
		/// column. Nothing here links the two, so the count is not derived from the set.
		/// </summary>
		private readonly Column mediaids;
		private readonly Column mediaIdCount;
		private readonly Column adgroupFeedIds;
		private readonly Column flowType;
		/// <summary>
		/// updateTime is documented as the ad group's last update time, not the media record's own.
		/// </summary>
		private readonly Column updateTime;



        /// <summary>
        /// 媒体ID
        /// </summary>
		public Column MpId
		{
			get
			{
				return mpId;
			}
		}




        /// <summary>
        /// 媒体名称
        /// </summary>
		public Column MpName
		{
			get
			{
				return mpName;
			}
		}




        /// <summary>
        /// 媒体类型
        /// </summary>
		public Column MpType
		{
			get
			{
				return mpType;
			}
		}




        /// <summary>
        /// 媒体ID集
        /// </summary>
		public Column Mediaids
		{
			get
			{
				return mediaids;
			}
		}




        /// <summary>
        /// 媒体ID总数
        /// </summary>
		public Column MediaIdCount
		{
			get
			{
				return mediaIdCount;
			}
		}




        /// <summary>
        /// 推广分组feed设置
        /// </summary>
		public Column AdgroupFeedIds
		{
			get
			{
				return adgroupFeedIds;
			}
		}




        /// <summary>
        /// 流量类型
        /// </summary>
		public Column FlowType
		{
			get
			{
				return flowType;
			}
		}




        /// <summary>
        /// 推广分组最后更新时间
        /// </summary>
		public Column UpdateTime
		{
			get
			{
				return updateTime;
			}
		}
	}
}
