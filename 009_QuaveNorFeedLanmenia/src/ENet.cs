/*
 * Network kinds numbered from 1; default 0 names no member.
 */
namespace QuaveNor.Feed.Lanmenia
{
	public enum ENet
	{
		WIFI = 1,
		MobileNet = 2
	}
}
