using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Where an ad is displayed: banner, interstitial, splash, native or rewarded video, each
	/// labelled through AttachBinderData.
	/// </summary>
	public enum EDisplayScene
	{
		[AttachBinderData("Banner")]
		DISPLAY_SCENE_BANNER,
		[AttachBinderData("插屏")]
		DISPLAY_SCENE_INLINE,
		[AttachBinderData("开屏")]
		DISPLAY_SCENE_SPLASH,
		[AttachBinderData("原生")]
		DISPLAY_SCENE_NATIVE,
		[AttachBinderData("激励视频")]
		DISPLAY_SCENE_REWARDED_VIDEO
	}
}
