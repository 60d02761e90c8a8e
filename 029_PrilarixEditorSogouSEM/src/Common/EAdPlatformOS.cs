/*
 * Operating-system targets: single systems are bits 1, 2 and 4, and combinations add them.
 */
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 操作系统
	/// </summary>
	public enum EAdPlatformOS
	{
		[AttachBinderData("IOS")]
		IOS = 1,
		[AttachBinderData("Android")]
		Android = 2,
		[AttachBinderData("其他")]
		Other = 4,
		/// <summary>
		/// Declared after Other but valued 3, which is IOS plus Android.
		/// </summary>
		[AttachBinderData("IOS/Android")]
		IOS_Android = 3,
		[AttachBinderData("IOS/其他")]
		IOS_Other = 5,
		[AttachBinderData("Android/其他")]
		Android_Other = 6,
		[AttachBinderData("IOS/Android/其他")]
		IOS_Android_Other = 7
	}
}
