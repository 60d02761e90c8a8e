using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Image formats GIF, JPG, PNG and SWF, each labelled; the members match EImagesType.
	/// </summary>
	public enum EImageType
	{
		[AttachBinderData("GIF 类型")]
		IMAGE_TYPE_GIF,
		[AttachBinderData("JPG 类型")]
		IMAGE_TYPE_JPG,
		[AttachBinderData("PNG 类型")]
		IMAGE_TYPE_PNG,
		[AttachBinderData("\tSWF 类型")]
		IMAGE_TYPE_SWF
	}
}
