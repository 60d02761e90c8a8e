/*
 * Holds the editable fields of one ad creative and turns them into an IdeaTenInfo. Each public
 * property reads and writes its own private field directly. No setter checks, trims or converts
 * anything, so the rules in the summaries are not enforced in this class. Nullable value types let
 * null mean "not supplied" as distinct from 0 or false. ToInfo can be called at any time and in
 * any state. It assigns every property one by one to a new IdeaTenInfo, so nulls pass through
 * unchanged and arrays and object references are handed over as the same instances.
 */
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 创意修改模型
    /// </summary>
	[Serializable]
	public class IdeaTenEdit			
	{
		/// <summary>
		/// 创意组id指定了创意所属的创意组。参数校验规则:必须已经存在且不为空;草稿ID请使用负数表示，负数的定义为：{平台ID}*100000000 - {正整数(ID)}，必须小于-100000000(-1亿),例如：1个平台id为5的未上线/新建创意，其对应的创意组草稿ID -500000001(科大讯飞)=>5×(-1亿) - 1
		/// </summary>
		public System.Nullable<long> PlanId
		{
            // Returns whatever was last assigned. It is null until a value is set, since the
            // backing field starts as null.
            get  { return planId; }
            // Stores the value as given. Nothing here checks the sign or the
            // minus-one-hundred-million bound from the summary, so a positive id, zero or null is
            // accepted and later copied by ToInfo.
            set  { planId = value; }
		}
        /// <summary>
        /// Using Nullable&lt;long&gt; lets an unset plan id stay null instead of defaulting to 0.
        /// </summary>
        private System.Nullable<long> planId;
		
		/// <summary>
		/// 创意ID
		/// </summary>
		public System.Nullable<long> IdeaId
		{
            get  { return ideaId; }
            // Stores the creative id unchanged. Nothing links it to PlanId, so an id can be set
            // without a plan and the reverse.
            set  { ideaId = value; }
		}
        private System.Nullable<long> ideaId;
		
		/// <summary>
		/// 创意名称 不可以为空，并且不能超过100个字符
		/// </summary>
		public string IdeaName
		{
            get  { return ideaName; }
            // Accepts any string, including null, an empty string or one longer than 100
            // characters. The limit in the summary is not checked here.
            set  { ideaName = value; }
		}
        private string ideaName;
		
		/// <summary>
		/// 创意模板id
		/// </summary>
		public System.Nullable<long> IdeaTemplateId
		{
            get  { return ideaTemplateId; }
            set  { ideaTemplateId = value; }
		}
        private System.Nullable<long> ideaTemplateId;
		
		/// <summary>
		/// 创意元素JsonObject类型 上传素材，素材URL（图片、视频等，其中图片请先调用图片素材上传---创意组引用的图片素材或视频素材的对象类型不同。
		/// </summary>
		public object AdcreativeElements
		{
            // Returns the stored object as is. No JSON parsing or shape check happens here, so
            // callers must know what type they put in.
            get  { return adcreativeElements; }
            // Stores the reference it is given, not a copy. Changes the caller later makes to that
            // object are seen through this property and through the IdeaTenInfo built by ToInfo.
            set  { adcreativeElements = value; }
		}
        private object adcreativeElements;
		
		/// <summary>
		/// 落地页类型 创建的时候该字段为必填项，更新的时候必须与之前的值一致
		/// 0：非工具化落地页
		/// 1：工具化落地页 LINK_PAGE_TYPE_DPA
		/// 2：双链组合落地页
		///
		/// APP类推广目标必须选择非工具化类型，
		/// 专业版工具化红包推广、工具化落地页无此参数。
		/// 如果需要填写工具化落地页此字段传值为1
		/// 如果为双链组合落地页则此字段传值为2
		/// </summary>
		public System.Nullable<int> LinkPageType
		{
            get  { return linkPageType; }
            // Any int is accepted, not only 0, 1 or 2. The summary's rule that an update must keep
            // the earlier value is not compared against anything here.
            set  { linkPageType = value; }
		}
        private System.Nullable<int> linkPageType;
		
		/// <summary>
		/// 入口名称类型 创建的时候该字段为必填项，更新的时候必须与之前的值一致
		/// 0：自定义入口名称
		/// 1：百度品牌名称（万象4.0推广计划范围资源不支持
		///
		/// APP类推广目标选择工具化红包推广无此参数。
		/// </summary>
		public System.Nullable<int> LinkNameType
		{
            get  { return linkNameType; }
            // Like LinkPageType, this takes any int or null. Whether the value matches the one set
            // at creation is not checked.
            set  { linkNameType = value; }
		}
        private System.Nullable<int> linkNameType;
		
		/// <summary>
		/// 落地页链接定制化信息链接落地页定制化信息，适用于APP类推广目标的链接落地页类型为“工具化落地页(1)”、“双链组合落地页(2)”
		/// </summary>
		public LinkPageSpec LinkPageSpec
		{
            get  { return linkPageSpec; }
            // Stores the spec on its own. The setter does not look at LinkPageType, so a spec can
            // be present while the type is 0, or missing while it is 1 or 2.
            set  { linkPageSpec = value; }
		}
        private LinkPageSpec linkPageSpec;
		
		/// <summary>
		/// 数据回传类型
		/// 数据回传类型	说明
		/// 1	Web购物
		/// 2	Web游戏 
		/// 3	Web应用
		/// 4	Web表单
		/// 5	Web电话
		/// 6	移动购物
		/// 7	移动游戏
		/// 8	移动应用
		/// 9	移动线索（IOS）
		/// 10	移动电话
		/// 11	移动线索（Android）
		/// 12	微信类
		/// 13	Web在线咨询
		/// 14	Web公众号线索
		/// 15	微信立即购买
		/// 16	付费搜索销售线索（小程序）
		/// 17	移动商城
		/// 99	微信小程序
		/// 100	QQ小程序
		/// 103	支小宝小程序组件
		/// 104	支小宝小程序原生组件
		/// 105	联盟通用转化
		/// 106	微信小游戏转化
		/// 107	微信小程序冷启动转化
		/// 255	移动线索
		/// </summary>
		public System.Nullable<int> ConversionDataType
		{
            get  { return conversionDataType; }
            // Codes missing from the table above, such as 50, are still stored. The table is only
            // documentation.
            set  { conversionDataType = value; }
		}
        private System.Nullable<int> conversionDataType;
		
		/// <summary>
		/// 数据回传目标
		/// 数据回传目标	说明
		/// 1	购物车
		/// 2	加入收藏
		/// 3	提交表单
		/// 4	注册
		/// 5	完成交易
		/// 6	游戏付费
		/// 7	通话
		/// 8	点击
		/// 9	20秒浏览
		/// 10	表单提交
		/// 11	表单提交有效
		/// 12	电话拨打
		/// 13	电话拨打有效
		/// 14	激活
		/// 15	激活有效
		/// 16	注册
		/// 17	注册有效
		/// 18	次日留存
		/// 19	次日留存有效
		/// 20	下单量
		/// 21	下单金额
		/// 22	付费量
		/// 23	付费金额
		/// 24	2日留存
		/// 25	2日留存有效
		/// 26	3日留存
		/// 27	3日留存有效
		/// 28	7日留存
		/// 29	7日留存有效
		/// 30	首次下单量
		/// 31	首次下单金额
		/// 36	首次付费量
		/// 37	首次付费金额
		/// 38	激活量
		/// 39	客服对话
		/// 40	激活注册
		/// 41	注册付费
		/// 42	下单
		/// 43	搜索商品
		/// 44	APP订阅	
		/// 45	付费ROI
		/// 46	人均人均广告变现收入
		/// 47	关注公众号
		/// 48	添加企业微信
		/// 53	调转微信
		/// 55	实名认证量
		/// 56	跳出量
		/// 57	次留成本
		/// 58	小游戏首日流水
		/// 59	小游戏7日回收比
		/// </summary>
		public System.Nullable<int> ConversionTargetType
		{
            get  { return conversionTargetType; }
            // Takes any int, and nothing here ties it to ConversionDataType. For example, a target
            // of 14 can be set alongside a data type of 1.
            set  { conversionTargetType = value; }
		}
        private System.Nullable<int> conversionTargetType;
		
		/// <summary>
		/// 如果创意的target=100QQ小程序转化。此时本参数代表QQ小程序二级页面业务需要再透传的query值， 
		/// 当QQ小程序开发者接收到推广创意对应的转化投放数据时，可以通过AdConversionObject.callback_url识别来自于哪些广告的回流数据；
		/// </summary>
		public string QqMiniGameTrackingQueryString
		{
            get  { return qqMiniGameTrackingQueryString; }
            // Stored exactly as passed. No URL encoding or query parsing is done, so the caller
            // must pass an already formed query string.
            set  { qqMiniGameTrackingQueryString = value; }
		}
        private string qqMiniGameTrackingQueryString;
		
		/// <summary>
		/// 普通DeepLink推广目标：DeepLink跳转地址，目前支持scheme、universal link两种格式
		/// </summary>
		public string DeepLinkUrl
		{
            get  { return deepLinkUrl; }
            // Stored unchanged. Neither the scheme nor the universal link format is validated.
            set  { deepLinkUrl = value; }
		}
        private string deepLinkUrl;
		
		/// <summary>
		/// 工具化Deeplink推广目标：安卓唤起应用包名
		/// </summary>
		public string AndroidDeepLinkAppId
		{
            get  { return androidDeepLinkAppId; }
            set  { androidDeepLinkAppId = value; }
		}
        private string androidDeepLinkAppId;
		
		/// <summary>
		/// 工具化Deeplink推广目标：IOS唤起应用包名
		/// </summary>
		public string IosDeepLinkAppId
		{
            get  { return iosDeepLinkAppId; }
            set  { iosDeepLinkAppId = value; }
		}
        private string iosDeepLinkAppId;
		
		/// <summary>
		/// 工具化Deeplink推广目标：universal link（通用链接）推广，对应IOS唤起应用包名 IosDeepLinkAppId。如果创意的第三方监测是秒针或Seeding，则必须是当前域名必须是和ThirdPartyTrackUrls域名一致的二级域名
		/// </summary>
		public string UniversalLinkUrl
		{
            get  { return universalLinkUrl; }
            // The domain rule in the summary cannot be checked here, because no third-party
            // tracking URL field exists in this class. The value is stored as given.
            set  { universalLinkUrl = value; }
		}
        private string universalLinkUrl;
		
		/// <summary>
		/// 工具化原生推广目标：羚羊站点定向
		/// </summary>
		public string[] SiteSet
		{
            get  { return siteSet; }
            // Keeps the caller's array reference. Editing its elements afterwards changes what
            // this getter returns and what ToInfo passes on.
            set  { siteSet = value; }
		}
        private string[] siteSet;
		
		/// <summary>
		/// 工具化原生推广目标：羚羊站点定向定向开关 1：开启 0：关闭
		/// </summary>
		public System.Nullable<bool> AutomaticSiteEnabled
		{
            get  { return automaticSiteEnabled; }
            // The summary speaks of 1 and 0, but the field is a nullable bool. Callers set true or
            // false here, and null means not supplied.
            set  { automaticSiteEnabled = value; }
		}
        private System.Nullable<bool> automaticSiteEnabled;
		
		/// <summary>
		/// 关联对象类型 如果是小游戏传游戏：1 注：仅当创意计费方式为展示类时，应用ID必须填
		/// </summary>
		public System.Nullable<int> PromotedObjectType
		{
            get  { return promotedObjectType; }
            // Any int is stored. The summary's rule that an app id is needed for impression
            // billing is not checked against PromotedObjectId.
            set  { promotedObjectType = value; }
		}
        private System.Nullable<int> promotedObjectType;
		
		/// <summary>
		/// 关联对象ID 如果创意关联的对象是“qba_app_id”，则PromotedObjectId为该应用ID
		/// 注：仅当创意计费方式为展示类时，应用ID必须填 非xml的时候xml才为空如果是小游戏传游戏id
		/// </summary>
		public string PromotedObjectId
		{
            get  { return promotedObjectId; }
            // Any string is stored, including null. Nothing here requires it when
            // PromotedObjectType is set.
            set  { promotedObjectId = value; }
		}
        private string promotedObjectId;
		
		/// <summary>
		/// 产品线Id
		/// </summary>
		public System.Nullable<long> ProfileId
		{
            get  { return profileId; }
            set  { profileId = value; }
		}
        private System.Nullable<long> profileId;
		
		/// <summary>
		/// 创建时间
		/// </summary>
		public System.Nullable<DateTime> CreatedTime
		{
            get  { return createdTime; }
            // The DateTime, including its Kind, is stored exactly as given. No time zone
            // conversion takes place.
            set  { createdTime = value; }
		}
        private System.Nullable<DateTime> createdTime;
		
		/// <summary>
		/// 修改时间
		/// </summary>
		public System.Nullable<DateTime> LastModifiedTime
		{
            get  { return lastModifiedTime; }
            // Nothing here requires this value to be later than CreatedTime. Either one may be
            // null on its own.
            set  { lastModifiedTime = value; }
		}
        private System.Nullable<DateTime> lastModifiedTime;
		
		/// <summary>
		/// 分享内容
		/// </summary>
		public ShareContentSpecType ShareContentSpec
		{
            get  { return shareContentSpec; }
            set  { shareContentSpec = value; }
		}
        private ShareContentSpecType shareContentSpec;
		
		/// <summary>
		/// 万能卡片页面类型
		/// </summary>
		public System.Nullable<int> PageType
		{
            get  { return pageType; }
            set  { pageType = value; }
		}
        private System.Nullable<int> pageType;
		
		/// <summary>
		/// 万能卡片落地页
		/// </summary>
		public PageSpecType PageSpec
		{
            get  { return pageSpec; }
            set  { pageSpec = value; }
		}
        private PageSpecType pageSpec;
		
		/// <summary>
		/// 万能卡片动态创意
		/// </summary>
		public DynamicAdcreativeSpecType DynamicAdcreativeSpec
		{
            get  { return dynamicAdcreativeSpec; }
            set  { dynamicAdcreativeSpec = value; }
		}
        private DynamicAdcreativeSpecType dynamicAdcreativeSpec;
		
		/// <summary>
		/// 是否已删除 (true)删除 （false）没有被删除
		/// </summary>
		public System.Nullable<bool> IsDeleted
		{
            get  { return isDeleted; }
            // Only a flag. Setting it to true clears no other field and blocks no later setter,
            // and ToInfo still copies every value.
            set  { isDeleted = value; }
		}
        private System.Nullable<bool> isDeleted;
		
		/// <summary>
		/// 是否动态创意 万象4.0无此参数
		/// </summary>
		public System.Nullable<bool> IsDynamicCreative
		{
            get  { return isDynamicCreative; }
            // Stored independently of DynamicAdcreativeSpec. Setting one does not set or clear the
            // other.
            set  { isDynamicCreative = value; }
		}
        private System.Nullable<bool> isDynamicCreative;
		
		/// <summary>
		/// 多会话优化开关 开启后，允许百度Feed大搜框的旧创意多会话落到站外的场景 此参数只能在更新的时候用不能在创建创意的时候使用
		/// </summary>
		public System.Nullable<bool> MultiShareOptimizationEnabled
		{
            get  { return multiShareOptimizationEnabled; }
            // The summary says this is for updates only, but the setter accepts it at any time.
            // The value is always included by ToInfo.
            set  { multiShareOptimizationEnabled = value; }
		}
        private System.Nullable<bool> multiShareOptimizationEnabled;
		
		/// <summary>
		/// 小程序组件Id 554402579,554402585 工具化原生信息流推广，qq信息流推广，抖音信息流原生推广，抖音搜索原生推广，必须传
		/// toC搜索推广、toC信息流推广（安全漏洞修复后，组件Id将变更，请及时更新组件Id为2158或3652）
		/// </summary>
		public System.Nullable<long> ComponentId
		{
            get  { return componentId; }
            // Any long or null is stored. The component ids named in the summary are not checked
            // against it.
            set  { componentId = value; }
		}
        private System.Nullable<long> componentId;
		
		/// <summary>
		/// 是否投放(true)投放 （false）暂停
		/// </summary>
		public System.Nullable<bool> OnlineEnabled
		{
            get  { return onlineEnabled; }
            // Only a flag. It does not touch IsDeleted, so a creative can be marked both deleted
            // and online.
            set  { onlineEnabled = value; }
		}
        private System.Nullable<bool> onlineEnabled;
		
		/// <summary>
		/// 2.0/工具化2.0信息流原生样式（工具化2.0落地页）定制化信息 适用于安卓app下载创意： 大型落地页组件id 必须选择批量下载（有名称推进计划） 样式4(videoCover)、样式5(halfScreenCardStyle)
		/// </summary>
		public RevisedAdcreativeSpec RevisedAdcreativeSpec
		{
            get  { return revisedAdcreativeSpec; }
            set  { revisedAdcreativeSpec = value; }
		}
        private RevisedAdcreativeSpec revisedAdcreativeSpec;
		
		/// <summary>
		/// 行业类目 创意创建没有次参数，不能修改 行业属性接口getMaterialProperties返回结果中的typeId
		/// </summary>
		public long[] Category
		{
            get  { return category; }
            // The summary says this cannot be changed, but the setter still replaces the array.
            // The array reference is shared, not copied.
            set  { category = value; }
		}
        private long[] category;
		
		/// <summary>
		/// 素材标签
		/// </summary>
		public string[] Label
		{
            get  { return label; }
            // The caller's array is kept by reference. A null or empty array is stored as given.
            set  { label = value; }
		}
        private string[] label;
		
		/// <summary>
		/// 是否参加联盟大市场，开户之后，创建计划之后，取消外面发起的联盟rtaId参加大市场：在创意层级，生效条件：自定义投放时段，且任一时段广告出价不为0，且计划未接入联盟
		/// </summary>
		public System.Nullable<bool> UnionMarketSwitch
		{
            get  { return unionMarketSwitch; }
            set  { unionMarketSwitch = value; }
		}
        private System.Nullable<bool> unionMarketSwitch;
		
		/// <summary>
		/// 试玩页素材id
		/// </summary>
		public string PlayablePageMaterialId
		{
            get  { return playablePageMaterialId; }
            set  { playablePageMaterialId = value; }
		}
        private string playablePageMaterialId;
		
		/// <summary>
		/// 试玩页结束页
		/// </summary>
		public VideoEndPage VideoEndPage
		{
            get  { return videoEndPage; }
            set  { videoEndPage = value; }
		}
        private VideoEndPage videoEndPage;
		
		/// <summary>
		/// 是否打开评论回复组件，信息流视频原生样式，可传递FALSE，TRUE
		/// </summary>
		public System.Nullable<bool> FeedsVideoCommentSwitch
		{
            get  { return feedsVideoCommentSwitch; }
            set  { feedsVideoCommentSwitch = value; }
		}
        private System.Nullable<bool> feedsVideoCommentSwitch;
		
		/// <summary>
		/// 安卓下载试玩页链接
		/// </summary>
		public string WebviewUrl
		{
            get  { return webviewUrl; }
            set  { webviewUrl = value; }
		}
        private string webviewUrl;
		
		/// <summary>
		/// h5推广原生样式类型，RD_VIDEO：视频文章样式，RD_NEWS：信息流文章样式，RD_ADA_XXX:复合原生样式，RD_CUSTOM_COMPONENT：组合原生样式
		/// </summary>
		public string SimpleCanvasSubType
		{
            get  { return simpleCanvasSubType; }
            set  { simpleCanvasSubType = value; }
		}
        private string simpleCanvasSubType;
		
		/// <summary>
		/// 悬浮窗设置
		/// </summary>
		public FloatingZone FloatingZone
		{
            get  { return floatingZone; }
            set  { floatingZone = value; }
		}
        private FloatingZone floatingZone;
		
		/// <summary>
		/// 营销挂件的图片id
		/// </summary>
		public string MarketingPendantImageId
		{
            get  { return marketingPendantImageId; }
            set  { marketingPendantImageId = value; }
		}
        private string marketingPendantImageId;
		
		/// <summary>
		/// 倒计时开关
		/// </summary>
		public System.Nullable<bool> CountdownSwitch
		{
            get  { return countdownSwitch; }
            set  { countdownSwitch = value; }
		}
        private System.Nullable<bool> countdownSwitch;
		
		/// <summary>
		/// 赋值
		/// </summary>
		public IdeaTenInfo ToInfo()			
		{	
			// Builds the result with an object initializer, one assignment per property of this
			// class. A property added here must also get a line below, or its value is silently
			// left at the IdeaTenInfo default. Arrays and AdcreativeElements are passed as the
			// same references, so the two objects share them after the call. Every null field
			// stays null in the result.
			return new IdeaTenInfo() 
			{
				PlanId = this.PlanId,
				IdeaId = this.IdeaId,
				IdeaName = this.IdeaName,
				IdeaTemplateId = this.IdeaTemplateId,
				AdcreativeElements = this.AdcreativeElements,
				LinkPageType = this.LinkPageType,
				LinkNameType = this.LinkNameType,
				LinkPageSpec = this.LinkPageSpec,
				ConversionDataType = this.ConversionDataType,
				ConversionTargetType = this.ConversionTargetType,
				QqMiniGameTrackingQueryString = this.QqMiniGameTrackingQueryString,
				DeepLinkUrl = this.DeepLinkUrl,
				AndroidDeepLinkAppId = this.AndroidDeepLinkAppId,
				IosDeepLinkAppId = this.IosDeepLinkAppId,
				UniversalLinkUrl = this.UniversalLinkUrl,
				SiteSet = this.SiteSet,
				AutomaticSiteEnabled = this.AutomaticSiteEnabled,
				PromotedObjectType = this.PromotedObjectType,
				PromotedObjectId = this.PromotedObjectId,
				ProfileId = this.ProfileId,
				CreatedTime = this.CreatedTime,
				LastModifiedTime = this.LastModifiedTime,
				ShareContentSpec = this.ShareContentSpec,
				PageType = this.PageType,
				PageSpec = this.PageSpec,
				DynamicAdcreativeSpec = this.DynamicAdcreativeSpec,
				IsDeleted = this.IsDeleted,
				IsDynamicCreative = this.IsDynamicCreative,
				MultiShareOptimizationEnabled = this.MultiShareOptimizationEnabled,
				ComponentId = this.ComponentId,
				OnlineEnabled = this.OnlineEnabled,
				RevisedAdcreativeSpec = this.RevisedAdcreativeSpec,
				Category = this.Category,
				Label = this.Label,
				UnionMarketSwitch = this.UnionMarketSwitch,
				PlayablePageMaterialId = this.PlayablePageMaterialId,
				VideoEndPage = this.VideoEndPage,
				FeedsVideoCommentSwitch = this.FeedsVideoCommentSwitch,
				WebviewUrl = this.WebviewUrl,
				SimpleCanvasSubType = this.SimpleCanvasSubType,
				FloatingZone = this.FloatingZone,
				MarketingPendantImageId = this.MarketingPendantImageId,
				CountdownSwitch = this.CountdownSwitch
			} ;
		}	
	}
}
