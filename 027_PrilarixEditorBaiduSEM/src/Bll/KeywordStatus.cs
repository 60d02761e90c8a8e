namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The keyword status codes BKeyword.WordEdit's edits compare and write, as the keyword's pause edit
    /// writes them (401 normal, 402 paused, BKeyword.Dedupe) and the Sogou editor's EKeywordStatus numbers
    /// review (406) and a failed review (415).
    /// </summary>
    public static class KeywordStatus
    {
        public const int Active = 401;
        public const int Pause = 402;
        public const int PhaseAudit = 406;
        public const int NotPassAudit = 415;
    }
}
