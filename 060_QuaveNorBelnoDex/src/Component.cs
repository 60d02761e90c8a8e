using App.Api;
using System;

namespace QuaveNor.BelnoDex
{
    public partial class Component
    {
        /// <summary>
        /// This groups the request model, the result model and the two Post overloads for adding
        /// components. The other operation classes below follow the same pattern.
        /// </summary>
        public class AddComponent
        {

            /// <summary>
            /// The property names are lower camel case and are used as they stand. Renaming one
            /// changes the member name the serializer sees in the request.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 增加推广组件 
                ///see QuaveNor.BelnoDex.Component.componentApi
                ///【注】可添加推广单元、推广计划范围相同的推广组件 			
                /// </summary>
                public Component.ComponentApi[] components { get; set; }

                /// <summary>
                /// 推广组件添加的方式; 
                ///0：本次添加的推广组件和已有推广组件没有关系，不需要传componentId（组件ID）; 
                ///1：前端传的推广组件，以componentId（组件ID）为key值，增加覆盖此组件ID对应的旧数据
                /// </summary>
                public int styleType { get; set; }
            }

            /// <summary>
            /// This result inherits MComponentReturn, so code and the per-component error list come
            /// back beside the returned components. Per the comment below, a request component that
            /// is missing from the components array was not added.
            /// </summary>
            [Serializable]
            public class Data : MComponentReturn
            {
                /// <summary>
                /// 当前请求推广组件， 返回结果中如果没有推广组件，表示添加不成功
                ///已根据请求结果重新设置componentId（组件ID）、 componentTemplateType（组件样式）、 adgroupId（推广单元ID）、 campaignId（推广计划ID）
                ///【注】推广组件信息未进行unicodeEncode处理
                /// </summary>
                public Component.ComponentApi[] components { get; set; }
            }

            /// <summary>
            ///上传每日预存等活动信息推广组件
            /// </summary>
            public static Result<Component.AddComponent.Data> Post(Auth auth, Component.ComponentApi[] components, int styleType)
            {
               // Auth callers go through PostWithAuthGzip, and AuthVelsalix callers go through
               // PostGzipResultAlt, but both send the same Model to the same
               // Component.AddComponentModel target. If the request shape changes, change it in
               // both overloads so the two account types stay in step.
               return ApiClient.PostWithAuthGzip<Component.AddComponent.Data>(auth, Component.AddComponentModel, new AddComponent.Model { components=components, styleType=styleType});
            }

            /// <summary>
            ///上传每日预存等活动信息推广组件
            /// </summary>
            public static Result<Component.AddComponent.Data> Post(AuthVelsalix header, Component.ComponentApi[] components, int styleType)
            {
                // This is the AuthVelsalix path. Its body and target are the same as the Auth
                // overload above, and only the client helper differs.
                return ApiClient.PostGzipResultAlt<Component.AddComponent.Data>(header, Component.AddComponentModel, new AddComponent.Model { components = components, styleType = styleType });
            }
        }
        /// <summary>
        /// This is the shared result shape for add, delete, switch lookup, update and switch
        /// update. AddComponent.Data, UpdateComponent.Data and GetComponentSwitchByCampaignIds.Data
        /// inherit it, so their results carry code, message, successIds, componentIds and
        /// errorObjList as well as their own lists. code is a plain int, so if the field is absent
        /// from a response it reads as 0, which is not one of the three listed codes. The arrays
        /// are reference types and can be null when the response leaves them out, so check for null
        /// before you index them.
        /// </summary>
        [Serializable]
        public class MComponentReturn
        {

            /// <summary>
            /// 返回码;  
            ///10000000:全部失败 
            ///20000000:部分成功 
            ///30000000:全部成功
            /// </summary>
            public int code { get; set; }
            /// <summary>
            /// 返回信息 
            ///code=10000000时可查看具体失败原因
            /// </summary>
            public string message { get; set; }

            /// <summary>
            /// 操作成功的推广组件ID列表
            /// </summary>
            public long[] successIds { get; set; }

            /// <summary>
            /// 删除成功的componentId（推广组件ID）
            /// </summary>
            public long[] componentIds { get; set; }

            /// <summary>
            /// 操作失败的推广组件列表
            /// </summary>
            public Component.ErrorObj[] errorObjList { get; set; }
        }
        /// <summary>
        /// Each failed component comes back as one of these, in errorObjList. errorCode is declared
        /// as a string because the listed codes mix a symbolic name with numeric codes. Compare it
        /// as text and do not parse it as a number. componentId and index are non-nullable, so when
        /// the response leaves them out they read as 0.
        /// </summary>
        [Serializable]
        public class ErrorObj
        {
            /// <summary>
            /// 推广组件别名
            /// </summary>
            public string alias { get; set; }

            /// <summary>
            /// 推广组件ID
            /// </summary>
            public long componentId { get; set; }

            /// <summary>
            /// 错误码 
            ///ESE_DATABASE_ERROR # 数据库异常, 请重试 
            ///22002060 # componentTemplateType格式错误 
            ///22002057 # 创意标题长度限制 
            ///22002061 # resourceId列表长度限制 
            ///22002064 # resourceId列表中有不存在的资源 
            ///22002062 # impression中有空url 
            ///22002063 # impression空值 
            ///22002065 # impression中url格式错误 
            ///22002072 # impression总条目数量超限 
            ///22002066 # clickstats中有空值 
            ///22002067 # clickstats中url格式错误 
            ///22002073 # clickstats总条目数量超限 
            ///22002068 # 组件模板中推广链接格式错误 
            ///22002027 # 注册申请状态异常 
            ///22002069 # 素材[{resourceId}]尺寸不匹配 
            ///22002071 # 素材[{resourceId}]xml解析异常 
            ///22002056 # 当前计划和单元所在账户不存在 
            ///22002058 # 信息流模板数据结构错误 
            ///22002037 # 上传素材失败
            /// </summary>
            public string errorCode { get; set; }

            /// <summary>
            /// 操作失败原因
            /// </summary>
            public string errorMsg { get; set; }

            /// <summary>
            /// 错误对象 
            ///型仅限大图文组件的主题推荐样式中的分类图片使用，用于标识需要操作的分类图片栏位
            /// </summary>
            public string field { get; set; }

            /// <summary>
            /// 错误标识 
            ///设表示多个错误内容
            /// </summary>
            public int index { get; set; }

            /// <summary>
            /// 出错值
            /// </summary>
            public string invalidValue { get; set; }

            /// <summary>
            /// 素材名称
            /// </summary>
            public string materialName { get; set; }
        }
        /// <summary>
        /// This is one component as both sent and returned by add, update and lookup. componentId
        /// and styleType are nullable, so they stay null until they are set. That lets an add with
        /// styleType 0 leave componentId unset, as the Model comment asks. componentLevel, pause
        /// and status are plain ints that always hold a value: if the caller never sets them they
        /// are 0. pause 0 means not paused and status 0 means valid. componentLevel has no listed
        /// meaning for 0, so set it explicitly to 1, 2 or 3.
        /// </summary>
        [Serializable]
        public class ComponentApi
        {

            /// <summary>
            /// 附加信息推广应用搜索ID范围池ID列表。配置规则： 可传多个推广应用搜索ID范围池ID，添加单应用下载组件可不传； 可通过sdk.appsearch.getPoolScope（获取推广应用搜索ID范围）接口获取所有应用ID范围池ID；
            /// </summary>
            public long[] appLibRelations { get; set; }

            /// <summary>
            /// 附加信息行业范围ID列表，添加公关类组件必传；不同的ID使用半角逗号（,）分离，可传多个行业，整体长度不超过1024个字符；行业Id可通过sdk.product.getIndustryType（获取行业列表）接口获取； 添加公关类组件时，样式类型对应：   图文室主题样式；公关推荐样式；大图文组件；小右图组件；多图组件 此范围与推广计划和推广单元范围相同；
            /// </summary>
            public long[] componentAdgroupTypeScope { get; set; }

            /// <summary>
            /// 推广组件范围计划ID列表。 
            ///取值： 
            ///0：所有推广计划生效； 
            ///非0：只对ID指定推广计划生效；
            /// </summary>
            public long[] componentCampaignScope { get; set; }

            /// <summary>
            /// 推广组件实际内容，单应用下载请参考《百度移动搜索推广单应用下载广告JSSDK接口规范》，多应用组件请参考《百度移动搜索推广多应用下载广告JSSDK接口规范》；
            /// </summary>
            public string componentContent { get; set; }

            /// <summary>
            /// 推广组件Id
            /// </summary>
            public long? componentId { get; set; }

            /// <summary>
            /// 推广组件级别; 
            ///1：账户级; 
            ///2：计划级; 
            ///3：推广单元;
            /// </summary>
            public int componentLevel { get; set; }

            /// <summary>
            /// 附加信息型，立即下载组件禁止暂停状态，1为暂停；0表示非暂停；组件默认为0；
            /// </summary>
            public int pause { get; set; }

            /// <summary>
            /// 推广组件样式类型id ，具体支持的组件样式类型可通过getComponentTemplates（获取组件模板列表）接口查询； 
            ///注：自v3.9及以上版本sdk通过getComponentTemplates接口返回的“组件样式 ID”进行组件投放。
            /// </summary>
            public string componentTemplateType { get; set; }

            /// <summary>
            /// 附加信息推广图片素材库关系ID列表
            /// </summary>
            public long[] imageLibRelations { get; set; }

            /// <summary>
            /// 负面反馈理由，添加大图文组件和小右图组件时建议赋值，可通过getNegativeReason（获取负面反馈理由）接口获取，自动化变现（创意增强/小右图/大图文）默认支持【不感兴趣】理由
            /// </summary>
            public string negativeReason { get; set; }

            /// <summary>
            /// 附加信息通翻白号码ID范围池ID，添加号码直拨（MaxPhoning）为必填
            /// </summary>
            public long[] phoneLibRelations { get; set; }

            /// <summary>
            /// 用户状态; 
            ///0：有效; 
            ///1：删除; 
            ///默认值0
            /// </summary>
            public int status { get; set; }

            /// <summary>
            /// 组件样式样式
            /// </summary>
            public int? styleType { get; set; }

            /// <summary>
            /// 附加信息推广视频素材库关系ID列表
            /// </summary>
            public long[] videoLibRelations { get; set; }
        }
        /// <summary>
        /// 组件模板类型结构化描述
        /// </summary>
        public class Component_StructuredDescription
        {
            /// <summary>
            /// 图文
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 链文
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 文本
            /// </summary>
             public string c_text_text_3 { get; set; }

        }
        /// <summary>
        /// 标签文字
        /// </summary>
        public class Component_LabelText
        {
            /// <summary>
            /// 标签文字文本
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 图文标题文本
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 点击URL链接
            /// </summary>
             public string c_click_url_link_1 { get; set; }

        }
        /// <summary>
        /// 单图组件
        /// </summary>
        public class Component_SingleGraph
        {
            /// <summary>
            /// 落地页展示图片
            /// </summary>
             public string c_image_url { get; set; }

            /// <summary>
            /// 单图组件物料id
            /// </summary>
             public long c_image_id { get; set; }

        }
        /// <summary>
        /// 标签文字&短链kkm块
        /// </summary>
        public class Component_ShortLabelSubChain
        {
            /// <summary>
            /// 标签文字文本
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 标题长文本链
            /// </summary>
             public string c_text_link_1 { get; set; }

            /// <summary>
            /// 学在信息流卡片单段-调三个跳转页物料链接
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 标题长文本链
            /// </summary>
             public string c_text_link_2 { get; set; }

            /// <summary>
            /// 学在信息流卡片单段-调三个跳转页物料链接
            /// </summary>
             public string c_click_url_link_2 { get; set; }

            /// <summary>
            /// 标题长文本链
            /// </summary>
             public string c_text_link_3 { get; set; }

            /// <summary>
            /// 学在信息流卡片单段-调三个跳转页物料链接
            /// </summary>
             public string c_click_url_link_3 { get; set; }

        }
        /// <summary>
        /// 短子链
        /// </summary>
        public class Component_ShortSubchain
        {
            /// <summary>
            /// 短子链文本
            /// </summary>
             public string c_text { get; set; }

            /// <summary>
            /// 点击URL链接
            /// </summary>
             public string c_click_url { get; set; }

        }
        /// <summary>
        /// 标签文字&长文本链块
        /// </summary>
        public class Component_LongLabelSubChain
        {
            /// <summary>
            /// 标签文字文本
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 标题长文本链
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 点击URL链接
            /// </summary>
             public string c_click_url_link_1 { get; set; }

        }
        /// <summary>
        /// 立即下载-iOS单应用独立组件
        /// </summary>
        public class Component_SingleIOSAppDownload
        {
            /// <summary>
            /// iOS立即下载按钮文本
            /// </summary>
             public string c_text_button_1 { get; set; }

            /// <summary>
            /// iOS立即下载推广标题
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// iOS立即下载应用名称
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// iOS立即下载应用大小
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// 应用下载URL
            /// </summary>
             public string c_download_url_button_1 { get; set; }

            /// <summary>
            /// ios应用图片URL
            /// </summary>
             public string c_image_url_button_1 { get; set; }

            /// <summary>
            /// ios应用图片物料Id
            /// </summary>
             public long c_image_id_button_1 { get; set; }

            /// <summary>
            /// ios应用图片buttonId
            /// </summary>
             public long c_button_id_button_1 { get; set; }

        }
        /// <summary>
        /// 立即下载-iOS多应用组件
        /// </summary>
        public class Component_IOSMultiApp
        {
            /// <summary>
            /// iOS多应用第一个应用按钮文本
            /// </summary>
             public string c_text_button_1 { get; set; }

            /// <summary>
            /// iOS多应用推广标题栏位1-1
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// iOS多应用第二个应用按钮文本
            /// </summary>
             public string c_text_button_2 { get; set; }

            /// <summary>
            /// iOS多应用推广标题栏位2-1
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// iOS多应用第三个应用按钮文本
            /// </summary>
             public string c_text_button_3 { get; set; }

            /// <summary>
            /// iOS多应用推广标题栏位3-1
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// ios多应用第一个应用图片URL
            /// </summary>
             public string c_image_url_button_1 { get; set; }

            /// <summary>
            /// ios多应用第一个应用图片物料Id
            /// </summary>
             public long c_image_id_button_1 { get; set; }

            /// <summary>
            /// ios多应用第一个应用下载URL
            /// </summary>
             public string c_download_url_button_1 { get; set; }

            /// <summary>
            /// ios多应用第一个应用button_id
            /// </summary>
             public long c_button_id_button_1 { get; set; }

            /// <summary>
            /// ios多应用第二个应用图片URL
            /// </summary>
             public string c_image_url_button_2 { get; set; }

            /// <summary>
            /// ios多应用第二个应用图片物料Id
            /// </summary>
             public long c_image_id_button_2 { get; set; }

            /// <summary>
            /// ios多应用第二个应用下载URL
            /// </summary>
             public string c_download_url_button_2 { get; set; }

            /// <summary>
            /// ios多应用第二个应用button_id
            /// </summary>
             public long c_button_id_button_2 { get; set; }

            /// <summary>
            /// ios多应用第三个应用图片URL
            /// </summary>
             public string c_image_url_button_3 { get; set; }

            /// <summary>
            /// ios多应用第三个应用图片物料Id
            /// </summary>
             public long c_image_id_button_3 { get; set; }

            /// <summary>
            /// ios多应用第三个应用下载URL
            /// </summary>
             public string c_download_url_button_3 { get; set; }

            /// <summary>
            /// ios多应用第三个应用button_id
            /// </summary>
             public long c_button_id_button_3 { get; set; }

        }
        /// <summary>
        /// 服务预约
        /// </summary>
        public class Component_ServiceBooking
        {
            /// <summary>
            /// 常态化服务预约_第一行文字
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 常态化服务预约_第二行文字
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 常态化服务预约_URL链接
            /// </summary>
             public string c_click_url_link_1 { get; set; }

        }
        /// <summary>
        /// 电话
        /// </summary>
        public class Component_Telephone
        {
            /// <summary>
            /// 常态化电话_文本
            /// </summary>
             public string c_text { get; set; }

            /// <summary>
            /// 常态化电话_URL链接
            /// </summary>
             public string c_click_url { get; set; }

        }
        /// <summary>
        /// 电话接听地区卡片
        /// </summary>
        public class Component_Form
        {
            /// <summary>
            /// 表单dialog-文字1
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 表单dialog-文字2
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 表单dialog-文字3
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// 表单dialog-文字4
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 表单按钮文字
            /// </summary>
             public string c_text_button_1 { get; set; }

        }
        /// <summary>
        /// 新推荐橱窗
        /// </summary>
        public class Component_ShopWindow
        {
            /// <summary>
            /// 新推荐橱窗商品名称栏位1
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品价格栏位1
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品详情页跳转URL栏位1
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品名称栏位2
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品价格栏位2
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品详情页跳转URL栏位2
            /// </summary>
             public string c_click_url_link_2 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品名称栏位3
            /// </summary>
             public string c_text_text_5 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品价格栏位3
            /// </summary>
             public string c_text_text_6 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品详情页跳转URL栏位3
            /// </summary>
             public string c_click_url_link_3 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品名称栏位4
            /// </summary>
             public string c_text_text_7 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品价格栏位4
            /// </summary>
             public string c_text_text_8 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品详情页跳转URL栏位4
            /// </summary>
             public string c_click_url_link_4 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品图片URL栏位1
            /// </summary>
             public string c_image_url_picture_1 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品图片物料ID栏位1
            /// </summary>
             public long c_image_id_picture_1 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品图片URL栏位2
            /// </summary>
             public string c_image_url_picture_2 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品图片物料ID栏位2
            /// </summary>
             public long c_image_id_picture_2 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品图片URL栏位3
            /// </summary>
             public string c_image_url_picture_3 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品图片物料ID栏位3
            /// </summary>
             public long c_image_id_picture_3 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品图片URL栏位4
            /// </summary>
             public string c_image_url_picture_4 { get; set; }

            /// <summary>
            /// 新推荐橱窗商品图片物料ID栏位4
            /// </summary>
             public long c_image_id_picture_4 { get; set; }

        }

        /// <summary>
        /// 产品详情
        /// </summary>
        public class Component_ProductDetails
        {
            /// <summary>
            /// 产品详情商品名称文字栏位1
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 产品详情价格文字栏位1
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 产品详情商品名称跳转URL栏位1
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 产品详情属性文字栏位2
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// 产品详情查看文字栏位2
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 产品详情查看跳转URL栏位2
            /// </summary>
             public string c_click_url_link_2 { get; set; }

            /// <summary>
            /// 产品详情图片url栏位1
            /// </summary>
             public string c_image_url_picture_1 { get; set; }

            /// <summary>
            /// 产品详情图片物料id栏位1
            /// </summary>
             public long c_image_id_picture_1 { get; set; }

            /// <summary>
            /// 产品详情图片url栏位2
            /// </summary>
             public string c_image_url_picture_2 { get; set; }

            /// <summary>
            /// 产品详情图片物料id栏位2
            /// </summary>
             public long c_image_id_picture_2 { get; set; }

        }
        /// <summary>
        /// 商品全息图组件
        /// </summary>
        public class Component_HologramOfGoods
        {
            /// <summary>
            /// 商品全息图-标题
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 商品全息图-价格
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 商品全息图-属性
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// 商品全息图-查看废弃
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 商品全息图-详情信息
            /// </summary>
             public string c_text_text_5 { get; set; }

            /// <summary>
            /// 商品全息图-跳转链接
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 商品全息图-图片URL
            /// </summary>
             public string c_image_url_picture_1 { get; set; }

            /// <summary>
            /// 商品全息图-图片物料id
            /// </summary>
             public string c_image_id_picture_1 { get; set; }

        }
        /// <summary>
        /// 热门优势导航
        /// </summary>
        public class Component_HotAdvantageNavigation
        {
            /// <summary>
            /// 热门优势导航优势文字1
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 热门优势导航名称文字1
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 热门优势导航价格文字1
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// 热门优势导航-商品名称文字1
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 热门优势导航-商品属性文字1
            /// </summary>
             public string c_text_text_5 { get; set; }

            /// <summary>
            /// 热门优势导航-查看更多价差文字1
            /// </summary>
             public string c_text_text_6 { get; set; }

            /// <summary>
            /// 热门优势导航-跳转链接地址1
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 热门优势导航优势文字2
            /// </summary>
             public string c_text_text_7 { get; set; }

            /// <summary>
            /// 热门优势导航名称文字2
            /// </summary>
             public string c_text_text_8 { get; set; }

            /// <summary>
            /// 热门优势导航价格文字2
            /// </summary>
             public string c_text_text_9 { get; set; }

            /// <summary>
            /// 热门优势导航-商品名称文字2
            /// </summary>
             public string c_text_text_10 { get; set; }

            /// <summary>
            /// 热门优势导航-商品属性文字2
            /// </summary>
             public string c_text_text_11 { get; set; }

            /// <summary>
            /// 热门优势导航-查看更多价差文字2
            /// </summary>
             public string c_text_text_12 { get; set; }

            /// <summary>
            /// 热门优势导航-跳转链接地址2
            /// </summary>
             public string c_click_url_link_2 { get; set; }

            /// <summary>
            /// 热门优势导航-跳转链接地址3
            /// </summary>
             public string c_click_url_link_3 { get; set; }

        }
        /// <summary>
        /// 立即下载-iOS主图样式组件
        /// </summary>
        public class Component_IOSAppDetails
        {
            /// <summary>
            /// ios应用详情app描述
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// ios应用详情按钮文字1
            /// </summary>
             public string c_text_button_1 { get; set; }

            /// <summary>
            /// ios应用详情大小
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// ios应用详情app名称
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// ios应用详情app应用id
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// ios应用详情下载跳转URL
            /// </summary>
             public string c_download_url_button_1 { get; set; }

            /// <summary>
            /// ios应用详情cdn-图片Logo-URL
            /// </summary>
             public string c_image_url_button_1 { get; set; }

            /// <summary>
            /// ios应用详情-图片物料id
            /// </summary>
             public long c_image_id_button_1 { get; set; }

            /// <summary>
            /// ios应用详情-buttonId
            /// </summary>
             public long c_button_id_button_1 { get; set; }

            /// <summary>
            /// ios应用详情第一张图片URL
            /// </summary>
             public string c_image_url_picture_1 { get; set; }

            /// <summary>
            /// ios应用详情第一张图片物料id
            /// </summary>
             public long c_image_id_picture_1 { get; set; }

            /// <summary>
            /// ios应用详情第二张图片URL
            /// </summary>
             public string c_image_url_picture_2 { get; set; }

            /// <summary>
            /// ios应用详情第二张图片物料id
            /// </summary>
             public long c_image_id_picture_2 { get; set; }

            /// <summary>
            /// ios应用详情第三张图片URL
            /// </summary>
             public string c_image_url_picture_3 { get; set; }

            /// <summary>
            /// ios应用详情第三张图片物料id
            /// </summary>
             public long c_image_id_picture_3 { get; set; }

            /// <summary>
            /// ios应用详情第四张图片URL
            /// </summary>
             public string c_image_url_picture_4 { get; set; }

            /// <summary>
            /// ios应用详情第四张图片物料id
            /// </summary>
             public long c_image_id_picture_4 { get; set; }

            /// <summary>
            /// ios应用详情第五张图片URL
            /// </summary>
             public string c_image_url_picture_5 { get; set; }

            /// <summary>
            /// ios应用详情第五张图片物料id
            /// </summary>
             public long c_image_id_picture_5 { get; set; }

            /// <summary>
            /// ios应用详情第六张图片URL
            /// </summary>
             public string c_image_url_picture_6 { get; set; }

            /// <summary>
            /// ios应用详情第六张图片物料id
            /// </summary>
             public long c_image_id_picture_6 { get; set; }

        }
        /// <summary>
        /// 三图组件
        /// </summary>
        public class Component_ThreePictures
        {
            /// <summary>
            /// 给物料的文字说明
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 动态词文本1
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 动态词跳转url栏位1
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 给物料的文字说明
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 动态词文本2
            /// </summary>
             public string c_text_text_5 { get; set; }

            /// <summary>
            /// 动态词跳转url栏位2
            /// </summary>
             public string c_click_url_link_2 { get; set; }

            /// <summary>
            /// 给物料的文字说明
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// 动态词文本3
            /// </summary>
             public string c_text_text_6 { get; set; }

            /// <summary>
            /// 动态词跳转url栏位3
            /// </summary>
             public string c_click_url_link_3 { get; set; }

            /// <summary>
            /// 图片1-link
            /// </summary>
             public string c_image_url_picture_1 { get; set; }

            /// <summary>
            /// 图片1-img
            /// </summary>
             public long c_image_id_picture_1 { get; set; }

            /// <summary>
            /// 图片2-link
            /// </summary>
             public string c_image_url_picture_2 { get; set; }

            /// <summary>
            /// 图片2-img
            /// </summary>
             public long c_image_id_picture_2 { get; set; }

            /// <summary>
            /// 图片3-link
            /// </summary>
             public string c_image_url_picture_3 { get; set; }

            /// <summary>
            /// 图片3-img
            /// </summary>
             public long c_image_id_picture_3 { get; set; }

        }
        /// <summary>
        /// 商品卡片组件
        /// </summary>
        public class Component_CommodityCard
        {
            /// <summary>
            /// 物料文字1-标题
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// 物料文字2-品牌
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// 物料文字3-价格
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// 物料文字4-组件跳转
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 动态词-标题
            /// </summary>
             public string c_text_text_5 { get; set; }

            /// <summary>
            /// 动态词-品牌
            /// </summary>
             public string c_text_text_6 { get; set; }

            /// <summary>
            /// 动态词-价格
            /// </summary>
             public string c_text_text_7 { get; set; }

            /// <summary>
            /// 动态词-属性
            /// </summary>
             public string c_text_text_8 { get; set; }

            /// <summary>
            /// 动态词-查看更多折扣
            /// </summary>
             public string c_text_text_9 { get; set; }

            /// <summary>
            /// 整个组件-跳转链接
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 图片URL
            /// </summary>
             public string c_image_url_picture_1 { get; set; }

            /// <summary>
            /// 图片物料id
            /// </summary>
             public string c_image_id_picture_1 { get; set; }

        }
        /// <summary>
        /// 立即下载-Android单应用样式组件
        /// </summary>
        public class Component_AndroidAppDetails
        {
            /// <summary>
            /// Android应用详情按钮文字1
            /// </summary>
             public string c_text_button_1 { get; set; }

            /// <summary>
            /// Android应用详情文字1
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// Android应用详情文字2
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// Android应用详情文字3
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// Android应用详情文字4
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// Android应用详情下载跳转URL
            /// </summary>
             public string c_download_url_button_1 { get; set; }

            /// <summary>
            /// Android应用详情图片Logo-URL
            /// </summary>
             public string c_image_url_button_1 { get; set; }

            /// <summary>
            /// Android应用详情图片物料id
            /// </summary>
             public string c_image_id_button_1 { get; set; }

            /// <summary>
            /// Android应用详情按钮文字2
            /// </summary>
             public string c_button_id_button_1 { get; set; }

            /// <summary>
            /// Android应用详情下载应用包名
            /// </summary>
             public string c_package_name_button_1 { get; set; }

            /// <summary>
            /// Android应用详情app应用包名
            /// </summary>
             public string c_package_version_button_1 { get; set; }

            /// <summary>
            /// Android应用详情文字5
            /// </summary>
             public string c_text_text_5 { get; set; }

            /// <summary>
            /// Android应用详情创意卡片跳转URL
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// Android应用详情用户协议跳转URL
            /// </summary>
             public string c_click_url_link_2 { get; set; }

            /// <summary>
            /// Android应用详情图片1_URL
            /// </summary>
             public string c_image_url_picture_1 { get; set; }

            /// <summary>
            /// Android应用详情图片1_物料id
            /// </summary>
             public long c_image_id_picture_1 { get; set; }

            /// <summary>
            /// Android应用详情图片2_URL
            /// </summary>
             public string c_image_url_picture_2 { get; set; }

            /// <summary>
            /// Android应用详情图片2_物料id
            /// </summary>
             public long c_image_id_picture_2 { get; set; }

            /// <summary>
            /// Android应用详情图片3_URL
            /// </summary>
             public string c_image_url_picture_3 { get; set; }

            /// <summary>
            /// Android应用详情图片3_物料id
            /// </summary>
             public long c_image_id_picture_3 { get; set; }

            /// <summary>
            /// Android应用详情图片4_URL
            /// </summary>
             public string c_image_url_picture_4 { get; set; }

            /// <summary>
            /// Android应用详情图片4_物料id
            /// </summary>
             public long c_image_id_picture_4 { get; set; }

            /// <summary>
            /// Android应用详情图片5_URL
            /// </summary>
             public string c_image_url_picture_5 { get; set; }

            /// <summary>
            /// Android应用详情图片5_物料id
            /// </summary>
             public long c_image_id_picture_5 { get; set; }

            /// <summary>
            /// Android应用详情图片6_URL
            /// </summary>
             public string c_image_url_picture_6 { get; set; }

            /// <summary>
            /// Android应用详情图片6_物料id
            /// </summary>
             public long c_image_id_picture_6 { get; set; }

        }
        /// <summary>
        /// 立即下载-Android单应用独立组件
        /// </summary>
        public class Component_SingleAndroidAppDownload
        {
            /// <summary>
            /// Android立即下载推广标题
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// Android立即下载应用名称
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// Android立即下载应用大小
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// Android立即下载文字
            /// </summary>
             public string c_text_button_1 { get; set; }

            /// <summary>
            /// Android应用下载URL
            /// </summary>
             public string c_download_url_button_1 { get; set; }

            /// <summary>
            /// Android应用图片URL
            /// </summary>
             public string c_image_url_button_1 { get; set; }

            /// <summary>
            /// Android应用图片物料Id
            /// </summary>
             public long c_image_id_button_1 { get; set; }

            /// <summary>
            /// Android应用图片buttonId
            /// </summary>
             public string c_button_id_button_1 { get; set; }

            /// <summary>
            /// Android应用下载包名
            /// </summary>
             public string c_package_name_button_1 { get; set; }

            /// <summary>
            /// Android应用app应用包名
            /// </summary>
             public string c_package_version_button_1 { get; set; }

            /// <summary>
            /// Android立即下载推广标题，服务端映射到appVersion
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 信息流应用卡片跳转URL
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 用户协议跳转URL
            /// </summary>
             public string c_click_url_link_2 { get; set; }

        }
        /// <summary>
        /// 立即下载-Android多应用组件
        /// </summary>
        public class Component_AndroidMultiApp
        {
            /// <summary>
            /// Android多应用应用图片button_1
            /// </summary>
             public string c_text_text_1 { get; set; }

            /// <summary>
            /// Android多应用推广标题栏位1-3
            /// </summary>
             public string c_text_text_2 { get; set; }

            /// <summary>
            /// Android多应用推广标题栏位1-2
            /// </summary>
             public string c_text_text_3 { get; set; }

            /// <summary>
            /// Android应用下载按钮文字button1
            /// </summary>
             public string c_text_button_1 { get; set; }

            /// <summary>
            /// Android多应用应用图片URL
            /// </summary>
             public string c_image_url_button_1 { get; set; }

            /// <summary>
            /// Android多应用应用图片物料Id
            /// </summary>
             public long c_image_id_button_1 { get; set; }

            /// <summary>
            /// Android多应用第一个应用下载URL
            /// </summary>
             public string c_download_url_button_1 { get; set; }

            /// <summary>
            /// Android多应用第一个应用button_id
            /// </summary>
             public long c_button_id_button_1 { get; set; }

            /// <summary>
            /// Android多应用下载包名
            /// </summary>
             public string c_package_name_button_1 { get; set; }

            /// <summary>
            /// Android多应用版本号
            /// </summary>
             public string c_package_version_button_1 { get; set; }

            /// <summary>
            /// Android多应用推广标题栏位2-1
            /// </summary>
             public string c_text_text_4 { get; set; }

            /// <summary>
            /// 卡片跳转URL
            /// </summary>
             public string c_click_url_link_1 { get; set; }

            /// <summary>
            /// 用户协议跳转URL
            /// </summary>
             public string c_click_url_link_2 { get; set; }

            /// <summary>
            /// Android应用下载按钮文字button2
            /// </summary>
             public string c_text_button_2 { get; set; }

            /// <summary>
            /// Android多应用应用图片URL
            /// </summary>
             public string c_image_url_button_2 { get; set; }

            /// <summary>
            /// Android多应用应用图片物料Id
            /// </summary>
             public long c_image_id_button_2 { get; set; }

            /// <summary>
            /// Android多应用第二个应用下载URL
            /// </summary>
             public string c_download_url_button_2 { get; set; }

            /// <summary>
            /// Android多应用第二个应用button_id
            /// </summary>
             public long c_button_id_button_2 { get; set; }

            /// <summary>
            /// Android多应用下载包名
            /// </summary>
             public string c_package_name_button_2 { get; set; }

            /// <summary>
            /// Android多应用版本号
            /// </summary>
             public string c_package_version_button_2 { get; set; }

            /// <summary>
            /// Android多应用推广标题栏位3-1
            /// </summary>
             public string c_text_text_5 { get; set; }

            /// <summary>
            /// 卡片跳转URL
            /// </summary>
             public string c_click_url_link_3 { get; set; }

            /// <summary>
            /// 用户协议跳转URL
            /// </summary>
             public string c_click_url_link_4 { get; set; }

            /// <summary>
            /// Android应用下载按钮文字button3
            /// </summary>
             public string c_text_button_3 { get; set; }

            /// <summary>
            /// Android多应用应用图片URL
            /// </summary>
             public string c_image_url_button_3 { get; set; }

            /// <summary>
            /// Android多应用应用图片物料Id
            /// </summary>
             public long c_image_id_button_3 { get; set; }

            /// <summary>
            /// Android多应用第三个应用下载URL
            /// </summary>
             public string c_download_url_button_3 { get; set; }

            /// <summary>
            /// Android多应用第三个应用button_id
            /// </summary>
             public long c_button_id_button_3 { get; set; }

            /// <summary>
            /// Android多应用下载包名
            /// </summary>
             public string c_package_name_button_3 { get; set; }

            /// <summary>
            /// Android多应用版本号
            /// </summary>
             public string c_package_version_button_3 { get; set; }

            /// <summary>
            /// Android多应用推广标题栏位4-1
            /// </summary>
             public string c_text_text_6 { get; set; }

            /// <summary>
            /// 卡片跳转URL
            /// </summary>
             public string c_click_url_link_5 { get; set; }

            /// <summary>
            /// 用户协议跳转URL
            /// </summary>
             public string c_click_url_link_6 { get; set; }

        }
        /// <summary>
        /// Deletes take only a list of IDs. The result is the bare MComponentReturn, and its
        /// componentIds list holds the IDs that were deleted.
        /// </summary>
        public class DeleteComponent
        {
            /// <summary>
            /// componentIds is sent as an array. It is not built into a comma-joined string here,
            /// so callers pass the IDs themselves.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 待删除推广组件的推广组件ID列表，重新组织两个具体的componentId（推广组件ID),用“,”分开
                /// </summary>
                public long[] componentIds { get; set; }
            }

            /// <summary>
            /// 删除推广组件
            /// </summary>
            public static Result<Component.MComponentReturn> Post(Auth auth, long[] componentIds)
            {
                // An empty or null componentIds array is passed through unchanged. No local check
                // guards it, so the server response decides what happens.
                return ApiClient.PostWithAuthGzip<Component.MComponentReturn>(auth, Component.DeleteComponentModel, new DeleteComponent.Model { componentIds= componentIds });
            }

            /// <summary>
            /// 删除推广组件
            /// </summary>
            public static Result<Component.MComponentReturn> Post(AuthVelsalix header, long[] componentIds)
            {
                // This is the AuthVelsalix variant of the delete. It has the same body and the same
                // Component.DeleteComponentModel target.
                return ApiClient.PostGzipResultAlt<Component.MComponentReturn>(header, Component.DeleteComponentModel, new DeleteComponent.Model { componentIds = componentIds });
            }
        }
        /// <summary>
        /// This looks up full component records by ID. The result is not an MComponentReturn, so
        /// there is no code or error list, only components.
        /// </summary>
        public class GetComponentByComponentIds
        {
            /// <summary>
            /// styleType picks the request mode: 0 selects the first listed mode and any other
            /// value selects the second. The field is an int, so it is always sent even if the
            /// caller passes the default.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 请求方式;  
                ///0：信息流方式; 
                ///非0：确认工作台（PC端）方式
                /// </summary>
                public int styleType { get; set; }

                /// <summary>
                /// 待查询推广组件的推广组件ID列表
                /// </summary>
                public long[] componentIds { get; set; }
            }

            /// <summary>
            /// components can be null or shorter than the requested ID list. Match the entries back
            /// by componentId, not by position.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广组件
                /// </summary>
                public Component.ComponentApi[] components { get; set; }
            }
            /// <summary>
            /// 根据推广组件id列表查询推广组件
            /// </summary>
            public static Result<Component.GetComponentByComponentIds.Data> Post(Auth auth, long[] componentIds, int styleType)
            {
                // The arguments are copied into a new Model for each call. Nothing is cached or
                // validated locally.
                return ApiClient.PostWithAuthGzip<Component.GetComponentByComponentIds.Data>(auth, Component.GetComponentByComponentIdsModel, new GetComponentByComponentIds.Model { componentIds=componentIds, styleType=styleType});
            }

            /// <summary>
            /// 根据推广组件id列表查询推广组件
            /// </summary>
            public static Result<Component.GetComponentByComponentIds.Data> Post(AuthVelsalix header, long[] componentIds, int styleType)
            {
                // This is the AuthVelsalix variant of the lookup by component ID. The body and
                // target are the same.
                return ApiClient.PostGzipResultAlt<Component.GetComponentByComponentIds.Data>(header, Component.GetComponentByComponentIdsModel, new GetComponentByComponentIds.Model { componentIds = componentIds, styleType = styleType });
            }
        }
        /// <summary>
        /// This maps ad group IDs to the component IDs under each group.
        /// </summary>
        public class GetComponentIdByAdgroupIds
        {
            /// <summary>
            /// styleType here has the same 0 and non-zero meaning as in
            /// GetComponentByComponentIds.Model.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广单元ID列表
                /// </summary>
                public long[] adgroupIds { get; set; }

                /// <summary>
                /// 请求方式;  
                ///0：信息流方式; 
                ///非0：确认工作台（PC端）方式
                /// </summary>
                public int styleType { get; set; }
            }

            /// <summary>
            /// Each Item carries its own adgroupId, and the comment notes that the order may differ
            /// from the request. Key the results by Item.adgroupId and not by array index. The list
            /// length limit and request rate limit in the comment are enforced nowhere in this
            /// class.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广计划推广单元下推广组件ID列表用法：
                ///需要明确计划Id和推广组件ID的映射，
                ///返回顺序做调整，
                ///计划ID列表长度限制为100个，
                ///控制在20QPS以内
                /// </summary>
                public GetComponentIdByAdgroupIds.Item[] groupComponentIds { get; set; }
            }

            /// <summary>
            /// One entry per ad group. Its groupComponentIds array has the same name as the outer
            /// Data property but holds the component IDs for this adgroupId only.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 推广单元Id
                /// </summary>
                public long adgroupId { get; set; }

                /// <summary>
                /// 推广组件ID列表
                /// </summary>
                public long[] groupComponentIds { get; set; }
            }
            /// <summary>
            /// 根据推广单元ID查询相关推广组件ID
            /// </summary>
            public static Result<Component.GetComponentIdByAdgroupIds.Data> Post(Auth auth, long[] adgroupIds, int styleType)
            {
                // There is no local chunking, so callers must split adgroupIds themselves to stay
                // within the documented list limit.
                return ApiClient.PostWithAuthGzip<Component.GetComponentIdByAdgroupIds.Data>(auth, Component.GetComponentIdByAdgroupIdsModel, new GetComponentIdByAdgroupIds.Model { adgroupIds=adgroupIds, styleType=styleType});
            }

            /// <summary>
            /// 根据推广单元ID查询相关推广组件ID
            /// </summary>
            public static Result<Component.GetComponentIdByAdgroupIds.Data> Post(AuthVelsalix header, long[] adgroupIds, int styleType)
            {
                // This is the AuthVelsalix variant. The body and target are the same as the Auth
                // overload.
                return ApiClient.PostGzipResultAlt<Component.GetComponentIdByAdgroupIds.Data>(header, Component.GetComponentIdByAdgroupIdsModel, new GetComponentIdByAdgroupIds.Model { adgroupIds = adgroupIds, styleType = styleType });
            }
        }
        /// <summary>
        /// This is the campaign-level counterpart of GetComponentIdByAdgroupIds, with the same
        /// shape and the same ordering caveat.
        /// </summary>
        public class GetComponentIdByCampaignIds
        {
            /// <summary>
            /// styleType has the same meaning as in the other lookup models: 0 for one mode, and
            /// any other value for the other.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 请求方式;  
                ///0：信息流方式; 
                ///非0：确认工作台（PC端）方式
                /// </summary>
                public int styleType { get; set; }

                /// <summary>
                /// 推广计划ID列表
                /// </summary>
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// Match each Item to a campaign through Item.campaignId, because the returned order is
            /// not the request order.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广计划推广计划下推广组件ID列表用法：
                ///需要明确计划Id和推广组件ID的映射，
                ///返回顺序做调整，
                ///计划ID列表长度限制为100个，
                ///控制在20QPS以内
                /// </summary>
                public GetComponentIdByCampaignIds.Item[] campaignComponentIds { get; set; }
            }

            /// <summary>
            /// campaignId is a single campaign ID per entry, even though its comment calls it a
            /// list.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 推广组件ID列表
                /// </summary>
                public long[] campaignComponentIds { get; set; }

                /// <summary>
                /// 推广计划ID列表
                /// </summary>
                public long campaignId { get; set; }
            }
            /// <summary>
            /// 根据推广计划ID查询相关推广组件ID
            /// </summary>
            public static Result<Component.GetComponentIdByCampaignIds.Data> Post(Auth auth, long[] campaignIds, int styleType)
            {
               // The caller must keep campaignIds within the documented limit. This call sends
               // whatever array it is given.
               return ApiClient.PostWithAuthGzip<Component.GetComponentIdByCampaignIds.Data>(auth, Component.GetComponentIdByCampaignIdsModel, new GetComponentIdByCampaignIds.Model { campaignIds=campaignIds, styleType=styleType});
            }

            /// <summary>
            /// 根据推广计划ID查询相关推广组件ID
            /// </summary>
            public static Result<Component.GetComponentIdByCampaignIds.Data> Post(AuthVelsalix header, long[] campaignIds, int styleType)
            {
                // This is the AuthVelsalix variant. The body and target are the same.
                return ApiClient.PostGzipResultAlt<Component.GetComponentIdByCampaignIds.Data>(header, Component.GetComponentIdByCampaignIdsModel, new GetComponentIdByCampaignIds.Model { campaignIds = campaignIds, styleType = styleType });
            }
        }
        /// <summary>
        /// This reads the per-campaign component switch.
        /// </summary>
        public class GetComponentSwitchByCampaignIds
        {
            /// <summary>
            /// This request takes only campaign IDs and has no styleType field.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划ID列表
                /// </summary>
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// The result inherits MComponentReturn, so code and errorObjList sit alongside the
            /// switch list. The comment warns that the returned campaigns may not match the
            /// requested ones, so check each Item's campaignId before you use its flag.
            /// </summary>
            [Serializable]
            public class Data : MComponentReturn
            {
                /// <summary>
                /// 推广计划推广组件开关列表，重点校验ComponentFlag和CampaignId，返回结果和请求推广计划ID列表可能存在偏差
                /// </summary>
                public GetComponentSwitchByCampaignIds.Item[] planComponentFlagList { get; set; }
            }

            /// <summary>
            /// componentFlag is 0 for off and 1 for on. A missing value also reads as 0, so a
            /// default Item looks like a switch that is turned off.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 组件开关；  
                ///0：关闭组件开按钮；  
                ///1: 打开组件总开关
                /// </summary>
                public int componentFlag { get; set; }

                /// <summary>
                /// 推广计划ID
                /// </summary>
                public long campaignId { get; set; }
            }
            /// <summary>
            /// 根据推广计划信息查询组件开关
            /// </summary>
            public static Result<Component.GetComponentSwitchByCampaignIds.Data> Post(Auth auth, long[] campaignIds)
            {
                // The Auth path posts only the ID list.
                return ApiClient.PostWithAuthGzip<Component.GetComponentSwitchByCampaignIds.Data>(auth, Component.GetComponentSwitchByCampaignIdsModel, new GetComponentSwitchByCampaignIds.Model { campaignIds = campaignIds });
            }

            /// <summary>
            /// 根据推广计划信息查询组件开关
            /// </summary>
            public static Result<Component.GetComponentSwitchByCampaignIds.Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                // This is the AuthVelsalix variant. The body and target are the same.
                return ApiClient.PostGzipResultAlt<Component.GetComponentSwitchByCampaignIds.Data>(header, Component.GetComponentSwitchByCampaignIdsModel, new GetComponentSwitchByCampaignIds.Model { campaignIds = campaignIds });
            }
        }
        /// <summary>
        /// This lists the available templates. The templateName values are the style IDs that
        /// ComponentApi.componentTemplateType refers to.
        /// </summary>
        public class GetComponentTemplates
        {
            /// <summary>
            /// This is the only payload of the template call, with no MComponentReturn fields.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 推广组件样式列表
                /// </summary>
                public GetComponentTemplates.Item[] componentTemplates { get; set; }
            }

            /// <summary>
            /// componentType, styleType and typeAndSubtype are separate numbering schemes, and the
            /// same number means different things in each. For example, 19 is one component in
            /// componentType and a different one in styleType. Do not carry a value from one field
            /// into another. typeAndSubtype is a string even though its listed values are numbers.
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 推广组件类型; 
                ///1: 单应用下载组件; 
                ///2: 多应用下载组件; 
                ///7: 服务预约组件; 
                ///8: IOS多应用组件; 
                ///10: 通话按钮组件; 
                ///11: 表单组件; 
                ///12: 三图组件; 
                ///13: IOS应用详情; 
                ///19: 大图文组件; 
                ///20: 强弹窗组件; 
                ///22: 六图组件; 
                ///28: 图文信息组件信息流版本; 
                ///29: 视频信息组件弹唱版信息流版本; 
                ///30: 双图文组件; 
                ///31: 图库新推荐橱窗商品推广组件; 
                ///32: 折叠卡片组件; 
                ///33: 折叠卡片-产品详情; 
                ///34: 折叠卡片-全息图; 
                ///35：折叠卡片-热门优势导航; 
                ///36: 视频信息组件按时长抽帧版本
                /// </summary>
                public int componentType { get; set; }

                /// <summary>
                /// 样式类; 
                ///0：立即下载-Android; 
                ///1：立即下载-IOS; 
                ///2：热搜结果信息回传组件; 
                ///3：客资采集组件; 
                ///4：图文信息组件; 
                ///5：视频信息组件; 
                ///6：直达应用详情组件; 
                ///7: 服务预约组件; 
                ///10: 多图组件; 
                ///11: 长子链组件; 
                ///12: 短子链组件; 
                ///13: 号码直拨组件; 
                ///14: 表单(预约有礼)组件; 
                ///15: 俱乐部组件; 
                ///16: 吸底按钮组件; 
                ///17: 优销卡组件; 
                ///18: 贴片组件; 
                ///19: 视频直达详情组件; 
                ///20: 视频补充样式组件; 
                ///21: 物料客资组件; 
                ///22: 公关类活动组件; 
                ///23: 公关推荐组件; 
                ///24: 大图文组件; 
                ///28: 图文信息组件信息流版本; 
                ///30: 视频信息组件弹唱版信息流版本; 
                ///31: 双图文组件; 
                ///32: 图库新推荐橱窗商品推广组件; 
                ///33: 折叠卡片组件; 
                ///34: 折叠卡片-产品详情; 
                ///35: 折叠卡片-全息图; 
                ///36：折叠卡片-热门优势导航; 
                ///37：多图组件-视频版
                /// </summary>
                public int styleType { get; set; }

                /// <summary>
                /// 推广组件模板
                /// </summary>
                public string templateContent { get; set; }

                /// <summary>
                /// 组件样式；  
                ///"ios_single_page"(IOS单应用独立组件); 
                ///"ios_multi_page_mini"(IOS多应用组件样式-小作为按钮); 
                ///"android_single_page"(立即下载-Android); 
                ///"ios_page"(立即下载-IOS); 
                ///"third_party"(热搜结果信息回传组件); 
                ///"button_form_page"(客资采集组件); 
                ///"single_image_page"(图文信息组件); 
                ///"single_video_page"(视频信息组件); 
                ///"link_jump_native"(直达应用详情组件); 
                ///"schedule_page_single_button"(立即预约组件样式); 
                ///"schedule_page_multi_button"(多图预约组件样式); 
                ///"subchain_long"(子链–长 组件样式); 
                ///"subchain_short"(子链–短 组件样式); 
                ///"maxphoning_browser"(号码直拨组件样式); 
                ///"button_form_page_green"(预约有礼组件样式); 
                ///"kfsq_group_array_with_bg"(新俱乐部 组件样式); 
                ///"fixed_push_page"(吸底按钮组件样式); 
                ///"video_yxk"(优销卡组件样式); 
                ///"video_tp1"(贴片组件样式1); 
                ///"link_jump_with_down"(视频直达详情组件样式); 
                ///"video_supply"(视频补充样式组件); 
                ///"ck_wlzj_form_service"(物料客资组件样式); 
                ///"page_image"(公关类活动组件); 
                ///"pr_recommend"(公关推荐样式); 
                ///"supply"(大图文创意组件); 
                ///"single_image_page_feed"(去广告图文组件信息流版本); 
                ///"single_video_page_feed"(去广告视频组件弹唱版信息流版本); 
                ///"three_images_text_page"(双图文组件); 
                ///"multiple_graph_recommended_window"(销售品橱窗组件)"product_details_multi"(产品详情组件); 
                ///"full_message_map_multi"(全息图组件); 
                ///"hot_advantage_multi"(热门优势导航组件); 
                ///"page_video_legend"(视频补充视频抽帧样式组件); 
                ///"three_pictures"(三图组件)
                /// </summary>
                public string templateName { get; set; }

                /// <summary>
                /// 父类型；  
                ///0-立即下载-Android; 
                ///1-立即下载-IOS; 
                ///2-信息回传组件; 
                ///3-客资采集组件; 
                ///4-图文信息组件; 
                ///5-视频信息组件; 
                ///6-多图组件; 
                ///7-子链组件; 
                ///8-号码直拨组件; 
                ///9-对话式组件; 
                ///10-预约组件; 
                ///11-俱乐部组件; 
                ///12-吸底按钮组件; 
                ///13-优销卡组件; 
                ///14-贴片组件; 
                ///15-视频直达详情组件; 
                ///16-视频补充样式组件; 
                ///17-电话拨打组件; 
                ///18-物料客资组件; 
                ///19-公关类活动组件; 
                ///20-公关推荐样式; 
                ///21-大图文组件; 
                ///27-图文信息组件信息流版本; 
                ///28-视频信息组件 弹唱版信息流版本; 
                ///29-双图文组件; 
                ///30-推荐橱窗; 
                ///31-折叠卡片; 
                ///32-三图组件; 
                ///33-视频按时长抽帧样式组件
                /// </summary>
                public string typeAndSubtype { get; set; }
            }
            /// <summary>
            /// 查询推广组件模板列表
            /// </summary>
            public static Result<Component.GetComponentTemplates.Data> Post(Auth auth)
            {
              // The endpoint takes no parameters, so an empty object is sent as the request body.
              // Every call still goes out as a POST, because both client helpers only post.
              return ApiClient.PostWithAuthGzip<Component.GetComponentTemplates.Data>(auth, Component.GetComponentTemplatesModel, new object() );
            }

            /// <summary>
            /// 查询推广组件模板列表
            /// </summary>
            public static Result<Component.GetComponentTemplates.Data> Post(AuthVelsalix header)
            {
                // The same empty body is sent here as in the Auth overload. The two overloads
                // differ only in the header type and the client helper they use.
                return ApiClient.PostGzipResultAlt<Component.GetComponentTemplates.Data>(header, Component.GetComponentTemplatesModel, new object());
            }
        }
        /// <summary>
        /// This overwrites existing components, keyed by componentId.
        /// </summary>
        public class UpdateComponent
        {

            /// <summary>
            /// Every component sent here must carry componentId, since the comment says updates
            /// only key on it. styleType changes the scope handling: 0 replaces the old scope and 1
            /// appends to it. Appending more than once can accumulate scope entries.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广组件修改推广组件相关信息，每次更新只支持以componentId（推广组件ID）为key值，覆盖此推广组件ID对应的旧数据
                /// </summary>
                public Component.ComponentApi[] components { get; set; }
                /// <summary>
                /// 推广组件更改方式;
                ///0：更改为新范围，传的推广范围直接覆盖之前的推广范围;
                ///1：此范围是在之前推广范围的基础上再追加范围
                /// </summary>
                public int styleType { get; set; }
            }

            /// <summary>
            /// Per the comment, a component ID that is missing from the inherited componentIds list
            /// failed to update. Check errorObjList for the reason, because the components array
            /// alone does not show which ones failed.
            /// </summary>
            [Serializable]
            public class Data : MComponentReturn
            {
                /// <summary>
                /// 当前请求推广组件， 返回结果中没有出现在componentIds（删除成功的componentId（推广组件ID））中的推广组件Id表示更新失败，需要具体查看errorMsg进行错误分析；
                ///已根据请求结果重新设置componentId（组件ID）、 componentTemplateType（组件样式）、 adgroupId（推广单元ID）、 campaignId（推广计划ID）
                ///【注】推广组件信息未进行unicodeEncode处理
                /// </summary>
                public Component.ComponentApi[] components { get; set; }
            }

            /// <summary>
            ///更新推广组件
            /// </summary>
            public static Result<Component.UpdateComponent.Data> Post(Auth auth, Component.ComponentApi[] components, int styleType)
            {
                // The call is sent as one batch, and a result code that means partial success can
                // come back. Treat successIds and componentIds as the source of truth for each
                // item.
                return ApiClient.PostWithAuthGzip<Component.UpdateComponent.Data>(auth, Component.UpdateComponentModel, new UpdateComponent.Model { components=components, styleType=styleType});
            }

            /// <summary>
            ///更新推广组件
            /// </summary>
            public static Result<Component.UpdateComponent.Data> Post(AuthVelsalix header, Component.ComponentApi[] components, int styleType)
            {
                // This is the AuthVelsalix variant. The body and target are the same.
                return ApiClient.PostGzipResultAlt<Component.UpdateComponent.Data>(header, Component.UpdateComponentModel, new UpdateComponent.Model { components = components, styleType = styleType });
            }
        }
        /// <summary>
        /// This sets the same on or off switch for every campaign in the list.
        /// </summary>
        public class UpdateComponentSwitchByCampaignIds
        {
            /// <summary>
            /// componentFlag 0 turns the switch off and 1 turns it on. Other values are sent
            /// unchecked.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 推广计划ID列表
                /// </summary>
                public long[] campaignIds { get; set; }

                /// <summary>
                /// 推广组件开关; 
                ///0：关闭总开关; 
                ///1: 打开总开关; 
                /// </summary>
                public int componentFlag { get; set; }
            }

            /// <summary>
            /// 调整推广计划层级下推广组件开关
            ///目前单批次建议调整计划数量小于100，控制在20QPS。
            /// </summary>
            public static Result<Component.MComponentReturn> Post(Auth auth, long[] campaignIds, int componentFlag)
            {
                // The result is the bare MComponentReturn. Read successIds and errorObjList to see
                // which campaigns changed, because a partial success can come back.
                return ApiClient.PostWithAuthGzip<Component.MComponentReturn>(auth, Component.UpdateComponentSwitchByCampaignIdsModel, new UpdateComponentSwitchByCampaignIds.Model { campaignIds=campaignIds, componentFlag=componentFlag});
            }

            /// <summary>
            /// 调整推广计划层级下推广组件开关
            ///目前单批次建议调整计划数量小于100，控制在20QPS。
            /// </summary>
            public static Result<Component.MComponentReturn> Post(AuthVelsalix header, long[] campaignIds, int componentFlag)
            {
                // This is the AuthVelsalix variant. The body and target are the same, and the batch
                // size and request rate advice in the summary applies here too.
                return ApiClient.PostGzipResultAlt<Component.MComponentReturn>(header, Component.UpdateComponentSwitchByCampaignIdsModel, new UpdateComponentSwitchByCampaignIds.Model { campaignIds = campaignIds, componentFlag = componentFlag });
            }
        }
    }
}
