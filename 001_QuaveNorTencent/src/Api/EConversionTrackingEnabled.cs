using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Whether conversion tracking is on or off; disabled is 0 and so the default.
	/// </summary>
	public enum EConversionTrackingEnabled
	{
		[AttachBinderData("不开启")]
		CONVERSION_TRACKING_DISABLED,
		[AttachBinderData("开启")]
		CONVERSION_TRACKING_ENABLED
	}
}
