namespace QuaveNor.Interface
{
    /// <summary>
    /// 服务商认证接口
    /// </summary>
    public interface IAuth
    {
        /// <summary>
        /// Has both get and set, so any holder of an IAuth can change the state.
        /// </summary>
        EAuthStatus State {
            get;
            set;
        }

        /// <summary>
        /// 获取认证对象
        /// </summary>
        /// <returns></returns>
        object GetAuth();
    }
}
