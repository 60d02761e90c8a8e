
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
		Cancel,
		// Other names the selectors and editors give Success (ExAutoUrlText, ExTextBoxEditor).
		OK = Success,
		正常 = Success,
	}
}
