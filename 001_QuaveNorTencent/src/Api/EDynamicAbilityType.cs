using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Dynamic ad kinds: single product, multiple product or dynamic creative, each with a Chinese
	/// label.
	/// </summary>
	public enum EDynamicAbilityType
	{
		[AttachBinderData("单商品广告")]
		DYNAMIC_TYPE_SINGLE_PRODUCT_AD,
		[AttachBinderData("多商品广告")]
		DYNAMIC_TYPE_MULTIPLE_PRODUCT_AD,
		[AttachBinderData("动态创意广告")]
		DYNAMIC_TYPE_DYNAMIC_CREATIVE
	}
}
