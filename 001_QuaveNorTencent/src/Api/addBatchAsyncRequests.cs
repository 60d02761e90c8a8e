/*
 * Holds the four values of one batch-async request: an account id, a task name, a task type and a
 * task_spec value. Each is kept in a private field behind a plain get/set property, with no
 * checks.
 */
namespace QuaveNor.Tencent.Api
{
    public class addBatchAsyncRequests
    {
        /// <summary>
        /// Reads zero until set, and no range is enforced on it.
        /// </summary>
        private long _accountId;

        private string _taskName;

        private string _taskType;

        private task_spec _taskSpec;

        public long account_id
        {
            get
            {
                return _accountId;
            }
            set
            {
                _accountId = value;
            }
        }

        public string task_name
        {
            get
            {
                return _taskName;
            }
            set
            {
                _taskName = value;
            }
        }

        public string task_type
        {
            get
            {
                return _taskType;
            }
            set
            {
                _taskType = value;
            }
        }

        public task_spec task_spec
        {
            get
            {
                return _taskSpec;
            }
            set
            {
                _taskSpec = value;
            }
        }
    }
}
