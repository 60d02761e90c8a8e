using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Device price bands in yuan, from under 1500 to over 4500; the labels put 2500 both at the
	/// end of one band and at the start of the next.
	/// </summary>
	public enum EDevicePrice
	{
		[AttachBinderData("1500元以下")]
		PRICE_1500_LESS,
		[AttachBinderData("1500 ~ 2500元")]
		PRICE_1500_2500,
		[AttachBinderData("2500 ~ 3500元")]
		PRICE_2500_3500,
		[AttachBinderData("3500 ~ 4500元")]
		PRICE_3500_4500,
		[AttachBinderData("4500以上")]
		PRICE_4500_MORE
	}
}
