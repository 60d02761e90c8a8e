/*
 * Maps numeric error codes to message text: a subclass's Loading fills the table on the first
 * GetMessage that finds it null, and any code not in the table gets the default message set in the
 * constructor.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed
{
    public abstract class AbstractHeaderError
    {
        protected string iError;
        protected Dictionary<long, string> errors;
        /// <summary>
        /// Must assign errors, because GetMessage reads the table right after calling this.
        /// </summary>
        protected abstract void Loading();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ErrorsAdd(long key, string value)
        {
            // The first message added for a key wins; later duplicates are ignored.
            if (errors.ContainsKey(key)) return;
            errors.Add(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMessage(long code)
        {
            if (errors == null) Loading();
            if (errors.ContainsKey(code)) return errors[code];
            return iError;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AbstractHeaderError()
        {
            iError = "未知错误";
        }
    }
}
