/*
 * Labelled targets whose values are out of declaration order: LoadingPage 0, IOS 1, Android 10.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum ECobject
	{
		[AttachBinderData("网页")]
		LoadingPage = 0,
		[AttachBinderData("Android应用")]
		Android = 10,
		[AttachBinderData("IOS应用")]
		IOS = 1
	}
}
