/*
 * A typed filter with a Result<T>, where GetValue returns a Result<T> and SetValue takes a T.
 */
namespace Prilarix.Baidu.Feed.Client.Controls;

public interface IResultFilter<T>
{
	Result<T> Result { get; }

	Result<T> GetValue();

	void SetValue(T data);
}
