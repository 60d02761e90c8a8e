// Written from its callers (the platform API clients and the login's signed requests): the name/value pairs
// of a URL query, kept in the order they are added and written out URL-encoded.
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.Common
{
    /// <summary>
    /// URL 查询参数：按添加顺序保存，ToQueryString 输出 name=value&amp;name=value（值做 URL 编码）
    /// </summary>
    public class UrlQuerys : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _items = new List<KeyValuePair<string, object>>();

        public int Count { get { return _items.Count; } }

        /// <summary>
        /// 读取或设置参数：设置已有名称时替换其值，否则添加到末尾
        /// </summary>
        public object this[string name]
        {
            get
            {
                int i = IndexOf(name);
                return i < 0 ? null : _items[i].Value;
            }
            set
            {
                int i = IndexOf(name);
                if (i < 0)
                {
                    _items.Add(new KeyValuePair<string, object>(name, value));
                }
                else
                {
                    _items[i] = new KeyValuePair<string, object>(name, value);
                }
            }
        }

        /// <summary>
        /// 添加参数（同名参数替换其值）
        /// </summary>
        public void Add(string name, object value)
        {
            this[name] = value;
        }

        /// <summary>
        /// 输出查询串：aPrefix + name=value&amp;...；null 值输出为空
        /// </summary>
        public string ToQueryString(string aPrefix = "")
        {
            var sb = new StringBuilder(aPrefix ?? "");
            for (int i = 0; i < _items.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append('&');
                }
                sb.Append(Uri.EscapeDataString(_items[i].Key));
                sb.Append('=');
                sb.Append(Uri.EscapeDataString(ToText(_items[i].Value)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The pairs in order; also what lets callers fill a query with a collection initializer
        /// ({ { "page", 1 }, ... }, through Add).
        /// </summary>
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return ToQueryString();
        }

        private int IndexOf(string name)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i].Key == name)
                {
                    return i;
                }
            }
            return -1;
        }

        private static string ToText(object value)
        {
            if (value == null)
            {
                return "";
            }
            if (value is bool b)
            {
                return b ? "true" : "false";
            }
            if (value is IFormattable f)
            {
                return f.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            }
            return value.ToString();
        }
    }
}
