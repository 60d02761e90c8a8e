/*
 * Result status codes; each member without a value is the previous value plus one.
 */
namespace QuaveNor.Sogou
{
    public enum ResultStatus
    {
        UnKnow = -1,
        Success = 0,
        /// <summary>
        /// So PartialSuccess is 1, Fail 2, SystemFail 3.
        /// </summary>
        PartialSuccess,
        Fail,
        SystemFail,
        DataIsEmpty = 100,
        /// <summary>
        /// So WebException is 101, LocalFail 102, PartFail 103.
        /// </summary>
        WebException,
        LocalFail,
        PartFail,

    }
}
