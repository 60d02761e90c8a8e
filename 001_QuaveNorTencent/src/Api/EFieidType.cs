using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
	/// <summary>
	/// Value types a field can take: string, enum, integer, struct, the array form of each of these
	/// four, and boolean, each tagged with a Chinese label. STRING is 0 and so the default.
	/// </summary>
	public enum EFieidType
	{
		[AttachBinderData("字符串类型")]
		FIELD_TYPE_STRING,
		[AttachBinderData("枚举类型")]
		FIELD_TYPE_ENUM,
		[AttachBinderData("整型")]
		FIELD_TYPE_INTEGER,
		[AttachBinderData("结构体类型")]
		FIELD_TYPE_STRUCT,
		[AttachBinderData("整型数组类型")]
		FIELD_TYPE_INTEGER_ARRAY,
		[AttachBinderData("枚举数组类型")]
		FIELD_TYPE_ENUM_ARRAY,
		[AttachBinderData("字符串数组类型")]
		FIELD_TYPE_STRING_ARRAY,
		[AttachBinderData("结构体数组类型")]
		FIELD_TYPE_STRUCT_ARRAY,
		[AttachBinderData("布尔值")]
		FIELD_TYPE_BOOLEAN
	}
}
