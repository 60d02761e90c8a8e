using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 创意文件适配器: one row of the Baidu creative file (Download.cs getIdeas, Download.KeywordIdea.cs GetIdeaInfo)
    /// into an IdeaInfo, by the columns IdeaIndex maps (the creative's id and status).
    /// </summary>
    public class AdapterIdeaFile : BasicAdapterFileBaidu<IdeaIndex>, global::QuaveNor.Interface.ISDKModel<IdeaInfo>
    {
        public AdapterIdeaFile(string[] values, IdeaIndex index) : base(values, index) { }

        public IdeaInfo ToModel()
        {
            return new IdeaInfo
            {
                PlatId = (int)EPlatform.Baidu,
                IdeaId = ToLong(Index.creativeid),
                Status = ToInt(Index.creativestatus),
            };
        }
    }
}
