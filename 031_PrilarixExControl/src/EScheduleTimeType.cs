/*
 * Each value equals how many such spans fill one day.
 */
namespace Prilarix.ExControl
{
	public enum EScheduleTimeType
	{
		AnHour = 24,
		HalfAnHour = 48,
	}
}
