namespace QuaveNor.Model;

using QuaveNor.Kuaishou;
using QuaveNor.Kuaishou.Model;
using System;
using System.Collections.Generic;

/// <summary>
/// CreativeComponentsCreativeComponentDTO （广告主创作组件配置）
/// </summary>
public class IdeaKsInfo
{
	/// <summary>
	/// 广告主账户ID
	/// </summary>
	public long? AccountId { get; set; }

	/// <summary>
	/// 计划ID
	/// </summary>
	public long? PlanId { get; set; }

	/// <summary>
	/// 组ID
	/// </summary>
	public long? GroupId { get; set; }

	/// <summary>
	///  创意ID
	/// </summary>
	public long? IdeaId { get; set; }

	/// <summary>
	///  创意名称
	/// </summary>
	public string IdeaName { get; set; }

	/// <summary>
	///  视频/图片
	/// </summary>
	public int? CreativeMaterialType { get; set; }

	/// <summary>
	/// 视频id
	/// </summary>
	public string PhotoId
	{
		// Kept as a string, unlike the numeric account, campaign and group IDs.
		get; set;
	}

	/// <summary>
	/// 视频素材链接，CDN链接5天失效
	/// </summary>
	public string[] MaterialUrl { get; set; }

	/// <summary>
	/// 图片token
	/// </summary>
	public string[] ImageTokens { get; set; }

	/// <summary>
	/// 创意状态
	/// </summary>
	public EIdeaStatus? Status { get; set; }

	/// <summary>
	/// 是否暂停
	/// </summary>
	public bool? Pause { get; set; }

	/// <summary>
	/// 创建渠道，101工具，102普通广告
	/// </summary>
	public int? CreateChannel { get; set; }

	/// <summary>
	/// 审核拒绝理由
	/// </summary>
	public string ReviewDetail { get; set; }

	/// <summary>
	/// 审核拒绝截图
	/// </summary>
	public List<string> RejectVideoSnapshot { get; set; }

	/// <summary>
	/// 封面图
	/// </summary>
	public string CoverUrl
	{
		get; set;
	}

	/// <summary>
	/// 封面图片token
	/// </summary>
	public string ImageToken
	{
		// This is the single cover token; ImageTokens holds the image material tokens.
		get; set;
	}

	/// <summary>
	/// 视频首帧
	/// </summary>
	public int? FirstFrameType
	{
		get; set;
	}

	/// <summary>
	/// 封面图宽度
	/// </summary>
	public long CoverWidth
	{
		// Unlike most members here, this is a non-nullable long, so a missing width reads as 0 and
		// cannot be told apart from a real zero.
		get; set;
	}

	/// <summary>
	/// 封面图高度
	/// </summary>
	public long CoverHeight
	{
		// Non-nullable like CoverWidth: an absent height becomes 0, so check for 0 before using it
		// in a ratio.
		get; set;
	}

	/// <summary>
	/// 落版背景图
	/// </summary>
	public string OverlayBgUrl
	{
		get; set;
	}

	/// <summary>
	/// 落版背景图片token
	/// </summary>
	public string OverlayBgImageToken
	{
		get; set;
	}

	/// <summary>
	/// 贴纸标题
	/// </summary>
	public string StickerTitle { get; set; }

	/// <summary>
	/// 落版组件
	/// </summary>
	public string OverlayType
	{
		get; set;
	}
	/// <summary>
	/// 落版组件详情
	/// </summary>
	public QuaveNor.Kuaishou.Model.DisplayInfo DisplayInfo
	{
		// The property has the same name as its type, so inside this class DisplayInfo can mean
		// either one, depending on context.
		get; set;
	}

	/// <summary>
	/// 简短推广语 最大长度31 (废弃)
	/// </summary>
	public string ShortSlogan
	{
		// The 31-character limit is not enforced here, so longer values pass through unchanged.
		get; set;
	}

	/// <summary>
	/// 曝光标签，最⾼⽀持2字宽（废弃）
	/// </summary>
	public string ExposeTag { get; set; }

	/// <summary>
	/// 新曝光标签（废弃）
	/// </summary>
	public List<NewExposeTag> NewExposeTag { get; set; }

	/// <summary>
	/// 推广站点ID
	/// </summary>
	public long? SiteId { get; set; }

	/// <summary>
	/// 点击监测URL
	/// </summary>
	public string ClickTrackUrl
	{
		get; set;
	}

	/// <summary>
	/// 展示监测URL
	/// </summary>
	public string ImpressionUrl
	{
		get; set;
	}


	/// <summary>
	/// 播放监测URL
	/// </summary>
	public string AdPhotoPlayedT3sUrl { get; set; }

	/// <summary>
	/// ⾏业锚⻚转化监测
	/// </summary>
	public string ActionbarClickUrl { get; set; }

	/// <summary>
	/// 程⼉化创意素材 （选填）
	/// </summary>
	public QuaveNor.Kuaishou.Model.ProgrammedCreativeMaterial ProgrammedCreativeMaterial
	{
		get; set;
	}

	/// <summary>
	/// 创意创建时间 格式：yyyy-MM-dd HH:mm:ss（废弃）
	/// </summary>
	public DateTime? CreateTime { get; set; }

	/// <summary>
	/// 创意最后更新时间 格式：yyyy-MM-dd HH:mm:ss（废弃）
	/// </summary>
	public DateTime? UpdateTime { get; set; }

	/// <summary>
	/// 创意类型
	/// </summary>
	public int? CreativeCategory
	{
		get; set;
	}

	/// <summary>
	/// 创意标签 0：未知标签；1：自主开发；2：新手专享
	/// </summary>
	public string[] CreativeTag
	{
		// The tag codes are kept as strings, not ints, so compare against "1" rather than 1.
		get; set;
	}

	/// <summary>
	/// 互动组件
	/// </summary>
	public string ActionBarText
	{
		get; set;
	}

	/// <summary>
	/// 创意描述
	/// </summary>
	public string Description
	{
		get; set;
	}
}

/// <summary>
/// 新曝光标签
/// </summary>
[Serializable()]
public class NewExposeTag
{
	/// <summary>
	/// 文本
	/// </summary>
	public string Text
	{
		// The class is [Serializable], so binary serialization stores the compiler-generated
		// backing fields of these auto-properties; renaming Text or Url breaks reading of data
		// stored earlier.
		get;
		set;
	}

	/// <summary>
	/// 链接
	/// </summary>
	public string Url
	{
		get;
		set;
	}

}
