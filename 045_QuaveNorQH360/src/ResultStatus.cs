/*
 * Defines the named status values a result can carry.
 */
namespace QuaveNor.QH360
{
    public enum ResultStatus
    {
        /// <summary>
        /// Zero-valued, so an unassigned ResultStatus defaults to UnKnow.
        /// </summary>
        UnKnow,
        Success,
        Fail,
        PartFail,
        DataIsEmpty,
        LocalFail,
        WebFail,
        SystemFailure
    }
}
