using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Carries either one id or several ids joined by commas in a single string, so callers must
    /// split on commas themselves.
    /// </summary>
    public class DeleteStringIdReturnItem
    {
        /// <summary>
        /// id
        ///单个Id或者id集合
        ///示例：12345556或者“123,456,789”
        /// </summary>
        public String Id { get; set; }
    }
}
