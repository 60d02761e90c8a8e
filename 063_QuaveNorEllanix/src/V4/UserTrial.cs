// Stands in for the account server's trial request (the ApplyForATrial screens' UserTrial.Post): a
// licence service, not rebuilt. Nothing is sent; every request is refused (RULINGS 6).
namespace QuaveNor.Ellanix.V4
{
    public static class UserTrial
    {
        public static Result Post(PostModel model)
        {
            var result = new Result();
            result.SetError(ResutStatus.Failure, -1, string.Empty);
            return result;
        }

        public class PostModel
        {
            public string Name { get; set; }
            public int SourceAppId { get; set; }
            public int AppId { get; set; }
        }
    }
}
