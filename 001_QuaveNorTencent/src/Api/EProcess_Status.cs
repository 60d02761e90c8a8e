/*
 * Process status values; UNKNOWN is zero, so an unset field reads UNKNOWN, not PENDING.
 */
namespace QuaveNor.Tencent.Api
{
    public enum EProcess_Status
    {
        UNKNOWN = 0,
        PENDING = 1,
        PROCESSING = 2,
        SUCCESS = 3,
        ERROR = 4,
    }
}
