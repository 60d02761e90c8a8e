/*
 * Column kinds numbered from 1, so default 0 matches no member.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EGetMaterialColumnType
	{
		Id = 1,
		Md5,
		Url
	}
}
