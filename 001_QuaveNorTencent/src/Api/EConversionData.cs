/*
 * Which conversion data to show: none by default (0), or friends playing, app downloads, shop
 * orders or conversion metrics, each labelled in Chinese.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	public enum EConversionData
	{
		[AttachBinderData("不使用")]
		CONVERSION_DATA_DEFAULT,
		[AttachBinderData("好友在玩量")]
		CONVERSION_DATA_FRIEND_PLAY,
		[AttachBinderData("应用下载量")]
		CONVERSION_DATA_APP_DOWNLOAD,
		[AttachBinderData("商品下单量")]
		CONVERSION_DATA_ONSHOP,
		[AttachBinderData("转化数据量")]
		CONVERSION_DATA_ADMETRIC
	}
}
