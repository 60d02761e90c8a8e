using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace QuaveNor.QH360
{
    /// <summary>
    /// POST请求主体内容
    /// </summary>
    [Serializable]
    class PostData<T> where T:class,new()
    {
        /// <summary>
        /// 请求的主体内容
        /// </summary>
        private T _body;
        /// <summary>
        /// URL参数
        /// </summary>
        private List<APIHttpParameter> _paras;
        /// <summary>
        /// Default and list-only constructors always create a fresh body, so body is non-null
        /// unless set to null later.
        /// </summary>
        public PostData()
        {
            this.body = new T();
        }
        public PostData(List<APIHttpParameter> paraList)
        {
            this.body = new T();
            this.paras = paraList;
        }
        public PostData(T data, List<APIHttpParameter> paraList)
        {
            this.body = data;
            this.paras = paraList;
        }
        public T body { get => _body; set => _body = value; }
        public List<APIHttpParameter> paras { get => _paras; set => _paras = value; }
        /// <summary>
        /// Builds a JSON object string from paras only; body is not included. Each value is
        /// UTF-8 URL-encoded, so "a b" becomes "a+b".
        /// </summary>
        public string Data()
        {
            string body = "{";
            // With null or empty paras the result is just "{}".
            if (this.paras != null && this.paras.Count > 0)
            {
                foreach (APIHttpParameter item in this.paras)
                {
                    string key = item.Name;

                    object value = item.Value;
                    string formatValue = "";
                    // A null value gives an empty string after the key rather than skipping the
                    // parameter.
                    if (value != null)
                    {
                        formatValue = value.ToString();
                        formatValue = HttpUtility.UrlEncode(formatValue, Encoding.UTF8);
                    }

                    body += (body.Length > 1 ? "," : "") + "\"" + key + "\":\"" + formatValue + "\"";
                }
            }

            return body + "}";
        }
    }
}
