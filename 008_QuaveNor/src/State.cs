/*
 * Looks up the state of a queue entry through one shared status service, reducing the response to
 * a single integer.
 */
namespace QuaveNor
{
    public class State
    {
        /// <summary>
        /// Created once with the class and reused by every GetQueueStatus call.
        /// </summary>
        private static QuaveNor.Queue.QueueStatusService statusClient = new Queue.QueueStatusService();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetQueueStatus(string uniqueid, string removeid)
        {
            var res= statusClient.GetQueueStatus(new Queue.QueueStatusService.QueueStatusRequest() { uniqueid = uniqueid, removeid = removeid });
            // Any non-Success status returns 0, so a failed request looks the same as a body whose
            // state is 0.
            if (res.status == Ellanix.ResutStatus.Success)
            {
                return res.body.state;
            }
            return 0;
        }
    }
}
