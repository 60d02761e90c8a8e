/*
 * Outcome of an operation: a state that can be set, plus an array of failures.
 */
namespace Prilarix.ExControl
{
	public interface IExResult
	{
		ExResultState State { get; set; }

		ExResultFail[] Fails { get; }
	}
}
