// Written from its callers (LoginRightContainer and the Xiaolu login views): one step view of the login
// panel, told apart by a view key of type T.
using System;

namespace Prilarix.Login.V4.Interface
{
    /// <summary>
    /// 登录右侧步骤视图
    /// </summary>
    public interface IView<T>
    {
        /// <summary>
        /// 是否可返回上一步
        /// </summary>
        bool CanBack { get; set; }

        /// <summary>
        /// 传入本视图的参数
        /// </summary>
        void SetValue(object data);

        /// <summary>
        /// 请求切换到下一视图（视图，参数）
        /// </summary>
        event Action<T, object> MoveNextEvent;
    }
}
