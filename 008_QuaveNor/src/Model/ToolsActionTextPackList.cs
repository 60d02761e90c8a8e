/*
 * Wraps a string array, Data, holding a list of action-text results.
 */
namespace QuaveNor.Model
{
    public class ToolsActionTextPackList
    {
        /// <summary>
        /// 标准行动号
        /// </summary>
        public string[] Data { get; set; }
    }
}
