using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Values are single bits so styles can be combined; 0x80 and 0x100 are skipped and
	/// TopViewVerticalVideo is 0x200 = 512.
	/// </summary>
	public enum EIdeaStyle
	{
		BigPic = 1,
		SmallPic = 2,
		ThreePic = 4,
		Gif = 8,
		HorizontalVideo = 0x10,
		VerticalVideo = 0x20,
		VerticalPic = 0x40,
		TopViewVerticalVideo = 0x200
	}
}
