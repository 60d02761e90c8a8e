/*
 * Holds one long task id behind a plain get/set property; it reads zero until something sets it.
 */
namespace QuaveNor.Tencent.Api
{
    public class addBatchAsyncResponse
    {
        private long _taskId;

        public long task_id
        {
            get
            {
                return _taskId;
            }
            set
            {
                _taskId = value;
            }
        }
    }
}
