namespace QuaveNor.Velsalix
{
    /// <summary>
    /// 操作结果. The first four are the service's header.status codes (VelsalixRequest casts the
    /// code straight to this enum); the values from 100 are local conditions.
    /// </summary>
    public enum ResultStatus
    {
        Success = 0,
        PartialSuccess = 1,
        Fail = 2,
        SystemFail = 3,
        DataIsEmpty = 100,
        WebException
    }
}
