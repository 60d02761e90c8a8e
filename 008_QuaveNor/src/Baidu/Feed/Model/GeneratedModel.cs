/*
 * Defines plain property containers for the feed advertising API's audience records: crowds,
 * behaviour-interest packages with per-DSP counts, brand targeting and custom media packages. The
 * edit classes hold what a caller sends, and the info classes hold what comes back. The two ToInfo
 * methods turn an edit into its info counterpart by copying the shared fields. BfCrowdInfo and
 * DspStatsItemForFe use non-nullable value types, so a value that is not supplied reads as 0 or
 * DateTime.MinValue. The crowd and brand classes use nullable types, so "not supplied" stays
 * distinguishable from zero.
 */
namespace QuaveNor.Baidu.Feed.Model
{
	using System;

    using Prilarix.Common;

	using DateTime = System.DateTime;
	/// <seealso cref="Baidu.Feed.Api.Rtbs.CrowdQueryV3"/>
	/// <seealso cref="Baidu.Feed.Api.Rtbs.CrowdGetV2"/>
	/// <summary>人群信息</summary>
	public class CrowdFeedInfo
	{
		/// <summary>人群id</summary>
		public long? CrowdId { get; set; }
		/// <summary>人群名称。长度限制应小于等于60。</summary>
		public string CrowdName { get; set; }
		/// <summary>人群类型</summary>
		public ECrowdType? CrowdType { get; set; }
		/// <summary>人群类型描述。三方人群时为三方人群名称，其他为人群类型描述</summary>
		public string CrowdTypeDesc { get; set; }
		/// <summary>人群类型描述。三方人群时为三方人群输入状态枚举，其他为人群类型状态</summary>
		public ECrowdStatus? Status { get; set; }
		/// <summary>人群大小;可能为-1，表示人群有效规模计算中</summary>
		public long? CrowdCount { get; set; }
		/// <summary>创建时间，格式：yyyy-MM-dd HH:mm:ss</summary>
		public DateTime? CreateTime { get; set; }
		/// <summary>过期时间，格式：yyyy-MM-dd HH:mm:ss</summary>
		public DateTime? ExpireTime { get; set; }
		/// <summary>永久有效人群的创建者或自定义人群的发送用户id</summary>
		public long? FromUserId { get; set; }
		/// <summary>0表示用户广告、用户自定义人群对所有用户可见的，其他值表示只有特殊用户可见</summary>
		public long[] ToUserIds { get; set; }
	}

	/// <seealso cref="Baidu.Feed.Api.Rtbs.BfCrowdGetList"/>
	/// <summary>行为兴趣包信息</summary>
	public class BfCrowdInfo
	{
		/// <summary>行为兴趣包Id</summary>
		public long GroupId { get; set; }
		/// <summary>行为兴趣包名称</summary>
		public string GroupName { get; set; }
		/// <summary>行为兴趣包类型：SITE, QUERY, INTEREST</summary>
		public string GroupType { get; set; }
		/// <summary>行为兴趣包状态：VALID, CALCULATING, INVALID</summary>
		public string GroupStatus { get; set; }
		/// <summary>行为兴趣包大小</summary>
		public int GroupCount { get; set; }
		/// <summary>日新增行为兴趣包</summary>
		public int DailyCount { get; set; }
		/// <summary>创建时间</summary>
		public DateTime CreateTime { get; set; }
		/// <summary>过期时间</summary>
		public DateTime ExpireTime { get; set; }
		/// <summary>创建者id</summary>
		public long CreateBy { get; set; }
		/// <summary>行为类型中文描述。</summary>
		public string GroupTypeDesc { get; set; }
		/// <summary>Dsp的行为兴趣包数量统计。</summary>
		public DspStatsItemForFe[] DspStats { get; set; }
		/// <summary>是否对Dsp可见</summary>
		public string DspStatus { get; set; }
	}

	/// <seealso cref="Baidu.Feed.Api.Rtbs.BfCrowdGetList"/>
	/// <summary>Dsp的行为兴趣包数量统计。</summary>
	public class DspStatsItemForFe
	{
		/// <summary>dsp名称</summary>
		public string Dsp { get; set; }
		/// <summary>对应dsp的数量</summary>
		public int TotalNum { get; set; }
	}

	/// <seealso cref="Baidu.Feed.Api.Rtbs.CrowdUpdateV2"/>
	/// <summary>人群编辑信息</summary>
	public class CrowdFeedEdit
	{
		/// <summary>人群类型</summary>
		public ECrowdType CrowdType { get; set; }
		/// <summary>人群名称。长度限制应小于等于60。</summary>
		public string CrowdName { get; set; }
		/// <summary>三方人群类型对应的内容信息格式为json数组字符串形式如&quot;person.age=18&quot;, 其中num=&gt;queryKey, comp=&gt;queryValue, op=&gt;PersonProperty</summary>
		public string Content { get; set; }
	}

	/// <seealso cref="Baidu.Feed.Api.Rtbs.WtpAdd"/>
	/// <seealso cref="Baidu.Feed.Api.Rtbs.WtpUpdate"/>
	/// <summary>添加/更新品牌定向请求参数</summary>
	public class WtpFeedEdit
	{
		/// <summary>品牌ID，仅在WtpUpdate时使用。</summary>
		public long? WtpId { get; set; }
		/// <summary>品牌名称，小于60个字符</summary>
		public string WtpName { get; set; }
		/// <summary>关联信息品牌词</summary>
		public string[] Keywords { get; set; }

		/// <summary>
		/// Copies the three request fields into a new WtpFeedInfo and leaves Estimate null, since
		/// an edit carries no estimate. WtpId is copied as given, so it stays null when the edit is
		/// built for WtpAdd. Keywords is copied by reference: the info and the edit share one
		/// array, and changing an element through either object is visible through both.
		/// </summary>
		public WtpFeedInfo ToInfo() => new WtpFeedInfo{WtpId = WtpId, WtpName = WtpName, Keywords = Keywords};
	}

	/// <seealso cref="Baidu.Feed.Api.Rtbs.WtpAdd"/>
	/// <seealso cref="Baidu.Feed.Api.Rtbs.WtpUpdate"/>
	/// <summary>品牌信息</summary>
	public class WtpFeedInfo
	{
		/// <summary>品牌ID</summary>
		public long? WtpId { get; set; }
		/// <summary>品牌名称，小于60个字符</summary>
		public string WtpName { get; set; }
		/// <summary>因为一个商品名可能有多个品牌，此为搜索关键词</summary>
		public string[] Keywords { get; set; }
		/// <summary>目标人群的预估人数</summary>
		public Double? Estimate { get; set; }
	}

	/// <seealso cref="Baidu.Feed.Api.Rtbs.CustomMPAdd"/>
	/// <seealso cref="Baidu.Feed.Api.Rtbs.CustomMPUpdate"/>
	/// <summary>编辑CustomMP</summary>
	public class CustomMPEdit
	{
		/// <summary>mp id</summary>
		public long? MpId { get; set; }
		/// <summary>mp名称</summary>
		public string MpName { get; set; }
		/// <summary>mp类型</summary>
		public EMpType? MpType { get; set; }
		/// <summary>每个自定义mp都对应一个媒体id，可用来购买</summary>
		public long[] Mediaids { get; set; }
		/// <summary>具体广告流量类型枚举</summary>
		public EFlowType? FlowType { get; set; }

		/// <summary>
		/// Copies all five edit fields one-to-one into a new CustomMPInfo, keeping any nulls as
		/// they are. Mediaids is copied by reference, so the edit and the result share one array.
		/// Clone it first if either object's media list may be changed on its own.
		/// </summary>
		public CustomMPInfo ToInfo() => new CustomMPInfo{MpId = MpId, MpName = MpName, MpType = MpType, Mediaids = Mediaids, FlowType = FlowType};
	}

}
