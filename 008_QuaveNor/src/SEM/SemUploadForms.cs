// The forms 030's UploadManager calls on the SEM classes (RULINGS 1/3): each hands on to the
// platform dispatch of QuaveNor.Keyword/Idea/Plan/Group (for Sogou: QuaveNor.Sogou.* on 049's API services).
namespace QuaveNor.SEM
{
    public partial class Keyword
    {
        public static ReturnArray<QuaveNor.Model.KeywordInfo> Add(Auth auth, QuaveNor.Model.KeywordEdit[] datas) => QuaveNor.Keyword.Add(auth, datas);
        public static ReturnArray<QuaveNor.Model.KeywordInfo> Edit(Auth auth, QuaveNor.Model.KeywordEdit[] datas) => QuaveNor.Keyword.Edit(auth, datas);
        public static ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(Auth auth, QuaveNor.SEM.Model.KeywordDelete data)
            => QuaveNor.Keyword.Delete(auth, new QuaveNor.Model.KeywordDelete { KeywordIds = data.KeywordIds });
    }

    public partial class Idea
    {
        public static ReturnArray<QuaveNor.Model.IdeaInfo> Add(Auth auth, QuaveNor.Model.IdeaEdit[] datas) => QuaveNor.Idea.Add(auth, datas);
        public static ReturnArray<QuaveNor.Model.IdeaInfo> Edit(Auth auth, QuaveNor.Model.IdeaEdit[] datas) => QuaveNor.Idea.Edit(auth, datas);
        public static ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(Auth auth, QuaveNor.SEM.Model.IdeaDelete data)
            => QuaveNor.Idea.Delete(auth, new QuaveNor.Model.IdeaDelete { IdeaIds = data.IdeaIds });
    }

    public partial class Plan
    {
        public static ReturnArray<QuaveNor.Model.PlanInfo> Add(Auth auth, QuaveNor.Model.PlanEdit[] datas) => QuaveNor.Plan.Add(auth, datas);
        public static ReturnArray<QuaveNor.Model.PlanInfo> Edit(Auth auth, QuaveNor.Model.PlanEdit[] datas) => QuaveNor.Plan.Edit(auth, datas);
        public static ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(Auth auth, QuaveNor.SEM.Model.PlanDelete data)
            => QuaveNor.Plan.Delete(auth, new QuaveNor.Model.PlanDelete { PlanIds = data.PlanIds });
    }

    public partial class Group
    {
        public static ReturnArray<QuaveNor.Model.GroupInfo> Add(Auth auth, QuaveNor.Model.GroupEdit[] datas) => QuaveNor.Group.Add(auth, datas);
        public static ReturnArray<QuaveNor.Model.GroupInfo> Edit(Auth auth, QuaveNor.Model.GroupEdit[] datas) => QuaveNor.Group.Edit(auth, datas);
        public static ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(Auth auth, QuaveNor.Model.GroupDelete data) => QuaveNor.Group.Delete(auth, data);
    }
}
