#pragma warning disable CS0108

namespace Prilarix.Login.V3
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// API 所有调用的返回值（数组型）（PDA 扫描单）
    /// </summary>
    /// <typeparam name="T">泛型 =   data|fails</typeparam>
    [Serializable]
    public class ReturnArray<T> : Return
        where T : class, new()
    {
        private T[] dr;

        /// <summary>
        /// ws 转型的时候使用 (泛型的类，转别的类型 可能会出异常的被过滤掉。)    必须用法
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray(ReturnArray<object> data)
        {
            // A null source leaves every member at its default.
            if (data != null)
            {
                Code = data.Code;
                Fails = data.Fails;
                Status = data.Status;

                if (data.Datas != null)
                {
                    // Each item is cast to T. The first item that is not a T makes the cast throw,
                    // so no partial array is stored.
                    Datas = data.Datas.Select(c => (T)c).ToArray();
                }
            }
        }

        /// <summary>
        /// ws 转型的时候使用 (泛型的类，转别的类型 可能会出异常的被过滤掉。)    必须用法
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray(Return<T> data)
        {
            if (data != null)
            {
                Code = data.Code;

                // Any status other than Success becomes a single Fail holding the source Code and
                // Message. On success these constructors assign no Fails.
                if (data.Status != EStatus.Success)
                {
                    Fails = new Fail[] { new Fail { Code = data.Code, Message = data.Message } };
                }

                Status = data.Status;

                if (data.Data != null)
                {
                    // A single Data becomes a one-element array. A null Data leaves Datas
                    // unassigned.
                    Datas = new T[] { data.Data };
                }
            }
        }

        /// <summary>
        /// ws 转型的时候使用 (泛型的类，转别的类型 可能会出异常的被过滤掉。)    必须用法
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray(Return data)
        {
            if (data != null)
            {
                Code = data.Code;

                if (data.Status != EStatus.Success)
                {
                    Fails = new Fail[] { new Fail { Code = data.Code, Message = data.Message } };
                }

                Status = data.Status;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray()
        {
            // Starts with an empty Fails array, so callers can enumerate failures without a null
            // check.
            this.Fails = new Fail[0];
        }

        /// <summary>
        /// 返回的List
        /// </summary>
        public T[] Datas
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => dr;
     [MethodImpl(MethodImplOptions.NoInlining)]
        set              => dr =value;
        }

        /// <summary>
        /// 二次封装  返回当前的Return 数据类型
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="funcConver"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<T1> ToReturnArray<T1>(Func<T, T1> funcConver)
            where T1 : class, new()
        {
            // Starts empty so the converted result never has null Datas, even when the source has
            // none.
            var list = new T1[0];

            if (Datas != null)
            {
                list = new T1[Datas.Length];
                for (int i = 0; i < Datas.Length; i++)
                {
                    // Items keep their positions, so a Fail's Postion still points at the matching
                    // converted item.
                    list[i] = funcConver(Datas[i]);
                }
            }

            return new ReturnArray<T1>()
            {
                Status = this.Status,
                Code = this.Code,
                Message = this.Message,
                Fails = Fails,
                Datas = list
            };
        }
    }
}
#pragma warning restore CS0108
