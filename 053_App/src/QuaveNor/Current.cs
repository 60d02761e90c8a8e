namespace QuaveNor
{
    /// <summary> Written from its callers (029 BKeyword.UrlEdit): the program's log, as Current.Logger. </summary>
    public static class Current
    {
        public static log4net.ILog Logger => Prilarix.Editor.SogouSEM.LogHelper.Log;
    }
}
