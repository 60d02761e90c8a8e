/*
 * Carries the outcome of a call as a status, numeric code, message and failure records, and
 * Return<T> adds one payload of type T. Its constructors and conversion methods copy those four
 * outcome fields from one shape to another: untyped to typed, typed to Return<object> and back,
 * and single payload to ReturnArray. Each copy assigns the same Fails array reference rather than
 * cloning it, so every converted result shares its failure records with the source.
 */
using System;
 
namespace QuaveNor
{
    /// <summary>
    /// 响应数据
    /// </summary>
	[Serializable]
	public partial class Return
	{
        /// <summary>
        /// 调用状态
        /// </summary>
        public EStatus Status { get; set; }
        /// <summary>
        /// 状态代码
        /// </summary>
        public long Code { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 失败记录
        /// </summary>
        public Fail[] Fails { get; set; }
	}
    /// <summary>
    /// 响应数据
    /// </summary>
    [Serializable]
    public partial class Return<T> : Return where T: class,new()
    {
        /// <summary>
        /// 返回数据体
        /// </summary>
        public T Data { get; set; }
        /// <summary>
        /// 从Result对象拷贝
        /// </summary>
        /// <param name="data"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Return(Return data)
        {
            // A null source leaves every property at its default: Status at the enum's zero value,
            // Code 0, Message and Fails null.
            if (data != null)
            {
                this.Status = data.Status;                
                this.Code = data.Code;
                this.Message = data.Message;
                // Only the reference is copied, so changes to elements of Fails are seen through
                // both objects.
                this.Fails = data.Fails;
            }
        }
        /// <summary>
        /// 从通用Result拷贝
        /// </summary>
        /// <param name="data"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Return(Return<object> data)
        {
            // A null source leaves Data null along with the other defaults, the same as the
            // parameterless constructor.
            if (data != null)
            {
                this.Status = data.Status;
                this.Code = data.Code;
                this.Message = data.Message;
                this.Fails = data.Fails;
                // An explicit cast that throws InvalidCastException when the payload is not a T; a
                // null payload passes through as null. This reverses the implicit widening to
                // Return<object> below.
                this.Data = (T)data.Data;
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Return()
        {
        }
        /// <summary>
        /// 返回数据抽象
        /// </summary>
        /// <param name="result"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator Return<object>(Return<T> result)
        {
            // Data is stored as an object reference, not copied, and can be recovered through the
            // Return<object> constructor above.
            return new Return<object>()
            {
                Status = result.Status,
                Code = result.Code,
                Data = result.Data,
                Message = result.Message,
                Fails = result.Fails
            };
        }
        /// <summary>
        /// 返回数据抽象
        /// </summary>
        /// <param name="result"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator ReturnArray<T>(Return<T> result)
        {
            // Datas is never null after this conversion: a null Data gives a zero-length array and
            // a non-null Data gives a one-element array, so a result holding x becomes Datas = { x
            // }.
            T[] d = new T[0];
            if (result.Data != null)
            {
                d = new T[] { result.Data };
            }
            return new ReturnArray<T>()
            {
                Status = result.Status,
                Code = result.Code,
                Datas = d,
                Message = result.Message,
                Fails = result.Fails
            };
        }
        /// <summary>
        /// 转换返回类型
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Return<T1> ToReturn<T1>() where T1 : class, new()
        {
            // Only the outcome fields carry over and Data is left null, which suits passing on a
            // failure without a payload.
            return new Return<T1>()
            {
                Status = this.Status,
                Code = this.Code,
                Message = this.Message,
                Fails = this.Fails
            };
        }
        /// <summary>
        /// 转换返回类型
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Return<T1> ToReturn<T1>(Func<T, T1> funcConver) where T1 : class, new()
        {
            // Because T1 is constrained to class, default(T1) is null. The converter is skipped
            // when either Data or the converter is null, so Data then stays null without an
            // exception.
            T1 data = default(T1);
            if (this.Data != null && funcConver != null)
            {
                data = funcConver(this.Data);
            }
            return new Return<T1>()
            {
                Status = this.Status,
                Code = this.Code,
                Message = this.Message,
                Fails = this.Fails,
                Data = data
            };
        }
        /// <summary>
        /// 转换返回类型
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReturnArray<T1> ToReturnArray<T1>() where T1 : class, new()
        {
            // Datas is not assigned here, so it keeps whatever default ReturnArray gives it.
            return new ReturnArray<T1>()
            {
                Status = Status,
                Code = Code,
                Message = Message,
                Fails = Fails
            };
        }
        /// <summary>
        /// 转换返回类型
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReturnArray<T1> ToReturnArray<T1>(Func<T, T1[]> funcConver) where T1 : class, new()
        {
            // Unlike the implicit conversion to ReturnArray<T>, Datas stays null rather than empty
            // when Data or the converter is null. Whatever array the converter returns, including
            // null, is stored as it is.
            T1[] datas = null;
            if (this.Data != null && funcConver != null)
            {
                datas = funcConver(this.Data);
            }
            return new ReturnArray<T1>()
            {
                Status = Status,
                Code = Code,
                Message = Message,
                Fails = Fails,
                Datas = datas
            };
        }
    }
}
