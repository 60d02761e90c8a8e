/*
 * Typed filter that exposes an ExResult<T>, returns one from GetValue, and takes data through
 * SetValue.
 */
namespace Prilarix.ExControl
{
	public interface IExResultFilter<T>
	{
		ExResult<T> ExResult { get; }

		ExResult<T> GetValue();

		void SetValue(T data);
	}
}
