using System;
using Prilarix.Common;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 传递数据格式
    /// </summary>
    /// <typeparam name="T">数据实体类</typeparam>
    [Serializable]
    internal class PostData<T> where T : class, new()
    {
        /// <summary>
        /// 发送请求的验证头
        /// </summary>
        public PostHeader header { get; private set; }

        /// <summary>
        /// 要传的数据实体类泛型
        /// </summary>
        public T body { get; set; }

        /// <summary>
        /// 得到请求需要的数据
        /// </summary>
        /// <returns></returns>
        public string Data()
        {
            // Null properties are left out of the JSON, so a null body sends only the header.
            return MyJson.SerializeObjectIgnoreNull(this, "");
        }


        /// <summary>
        /// 构造函数：用验证对象生成请求头
        /// </summary>
        /// <param name="header">验证对象</param>
        public PostData(AuthHeader header)
        {
            // The body starts as a new, empty T, so it is never null unless changed through the
            // setter.
            this.header = new PostHeader(header);
            this.body = new T();
        }

        /// <summary>
        /// 构造函数：用验证对象生成请求头
        /// </summary>
        /// <param name="header">验证对象</param>
        public PostData(AuthHeader header, T data)
        {
            // Data is stored as given. A null body here is left out of the serialized payload.
            this.header = new PostHeader(header);
            this.body = data;
        }
    }

    /// <summary>
    /// 传递数据格式
    /// </summary>
    [Serializable]
    internal class PostData
    {
        /// <summary>
        /// 发送请求的验证头
        /// </summary>
        public PostHeader header { get; private set; }

        /// <summary>
        /// 要传的数据实体类泛型
        /// </summary>
        public object body { get; set; }

        /// <summary>
        /// 得到请求需要的数据
        /// </summary>
        /// <returns></returns>
        public string Data()
        {
            return MyJson.SerializeObjectIgnoreNull(this, "");
        }


        /// <summary>
        /// 构造函数：用验证对象生成请求头
        /// </summary>
        /// <param name="header">验证对象</param>
        public PostData(AuthHeader header)
        {
            // Body stays null until it is set, and nothing is serialized for it until then.
            this.header = new PostHeader(header);
        }
    }
}
