/*
 * Tracking mode: ClickExposure, click plus exposure, is 0 and Click is 1.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum EMode
{
	[AttachBinderData("点击+曝光")]
	ClickExposure,
	[AttachBinderData("点击")]
	Click
}
