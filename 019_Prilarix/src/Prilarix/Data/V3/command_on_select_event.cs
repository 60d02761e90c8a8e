using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 捕获select事件
    /// </summary>
    public delegate bool CommandOnSelectEvent(Command command, DBIndex dbIndex);
}
