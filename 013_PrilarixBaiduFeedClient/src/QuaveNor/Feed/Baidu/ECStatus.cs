/*
 * Review status: 通过 is 0 and 未通过 is 1.
 */
namespace QuaveNor.Feed.Baidu;

public enum ECStatus
{
	通过,
	未通过
}
