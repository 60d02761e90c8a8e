namespace QuaveNor.Interface
{
    /// <summary>
    /// Written from its callers: QuaveNor.Report holds one per platform (PlatDic) and downloads the
    /// account report through it; the platform Report classes (Baidu, QH360, Sogou, Velsalix) implement it.
    /// </summary>
    public interface IReport
    {
        QuaveNor.ReturnArray<QuaveNor.Model.AccountReport> Account(Auth auth, DownReport down);
    }
}
