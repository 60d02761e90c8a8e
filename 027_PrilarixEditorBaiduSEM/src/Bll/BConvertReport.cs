using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Whether an account uses the conversion system (its data link is open). Written from its callers
    /// (BKeyword.UrlParam, BIdea.Add), in the form of the Sogou editor's BConvertReport.
    /// </summary>
    public class BConvertReport
    {
        public static bool IsConv(long aId)
        {
            return TrackReport.IsOpenDataLink(AuthHelper.GetAuth(aId));
        }
    }
}
