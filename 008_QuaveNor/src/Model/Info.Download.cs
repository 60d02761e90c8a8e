namespace QuaveNor.Model
{
    // What the Baidu Download's file readers stamp on each row (Download.cs getPlans/getGroups/
    // getKeywords/getIdeas): the row's number in the file, and on a plan its account's name and id.

    public partial class PlanInfo
    {
        public int RecordIndex { get; set; }
        public string UserName { get; set; }
        public long UserId { get; set; }
    }

    public partial class GroupInfo
    {
        public int RecordIndex { get; set; }
    }

    public partial class KeywordInfo
    {
        public int RecordIndex { get; set; }
    }

    public partial class IdeaInfo
    {
        public int RecordIndex { get; set; }
    }
}
