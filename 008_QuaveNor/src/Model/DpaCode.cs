/*
 * Plain data pair of a numeric code and its name.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 电商流量编码响应
    /// </summary>
    public class DpaCode
    {
        public int CodeId { get; set; }

        public string Name { get; set; }
    }
}
