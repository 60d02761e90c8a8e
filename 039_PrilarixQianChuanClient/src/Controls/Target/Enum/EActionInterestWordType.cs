/*
 * Tells whether a behaviour-interest engine word is a category or a keyword.
 */
namespace Prilarix.QianChuan.Client.Controls.Target.Enum
{
    /// <summary>
    /// 行为兴趣引擎词类型
    /// </summary>
    public enum EActionInterestWordType
    {
        Category,
        Keyword
    }
}
