using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Gender values with UNKNOWN at 0, so an unset gender reads as unknown.
	/// </summary>
	public enum EGender
	{
		[AttachBinderData("未知")]
		UNKNOWN,
		[AttachBinderData("男性")]
		MALE,
		[AttachBinderData("女性")]
		FEMALE
	}
}
