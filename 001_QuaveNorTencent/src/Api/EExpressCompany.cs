using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Express delivery carriers, each tagged with its Chinese name through AttachBinderData;
	/// UNKNOWN is 0, so an unset carrier reads as unknown.
	/// </summary>
	public enum EExpressCompany
	{
		[AttachBinderData("未知")]
		UNKNOWN,
		[AttachBinderData("顺丰速运")]
		SF_EXPRESS,
		[AttachBinderData("申通快递")]
		STO,
		[AttachBinderData("圆通快递")]
		YTO,
		[AttachBinderData("中通快递")]
		ZTO,
		[AttachBinderData("百世快递")]
		BEST_EXPRESS,
		[AttachBinderData("韵达快递")]
		YUNDA_EXPRESS,
		[AttachBinderData("天天快递")]
		TTK_EXPRESS,
		/// <summary>
		/// EMS and CHINA_POST_EXPRESS are separate members with separate labels.
		/// </summary>
		[AttachBinderData("EMS")]
		EMS,
		[AttachBinderData("中国邮政")]
		CHINA_POST_EXPRESS,
		[AttachBinderData("宅急送")]
		JUST_IN_TIME,
		[AttachBinderData("京东快递")]
		JD_EXPRESS,
		[AttachBinderData("德邦物流")]
		DEPPON_EXPRESS
	}
}
