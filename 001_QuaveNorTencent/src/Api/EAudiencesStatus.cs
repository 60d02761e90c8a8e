using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Audience build states: pending, processing, success (ready to use) or error, each labelled
	/// in Chinese.
	/// </summary>
	public enum EAudiencesStatus
	{
		[AttachBinderData("待处理")]
		PENDING,
		[AttachBinderData("处理中")]
		PROCESSING,
		[AttachBinderData("成功可用")]
		SUCCESS,
		[AttachBinderData("错误")]
		ERROR
	}
}
