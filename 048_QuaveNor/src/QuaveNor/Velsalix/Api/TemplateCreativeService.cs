/*
 * Wraps a set of remote calls about creatives, one method per call, along with the request and
 * response shapes they exchange. Every method wraps its arguments in a PostData built from the
 * caller's AuthHeader. It then builds a URL with the inherited BuildUrl from an
 * ApiEndpoints.StringTable entry and an empty second argument, and passes both to
 * ApiClient.VelsalixRequest.Request, typed by the expected response and the request body. None of
 * these methods reads or writes a field of this class, so they can be called in any order. The
 * nested classes are plain property bags used as those bodies and results.
 */
using System;
namespace QuaveNor.Velsalix.Api{
///<summary>
///创意模板服务
///提供Get/Add/Set/Delete等接口
///</summary>
public class TemplateCreativeService :serviceBaisc{
//获取创意模板
public Result<templateCreativeInfo> getCreativeTemplates(AuthHeader header){
// Calls with nothing to send beyond the header use the header-only PostData constructor, with
// object as the body type because there is no payload type to name.
PostData<object> o = new PostData<object>(header);
// The integer passed to StringTable.Get selects the endpoint. Each method has its own key, except
// the two updateCreative overloads, which share one; a change to that key must be made in both.
return ApiClient.VelsalixRequest.Request<templateCreativeInfo, object>(header, BuildUrl(ApiEndpoints.StringTable.Get(4058), ""), o, 3, false);
}

//根据推广组获取已推广的创意ID
public Result<getIdByAdgroupIdsResponse> getCreativeIdByAdgroupIds(AuthHeader header, long[] adgroupIds, long creativeTemplateId = 0L){
// The same getIdByAdgroupIdsRequest body serves this call and getCreativeByAdgroupIds. Only the
// endpoint key and the response type differ, so a field added to the request reaches both calls.
PostData<getIdByAdgroupIdsRequest> o = new PostData<getIdByAdgroupIdsRequest>(header, new getIdByAdgroupIdsRequest(){adgroupIds = adgroupIds, creativeTemplateId = creativeTemplateId});
return ApiClient.VelsalixRequest.Request<getIdByAdgroupIdsResponse, getIdByAdgroupIdsRequest>(header, BuildUrl(ApiEndpoints.StringTable.Get(4102), ""), o, 3, false);
}

//获取推广组下所有创意
public Result<getByAdgroupIdsRsp> getCreativeByAdgroupIds(AuthHeader header, long[] adgroupIds, long creativeTemplateId = 0L){
// The response holds one GroupCreative per ad group, and each one extends creativesInfo with
// adgroupId, so every entry pairs a group with its Creative array.
PostData<getIdByAdgroupIdsRequest> o = new PostData<getIdByAdgroupIdsRequest>(header, new getIdByAdgroupIdsRequest(){adgroupIds = adgroupIds, creativeTemplateId = creativeTemplateId});
return ApiClient.VelsalixRequest.Request<getByAdgroupIdsRsp, getIdByAdgroupIdsRequest>(header, BuildUrl(ApiEndpoints.StringTable.Get(4156), ""), o, 3, false);
}

//根据创意ID获取推广创意
public Result<creativesInfo> getCreativeByCreativeIds(AuthHeader header, long[] creativeIds, long creativeTemplateId = 0L){
// Shares the getByIdsRequest body with deleteCreative. The result type is creativesInfo, the same
// shape addCreative sends and receives.
PostData<getByIdsRequest> o = new PostData<getByIdsRequest>(header, new getByIdsRequest(){creativeIds = creativeIds, creativeTemplateId = creativeTemplateId});
return ApiClient.VelsalixRequest.Request<creativesInfo, getByIdsRequest>(header, BuildUrl(ApiEndpoints.StringTable.Get(4206), ""), o, 3, false);
}

//添加创意
public Result<creativesInfo> addCreative(AuthHeader header, Creative[] creatives){
// Request and response are both typed creativesInfo, so the body sent and the body expected carry
// the same creatives array. No batch template id is set here; each Creative carries its own
// creativeTemplateId.
PostData<creativesInfo> o = new PostData<creativesInfo>(header, new creativesInfo(){creatives = creatives});
return ApiClient.VelsalixRequest.Request<creativesInfo, creativesInfo>(header, BuildUrl(ApiEndpoints.StringTable.Get(4258), ""), o, 3, false);
}

//修改创意
public Result<creativesInfo> updateCreative(AuthHeader header, Creative[] creatives, long templateid = 0L){
// Unlike addCreative, this wraps the array in creativesTemplateIdInfo so that one template id goes
// with the whole batch. If templateid is left out, the body's creativeTemplateId is still set, to
// 0.
PostData<creativesTemplateIdInfo> o = new PostData<creativesTemplateIdInfo>(header, new creativesTemplateIdInfo(){creatives = creatives, creativeTemplateId = templateid});
return ApiClient.VelsalixRequest.Request<creativesInfo, creativesTemplateIdInfo>(header, BuildUrl(ApiEndpoints.StringTable.Get(4284), ""), o, 3, false);
}

//修改创意
public Result<creativesInfo> updateCreative(AuthHeader header, creativesTemplateIdInfo templateInfo){
// Passes the caller's prebuilt creativesTemplateIdInfo straight into PostData, with the same
// endpoint key and types as the array overload above. Here the caller fills both creatives and
// creativeTemplateId.
PostData<creativesTemplateIdInfo> o = new PostData<creativesTemplateIdInfo>(header, templateInfo);
return ApiClient.VelsalixRequest.Request<creativesInfo, creativesTemplateIdInfo>(header, BuildUrl(ApiEndpoints.StringTable.Get(4284), ""), o, 3, false);
}

//删除创意
public Result<creativeDeleteResponse> deleteCreative(AuthHeader header, long[] creativeIds, long creativeTemplateId = 0L){
// Builds the same body shape as getCreativeByCreativeIds. The initializer sets the properties in a
// different order, but the resulting object is the same.
PostData<getByIdsRequest> o = new PostData<getByIdsRequest>(header, new getByIdsRequest(){creativeTemplateId = creativeTemplateId, creativeIds = creativeIds});
return ApiClient.VelsalixRequest.Request<creativeDeleteResponse, getByIdsRequest>(header, BuildUrl(ApiEndpoints.StringTable.Get(4316), ""), o, 3, false);
}

//上传图片
public Result<uploadImageResponse> uploadImageFiles(AuthHeader header, UploadImage[] uploadImages){
// UploadImage is used in both directions: the request sends it as uploadImages and the response
// returns it as imageMetas.
PostData<uploadImageRequest> o = new PostData<uploadImageRequest>(header, new uploadImageRequest(){uploadImages = uploadImages});
return ApiClient.VelsalixRequest.Request<uploadImageResponse, uploadImageRequest>(header, BuildUrl(ApiEndpoints.StringTable.Get(4348), ""), o, 3, false);
}

//获取下载移动应用 android
public Result<androidAppResponse> getAndroidApps(AuthHeader header, long uid){
// The Android lookup goes by uid and returns an array of apps, while the iOS call below goes by
// one appId and returns a single IosAppLibItem.
PostData<androidAppRequest> o = new PostData<androidAppRequest>(header, new androidAppRequest(){uid = uid});
return ApiClient.VelsalixRequest.Request<androidAppResponse, androidAppRequest>(header, BuildUrl(ApiEndpoints.StringTable.Get(4384), ""), o, 3, false);
}

//获取下载移动应用 ios
public Result<IosAppResponse> getIosAppByAppId(AuthHeader header, long appId){
PostData<IosAppRequest> o = new PostData<IosAppRequest>(header, new IosAppRequest(){appId = appId});
return ApiClient.VelsalixRequest.Request<IosAppResponse, IosAppRequest>(header, BuildUrl(ApiEndpoints.StringTable.Get(4416), ""), o, 3, false);
}

//获取创意物料logo
public Result<logosResponse> getLogos(AuthHeader header){
// getLogos and getPhones follow the same header-only pattern as getCreativeTemplates.
PostData<object> o = new PostData<object>(header);
return ApiClient.VelsalixRequest.Request<logosResponse, object>(header, BuildUrl(ApiEndpoints.StringTable.Get(4452), ""), o, 3, false);
}

//获取电话搜索服务可推广号码
public Result<phonesResponse> getPhones(AuthHeader header){
PostData<object> o = new PostData<object>(header);
return ApiClient.VelsalixRequest.Request<phonesResponse, object>(header, BuildUrl(ApiEndpoints.StringTable.Get(4472), ""), o, 3, false);
}

#region 获取创意模板实体Info
//创意模板实体Info
[Serializable]
public class templateCreativeInfo{
public CreativeTemplate[] creativeTemplates { get; set; }
}
///<summary>
///创意模板对象
///</summary>
[Serializable]
public class CreativeTemplate{
/// <summary>
/// This is int, while the request bodies and Creative hold template ids as long. A value can
/// therefore flow from this type into those without a cast, but not back.
/// </summary>
public int creativeTemplateId { get; set; }//创意模板ID
public string creativeTemplateName { get; set; }//创意模板名称
public int creativeTemplateCategory { get; set; }//创意模板类型 0标准，1增强
/// <summary>
/// Kept as a plain string; nothing in this class parses it into the TemplateContent types at the
/// end of the file.
/// </summary>
public string creativeTemplateContent { get; set; }//创意模板内容
}
#endregion


#region 根据推广组ID获取已推广的创意ID实体Request
//根据推广组获取已推广的创意ID
[Serializable]
public class getIdByAdgroupIdsRequest{
//推广组ID数组
public long[] adgroupIds { get; set; }
//创意模板ID 如果不传，默认为最新的模板ID
public long creativeTemplateId { get; set; }

}
#endregion

#region 根据推广组ID获取已推广的创意ID实体Response
//获取已推广的创意ID实体Response
[Serializable]
public class getIdByAdgroupIdsResponse{
//根据推广组获取已推广的创意ID信息
public groupCreativeId[] groupCreativeIds { get; set; }
}
//根据推广组信息返回已推广的创意ID
[Serializable]
public class groupCreativeId{
//推广组ID
public long adgroupId { get; set; }
//创意ID数组
public long[] groupCreativeIds { get; set; }

}

#endregion

#region 获取推广组下所有创意 实体Response
/// <summary>
/// Response type of getCreativeByAdgroupIds.
/// </summary>
[Serializable]
public class getByAdgroupIdsRsp{
//根据推广组获取下所有创意信息
public GroupCreative[] groupCreatives { get; set; }
}
///<summary>
///推广组创意对象
///</summary>
[Serializable]
public class GroupCreative :creativesInfo{
/// <summary>
/// Added to the inherited creatives array so that each item names the ad group its creatives belong
/// to.
/// </summary>
public long adgroupId { get; set; }
}
#endregion

#region 默认创意
[Serializable]
public class DefaultCreative{
public string title;
public string pic_img;
public string desc1_text;
public string desc2_text;
public string desc3_text;
public string show_url;
public string target_url;
}
#endregion

#region 根据创意ID获取推广创意实体Request
//根据创意ID获取推广创意实体
[Serializable]
public class getByIdsRequest{
//创意ID
public long[] creativeIds { get; set; }
//创意模板ID
public long creativeTemplateId { get; set; }
}
#endregion

#region 添加创意 实体
/// <summary>
/// creativeId and adgroupId are nullable, so a body can leave them unset. creativeTemplateId, pause
/// and status are value types and always carry a value, defaulting to 0 or false when not assigned.
/// </summary>
[Serializable]
public class Creative{
//创意ID
public long? creativeId { get; set; }
//推广组ID
public long? adgroupId { get; set; }
//创意模板ID
public long creativeTemplateId { get; set; }
//创意内容
public string creativeContent { get; set; }
//物料与创意关联信息
public ImageLibRelation[] imageLibRelations { get; set; }
//移动应用搜索关联实体
public AppLibRelation[] appLibRelations { get; set; }
//电话搜索关联信息
public PhoneLibRelation[]  phoneLibRelation { get; set; }
//推广状态 true 暂停 false 恢复
public bool pause { get; set; }
//创意状态的详细信息如 0，正常；1，待审核；2，正在投，3，省时暂停； 4，预算暂停； 5，地域暂停；6，广告位暂停；7，时段暂停；8，余额暂停；9，删除；10，审核淘汰；11，推广组暂停；12，计划移动终端暂停。
public int status { get; set; }
//创意淘汰原因
public string negativeReason { get; set; }
}
#endregion

#region/
/// <summary>
/// Base wrapper around a creatives array. creativesTemplateIdInfo and GroupCreative extend it, so
/// anything typed creativesInfo also accepts those subclasses.
/// </summary>
[Serializable]
public class creativesInfo{
   public Creative[] creatives { get; set; }
}
#endregion

#region 修改创意
/// <summary>
/// Adds one batch-level template id on top of the inherited creatives array; both updateCreative
/// overloads send this type.
/// </summary>
[Serializable]
public class creativesTemplateIdInfo : creativesInfo{
  //创意模板ID
  public long creativeTemplateId { get; set; }
}
#endregion

#region 修改创意响应
//修改创意响应信息
[Serializable]
public class creativesUpdateInfo{
//上传成功的创意ID
public long[] successIds { get; set; }
}
#endregion

#region 删除创意响应实体
//删除创意响应实体
[Serializable]
public class creativeDeleteResponse{
public int result { get; set; }
//可选 获取失败的创意IDs(数组)
public long[] creativeIds { get; set; }
}
#endregion

#region 上传图片
public class uploadImageRequest{
public UploadImage[] uploadImages { get; set; }
}
public class uploadImageResponse{
public UploadImage[] imageMetas { get; set; }
}
/// <summary>
/// Sent inside uploadImageRequest and returned inside uploadImageResponse.
/// </summary>
[Serializable]
//返回图片对象
public class UploadImage{
//创意模板ID
public int creativeTemplateId { get; set; }
//图片byte[]
public byte[] img { get; set; }
//物料字段名 物料字段名列表 String
//静态编辑 显示图片
//DEFAULT，表示默认创意
//ENHANCED，表示增强创意
//智能创意
//title1主标题样式1
//title2主标题样式2
//desc1描述语样式1
//desc2描述语样式2
//showurl_truncate显示URL样式1
//showurl_brand显示URL样式2
//final_urlspage落地页访问地址
//pc_displayurlPC落地页显示URL
//m_displayurl手机落地页显示URL
//logoId移动创意应用ICON
//pc_target_urlPC落地页地址
//m_target_urlM落地页地址
//m_activity_urlM详情页地址
//imageId移动创意推广图
// pc_show_urlPC落地页显示URL
// m_show_urlM落地页显示URL
// desc_with_icondesc:desc_with_icon 描述语包含弹出icon，描述语text、icon、url组成的json字符串
//headerprelist default headerprelist
public string fieldName { get; set; }
//最后上传到搜索服务器的图片url地址
public string imageUrl { get; set; }
}
#endregion

#region 获取下载移动应用实体 android
[Serializable]
public class androidAppRequest{
/// <summary>
/// The only field getAndroidApps places in its body.
/// </summary>
public long uid { get; set; }
}
[Serializable]
public class androidAppResponse{
public AndroidAppLibItem[] androidApps { get; set; }
}
#endregion
#region 获取下载移动应用实体ios
[Serializable]
public class IosAppRequest{
/// <summary>
/// The only field getIosAppByAppId places in its body.
/// </summary>
public long appId { get; set; }
}
[Serializable]
public class IosAppResponse{
public IosAppLibItem iosApp { get; set; }
}

/// <summary>
/// Unlike IosAppLibItem, which has a single downloadUrl, an Android app lists ChannelPackage
/// entries, each with its own download link.
/// </summary>
[Serializable]
public class AndroidAppLibItem{
//应用ID
public long appId { get; set; }
//应用名称
public string appName { get; set; }
public string appLogo { get; set; }
//渠道包信息
public ChannelPackage[] channelPackages { get; set; }
}

[Serializable]
public class IosAppLibItem{
//应用ID
public long appId { get; set; }
//应用名称
public string appName { get; set; }
//app图标
public string appLogo { get; set; }
//下载链接
public string downloadUrl { get; set; }
}
#endregion

#region 创意物料可推广应实体体
[Serializable]
public class logosResponse{
public LogoLibItem[] logos { get; set; }
}

[Serializable]
public class LogoLibItem{
 	public 	long logoId { get; set; }
 	public 	string logoName { get; set; }
 	public 	string logoUrl { get; set; }
}
#endregion

#region 获取电话搜索服务可推广号码响应实体
[Serializable]
public class phonesResponse{
public PhoneLibItem[] phones { get; set; }
}

public class PhoneLibItem{
public long phoneId { get; set; }
public string phone { get; set; }
}
#endregion

#region 获取渠道包信息实体
[Serializable]
public class ChannelPackage{
//渠道包Id
public long channelId { get; set; }
//渠道包名
public string channelName { get; set; }
//渠道包下载链接
public string channelDownUrl { get; set; }
//渠道包详情
public string channelDetail { get; set; }
}
#endregion

#region 移动创意应用搜素关联实体
/// <summary>
/// One entry of Creative.imageLibRelations, tying a library item of the listed type to a slot in
/// the creative.
/// </summary>
[Serializable]
public class ImageLibRelation{
//物料ID
public long libId { get; set; }
//物料类型
//1 提示语
//2 logo
//3 推广图
//4 描述语
public int libType { get; set; }
//在创意中的位置
public int indexInMaterial { get; set; }
}
#endregion


#region 应用推广关联
/// <summary>
/// One entry of Creative.appLibRelations. appSourceId and iosSourceId are nullable, so either can
/// be left unset while index and appId always carry a value.
/// </summary>
[Serializable]
public class AppLibRelation{
//应用在创意中的位置
public int index { get; set; }
//应用ID
public long appId { get; set; }
//应用在应用库中的Id
public long? appSourceId { get; set; }
//可选项
public long? iosSourceId { get; set; }
}
#endregion

#region 电话搜索关联实体
/// <summary>
/// One entry of the Creative.phoneLibRelation array.
/// </summary>
[Serializable]
public class PhoneLibRelation{
//电话号码在创意中的位置
public int index { get; set; }
//电话号码ID
public long phoneId { get; set; }
}
#endregion


#region 创意模板内容实体 
//请参考接口实体

public class TemplateContent{
/// <summary>
/// The root of the template content layout: one global attribute block, an array of references and
/// one rules block.
/// </summary>
public GolbalAttribute attribute { get; set; }
public ReferencesAttribute[] references { get; set; }
public RulesAttribute rules { get; set; }
}
public class GolbalAttribute{
//全局变量信息
public string productId { get; set; }
public string name { get; set; }
public string alias { get; set; }
}
public class ReferencesAttribute{
public string referVarType { get; set; }
public int index { get; set; }
/// <summary>
/// Each reference has an index and an array of expressions, and each expression pairs a key with
/// its validation limits, input type and edit flag.
/// </summary>
public expressions[] expressions { get; set; }
}
public class expressions{
public string key { get; set; }
public string  alias { get; set; }
public validation validation { get; set; }
public string tips { get; set; }
public string inputType { get; set; }
public string varType { get; set; }
public string secondaryVarType { get; set; }
public bool isAllowEdit { get; set; }
public string wildcard { get; set; }
}
public class validation{
/// <summary>
/// The int limits default to 0 and required defaults to false when never set, so a 0 here cannot be
/// told apart from a limit that was not given.
/// </summary>
public int minLen { get; set; }
public int maxLen { get; set; }
/// <summary>
/// The @ prefix marks required as a plain identifier, so the property's name is required, without
/// the @.
/// </summary>
public bool @required { get; set; }
public string[] suffixes { get; set; }
public int maxSize { get; set; }
public int width { get; set; }
public int height { get; set; }
public string illegalChars { get; set; }
public string type { get; set; }
}
public class wildcard{
public string key { get; set; }
public string value { get; set; }
}
public class RulesAttribute{
/// <summary>
/// Nests three levels: each groupRelation maps a relationKey to ValueAttr entries, and each
/// ValueAttr holds groups with their own mode and string values.
/// </summary>
public groupRelation[] groupRelation { get; set; }
}
public class groupRelation{
public string relationKey { get; set; }
public ValueAttr[] value { get; set; }
}
public class ValueAttr{
public string mode { get; set; }
public groups[] groups { get; set; }
public string tips { get; set; }
}
public class groups{
public string mode { get; set; }
public string[] value { get; set; }
}
#endregion
}
}
