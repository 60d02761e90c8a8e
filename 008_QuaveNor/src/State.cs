namespace QuaveNor
{
    public class State
    {
        /// <summary>
        /// One Status client is shared by every call in the process.
        /// </summary>
        private static QuaveNor.Toutiao.Status statusClient = new Toutiao.Status();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetQueueStatus(string uniqueid, string removeid)
        {
            var res= statusClient.GetQueueStatus(new Toutiao.Status.QueueStatusRequest() { uniqueid = uniqueid, removeid = removeid });
            if (res.status == Xiaolu.Result< Toutiao.Status.QueueStatusResponse >.RequestStatus.OK)
            {
                return res.body.state;
            }
            // Any non-OK result also yields 0, so callers cannot tell a failed request from a
            // state of 0.
            return 0;
        }
    }
}
