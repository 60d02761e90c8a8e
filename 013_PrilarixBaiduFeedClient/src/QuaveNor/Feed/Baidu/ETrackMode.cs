/*
 * Track modes numbered like ECTMode: JfSite is -2, DownLoadData -1, None 0, then 1–5; WebpageApi
 * and ActiveApi both carry the label API.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Baidu;

public enum ETrackMode
{
	JfSite = -2,
	DownLoadData,
	None = 0,
	[AttachBinderData("代码监测")]
	CodeMonitoring = 1,
	[AttachBinderData("路径监测")]
	PathMonitoring,
	[AttachBinderData("API")]
	WebpageApi = 3,
	[AttachBinderData("API")]
	ActiveApi = 4,
	[AttachBinderData("SDK")]
	AppDownloadSDK = 5
}
