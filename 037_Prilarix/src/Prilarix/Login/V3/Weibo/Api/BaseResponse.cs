/*
 * Carries three fields that a response holds: a numeric code, a message text and a trace id, each
 * a plain get/set over a private field. PageResponse<T> derives from it, so every page also
 * carries these three. Nothing here reads code to decide success or failure; that is left to
 * callers.
 */
namespace Prilarix.Login.V3.Weibo.Api
{
    public class BaseResponse
    {
        /// <summary>
        /// A long with no value treated as special in this class; it stays 0 until set.
        /// </summary>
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
        /// Held as text and never parsed or checked.
        /// </summary>
        public string trace_id
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._traceId;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._traceId = value;
            }
        }

        /// <summary>
        /// Leaves code at 0 and both strings null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BaseResponse()
        {
        }

        private long _code;

        private string _message;

        private string _traceId;
    }
}
