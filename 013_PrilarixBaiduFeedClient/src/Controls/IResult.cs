namespace Prilarix.Baidu.Feed.Client.Controls;

/// <summary>
/// Fails holds the failure details that go with State.
/// </summary>
public interface IResult
{
	ResultState State { get; set; }

	ResultFail[] Fails { get; }

	/// <summary>GroupControl.FilterWhere's name for the result states (IResult.EState.执行成功): the client's ResultState.</summary>
	public static class EState
	{
		public const ResultState 执行成功 = ResultState.Success;
	}
}
