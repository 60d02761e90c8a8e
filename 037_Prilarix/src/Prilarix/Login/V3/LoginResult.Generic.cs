/*
 * Defines serializable result wrappers: a login result that carries a typed body, an account entry
 * for switching accounts, and an API return envelope made of Status, Code, Message and Fails.
 * Return<T> adds a typed Data payload and can be turned into other shapes. It converts implicitly
 * to Return<object> and to ReturnArray<T>, and explicitly to Return or ReturnArray of another
 * element type. Each conversion copies the envelope fields and then either drops the payload or
 * maps it.
 */
using System;

namespace Prilarix.Login.V3
{
    [Serializable]
    public class LoginResult<T> : LoginResult where T : class, new()
    {
        public T body { get; set; }

        public LoginResult()
        {
            // A new result starts with status None and no body, so callers must set both after
            // construction.
            status = ELoginStatus.None;
            body = null;
        }
    }

    /// <summary>
    /// 切换账号
    /// </summary>
    [Serializable]
    public class ChildrenAccountItem
    {
        /// <summary>
        /// 账号Id
        /// </summary>
        public long AccountId { get; set; }
        
        /// <summary>
        /// 账号名称
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 登录成功token
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// 附加数据
        /// </summary>
        public object Tag { get; set; }
    }

    /// <summary>
    /// 接口请求返回值
    /// </summary>
    [Serializable]
    public class Return
    {
        /// <summary>
        /// 枚举值
        /// </summary>
        public EStatus Status { get; set; }

        /// <summary>
        /// 错误号，不同的Status下的code代表意思也不同，只有成功Status下的code有意义，可以让前端通过该code识别用户操作。
        /// </summary>
        public Int64 Code { get; set; }

        /// <summary>
        /// 接口异常的定义
        /// </summary>
        public String Message { get; set; }

        /// <summary>
        /// 这是一个数组，包含了异常原因的详细描述
        /// </summary>
        public Fail[] Fails { get; set; }

        public Return()
        {

        }
    }

    /// <summary>
    /// 接口请求返回值
    /// </summary>
    [Serializable]
    public class Return<T> : Return where T : class, new()
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public T Data { get; set; }

        public Return()
        {

        }

        /// <summary>
        /// Copies only Status, Code and Data from the object-typed result, so Message and Fails
        /// stay null. The cast throws InvalidCastException when Data holds a non-null object that
        /// is not a T. A null argument leaves every member at its default.
        /// </summary>
        public Return(Return<object> data)
        {
            if (data != null)
            {
                this.Status = data.Status;
                this.Code = data.Code;
                this.Data = (T)data.Data;
            }
        }

        /// <summary>
        /// 由Return<T>转成Return<object>
        /// </summary>
        public static implicit operator Return<object>(Return<T> result)
        {

            // Copies all five members. Data is copied as a reference, so both results share the
            // same payload object.
            var returnNew = new Return<object>()
            {
                Status = result.Status,
                Code = result.Code,
                Data = result.Data,
                Message = result.Message,
                Fails = result.Fails
            };

            return returnNew;
        }

        /// <summary>
        /// 由Return<T>转成ReturnArray<T>
        /// </summary>
        public static implicit operator ReturnArray<T>(Return<T> result)
        {
            // Wraps the single payload in an array. A null Data gives a zero-length array, and a
            // non-null Data gives a one-element array, so Datas is never null here.
            var datas = new T[0];

            if (result.Data != null)
            {
                datas = new T[] { result.Data };

            }
            var returnNew = new ReturnArray<T>()
            {
                Status = result.Status,
                Code = result.Code,
                Datas = datas,
                Message = result.Message,
                Fails = result.Fails
            };

            return returnNew;
        }

        /// <summary>
        /// 转成Return，指定类型转换
        /// </summary>
        public Return<T1> ToReturn<T1>() where T1 : class, new()
        {
            // Data is not carried over, because T and T1 need not be related, so the new result's
            // Data stays null and only the envelope fields are copied.
            return new Return<T1>()
            {
                Status = this.Status,
                Code = this.Code,
                Message = this.Message,
                Fails = this.Fails,
            };
        }
        /// <summary>
        /// 转成Return，指定类型转换以及转换方法
        /// </summary>
        public Return<T1> ToReturn<T1>(Func<T, T1> funcConver) where T1 : class, new()
        {
            // The converter runs only when both Data and the converter are non-null. Otherwise
            // Data stays null, but the status fields are still copied.
            T1 t1 = default(T1);
            if (this.Data != null && funcConver != null)
            {
                t1 = funcConver(this.Data);
            }

            return new Return<T1>()
            {
                Status = this.Status,
                Code = this.Code,
                Message = this.Message,
                Fails = this.Fails,
                Data = t1
            };
        }


        /// <summary>
        /// 转成ReturnArray，指定类型转换
        /// </summary>
        public ReturnArray<T1> ToReturnArray<T1>() where T1 : class, new()
        {
            // Datas is left unset (null), and only the envelope fields are copied.
            return new ReturnArray<T1>()
            {
                Status = this.Status,
                Code = this.Code,
                Message = this.Message,
                Fails = this.Fails,
            };
        }
        /// <summary>
        /// 转成ReturnArray，指定类型转换以及转换方法
        /// </summary>
        public ReturnArray<T1> ToReturnArray<T1>(Func<T, T1[]> funcConver) where T1 : class, new()
        {
            // When Data or the converter is null, Datas stays null rather than empty. This differs
            // from the implicit ReturnArray conversion, which yields a zero-length array.
            T1[] t1 = null;

            if (this.Data != null && funcConver != null)
            {
                t1 = funcConver(this.Data);
            }

            return new ReturnArray<T1>()
            {
                Status = this.Status,
                Code = this.Code,
                Message = this.Message,
                Fails = this.Fails,
                Datas = t1
            };
        }
    }
}
