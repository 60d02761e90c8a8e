/*
 * Component kinds with display labels. The 32 members take consecutive values from 74 to 105, so
 * each number depends on declaration order, and any stored or compared value is tied to that
 * order.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
	/// <summary>
	/// 组件
	/// </summary>
	public enum EComponentTypes
	{
		/// <summary>
		/// This is the only explicit value; inserting or moving a member shifts the number of every
		/// member after it.
		/// </summary>
		[AttachBinderData("官宣")]
		ComponentOfficialAnnouncement = 74,
		[AttachBinderData("亮点")]
		ComponentHighlights,
		[AttachBinderData("大图")]
		ComponentBigPicture,
		[AttachBinderData("单图")]
		ComponentSingleGraph,
		[AttachBinderData("长子链")]
		ComponentLongChain,
		[AttachBinderData("短子链")]
		ComponentShortSubchain,
		[AttachBinderData("咨询")]
		ComponentConsultingService,
		[AttachBinderData("电话")]
		ComponentTelephone,
		[AttachBinderData("视频大图")]
		ComponentBigVideo,
		[AttachBinderData("结构化描述")]
		ComponentStructuredDescription,
		[AttachBinderData("短标签子链")]
		ComponentShortLabelSubChain,
		[AttachBinderData("表单")]
		ComponentForm,
		[AttachBinderData("商品橱窗")]
		ComponentShopWindow,
		[AttachBinderData("商品内容详情")]
		ComponentProductDetails,
		/// <summary>
		/// Valued 88; its iOS counterpart, ComponentIOSAppDetails, is 99.
		/// </summary>
		[AttachBinderData("Android-App详情")]
		ComponentAndroidAppDetails,
		[AttachBinderData("知识问答")]
		ComponentKnowledgeQA,
		[AttachBinderData("商品全息图文")]
		ComponentHologramOfGoods,
		[AttachBinderData("热点优势导航")]
		ComponentHotAdvantageNavigation,
		[AttachBinderData("标签长文本")]
		ComponentLabelLongText,
		[AttachBinderData("标签短文本")]
		ComponentLabelShortText,
		[AttachBinderData("长标签子链")]
		ComponentLongLabelSubChain,
		[AttachBinderData("服务预订")]
		ComponentServiceBooking,
		[AttachBinderData("关注店铺")]
		ComponentFocusOnStores,
		/// <summary>
		/// Valued 97.
		/// </summary>
		[AttachBinderData("加购物车")]
		ComponentAddShoppingCart,
		[AttachBinderData("关注并加购")]
		ComponentFollowAndBuyMore,
		[AttachBinderData("iOS-App详情")]
		ComponentIOSAppDetails,
		[AttachBinderData("单Android-APP下载")]
		ComponentSingleAndroidAppDownload,
		[AttachBinderData("三图")]
		ComponentThreePictures,
		[AttachBinderData("单iOS-APP下载")]
		ComponentSingleIOSAppDownload,
		[AttachBinderData("商品卡片")]
		ComponentCommodityCard,
		[AttachBinderData("iOS-多App")]
		ComponentIOSMultiApp,
		/// <summary>
		/// The last member, at 105 (74 plus 31).
		/// </summary>
		[AttachBinderData("Android-多App")]
		ComponentAndroidMultiApp
	}
}
