using System;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 接口请求将参数
    /// </summary>
    [Serializable]
    public class APIHttpParameter
    {
        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <param name="value">参数值</param>
        internal APIHttpParameter(string name, object value)
        {
            // Only this assembly can build parameters; Value is kept as an object and converted
            // later by the request code.
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// 名称
        /// </summary>
        internal string Name { get; private set; }

       

        /// <summary>
        /// 值
        /// </summary>
        internal object Value { get; private set; }


    }
}
