// The forms 030's UploadManager calls on the SEM classes (RULINGS 1/3): each hands on to the
// platform dispatch of QuaveNor.Keyword/Group (for Sogou: QuaveNor.Sogou.* on 049's API services); the plan
// and idea forms, which 028's UploadManager calls too, are in Plan.Upload.cs and Idea.Upload.cs.
namespace QuaveNor.SEM
{
    public partial class Keyword
    {
        public static ReturnArray<QuaveNor.Model.KeywordInfo> Add(Auth auth, QuaveNor.Model.KeywordEdit[] datas) => QuaveNor.Keyword.Add(auth, datas);
        public static ReturnArray<QuaveNor.Model.KeywordInfo> Edit(Auth auth, QuaveNor.Model.KeywordEdit[] datas) => QuaveNor.Keyword.Edit(auth, datas);
        public static ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(Auth auth, QuaveNor.SEM.Model.KeywordDelete data)
            => QuaveNor.Keyword.Delete(auth, new QuaveNor.Model.KeywordDelete { KeywordIds = data.KeywordIds });
    }

    public partial class Group
    {
        public static ReturnArray<QuaveNor.Model.GroupInfo> Add(Auth auth, QuaveNor.Model.GroupEdit[] datas) => QuaveNor.Group.Add(auth, datas);
        public static ReturnArray<QuaveNor.Model.GroupInfo> Edit(Auth auth, QuaveNor.Model.GroupEdit[] datas) => QuaveNor.Group.Edit(auth, datas);
        public static ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(Auth auth, QuaveNor.Model.GroupDelete data) => QuaveNor.Group.Delete(auth, data);
    }
}
