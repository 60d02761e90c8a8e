/*
 * Deep conversion kinds, each labelled through AttachBinderData; apart from None they run from
 * 1000 to 1017 without gaps.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EDeepConvertType
	{
		/// <summary>
		/// None (0) is also default(EDeepConvertType), so an unset field reads as no deep
		/// conversion.
		/// </summary>
		[AttachBinderData("无")]
		None = 0,
		/// <summary>
		/// Starting at 1000 keeps these codes apart from EConvertType's 0–95 range.
		/// </summary>
		[AttachBinderData("付费")]
		Free = 1000,
		[AttachBinderData("次日留存")]
		AcctiveNextDay = 1001,
		[AttachBinderData("有效咨询")]
		ValidAsk = 1002,
		[AttachBinderData("用户名片")]
		UserIdcCard = 1003,
		[AttachBinderData("有效电话")]
		ValidPhone = 1004,
		[AttachBinderData("申请完件")]
		ApplicationComplete = 1005,
		[AttachBinderData("预授信")]
		Pre_Approval = 1006,
		[AttachBinderData("授信")]
		Approval = 1007,
		[AttachBinderData("身份证信息完成")]
		IDCardInformationCompleted = 1008,
		[AttachBinderData("银行卡信息完成")]
		BankCardInformationComplete = 1009,
		[AttachBinderData("个人信息完成")]
		PersonalCardInformationComplete = 1010,
		[AttachBinderData("用户活体认证信息完成")]
		InVivoAuthenticationInformationCompleted = 1011,
		[AttachBinderData("订单发货")]
		OrderSendOutGoods = 1012,
		[AttachBinderData("订单签收")]
		OrderSignFor = 1013,
		[AttachBinderData("有效沟通")]
		EffectiveCommunicate = 1014,
		[AttachBinderData("有效观看")]
		EffectiveWatch = 1015,
		[AttachBinderData("放款")]
		MakeLoans = 1016,
		[AttachBinderData("开户")]
		OpenAnAccount = 1017
	}
}
