// 试用申请 (the trial request that the clients' ApplyForATrial windows send: 039, and in the same form
// 036 and 065), which no part holds: written from its callers. The licence server is not rebuilt: this
// stand-in refuses every request and sends nothing (RULINGS 6), so no trial is granted and the
// permission gate behind copy, edit and add stays closed.
namespace QuaveNor.Ellanix.V4
{
    public class UserTrial
    {
        /// <summary>
        /// The request: the product asked for, the product it is asked from, and the user's name.
        /// </summary>
        public class PostModel
        {
            public long AppId { get; set; }
            public long SourceAppId { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// 申请试用: always refused here.
        /// </summary>
        public static Result Post(PostModel model)
        {
            var result = new Result();
            result.SetError(ResutStatus.Failure, -1, "trial requests are not available in this build");
            return result;
        }
    }
}
