/*
 * Describes one error in a response as an API error code, a message and a position, each held in a
 * private field behind a get/set property, with the class marked serializable.
 */
using System;

namespace Prilarix.Login.V3.Baidu.Api
{
    /// <summary>
    /// 失败
    /// </summary>
    [Serializable()]
    public class ResultFailure
    {
        /// <summary>
        /// code，此为请求API的错误码
        /// </summary>
        private long _code;
        /// <summary>
        /// message，此为请求API的描述
        /// </summary>
        private string _message;
        /// <summary>
        /// 错误位置
        /// </summary>
        private string _position;

        /// <summary>
        /// Code is a long and is stored exactly as given.
        /// </summary>
        public long code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        /// <summary>
        /// Result.SetHeader fills only code and message, so position stays null on failures it
        /// creates.
        /// </summary>
        public string position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }
    }
}
