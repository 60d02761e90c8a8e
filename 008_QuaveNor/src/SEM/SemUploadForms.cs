// The forms 030's UploadManager calls on the SEM classes: each hands on to the
// platform dispatch of QuaveNor.Keyword/Group (for Sogou: QuaveNor.Sogou.* on 049's API services); the plan
// and idea forms, which 028's UploadManager calls too, are in Plan.Upload.cs and Idea.Upload.cs.
namespace QuaveNor.SEM
{
    public partial class Keyword
    {
        // Answered in the form of the plan and idea requests (UploadReturn, Plan.Upload.cs): 028 UploadManager.Keywords
        // reads the deleted items by Id; 030 UploadManager.KeywordIdeaTasks reads Fails and Datas as before.
        public static UploadReturn<QuaveNor.Model.KeywordInfo> Add(Auth auth, QuaveNor.Model.KeywordEdit[] datas) => UploadReturn<QuaveNor.Model.KeywordInfo>.From(QuaveNor.Keyword.Add(auth, datas), a => a);
        public static UploadReturn<QuaveNor.Model.KeywordInfo> Edit(Auth auth, QuaveNor.Model.KeywordEdit[] datas) => UploadReturn<QuaveNor.Model.KeywordInfo>.From(QuaveNor.Keyword.Edit(auth, datas), a => a);
        public static UploadReturn<UploadDeleted> Delete(Auth auth, QuaveNor.SEM.Model.KeywordDelete data)
            => UploadReturn<UploadDeleted>.From(QuaveNor.Keyword.Delete(auth, new QuaveNor.Model.KeywordDelete { KeywordIds = data?.KeywordIds }), a => new UploadDeleted { Id = a.id });
    }

    public partial class Group
    {
        public static ReturnArray<QuaveNor.Model.GroupInfo> Add(Auth auth, QuaveNor.Model.GroupEdit[] datas) => QuaveNor.Group.Add(auth, datas);
        public static ReturnArray<QuaveNor.Model.GroupInfo> Edit(Auth auth, QuaveNor.Model.GroupEdit[] datas) => QuaveNor.Group.Edit(auth, datas);
        public static ReturnArray<QuaveNor.Model.DeleteReturnItem> Delete(Auth auth, QuaveNor.Model.GroupDelete data) => QuaveNor.Group.Delete(auth, data);
    }
}
