/*
 * Wraps one request body of type T and turns it into JSON through
 * MyJson.SerializeObjectIgnoreNull; Data serializes the current body on each call, so changes made
 * after construction are included.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Kuaishou
{
    [Serializable]
    internal class PostData<T> where T : class, new()
    {
        /// <summary>
        /// Backing field read by Data; the body setter can replace it at any time, including with
        /// null.
        /// </summary>
        private T _body;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PostData(T data) { body = data; }
        public T body {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _body;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _body = value;
            }
        }
        /// <summary>
        /// 获取新的需要绑定信息的结构
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Data()
        {
            return Prilarix.Common.MyJson.SerializeObjectIgnoreNull(body, ""); 
        }
    }
}
