namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Text and link for a new-exposure tag; both are plain strings with no checks here.
    /// </summary>
    public class NewExposeTag
    {
        /// <summary>
        /// 新曝光标识文案
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 新曝光标识点击跳转link
        /// </summary>
        public string Url { get; set; }
    }
}
