using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Video end page types; the playable H5 landing page is the only member, so also the default.
	/// </summary>
	public enum EEndPageType
	{
		[AttachBinderData("试玩素材 H5 落地页")]
		VIDEO_END_PAGE_TYPE_PLAY_H5
	}
}
