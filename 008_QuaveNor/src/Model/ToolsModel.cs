using System.Collections.Generic;
using QuaveNor.Toutiao;
using static QuaveNor.Toutiao.Api.ToolsService;
using ToolsSiteGetFilter = QuaveNor.Toutiao.Api.ToolsService.ToolsSiteGetFilter;

namespace QuaveNor.Model;

/// <summary>
/// AccountId plus landing-page or app fields describe the campaign setup whose available conversion
/// goals are looked up.
/// </summary>
public class ToolsAdConvertQuery
{
public long AccountId
{
get;
set;
}
/// <summary>
/// 落地页
/// </summary>
public string ExternalUrl
{
get;
set;
}
/// <summary>
/// android包地址
/// </summary>
public string PackageName
{
get;
set;
}
/// <summary>
/// ios应用下载链接
/// </summary>
public string ItunesUrl
{
get;
set;
}
/// <summary>
/// 推广目的类型
/// </summary>
public ELandingType LandingType
{
get;
set;
}
/// <summary>
/// 推广目标类型
/// </summary>
public EInventoryContent? PromotionContent
{
get;
set;
}
/// <summary>
/// 营销目的
/// </summary>
public EMarketingPurpose MarketingPurpose
{
get;
set;
}
/// <summary>
/// 投放范围
/// </summary>
public ELaunchRange? DeliveryRange
{
get;
set;
}
/// <summary>
/// 应用下载类型
/// </summary>
public EGroupAppDownloadType? AppType
{
get;
set;
}
/// <summary>
/// 落地页 应用内打开的属性 应用唤醒链接
/// </summary>
public string AppSchema
{
get;
set;
}
/// <summary>
/// 推广目标类型
/// </summary>
public string CampaignType
{
get;
set;
}
/// <summary>
/// 附加创意类型
/// </summary>
public EAttachIdeaType? AdvancedCreativeType
{
get;
set;
}
/// <summary>
/// 营销场景
/// </summary>
public EGameScene? MarketingScene
{
get;
set;
}
}
public class ToolsAdConvertGetList
{
/// <summary>
/// Disabled appears at the list, group, action and deep-action levels, each applying only to its
/// own level.
/// </summary>
public bool Disabled
{
get;
set;
}
public EMarketingPurpose MarketingPurpose
{
get;
set;
}
/// <summary>
/// Null by default until assigned, so check it before iterating; the same holds for every list
/// property in these models.
/// </summary>
public List<ToolsAdConvertQueryList> Converts
{
get;
set;
}
}
public class ToolsAdConvertQueryList
{
/// <summary>
/// 转化类型 ConvertActionSource
///ThirdParty="THIRD_PARTY"
///Client="CLIENT"
/// </summary>
public string ConvertType
{
get;
set;
}
/// <summary>
/// 是否禁用
/// </summary>
public bool Disabled
{
get;
set;
}
/// <summary>
/// 具体转化
/// </summary>
public List<ActiveConvert> ExternalActions
{
get;
set;
}
}
public class ActiveConvert
{
/// <summary>
/// 转化ID
/// </summary>
public long? ConvertId
{
get;
set;
}
/// <summary>
/// 第三方监测链接
/// </summary>
public string ActionTrackUrl
{
get;
set;
}
/// <summary>
/// 是否禁用
/// </summary>
public bool Disabled
{
get;
set;
}
/// <summary>
/// 转化行为
/// </summary>
public string ExternalAction
{
get;
set;
}
/// <summary>
/// 转化行为名称
/// </summary>
public string ExternalActionName
{
get;
set;
}
public List<string> ExternalActions
{
get;
set;
}
/// <summary>
/// 推荐的转化目标名称
/// </summary>
public string ExternalName
{
get;
set;
}
/// <summary>
/// 转化目标归属 EConvTargetGenSource
/// </summary>
public EConvTargetGenSource Source
{
get;
set;
}
/// <summary>
/// 绑定类型 EFormUrlSource
/// </summary>
public List<EFormUrlSource> Belong
{
get;
set;
}
/// <summary>
/// 统计方式, 非必填
/// </summary>
public EConvStatisMode ConvertDataType
{
// Although documented as optional, this enum is not nullable, so an unset value still holds the
// enum's default value rather than being absent.
get;
set;
}
/// <summary>
/// 深度转化目标
/// </summary>
public List<DeepExternalActions> DeepExternalActions
{
get;
set;
}
}
public class DeepExternalActions
{
/// <summary>
/// 深度转化行为
/// </summary>
public EDeepConvType DeepExternalAction
{
get;
set;
}
/// <summary>
/// 深度转化目标名称
/// </summary>
public string DeepExternalName
{
get;
set;
}
/// <summary>
/// 是否禁用
/// </summary>
public bool Disabled
{
get;
set;
}
}
public class ToolsSiteRead
{
public long AccountId
{
get;
set;
}
/// <summary>
/// 站点ID
/// </summary>
public string SiteId
{
get;
set;
}
}
public class ToolsSiteReadInfo
{
/// <summary>
/// Elements are untyped objects, so callers must inspect or cast each brick themselves.
/// </summary>
public List<object> Bricks
{
get;
set;
}
}
public class ToolsSiteGetReq
{
public long AccountId
{
get;
set;
}
/// <summary>
/// 第几页
/// </summary>
public int? Page
{
get;
set;
}
/// <summary>
/// 每页数量
/// </summary>
public int? PageSize
{
get;
set;
}
/// <summary>
/// 站点状态 -PUBLIC_STATE_DISABLE
///
///-PUBLIC_STATE_ENABLE
///
///-PUBLIC_STATE_ACTIVE
///
///-PUBLIC_STATE_FREEZE
///
///-PUBLIC_STATE_RELEASE
/// </summary>
public string Status
{
get;
set;
}
/// <summary>
/// 查询条件
/// </summary>
public ToolsSiteGetFilter filtering
{
get;
set;
}
}
