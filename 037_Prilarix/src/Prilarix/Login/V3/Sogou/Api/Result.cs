/*
 * Generic response envelope that pairs a status, a failure list and quota counters with a typed
 * payload.
 */
namespace Prilarix.Login.V3.Sogou.Api
{
    public class Result<T> where T : class, new()
    {
        public ResultStatus status { get; set; }

        public string Description { get; set; }

        public ResultFailure[] failures { get; set; } = null;

        public long? OperationCount { get; set; }
        public long? oprtime { get; set; }
        public long? quota { get; set; }
        public long? RemainingQuota { get; set; }

        public T Data { get; set; } = null;

        public Result()
        {
        }

        /// <summary>
        /// Builds a failed result: the code and message go into a one-element failures array, while
        /// Data and the counters stay null.
        /// </summary>
        public Result(long code, string message)
        {
            status = ResultStatus.Failure;
            failures = new ResultFailure[]
            {
                new ResultFailure() { code = code, message = message }
            };
        }
    }

}
