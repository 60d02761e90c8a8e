/*
 * Wraps one module of a remote HTTP API that creates, reads, updates, pauses and deletes ad
 * creatives. Each nested endpoint class builds its address from the module's base entry in
 * ApiURL.Url plus a fixed path, packs the arguments into its own nested Model, and posts that
 * object through ApiClient, returning a Result wrapping its own nested Data. Every endpoint has
 * two static Post overloads that differ only in the credential type and the ApiClient method used.
 * The top-level nested DTOs are reused as request items and response items across endpoints.
 * Nothing here keeps state or enforces an order between calls.
 */
using System;

using QuaveNor.v3;

using System.Dynamic;
using QuaveNor.BelnoDex.Common;
using static QuaveNor.BelnoDex.Common.ApiURL;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    /// <summary>
    /// A container with no fields or constructors: all endpoints and DTOs are public nested
    /// classes, reached as TemplateCreative.AddCreative.Post(...) or TemplateCreative.CreativeType.
    /// Because each endpoint declares its own Model and Data, the names Model and Data repeat, and
    /// code elsewhere must qualify them by endpoint, e.g. TemplateCreative.AddCreative.Data versus
    /// TemplateCreative.DeleteCreative.Data.
    /// </summary>
    public class TemplateCreative
    {


        /// <summary>
        /// *批量添加自定义创意
        /// </summary>
        public class AddIdea {
            
            /// <summary>
            /// <para>逐时效果版</para>
            /// </summary>
            public static Result<Data> Post(Auth auth, long style, TemplateCreative.SearchIdeaType[] creativeTypes)
            {
                // The enum value is cast to int to index ApiURL.Url, so the numeric value of
                // Module.TemplateCreative must match the position of this module's base address in
                // that collection; any other position would send every request in this class under
                // a different base.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                // The path is joined by plain string concatenation with a leading slash and no
                // normalisation, so for a base "B" the result is "B/addIdea", and a base that
                // already ends in "/" would yield a double slash.
                var methodUrl = url + "/addIdea";
                // The argument named creativeTypes is stored in the Model's ideaTypes property.
                // Neither style nor the array is checked, so a null or empty array is handed to
                // ApiClient unchanged.
                var m = new Model { style = style, ideaTypes = creativeTypes };
                // The Auth overload goes through PostWithAuthGzip and the AuthVelsalix overload
                // through PostGzipResultAlt. The request model and path are identical, so a change
                // to one overload's Model or path has to be made in the other as well.
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long style, TemplateCreative.SearchIdeaType[] creativeTypes)
            {
                // Apart from the credential, the inputs and Model match the Auth overload; the
                // compiler picks the overload from the static type of the first argument.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/addIdea";
                var m = new Model { style = style, ideaTypes = creativeTypes };
                // The Result from ApiClient is returned untouched; nothing here inspects success
                // or unwraps Data, so checking for failure is left to the caller.
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body for AddIdea. style is a long here, while CreativeType.style is a
            /// nullable Int32, so a style read from a CreativeType needs a null check and .Value
            /// before it can be passed to Post.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>逐时效果类型</para>
                /// <para>100063&amp;100064标题、描述 100000时间折扣版，其他版本 参考物料库的样式id</para>
                /// </summary>
                public long style { get; set; }
                /// <summary>
                ///  <para>D 生成逐时创意需要的素材列表</para>
                /// </summary>
                public TemplateCreative.SearchIdeaType[] ideaTypes { get; set; }
            

            }

            /// <summary>
            /// Data is the type argument given to ApiClient, so its properties define what the
            /// caller can read back from Result&lt;Data&gt; for this endpoint.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>逐时创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
            /// <summary>
            /// *新增程序化创意
            /// </summary>
            public class AddProceduralCreative {
            
            /// <summary>
            /// Takes ProceduralCreativeType items, whose adGroupId and campaignId are non-nullable
            /// longs, so an item built without setting them carries 0 for both, while index and
            /// logoId are nullable and may stay null.
            /// </summary>
            public static Result<Data> Post(Auth auth, TemplateCreative.ProceduralCreativeType[] creativeTypes)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/addProceduralCreative";
                // Only the single array property is filled; the array is passed by reference, so
                // changes the caller makes to it before ApiClient uses it are not isolated from
                // this Model.
                var m = new Model { proceduralCreativeTypes = creativeTypes };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, TemplateCreative.ProceduralCreativeType[] creativeTypes)
            {
                // Same base lookup and path as the Auth overload above, so both overloads reach
                // the same endpoint address.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/addProceduralCreative";
                var m = new Model { proceduralCreativeTypes = creativeTypes };
                // The credential object goes to ApiClient as given; no validation of the header
                // happens here.
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Identical in shape to UpdateProceduralCreative.Model, yet it is a separate class, so
            /// an edit to one does not change the other.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>程序化创意类型</para>
                /// </summary>
                public TemplateCreative.ProceduralCreativeType[] proceduralCreativeTypes { get; set; }
            

            }

            /// <summary>
            /// The response holds campaign IDs, not creative IDs. These are the same kind of key
            /// that DeleteProceduralCreative and GetProceduralCreativeByCampaignId take as input,
            /// so the returned array can be passed straight to either.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>推广计划ID列表</para>
                /// </summary>
                public System.Int64[] campaignIds { get; set; }
            
            }
            }
            /// <summary>
            /// *批量更新创意
            /// </summary>
            public class BatchUpdateCreative {
            
            /// <summary>
            /// Takes BatchIdeaType items. BatchIdeaType.showMode is a non-nullable Int32, so an
            /// item built without setting it carries 0 on the object handed to ApiClient, and
            /// campaignId and adGroupId likewise default to 0.
            /// </summary>
            public static Result<Data> Post(Auth auth, TemplateCreative.BatchIdeaType[] creativeTypes)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/batchUpdateCreative";
                // Same Model shape as BatchAddCreative; only the path string differs, so one array
                // built for adding can be posted here too, with the endpoint path alone choosing
                // the operation.
                var m = new Model { creativeTypes = creativeTypes };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, TemplateCreative.BatchIdeaType[] creativeTypes)
            {
                // Same base and path as the Auth overload; only the credential type and ApiClient
                // method change.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/batchUpdateCreative";
                var m = new Model { creativeTypes = creativeTypes };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Holds the caller's BatchIdeaType array under creativeTypes, even though the item
            /// type is BatchIdeaType rather than CreativeType.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>创意详情条目列表</para>
                /// </summary>
                public TemplateCreative.BatchIdeaType[] creativeTypes { get; set; }
            

            }

            /// <summary>
            /// Returns a flat array of creative IDs; nothing in this code relates its order or
            /// length to the order of the submitted items.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
            /// <summary>
            /// *批量添加创意
            /// </summary>
            public class BatchAddCreative {
            
            /// <summary>
            /// Batch add counterpart of BatchUpdateCreative, taking the same BatchIdeaType array
            /// and producing the same Data shape; the two differ only in path.
            /// </summary>
            public static Result<Data> Post(Auth auth, TemplateCreative.BatchIdeaType[] creativeTypes)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/batchAddCreative";
                // The array is stored without copying or checking, so null, empty or duplicate
                // entries reach ApiClient as the caller built them.
                var m = new Model { creativeTypes = creativeTypes };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, TemplateCreative.BatchIdeaType[] creativeTypes)
            {
                // Same base lookup and path as the Auth overload above.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/batchAddCreative";
                var m = new Model { creativeTypes = creativeTypes };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// A separate class from BatchUpdateCreative.Model despite the identical property, so
            /// changes to one are not reflected in the other.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>创意详情条目列表</para>
                /// </summary>
                public TemplateCreative.BatchIdeaType[] creativeTypes { get; set; }
            

            }

            /// <summary>
            /// creativeIds is an Int64 array; callers wanting the full creatives can pass it to
            /// GetCreativeByCreativeId.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
            /// <summary>
            /// *添加创意
            /// </summary>
            public class AddCreative {
            
            /// <summary>
            /// Takes CreativeType items, the same type GetCreativeByCreativeId and
            /// GetCreativeByCampaignId return, so one class serves both writing and reading. id is
            /// nullable and may stay null when a creative is being added.
            /// </summary>
            public static Result<Data> Post(Auth auth, TemplateCreative.CreativeType[] creativeTypes)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/addCreative";
                // The creativeTypes argument is stored as is; content inside each item is a raw
                // string, so any JSON it must hold is built by the caller before this call.
                var m = new Model { creativeTypes = creativeTypes };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, TemplateCreative.CreativeType[] creativeTypes)
            {
                // Same base and path as the Auth overload; only the credential and ApiClient
                // method differ.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/addCreative";
                var m = new Model { creativeTypes = creativeTypes };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body for AddCreative; same property name and type as UpdateCreative.Model
            /// but a distinct class.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>推广计划下创意 增加的参数列表</para>
                /// </summary>
                public TemplateCreative.CreativeType[] creativeTypes { get; set; }
            

            }

            /// <summary>
            /// Creative IDs come back as an Int64 array, the input type that DeleteCreative,
            /// GetCreativeByCreativeId and UpdatePaused take.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
            /// <summary>
            /// A lowercase class whose eleven properties are all strings with snake_case names,
            /// unlike the camelCase DTOs around it, so image references, links and texts are all
            /// carried as text with no typing or validation here.
            /// </summary>
            [Serializable]
            public class ideaContent
            {
                public string title { get; set; }
                
                public string half_title { get; set; }
                
                public string b1_img { get; set; }
                
                public string pic1_img { get; set; }
                
                public string pic2_img { get; set; }
                
                public string pic3_img { get; set; }
                /// <summary>
                /// <para>广告来源</para>
                /// </summary>
                public string source { get; set; }
                
                public string description { get; set; }
                
                public string target_url { get; set; }
                
                public string show_url { get; set; }
                
                public string desc_text { get; set; }
            
            }
            /// <summary>
            /// Returned by GetCreativeTemplates. The ID and style type are nullable Int32, so a
            /// template can carry null instead of 0 for them, and callers must check HasValue
            /// before using them.
            /// </summary>
            [Serializable]
            public class CreativeTemplate
            {
                /// <summary>
                /// <para>创意模板ID</para>
                /// </summary>
                public System.Int32? creativeTemplateId { get; set; }
                
                /// <summary>
                /// Nullable, unlike MaterialTemplateType.styleType, which is a plain Int32; code
                /// moving values between the two needs a null check.
                /// </summary>
                public System.Int32? creativeTemplateStyleType { get; set; }
                
                /// <summary>
                /// An Int32 array that may be null as well as empty; the codes are kept as raw
                /// integers.
                /// </summary>
                public System.Int32[] deliveryModes { get; set; }
                /// <summary>
                /// <para>创意模板名称</para>
                /// </summary>
                public string creativeTemplateName { get; set; }
                /// <summary>
                /// <para>创意需要的字段列表</para>
                /// </summary>
                public TemplateCreative.TemplateField[] creativeTemplateFields { get; set; }
                /// <summary>
                /// <para>创意模板示例内容</para>
                /// </summary>
                public string creativeTemplateContent { get; set; }
            
            }
            /// <summary>
            /// Returned by GetMaterialTemplates. styleType is non-nullable, so a missing value
            /// shows as 0 rather than null; name, template and category are plain strings.
            /// </summary>
            [Serializable]
            public class MaterialTemplateType
            {
                /// <summary>
                /// <para>物料库样式ID</para>
                /// </summary>
                public System.Int32 styleType { get; set; }
                
                public string name { get; set; }
                /// <summary>
                /// <para>物料库模板，</para>
                /// <para>可参考：http://open.sm.cn/api.php?g=Web&amp;m=HelpCenter&amp;a=access&amp;type=adGroup&amp;new=18681</para>
                /// </summary>
                public string template { get; set; }
                
                /// <summary>
                /// Kept as a free-form string; no set of allowed values is enforced in this class.
                /// </summary>
                public string category { get; set; }
            
            }
            /// <summary>
            /// Describes one field a creative template needs, returned inside
            /// CreativeTemplate.creativeTemplateFields. The @ before alias only escapes the
            /// contextual keyword; the property's name is still alias.
            /// </summary>
            [Serializable]
            public class TemplateField
            {
                /// <summary>
                /// <para>key</para>
                /// </summary>
                public string key { get; set; }
                /// <summary>
                /// <para>简名</para>
                /// </summary>
                public string @alias { get; set; }
                /// <summary>
                /// <para>长度提示</para>
                /// </summary>
                public string tips { get; set; }
            
            }
            /// <summary>
            /// Shared by AddCreative and UpdateCreative as input and by the creative lookups as
            /// output. adGroupId and campaignId are non-nullable longs defaulting to 0, every other
            /// scalar is nullable, and content is a raw string whose JSON layout depends on the
            /// creative kind, so the caller builds and parses it.
            /// </summary>
            [Serializable]
            public class CreativeType
            {
                /// <summary>
                /// <para>创意ID</para>
                /// </summary>
                public System.Int64? id { get; set; }
                /// <summary>
                /// <para>推广组ID</para>
                /// </summary>
                public System.Int64 adGroupId { get; set; }
                /// <summary>
                /// <para>推广计划ID</para>
                /// </summary>
                public System.Int64 campaignId { get; set; }
                /// <summary>
                /// <para>创意样式</para>
                /// </summary>
                public System.Int32? style { get; set; }
                /// <summary>
                /// <para>创意样式类型</para>
                /// <para>1自定义样式，2程序化样式，3逐时样式</para>
                /// </summary>
                public System.Int32? styleType { get; set; }
                /// <summary>
                /// <para>创意样式展示内容</para>
                /// <para>1动态互动，2立即下载，3立即安装</para>
                /// </summary>
                public System.Int32? showMode { get; set; }
                /// <summary>
                /// <para>点击监测链接</para>
                /// </summary>
                public string clickMonitorUrl { get; set; }
                /// <summary>
                /// <para>展现监测链接</para>
                /// </summary>
                public string exposureMonitorUrl { get; set; }
                /// <summary>
                /// <para>不通过原因</para>
                /// </summary>
                public string refuseReason { get; set; }
                /// <summary>
                /// <para>C 创意内容</para>
                /// <para>json 结构，不同 ideaMold对应不同。</para>
                /// <para>支持的种类有：</para>
                /// <para>文字触发：10001</para>
                /// <para>单图文：10002</para>
                /// <para>图标大图：10003</para>
                /// <para>组合图片：10004</para>
                /// <para>三图文：10005</para>
                /// <para>组图：10006</para>
                /// <para>左图：10007</para>
                /// <para>视频文字：10008</para>
                /// <para>直连优惠券 10010</para>
                /// <para>自定义内容 10011</para>
                /// <para>上图下文：10012</para>
                /// <para>视频：10013</para>
                /// <para>角标：10014</para>
                /// <para>信息流模板：10015</para>
                /// <para>可参考： http://open.sm.cn/api.php?g=Web&amp;m=HelpCenter&amp;a=access&amp;type=adGroup&amp;new=18684</para>
                /// </summary>
                public string content { get; set; }
                /// <summary>
                /// <para>创意是否暂停</para>
                /// </summary>
                public System.Boolean? paused { get; set; }
                /// <summary>
                /// <para>视频ID</para>
                /// </summary>
                public System.Int64? videoId { get; set; }
                /// <summary>
                /// <para>支持的通配符列表</para>
                /// </summary>
                public string wildcards { get; set; }
                /// <summary>
                /// <para>创意状态</para>
                /// <para>1 审核中，2 审核通过，3 审核拒绝</para>
                /// <para>可参考：http://open.sm.cn/api.php?g=Web&amp;m=HelpCenter&amp;a=description&amp;content&amp;id=clientLib.CODE</para>
                /// </summary>
                public System.Int32? state { get; set; }
                /// <summary>
                /// <para>创意审核不通过原因列表</para>
                /// </summary>
                public string[] invalidReasonList { get; set; }
                /// <summary>
                /// <para>创意填充物料库第几条信息</para>
                /// </summary>
                public System.Int32? index { get; set; }
                /// <summary>
                /// <para>推广组关键词标签</para>
                /// </summary>
                public System.String[] label { get; set; }
                /// <summary>
                /// <para>创意关联的行业</para>
                /// </summary>
                public System.Int32[] industry { get; set; }
                /// <summary>
                /// <para>logoId</para>
                /// </summary>
                public System.Int64? logoId { get; set; }
                /// <summary>
                /// <para>素材库关联信息列表</para>
                /// </summary>
                public TemplateCreative.MaterialLibRelationVo[] materialLibRelations { get; set; }
                /// <summary>
                /// <para>逐时通用化来源</para>
                /// </summary>
                public string commonSource { get; set; }
            
            }
            /// <summary>
            /// Item type for AddIdea and UpdateIdea. Its eight properties have the same names and
            /// types as the matching CreativeType properties, but the classes are unrelated, so
            /// turning a fetched CreativeType into a SearchIdeaType means copying them one by one.
            /// </summary>
            [Serializable]
            public class SearchIdeaType
            {
                /// <summary>
                /// <para>创意ID</para>
                /// </summary>
                public System.Int64? id { get; set; }
                /// <summary>
                /// <para>推广组ID</para>
                /// </summary>
                public System.Int64 adGroupId { get; set; }
                /// <summary>
                /// <para>推广计划ID</para>
                /// </summary>
                public System.Int64 campaignId { get; set; }
                /// <summary>
                /// <para>创意原始内容</para>
                /// </summary>
                public string content { get; set; }
                /// <summary>
                /// <para>创意是否暂停</para>
                /// </summary>
                public System.Boolean? paused { get; set; }
                /// <summary>
                /// <para>创意状态，</para>
                /// <para>可参考：http://open.sm.cn/api.php?g=Web&amp;m=HelpCenter&amp;a=description&amp;content&amp;id=clientLib.CODE</para>
                /// </summary>
                public System.Int32? state { get; set; }
                /// <summary>
                /// <para>创意填充物料库第几条信息</para>
                /// </summary>
                public System.Int32? index { get; set; }
                /// <summary>
                /// <para>素材库关联信息列表</para>
                /// </summary>
                public TemplateCreative.MaterialLibRelationVo[] materialLibRelations { get; set; }
            
            }
            /// <summary>
            /// 素材库关联信息列表
            /// </summary>
            [Serializable]
            public class MaterialLibRelationVo
            {
                /// <summary>
                /// <para>素材类型，可参考物料库文档：</para>
                /// <para>http://open.sm.cn/api.php?g=Web&amp;m=HelpCenter&amp;a=access&amp;type=adGroup&amp;new=18681</para>
                /// </summary>
                public System.Int32 libType { get; set; }
                /// <summary>
                /// <para>物料库中物料的唯一ID</para>
                /// </summary>
                public System.Int64 libId { get; set; }
                /// <summary>
                /// <para>在该素材物料中，关联的数据索引，</para>
                /// <para>如clientLib.CODE样式类型为0时，物料库返回的np_urls列表中的索引</para>
                /// </summary>
                public System.Int32 indexInMaterial { get; set; }
            
            }
            /// <summary>
            /// Has the same two properties and types as GetCreativeIdByCampaignId.Item, but the
            /// classes are separate, so a value of one cannot be assigned to the other without
            /// copying.
            /// </summary>
            [Serializable]
            public class CampaignCreativeId
            {
                /// <summary>
                /// <para>推广计划ID</para>
                /// </summary>
                public System.Int64? campaignId { get; set; }
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            /// <summary>
            /// *逐时效果批量更新创意，只能用于样式类型为3的，更改样式用更新创意
            /// </summary>
            [Serializable]
            public class BatchIdeaType
            {
                /// <summary>
                /// <para>创意对应推广计划ID</para>
                /// </summary>
                public System.Int64 campaignId { get; set; }
                /// <summary>
                /// <para>推广组ID</para>
                /// </summary>
                public System.Int64 adGroupId { get; set; }
                /// <summary>
                /// <para>D 逐时效果</para>
                /// </summary>
                public IdeaType[] ideaTypes { get; set; }
                /// <summary>
                /// <para>支持的展示形式：</para>
                /// <para>0静默下载，</para>
                /// <para>1自定义行为，默认，</para>
                /// <para>2立即安装，</para>
                /// <para>3立即下载，</para>
                /// <para>4立即打开，</para>
                /// <para>5立即体验</para>
                /// </summary>
                public System.Int32 showMode { get; set; }
                /// <summary>
                /// <para>点击监播链接</para>
                /// </summary>
                public string clickMonitorUrl { get; set; }
                /// <summary>
                /// <para>创意关联的行业列表，可参考：http://open.sm.cn/api.php?g=Web&amp;m=HelpCenter&amp;a=access&amp;type=adGroup&amp;new=18683</para>
                /// </summary>
                public System.Int32[] industry { get; set; }
                /// <summary>
                /// <para>通配来源，可选</para>
                /// </summary>
                public string commonSource { get; set; }
            
            }
            /// <summary>
            /// *新增程序化创意条目类型
            /// </summary>
            [Serializable]
            public class ProceduralCreativeType
            {
                /// <summary>
                /// <para>指定新增的程序化创意位置</para>
                /// </summary>
                public System.Int32? index { get; set; }
                /// <summary>
                /// <para>推广组ID</para>
                /// </summary>
                public System.Int64 adGroupId { get; set; }
                /// <summary>
                /// <para>推广计划ID</para>
                /// </summary>
                public System.Int64 campaignId { get; set; }
                /// <summary>
                /// <para>D 素材组合</para>
                /// </summary>
                public ComponentType[] componentTypes { get; set; }
                /// <summary>
                /// <para>点击监测链接</para>
                /// </summary>
                public string clickMonitorUrl { get; set; }
                /// <summary>
                /// <para>标签列表</para>
                /// <para>参考API码表，点击API地址，选“管理标签”任意一个标签的“查看”查找code码。</para>
                /// <para>API地址：https://faq.sm.cn/pages/viewpage.action?pageId=38600935</para>
                /// </summary>
                public string[] label { get; set; }
                /// <summary>
                /// <para>创意关联的行业（多选），参考文档，点击API码表选“内容分类”进度数据文件，产品名+行业名查找行业code</para>
                /// <para>API码表地址：https://faq.sm.cn/pages/viewpage.action?pageId=38600935</para>
                /// </summary>
                public System.Int32[] industry { get; set; }
                /// <summary>
                /// <para>logo库中对应的logoId</para>
                /// </summary>
                public System.Int64? logoId { get; set; }
            
            }
            /// <summary>
            /// Deletes procedural creatives by campaign ID rather than by creative ID; the key is
            /// the campaign ID list that AddProceduralCreative returns.
            /// </summary>
            public class DeleteProceduralCreative {
            
            public static Result<Data> Post(Auth auth, System.Int64[] campaignIds)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/deleteProceduralCreative";
                // The ID array is passed through unchecked, so an empty array is still posted and
                // its handling is up to the server.
                var m = new Model { campaignIds = campaignIds };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, System.Int64[] campaignIds)
            {
                // Same base and path as the Auth overload, with the alternate ApiClient method.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/deleteProceduralCreative";
                var m = new Model { campaignIds = campaignIds };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body with the single campaignIds array; its property name matches the one in
            /// Data.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>推广计划ID列表</para>
                /// </summary>
                public System.Int64[] campaignIds { get; set; }
            

            }

            /// <summary>
            /// Same property name and element type as the request Model, which makes it easy to
            /// compare the returned IDs with those sent.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>推广计划ID列表</para>
                /// </summary>
                public System.Int64[] campaignIds { get; set; }
            
            }
            }
            /// <summary>
            /// Deletes creatives by creative ID; the IDs come from the creativeIds arrays that the
            /// add and update endpoints return.
            /// </summary>
            public class DeleteCreative {
            
            public static Result<Data> Post(Auth auth, System.Int64[] creativeIds)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/deleteCreative";
                // No de-duplication or range check is done on creativeIds before posting.
                var m = new Model { creativeIds = creativeIds };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, System.Int64[] creativeIds)
            {
                // Same base and path as the Auth overload above.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/deleteCreative";
                var m = new Model { creativeIds = creativeIds };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body holding the creative ID array under creativeIds.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            

            }

            /// <summary>
            /// Returns an Int64 array of creative IDs, the same element type as the request.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
            /// <summary>
            /// *获取创意填充模板：用于将创意需要的素材物料映射成 物料库中的的 key 格式
            /// </summary>
            public class GetMaterialTemplates {
            
            /// <summary>
            /// Takes only the credential: the body is an empty anonymous object, so the request
            /// carries no parameters and the result cannot be narrowed from this side.
            /// </summary>
            public static Result<Data> Post(Auth auth)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getMaterialTemplates";
                // An empty anonymous type is used instead of null, so ApiClient always receives an
                // object as the body.
                var m = new {};
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header)
            {
                // Same base and path as the Auth overload; the body is again an empty anonymous
                // object.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getMaterialTemplates";
                var m = new {};
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>推广组ID</para>
                /// </summary>
                public System.Int64 adGroupId { get; set; }
            

            }

            /// <summary>
            /// materialTemplateTypes holds MaterialTemplateType items, whose styleType values are
            /// plain Int32 codes.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>物料模板</para>
                /// </summary>
                public TemplateCreative.MaterialTemplateType[] materialTemplateTypes { get; set; }
            
            }
            }
            /// <summary>
            /// *根据计划ID获取程序化创意信息
            /// </summary>
            public class GetProceduralCreativeByCampaignId {
            
            /// <summary>
            /// Returns ProceduralCreativeType items, the same type AddProceduralCreative and
            /// UpdateProceduralCreative take, so an item read here can be edited and sent back
            /// through UpdateProceduralCreative.
            /// </summary>
            public static Result<Data> Post(Auth auth, System.Int64[] campaignIds)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getProceduralCreativeByCampaignId";
                // Campaign IDs are passed as an array, so one call can cover several campaigns.
                var m = new Model { campaignIds = campaignIds };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, System.Int64[] campaignIds)
            {
                // Same base and path as the Auth overload, with the alternate ApiClient method.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getProceduralCreativeByCampaignId";
                var m = new Model { campaignIds = campaignIds };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body with the campaignIds array; same shape as
            /// DeleteProceduralCreative.Model but a different path.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>推广计划ID列表</para>
                /// </summary>
                public System.Int64[] campaignIds { get; set; }
            

            }

            /// <summary>
            /// Items come back as ProceduralCreativeType; nothing here groups them by campaign, so
            /// the caller reads each item's campaignId to tell them apart.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>程序化创意类型</para>
                /// </summary>
                public TemplateCreative.ProceduralCreativeType[] proceduralCreativeTypes { get; set; }
            
            }
            }
            /// <summary>
            /// *根据创意ID获取创意信息
            /// </summary>
            public class GetCreativeByCreativeId {
            
            /// <summary>
            /// Fetches full CreativeType records for known creative IDs; compare
            /// GetCreativeByCampaignId, which groups its results by campaign.
            /// </summary>
            public static Result<Data> Post(Auth auth, System.Int64[] creativeIds)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getCreativeByCreativeId";
                // The creativeIds array is sent as is; null or empty input is not rejected here.
                var m = new Model { creativeIds = creativeIds };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, System.Int64[] creativeIds)
            {
                // Same base and path as the Auth overload above.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getCreativeByCreativeId";
                var m = new Model { creativeIds = creativeIds };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body holding only the creative ID array.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            

            }

            /// <summary>
            /// A flat CreativeType array; each item carries its own adGroupId and campaignId, so
            /// grouping is left to the caller.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>推广计划下创意的展示类型</para>
                /// </summary>
                public TemplateCreative.CreativeType[] creativeTypes { get; set; }
            
            }
            }
            /// <summary>
            /// *根据计划ID获取创意ID
            /// </summary>
            public class GetCreativeIdByCampaignId {
            
            /// <summary>
            /// Returns only creative IDs grouped per campaign, a lighter result than
            /// GetCreativeByCampaignId, which returns whole CreativeType records for the same
            /// input.
            /// </summary>
            public static Result<Data> Post(Auth auth, System.Int64[] campaignIds)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getCreativeIdByCampaignId";
                // Campaign IDs go through unchecked; duplicates in the input are not removed
                // before posting.
                var m = new Model { campaignIds = campaignIds };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, System.Int64[] campaignIds)
            {
                // Same base and path as the Auth overload, with the alternate ApiClient method.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getCreativeIdByCampaignId";
                var m = new Model { campaignIds = campaignIds };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body; identical in shape to GetCreativeByCampaignId.Model.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>推广计划ID列表</para>
                /// </summary>
                public System.Int64[] campaignIds { get; set; }
            

            }

            /// <summary>
            /// The response uses this class's own nested Item, named with its full path, not the
            /// top-level CampaignCreativeId, which has the same two properties. An edit to one type
            /// does not reach the other.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>推广计划ID下的创意列表</para>
                /// </summary>
                public TemplateCreative.GetCreativeIdByCampaignId.Item[] campaignCreativeIds { get; set; }
            
            }
            /// <summary>
            /// campaignCreativeIds
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// <para>推广计划ID</para>
                /// </summary>
                public System.Int64? campaignId { get; set; }
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
            /// <summary>
            /// *根据计划ID获取创意
            /// </summary>
            public class GetCreativeByCampaignId {
            
            /// <summary>
            /// Returns full creatives grouped by campaign: each Item pairs a campaignId with a
            /// CreativeType array.
            /// </summary>
            public static Result<Data> Post(Auth auth, System.Int64[] campaignIds)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getCreativeByCampaignId";
                // Input handling is the same as in the other campaign-ID lookups: the array is
                // passed through without checks.
                var m = new Model { campaignIds = campaignIds };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, System.Int64[] campaignIds)
            {
                // Same base and path as the Auth overload above.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getCreativeByCampaignId";
                var m = new Model { campaignIds = campaignIds };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body holding the campaign ID array.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>推广计划ID列表</para>
                /// </summary>
                public System.Int64[] campaignIds { get; set; }
            

            }

            /// <summary>
            /// Its Item has the same name as GetCreativeIdByCampaignId.Item but holds CreativeType
            /// records instead of IDs. The full qualification makes clear which nested Item is
            /// meant.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>推广计划ID下的创意列表</para>
                /// </summary>
                public TemplateCreative.GetCreativeByCampaignId.Item[] campaignCreatives { get; set; }
            
            }
            /// <summary>
            /// campaignCreatives
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// <para>推广计划ID</para>
                /// </summary>
                public System.Int64? campaignId { get; set; }
                /// <summary>
                /// <para>推广计划下创意的展示类型列表</para>
                /// </summary>
                public TemplateCreative.CreativeType[] creativeTypes { get; set; }
            
            }
            }
            /// <summary>
            /// *根据推广组ID获取创意填充模板：
            /// <para>* 用于将创意需要的素材物料映射成 物料库中的的 key 格式</para>
            /// </summary>
            public class GetCreativeTemplates {
            
            /// <summary>
            /// Takes a single adGroupId rather than an array, so one call covers one ad group;
            /// templates for three ad groups take three calls.
            /// </summary>
            public static Result<Data> Post(Auth auth, System.Int64 adGroupId)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getCreativeTemplates";
                // adGroupId is a non-nullable long, so it is always set on the Model; passing 0 is
                // not blocked here.
                var m = new Model { adGroupId = adGroupId };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, System.Int64 adGroupId)
            {
                // Same base and path as the Auth overload, with the alternate ApiClient method.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/getCreativeTemplates";
                var m = new Model { adGroupId = adGroupId };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body with the single adGroupId property.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>推广组ID</para>
                /// </summary>
                public System.Int64 adGroupId { get; set; }
            

            }

            /// <summary>
            /// Returns CreativeTemplate items whose creativeTemplateFields list the keys a
            /// creative's content needs.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>创意模板</para>
                /// </summary>
                public TemplateCreative.CreativeTemplate[] adGroupCreativeTemplates { get; set; }
            
            }
            }
            /// <summary>
            /// *逐时效果更新创意
            /// </summary>
            public class UpdateIdea {
            
            /// <summary>
            /// <para>逐时效果版</para>
            /// </summary>
            public static Result<Data> Post(Auth auth, long style, TemplateCreative.SearchIdeaType[] creativeTypes)
            {
                // Same parameters and Model layout as AddIdea; only the path differs, so an
                // ideaTypes array built for adding can be posted here unchanged.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/updateIdea";
                // As in AddIdea, the creativeTypes argument lands in ideaTypes and style is stored
                // as a long.
                var m = new Model { style = style, ideaTypes = creativeTypes };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long style, TemplateCreative.SearchIdeaType[] creativeTypes)
            {
                // Same base and path as the Auth overload above.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/updateIdea";
                var m = new Model { style = style, ideaTypes = creativeTypes };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// A separate class from AddIdea.Model with the same two properties, so a change to
            /// either request shape must be made in both classes.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>逐时效果类型</para>
                /// </summary>
                public long style { get; set; }
                /// <summary>
                /// <para>D 生成逐时创意需要的素材列表，样式类型为1，模板3的不生成物料字段。</para>
                /// </summary>
                public TemplateCreative.SearchIdeaType[] ideaTypes { get; set; }
            

            }

            [Serializable]
            public class Data
            {
                /// <summary>
                /// Returned creative IDs as an Int64 array, the input type that
                /// GetCreativeByCreativeId takes.
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
            /// <summary>
            /// *更新程序化创意
            /// </summary>
            public class UpdateProceduralCreative {
            
            /// <summary>
            /// Takes ProceduralCreativeType items, typically read first through
            /// GetProceduralCreativeByCampaignId and then edited.
            /// </summary>
            public static Result<Data> Post(Auth auth, TemplateCreative.ProceduralCreativeType[] creativeTypes)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/updateProceduralCreative";
                // The array is stored under proceduralCreativeTypes with no copy, so later changes
                // by the caller to the same array are visible through this Model until ApiClient
                // uses it.
                var m = new Model { proceduralCreativeTypes = creativeTypes };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, TemplateCreative.ProceduralCreativeType[] creativeTypes)
            {
                // Same base and path as the Auth overload, with the alternate ApiClient method.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/updateProceduralCreative";
                var m = new Model { proceduralCreativeTypes = creativeTypes };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Request body; same property as AddProceduralCreative.Model in a separate class.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>程序化创意类型</para>
                /// </summary>
                public TemplateCreative.ProceduralCreativeType[] proceduralCreativeTypes { get; set; }
            

            }

            /// <summary>
            /// Like AddProceduralCreative, the result is a campaign ID list, not creative IDs.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>推广计划ID列表</para>
                /// </summary>
                public System.Int64[] campaignIds { get; set; }
            
            }
            }
            /// <summary>
            /// *更新创意
            /// </summary>
            public class UpdateCreative {
            
            /// <summary>
            /// Takes the same CreativeType items as AddCreative and posts them to a different path;
            /// a record fetched with GetCreativeByCreativeId keeps its id and can be edited and
            /// passed here.
            /// </summary>
            public static Result<Data> Post(Auth auth, TemplateCreative.CreativeType[] creativeTypes)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/updateCreative";
                // Items go through unchecked; nullable properties left null stay null on the
                // object given to ApiClient.
                var m = new Model { creativeTypes = creativeTypes };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, TemplateCreative.CreativeType[] creativeTypes)
            {
                // Same base and path as the Auth overload above.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/updateCreative";
                var m = new Model { creativeTypes = creativeTypes };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Distinct from AddCreative.Model despite the identical property and type.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>推广计划下创意 增加的参数列表</para>
                /// </summary>
                public TemplateCreative.CreativeType[] creativeTypes { get; set; }
            

            }

            /// <summary>
            /// Creative IDs come back as an Int64 array.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
            /// <summary>
            /// *批量更新创意状态
            /// </summary>
            public class UpdatePaused {
            
            /// <summary>
            /// One paused flag applies to every ID in the call, so pausing some creatives and
            /// resuming others takes two calls, e.g. IDs 1 and 2 with true, then ID 3 with false.
            /// </summary>
            public static Result<Data> Post(Auth auth, System.Int64[] creativeIds, System.Boolean paused)
            {
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/updatePaused";
                // paused is a non-nullable bool on the Model, so false is a real value passed
                // along, not an absent one.
                var m = new Model { creativeIds = creativeIds, paused = paused };
                return ApiClient.PostWithAuthGzip<Data>(auth, methodUrl, m);
            }

            /// <summary>
            /// <para>Provider版</para>
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, System.Int64[] creativeIds, System.Boolean paused)
            {
                // Same base, path and Model as the Auth overload; only the credential type and
                // ApiClient method differ.
                var url = ApiURL.Url[(int)Module.TemplateCreative];
                var methodUrl = url + "/updatePaused";
                var m = new Model { creativeIds = creativeIds, paused = paused };
                return ApiClient.PostGzipResultAlt<Data>(header, methodUrl, m);
            }

            /// <summary>
            /// Unlike CreativeType.paused, which is nullable, this flag is a plain Boolean and
            /// always holds true or false.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// <para>创意对象ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
                /// <summary>
                /// <para>创意是否暂停</para>
                /// </summary>
                public System.Boolean paused { get; set; }
            

            }

            /// <summary>
            /// Returns creative IDs as an Int64 array; nothing here checks them against the IDs
            /// sent.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// <para>创意ID列表</para>
                /// </summary>
                public System.Int64[] creativeIds { get; set; }
            
            }
            }
    }
}
