
namespace Prilarix.ExControl
{
	/// <summary>
	/// PartialFail separates runs where only some items failed from a complete failure.
	/// </summary>
	public enum ExResultState
	{
		Success,
		Fail,
		PartialFail,
		Cancel
	}
}
