/*
 * Labelled creative element styles, coded in blocks: the title at 100080, pictures at
 * 101080–101082, then three-pic, videos and source at 105080–105084.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EProceduralIdeaStyle
	{
		[AttachBinderData("标题")]
		Titles = 100080,
		[AttachBinderData("大图")]
		BigPic = 101080,
		[AttachBinderData("小图")]
		SmallePic = 101081,
		[AttachBinderData("竖图")]
		VerticPic = 101082,
		[AttachBinderData("三图")]
		ThreePic = 105080,
		[AttachBinderData("竖版视频")]
		VerticVideo = 105081,
		[AttachBinderData("横版视频")]
		HorVideo = 105082,
		[AttachBinderData("推广来源")]
		CommonSource = 105084
	}
}
