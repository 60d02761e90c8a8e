/*
 * Describes one advertising-feed table of targeting packages as a Table subclass, with one Column
 * per field, such as group ID, name, status, counts, create and expiry times and DSP state. Each
 * Column lives in a private field and is read and replaced only through the public property of the
 * same name. The static _ property hands back the instance that BaiduFeed holds for this table.
 */
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Baidufeed
{
    public class MaterialExtAudiencePackage : Table
    {
        // 013 ModuleExcludeCrowdPackage selects through the table by this name: the BaiduFeed table instance.
        public static MaterialExtAudiencePackage _ => BaiduFeed.MaterialExtAudiencePackage;

		/// <summary>
		/// Each field backs the public property with the matching name; the class gives them no
		/// initial values, so each stays null until its setter is called.
		/// </summary>
		private Column groupId;
		private Column groupName;
		private Column groupStatus;
		private Column groupCount;
		private Column dailyCount;
		private Column createTime;
		private Column expireTime;
		private Column createBy;
		private Column groupTypeDesc;
		/// <summary>
		/// dspStats and dspStatus are two separate columns: DspStats backs the DSP status and
		/// DspStatus the DSP enabled state.
		/// </summary>
		private Column dspStats;
		private Column dspStatus;



        /// <summary>
        /// 组ID
        /// </summary>
		public Column GroupId
		{
			get
			{
				return groupId;
			}
			// The setter stores the given Column as it is, with no check, so a null assigned here
			// is returned by the getter.
			set
			{
				 groupId = value;
			}
		}




        /// <summary>
        /// 组名
        /// </summary>
		public Column GroupName
		{
			get
			{
				return groupName;
			}
			set
			{
				 groupName = value;
			}
		}




        /// <summary>
        /// 组状态
        /// </summary>
		public Column GroupStatus
		{
			get
			{
				return groupStatus;
			}
			set
			{
				 groupStatus = value;
			}
		}




        /// <summary>
        /// 历史上传定向包数量
        /// </summary>
		public Column GroupCount
		{
			get
			{
				return groupCount;
			}
			set
			{
				 // GroupCount holds the historical upload total, while DailyCount holds the
				 // per-day upload limit; the two columns are independent.
				 groupCount = value;
			}
		}




        /// <summary>
        /// 每天上传定向包量上限
        /// </summary>
		public Column DailyCount
		{
			get
			{
				return dailyCount;
			}
			set
			{
				 dailyCount = value;
			}
		}




        /// <summary>
        /// 创建时间
        /// </summary>
		public Column CreateTime
		{
			get
			{
				return createTime;
			}
			set
			{
				 createTime = value;
			}
		}




        /// <summary>
        /// 过期时间
        /// </summary>
		public Column ExpireTime
		{
			get
			{
				return expireTime;
			}
			set
			{
				 expireTime = value;
			}
		}




        /// <summary>
        /// 创建方式
        /// </summary>
		public Column CreateBy
		{
			get
			{
				return createBy;
			}
			set
			{
				 createBy = value;
			}
		}




        /// <summary>
        /// 定向包类型说明
        /// </summary>
		public Column GroupTypeDesc
		{
			get
			{
				return groupTypeDesc;
			}
			set
			{
				 groupTypeDesc = value;
			}
		}




        /// <summary>
        /// DSP状态
        /// </summary>
		public Column DspStats
		{
			get
			{
				return dspStats;
			}
			set
			{
				 dspStats = value;
			}
		}




        /// <summary>
        /// DSP启用状态
        /// </summary>
		public Column DspStatus
		{
			get
			{
				return dspStatus;
			}
			set
			{
				 dspStatus = value;
			}
		}
	}
}
