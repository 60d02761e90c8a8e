/*
 * Data shapes for API responses: Result<T> carries the status, quota figures, failure items and a
 * typed body, and the middle classes pair a failure list with either an affected count or affected
 * ids. MyDateFormatter is a format provider that rewrites date text for the codes A and B.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace QuaveNor.QH360
{
    [Serializable]
    public class FailureItem
    {
        /// <summary>
        /// id is nullable, so a failure item can arrive without one.
        /// </summary>
        public long? id { get; set; }
        public long code { get; set; }
        public string fleave { get; set; }
        public string desc { get; set; }
    }

    [Serializable]
    public class APIFailures
    {
        public FailureItem[] failures { get; set; }
    }

    public class MiddleFailureBase
    {
        /// <summary>
        /// 失败列表
        /// </summary>
        public FailureItem[] failures { get; set; }
    }
    /// <summary>
    /// 中间类,获取失败接口(id)
    /// </summary>
    public class MiddleFailureAffCount : MiddleFailureBase
    {
        /// <summary>
        /// Here affectedRecords is a count; in MiddleFailureAffIds the same name holds an array of
        /// ids.
        /// </summary>
        public int affectedRecords { get; set; }
    }
    /// <summary>
    /// 中间类,失败ids(int)
    /// </summary>
    public class MiddleFailureAffIds : MiddleFailureBase
    {
        public long[]  affectedRecords { get; set; }
    }


    public class MyDateFormatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Returning itself only for ICustomFormatter makes string.Format with this provider send
        /// each placeholder to Format.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            return null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // arg must be non-null; its text comes back unchanged when it does not parse as a
            // date, or when the format is empty or is neither A nor B.
            string dateStr = arg.ToString();
            DateTime dt;
            if (DateTime.TryParse(dateStr, out dt))
            {
                if (!String.IsNullOrEmpty(format))
                {
                    // Codes are case-insensitive: A gives the culture's short time, such as 13:05,
                    // and B gives an offset such as +08:00, taken from the local zone when the
                    // parsed text has none.
                    switch (format.ToUpper())
                    {
                        case "A":
                            dateStr = dt.ToString("t");
                            break;
                        case "B":
                            dateStr = dt.ToString("zzz");
                            break;
                        default:
                            break;
                    }
                }
            }
            return dateStr;
        }
    }

    /// <summary>
    /// resul类,返回接口成功的类
    /// </summary>
    public class ResHeader
    {
        // 摘要: 接口成功response_success, 正数则表示错误码, 全局错误+模块错误, 0le;return_code
        public int resultCode { get; set; }
        // 摘要: 6码请求频次控制, 每万次请求扣1, 当此值给0时, 则请求不再扣费
        public int quotaCost { get; set; }
        // 摘要: 对应还剩余
        public int quotaRemain { get; set; }
        // 摘要: 失败回调列表
        public List<FailureItem> failures { get; set; }
    }

    /// <summary>
    /// T must be a class with a parameterless constructor, the same rule ResultData&lt;T&gt; keeps
    /// for its items.
    /// </summary>
    public class Result<T> where T : class, new()
    {
        /// <summary>
        /// 接口成功<code>response_success</code>, 正数则表示错误码, 全局错误+模块错误, <code>0le;return_code</code>
        /// </summary>
        public int resultCode { get; set; }

        /// <summary>
        /// 6码请求频次控制,每万次请求扣1，当此值给0时，则请求不再扣费
        /// </summary>
        public int quotaCost { get; set; }

        /// <summary>
        /// 对应还剩余
        /// </summary>
        public int quotaRemain { get; set; }


        /// <summary>
        /// 失败回调列表
        /// </summary>
        public FailureItem[] failures { get; set; }
        // 摘要: 状态值, OK 或 ERROR
        public ResultStatus status { get; set; }
        // 摘要: 数据
        public T body { get; set; }
    }


    public class ResultData<T> where T : class, new()
    {
        public List<T> data { get; set; }
        
    }

}
