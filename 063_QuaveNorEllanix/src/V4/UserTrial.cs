namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 申请试用: the trial request that the clients' ApplyForATrial dialogs send to the account server.
    /// A stand-in for the maker's licence service (no route or key of it is in these sources): every
    /// request is refused with Failure and nothing is sent, so the trial stays closed.
    /// </summary>
    public class UserTrial
    {
        public class PostModel
        {
            public long AppId { get; set; }

            public long SourceAppId { get; set; }

            public string Name { get; set; }
        }

        public static Result Post(PostModel model)
        {
            Result result = new Result();
            result.SetError(ResutStatus.Failure, -1, string.Empty);
            return result;
        }
    }
}
