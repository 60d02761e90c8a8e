/*
 * Wraps a MyDelegate in a read-only holder that can only be built through Function.
 * MSummaryRow.TryInvokeMember finds such holders among a row's dynamic properties and calls
 * CallMethod with the row and the call's arguments.
 */
using System.Dynamic;

namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary> 自定义委托结构体 </summary>
    /// <param name="Def"></param>
    public delegate object MyDelegate(object Def, params object[] Param);

    public class DelegateObj
    {
        public MyDelegate CallMethod { get { return _CallMethod; } }
        private MyDelegate _CallMethod { set; get; }

        private DelegateObj(MyDelegate D)
        {
            _CallMethod = D;
        }

        public static DelegateObj Function(MyDelegate D)
        {
            return new DelegateObj(D);
        }
    }

}
