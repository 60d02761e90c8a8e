using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Prilarix.Common;

namespace QuaveNor.Kuaishou
{
    ///<summary>
    ///查询结果
    ///</summary>
    public class Result<T> where T : class, new()
    {
        /// <summary>
        /// code 值正常返回时code 值为0；当返回异常情况时错误码 code 值不为 0。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultStatus GetResultStatus()
        {
            // Starts at Fail so that any code other than 0, including negative values, counts as
            // failure.
            ResultStatus __ResultStatus = ResultStatus.Fail;
            if (this.code == 0)
            {
                __ResultStatus = ResultStatus.Success;
            }
            return __ResultStatus;
        }
        /// <summary>
        /// 结果状态
        /// </summary>
        public ResultStatus status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// 错误码。
        /// 如果为0，此错误码为0是成功的消息。
        /// </summary>
        public Int64 code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 标记的错误信息，如果Fail，此错误信息为错误原因；如果Success，此值可写可不写
        /// </summary>
        public string message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 查询返回信息结构体
        /// </summary>
        public T data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// 分页信息
        /// </summary>
        public APIWeb.pageInfo pageInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The common result the feed client (003) reads: code 0 is success, any other code a failure
        /// carrying the platform's code and message.
        /// </summary>
        public static explicit operator Return<T>(Result<T> result)
        {
            if (result == null) return new Return<T> { Status = EStatus.Fail };
            return new Return<T>
            {
                Status = result.code == 0 ? EStatus.Success : EStatus.Fail,
                Code = result.code,
                Message = result.message,
                Data = result.data,
            };
        }

    }
}
