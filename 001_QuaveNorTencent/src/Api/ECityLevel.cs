/*
 * Ranks a city as core, important, other or none; UNKNOWN is 0, the default.
 */
namespace QuaveNor.Tencent.Api
{
	public enum ECityLevel
	{
		UNKNOWN,
		CITY_LEVEL_CORE,
		CITY_LEVEL_IMPORTANT,
		CITY_LEVEL_OTHER,
		CITY_LEVEL_NONE
	}
}
