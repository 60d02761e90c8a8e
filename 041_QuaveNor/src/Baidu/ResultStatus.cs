/*
 * Result codes for an operation; an unset ResultStatus defaults to Fail, which is 0.
 */
namespace QuaveNor.Baidu;

public enum ResultStatus
{
    Fail,
    Success,
    PartFail,
    DataIsEmpty,
    SysFail,
    WebFail
}
