using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client;

/// <summary>
/// Programming is 0, so an unset value means a programmatic creative.
/// </summary>
public enum EIdeatype
{
	[AttachBinderData("程序化创意")]
	Programming,
	[AttachBinderData("自定义创意")]
	Custom,
	// The multi-image types 013 MFastAdd.Verify compares IdeaTypeInt with; numbered after the largest value.
	Material_Size_Images_Vertical_1080_1620,
	Material_Size_Images_Vertical_Unknow,
	Material_Size_Images_Horizontal_Unknow
}
