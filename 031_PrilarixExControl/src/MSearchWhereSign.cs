using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 检索框里，列的条件项
    /// </summary>
    public class MSearchWhereSign
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Desc { set; get; }

        /// <summary>
        /// 符号
        /// </summary>
        public EFilterSign Value { set; get; }
    }
}
