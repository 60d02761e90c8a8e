using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// 抽象头错误
    /// </summary>
    public abstract class AbstractHeaderError
    {
        /// <summary>
        /// 内部错误
        /// </summary>
        protected string DefaultMessage;
        /// <summary>
        /// 错误包含
        /// </summary>
        protected Dictionary<long, string> errors;
        /// <summary>
        /// Loadings this instance.
        /// </summary>
        protected abstract void Loading();

        /// <summary>
        /// Errorses the add.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ErrorsAdd(long key, string value)
        {
            if (errors.ContainsKey(key))
            {
                return;
            }
            errors.Add(key, value);
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns>System.String.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMessage(long code)
        {
            if (errors == null)
            {
                Loading();
            }

            if (errors.ContainsKey(code))
            {
                return errors[code];
            }
            else
            {
                return DefaultMessage;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractHeaderError"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AbstractHeaderError()
        {
            DefaultMessage = "未知错误:-1";
        }
    }
}
