using System;

namespace QuaveNor
{
	/// <summary>
	/// 客户关联媒介账户数据下载Dto
	/// </summary>
	[Serializable]
	public class AccountDown
	{
		/// <summary>
		/// 是否忽略物料下载(默认false:下载;true:不下载)
		/// </summary>
		public bool IsEmptyMaterial { get; set; }

		/// <summary>
		/// 删除生产数据(默认false:不删除;true:删除)
		/// </summary>
		public bool DelLocalData { get; set; }

		/// <summary>
		/// 媒介账户ID列表
		/// </summary>
		public long[] Ids { get; set; }
		
		/// <summary>
		/// 媒体编辑状态(默认false:发布状态;true:编辑状态)
		/// </summary>
		public bool IsEditor { get; set; }
		
		/// <summary>
		/// 是否下载推荐中心(默认false:不下载;true:下载)
		/// </summary>
		public bool DownRecommendCenter { get; set; }
		
		/// <summary>
		/// 是否下载文件图片(默认false:不下载;true:下载)
		/// </summary>
		public bool DownImage { get; set; }

		/// <summary>
		/// 账户下载模式(默认:0,0-普通账号;1-特殊模式账号)
		/// </summary>
		public int DesktopDownloadMode { get; set; }
		
		/// <summary>
		/// 是否接入了三方的移动监测
		/// 看三方(巨量、百度) 移动监测参数控制 审核素材才有审核链接；预览素材，使用adid字段；
		/// 默认为0：没有接入三方移动监测
		/// 1：接入了三方移动监测
		/// </summary>
		public int fengwu_mobile { get; set; }
		
		/// <summary>
		/// 媒介账户素材所属类型
		/// 素材类型 0全选；1标题，2创意，3落地页，4事件预算折扣，5资质，6创意组件，
		///         7橱窗组件（商品）,8橱窗组件（图文）, 9橱窗组件（合集）, 10直播组件
		///         11.视频号直播 
		/// </summary>
		public int[] materialType { get; set; }
		
		/// <summary>
		/// 被查询媒体账户是否为搜满账户, 默认为false。
		/// </summary>
		public bool IsSM { get; set; }
		
		/// <summary>
		/// 是否下载开启客户公开物料中心的媒体物料(默认false:不下载;true:下载)
		/// </summary>
		public bool includeTemp { get; set; }
		
		/// <summary>
		/// 返回媒介账户数据格式(默认0:xml;1:json)
		/// </summary>
		public int format { get; set; }
		
		/// <summary>
		/// 媒介账户益动字段ID数组(accountFields、campaignFields、adgroupFields、keywordFields、creativeFields)指定下载下来的字段
		/// </summary>
		public string[] accountFields { get; set; }

		/// <summary>
		/// 推广计划益动字段
		/// </summary>
		public string[] campaignFields { get; set; }

		/// <summary>
		/// 推广单元益动字段
		/// </summary>
		public string[] adgroupFields { get; set; }

		/// <summary>
		/// 关键词益动字段
		/// </summary>
		public string[] keywordFields { get; set; }

		/// <summary>
		/// 创意益动字段
		/// </summary>
		public string[] creativeFields { get; set; }
		
		/// <summary>
		/// 受众益动字段
		/// </summary>
		public string[] segmentFields { get; set; }
		
		/// <summary>
		/// 文件替换控制，当值为2时，文件替换控制（1,2,4,32），当值为0,1时，不需要传份数控制
		/// 1：操作显示
		/// 2：不传返回字段
		/// 4：不传图片
		/// 32：不传下载地址
		/// </summary>
		public uint FileController { get; set; }
		
		/// <summary>
		/// 是否下载账户结构中的计划列表。默认true 下载
		/// </summary>
		public bool DownPlan { get; set; }
		/// <summary>
		/// 是否下载账户结构中的单元列表。默认true 下载
		/// </summary>
		public bool DownGroup { get; set; }
		/// <summary>
		/// 是否下载账户结构中的关键词列表。默认true 下载
		/// </summary>
		public bool DownKeyword { get; set; }
		/// <summary>
		/// 是否下载账户结构中的创意列表。默认true 下载
		/// </summary>
		public bool DownIdea { get; set; }

		/// <summary>
		/// The four structure-download flags are forced to true here because a bool property would
		/// otherwise default to false; every other flag keeps the language default of false or 0.
		/// Callers that want a partial structure must clear these after construction, and a
		/// serializer that sets only present fields leaves absent ones true.
		/// </summary>
		public AccountDown()
		{
			// Plan, group, keyword and idea lists are all downloaded unless a caller turns one
			// off, matching the documented default of true.
			DownPlan = true;
			DownGroup = true;
			DownKeyword = true;
			DownIdea = true;
		}

		/// <summary>
		/// 008 Baidu Download: read the account's real-time and estimate report columns with its info, and
		/// how many days back its local reports are kept (DownloadAccountFull).
		/// </summary>
		public bool GetRealTimeData { get; set; }
		public bool GetEstimateData { get; set; }
		public int ReportDays { get; set; }
	}
}
