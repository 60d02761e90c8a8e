/*
 * Names how results can be grouped, by domain or by action type, with UNKNOWN as the zero default.
 */
namespace QuaveNor.Tencent.Api
{
	public enum EAggregationType
	{
		UNKNOWN,
		DOMAIN,
		ACTION_TYPE
	}
}
