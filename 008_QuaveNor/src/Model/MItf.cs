/*
 * Plain data carrier pairing an industry string with a name string, without logic.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 搜索条件
    /// </summary>
    public class MItf
    {
        public string industry { get; set; }
        public string name { get; set; }
    }
}
