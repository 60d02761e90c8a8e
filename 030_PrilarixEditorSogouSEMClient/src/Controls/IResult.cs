/*
 * Defines result contracts: IResult exposes a state and its fails, IResultFilter wraps a Result<T>
 * for reading and writing, and ResultState lists the outcomes.
 */
namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public interface IResult
    {
        ResultState State { get; set; }

        ResultFail[] Fails { get; }
    }

    public interface IResultFilter<T>
    {
        Result<T> Result { get; }

        Result<T> GetValue();

        void SetValue(T data);
    }

    public enum ResultState
    {
        /// <summary>
        /// Success is zero, so an unset ResultState counts as success.
        /// </summary>
        Success,
        Fail,
        PartialFail,
        Cancel,
        // DownloadMulti's spelling of Success.
        Successed = Success,
        // The crown add screens' spellings of Success.
        SUCCESS = Success,
        Successful = Success,
    }
}
