using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 子方式
    /// </summary>
    public enum ESubMethodOperators
    {
        /// <summary>
        /// 逻辑与
        /// </summary>
        [AttachBinderData("逻辑与")]
        LOGISTIC_AND,

        /// <summary>
        /// 逻辑或
        /// </summary>
        [AttachBinderData("逻辑或")]
        LOGISTIC_OR
    }
}
