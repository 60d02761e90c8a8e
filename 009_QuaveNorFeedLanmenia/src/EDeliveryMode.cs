using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Values are powers of two, so modes can be tested as flags.
	/// </summary>
	public enum EDeliveryMode
	{
		[AttachBinderData("搜索模式")]
		Search = 1,
		[AttachBinderData("信息流模式")]
		Feed = 2,
		[AttachBinderData("优选模式")]
		Preference = 4,
		[AttachBinderData("混合模式")]
		Mixture = 8
	}
}
