/*
 * Holds the header of a response: status, description, quota figures, operation count, operation
 * time and failures. Each value sits in a private field behind a property with no checks, so it is
 * stored exactly as given. Result.SetHeader writes status, Description and failures. The quota and
 * operation fields keep their defaults of 0 until they are assigned.
 */
using System;

namespace Prilarix.Login.V3.Baidu.Api
{
    /// <summary>
    /// 头
    /// </summary>
    [Serializable()]
    public class ResultHeader
    {
        /// <summary>
        /// 状态
        /// </summary>
        private ResultStatus _status;
        /// <summary>
        /// 描述
        /// </summary>
        private string _description;
        /// <summary>
        /// 余量
        /// </summary>
        private double _remainingQuota;
        private double _quota;
        /// <summary>
        /// 请求行数，指的是请求的关键词的个数
        /// </summary>
        private int _operationCount;
        /// <summary>
        /// 请求时间
        /// </summary>
        private int _operationTime;
        /// <summary>
        /// 失败信息
        /// </summary>
        private ResultFailure[] _failures;
        /// <summary>
        /// 状态
        /// </summary>
        public ResultStatus status
        {
            // Until it is assigned, status holds the ResultStatus value 0.
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        /// <summary>
        ///描述
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        /// <summary>
        /// 余量
        /// </summary>
        public double RemainingQuota
        {
            get
            {
                return _remainingQuota;
            }
            set
            {
                _remainingQuota = value;
            }
        }
        /// <summary>
        /// Quota and RemainingQuota are separate values, and neither is derived from the other.
        /// </summary>
        public double quota
        {
            get
            {
                return _quota;
            }
            set
            {
                _quota = value;
            }
        }
        /// <summary>
        /// 请求行数，指的是请求的关键词的个数
        /// </summary>
        public int OperationCount
        {
            // Per the field comment, this counts the keywords in the request, and it starts at 0.
            get
            {
                return _operationCount;
            }
            set
            {
                _operationCount = value;
            }
        }
        /// <summary>
        /// 请求时间
        /// </summary>
        public int oprtime
        {
            // The property is named oprtime, and it reads and writes the _operationTime field.
            get
            {
                return _operationTime;
            }
            set
            {
                _operationTime = value;
            }
        }
        /// <summary>
        /// 失败信息
        /// </summary>
        public ResultFailure[] failures
        {
            get
            {
                return _failures;
            }
            // The setter accepts null, and SetHeader overwrites whatever was here with a
            // one-element array.
            set
            {
                _failures = value;
            }
        }
    }
}
