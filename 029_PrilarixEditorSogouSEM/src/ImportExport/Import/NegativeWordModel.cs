
namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// The counts are set separately from the word strings, so nothing here keeps a count matching
    /// its string.
    /// </summary>
    public class NegativeWordModel
    {
        /// <summary>
        /// 广泛匹配否定词
        /// </summary>
        public string NegativeWords { get; set; }
        /// <summary>
        /// 广泛匹配否定词数量
        /// </summary>
        public int NegativeWordsCount { get; set; } = 0;

        /// <summary>
        /// 精确否定词
        /// </summary>
        public string ExactNegativeWords { get; set; }
        /// <summary>
        /// 精确否定词数量
        /// </summary>
        public int ExactNegativeWordsCount { get; set; } = 0;
    }
}
