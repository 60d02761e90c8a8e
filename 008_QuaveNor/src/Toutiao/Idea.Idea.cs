using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public partial class Idea
    {
        /// <summary>
        /// 065 IdeaControl stores a plan's re-read creatives (with their fresh statuses) in the local store, as
        /// the create and read calls store theirs.
        /// </summary>
        public static void AddIdea(Auth auth, IdeaTtInfo[] datas)
        {
            if (datas != null && datas.Length > 0)
                DataManager.Methods.Plan_IdeaInfo_AddArray(auth, datas);
        }
    }
}
