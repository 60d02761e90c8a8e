/*
 * Sends one request to the statequeue endpoint: a QueueStatusRequest is posted through the
 * inherited Request helper, and the reply is read into a QueueStatusResponse.
 */
using System;

namespace QuaveNor.Ellanix
{
    public class StateService : ServiceBase
    {
        #region QueueStatus
        public Result<QueueStatusResponse> QueueStatus(QueueStatusRequest postData) => base.Request<QueueStatusResponse>("unity/mem/statequeue", postData, EAMToken.None, 300000, false);

        [Serializable]
        public class QueueStatusRequest
        {
            public string uniqueid { get; set; }

            public string removeid { get; set; }

            /// <summary>
            /// Stays at 200000 unless the caller sets it before posting.
            /// </summary>
            public int locktime { get; set; } = 200000;
        }
        [Serializable]
        public class QueueStatusResponse
        {
            public int state { get; set; }
        }
        #endregion
    }
}
