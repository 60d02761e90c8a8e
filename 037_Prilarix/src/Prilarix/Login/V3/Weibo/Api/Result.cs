/*
 * Wraps one response as code, message, data of type T and request_id. An implicit conversion turns
 * it into a Return<T> by copying code, message and data and deriving Status from code. A Result<T>
 * can therefore be returned or assigned wherever a Return<T> is expected.
 */
namespace Prilarix.Login.V3.Weibo.Api
{
    public class Result<T> where T : class, new()
    {
        /// <summary>
        /// Being implicit, it runs on a plain assignment to a Return&lt;T&gt; with no cast written;
        /// a null result throws NullReferenceException at the first read of result.code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator Return<T>(Result<T> result)
        {
            EStatus status = EStatus.Success;
            if (Fail.AuthTokenFail.Code == result.code)
            {
                status = EStatus.AuthFail;
            }

            // Every branch of the switch assigns status, so the returned Status follows code
            // alone: 0 gives Success, 10000 gives AuthFail, and any other value, such as 500 or
            // -1, gives Fail.
            switch (result.code)
            {
                case 0:
                    status = EStatus.Success;
                    break;
                case 10000:
                    status = EStatus.AuthFail;
                    break;
                default:
                    status = EStatus.Fail;
                    break;
            }

            // Data is passed on as the same reference, since T is a class, so changes made through
            // the Return<T> are seen through the Result<T> too; request_id is not carried over.
            return new Return<T>
            {
                Code = result.code,
                Message = result.message,
                Data = result.data,
                Status = status
            };
        }

        public long code
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._code;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._code = value;
            }
        }

        public string message
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._message;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._message = value;
            }
        }

        /// <summary>
        /// Null until set; T's new() constraint is not used here to build a default instance.
        /// </summary>
        public T data
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._data;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._data = value;
            }
        }

        /// <summary>
        /// Kept only on the Result&lt;T&gt;; the conversion to Return&lt;T&gt; drops it.
        /// </summary>
        public string request_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._requestId;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._requestId = value;
            }
        }

        /// <summary>
        /// Sets nothing, so code is 0 and message, data and request_id are null; converting such an
        /// instance yields Status Success.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result()
        {
        }

        private long _code;

        private string _message;

        private T _data;

        private string _requestId;
    }
}
