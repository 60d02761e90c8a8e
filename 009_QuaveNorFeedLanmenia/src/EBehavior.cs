/*
 * Behaviors numbered from 1: Click is 1, Conv follows as 2.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum EBehavior
	{
		Click = 1,
		Conv
	}
}
