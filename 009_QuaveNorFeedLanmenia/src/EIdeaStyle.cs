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
		TopViewVerticalVideo = 0x200,
		// 032 BMaterialReport's styles: For_Mutiple is the style that reads Pic2/Pic3 (ThreePic); the others show no value
		// and no member of the same meaning, numbered after the largest (0x200).
		For_Mutiple = ThreePic,
		For_Fict = 0x201,
		For_SinglePic = 0x202,
		For_Triple = 0x203,
		For_DemandTemplate_MobileCenterTemplate = 0x204,
		For_VideoTemplate = 0x205
	}
}
