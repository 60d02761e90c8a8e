using System.Linq;
using QuaveNor.Model;

namespace QuaveNor.SEM
{
    /// <summary>
    /// The creative requests 028 UploadManager.Ideas sends (add, edit, delete), handed on to QuaveNor.Idea as
    /// the plan requests are (Plan.Upload.cs).
    /// </summary>
    public partial class Idea
    {
        public static UploadReturn<IdeaInfo> Add(Auth auth, IdeaEdit[] datas) => UploadReturn<IdeaInfo>.From(QuaveNor.Idea.Add(auth, datas), a => a);

        public static UploadReturn<IdeaInfo> Edit(Auth auth, IdeaEdit[] datas) => UploadReturn<IdeaInfo>.From(QuaveNor.Idea.Edit(auth, datas), a => a);

        public static UploadReturn<UploadDeleted> Delete(Auth auth, QuaveNor.SEM.Model.IdeaDelete data) =>
            UploadReturn<UploadDeleted>.From(QuaveNor.Idea.Delete(auth, new QuaveNor.Model.IdeaDelete { IdeaIds = data?.IdeaIds }), a => new UploadDeleted { Id = a.id });
    }

    /// <summary>
    /// The request credentials of a Baidu SEM account, as 028 UploadManager.Ideas asks them: the client's
    /// AuthHelper's.
    /// </summary>
    public static class AuthHelper
    {
        public static Auth GetAuth(long accountId) => Prilarix.Editor.BaiduSEM.Client.Common.AuthHelper.GetAuth(accountId);
    }
}
