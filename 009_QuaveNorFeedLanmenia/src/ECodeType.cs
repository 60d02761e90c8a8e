/*
 * Code kinds 1 to 6, then OAID at 9 and OAID_MD5 at 10.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum ECodeType
	{
		PhoneNumber = 1,
		IMEI,
		IDFA,
		PhoneNumber_MD5,
		IMEI_MD5,
		IDFA_MD5,
		OAID = 9,
		OAID_MD5
	}
}
