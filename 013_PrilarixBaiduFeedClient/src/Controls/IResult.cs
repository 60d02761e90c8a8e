/*
 * A result whose State can be set and whose Fails array is read-only.
 */
namespace Prilarix.Baidu.Feed.Client.Controls;

public interface IResult
{
	ResultState State { get; set; }

	ResultFail[] Fails { get; }
}
