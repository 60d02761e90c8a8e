using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Image formats with the same members in the same order as EImageType, so values 0 to 3 match
	/// between the two.
	/// </summary>
	public enum EImagesType
	{
		[AttachBinderData("GIF 类型")]
		IMAGE_TYPE_GIF,
		[AttachBinderData("JPG 类型")]
		IMAGE_TYPE_JPG,
		[AttachBinderData("PNG 类型")]
		IMAGE_TYPE_PNG,
		[AttachBinderData("SWF 类型")]
		IMAGE_TYPE_SWF
	}
}
