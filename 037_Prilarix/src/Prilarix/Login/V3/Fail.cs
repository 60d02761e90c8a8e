/*
 * Describes one error as a numeric code, a message taken from the string table, an optional Id and
 * a position. The position indexes into the data collection the caller sent, so the failing
 * element can be recovered. The static presets cover common codes from 0 down to -6. They are
 * shared instances with public setters, so changing one alters it for every caller. The GetItem
 * overloads map Postion back to an element, returning default(T) instead of throwing when it
 * cannot be used.
 */
#pragma warning disable CS0108

namespace Prilarix.Login.V3
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 错误代码 报错
    /// </summary>
    [Serializable]
    public class Fail
    {
        /// <summary>
        /// 验证的Fail
        /// </summary>
        public static readonly Fail Success = new Fail { Code = 0, Message = Strings.StringLookup.GetString(98) };

        /// <summary>
        /// 系统错误
        /// </summary>
        public static readonly Fail SystemFail = new Fail { Code = -1, Message = Strings.StringLookup.GetString(106) };

        /// <summary>
        /// 授权失败 Code = -2
        /// </summary>
        public static readonly Fail AuthTokenFail = new Fail { Code = -2, Message = Strings.StringLookup.GetString(118) };

        /// <summary>
        /// 未传入有效的值 Code = -3
        /// </summary>
        public static readonly Fail DataIsEmpty = new Fail { Code = -3, Message = Strings.StringLookup.GetString(180) };

        /// <summary>
        /// 有不符合规则的参数，请参考接口文档  Code = -4
        /// </summary>
        public static readonly Fail DataIsIllegal = new Fail { Code = -4, Message = Strings.StringLookup.GetString(214) };

        /// <summary>
        /// 处理逻辑时产生的异常. Code = -5
        /// </summary>
        public static readonly Fail WebException = new Fail { Code = -5, Message = Strings.StringLookup.GetString(264) };

        /// <summary>
        /// 账户ID不合法 Code = -6
        /// </summary>
        public static readonly Fail AccIdIllegal = new Fail { Code = -6, Message = Strings.StringLookup.GetString(280) };

        private long? _Id;

        private long _Code;

        private string _Message;

        /// <summary>
        /// Backs Postion; defaults to 0, which points at the first element of the caller's
        /// collection.
        /// </summary>
        private int _Position;

        public long? Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Id;
     [MethodImpl(MethodImplOptions.NoInlining)]
        set              => _Id =value;
        }

        /// <summary>
        /// 错误代码. 等于0时表示成功
        /// </summary>
        public long Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Code;
     [MethodImpl(MethodImplOptions.NoInlining)]
        set              => _Code =value;
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Message;
     [MethodImpl(MethodImplOptions.NoInlining)]
        set              => _Message =value;
        }

        /// <summary>
        /// 返回给前台的位置
        /// </summary>
        public int Postion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Position;
     [MethodImpl(MethodImplOptions.NoInlining)]
        set              => _Position =value;
        }

        /// <summary>
        /// 从指定的数据集合中获取错误项的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetItem<T>(T[] datas)
        {
            // Rejects null, empty, too-large or negative positions; e.g. Postion 2 with Length 3
            // passes (2 <= 2), but with Length 2 it fails.
            if (datas == null || datas.Length == 0 || !(Postion <= datas.Length - 1) || Postion < 0)
            {
                // Yields null for reference types and zero for value types, so a miss cannot be
                // told from a stored default value.
                return default(T);
            }

            return datas[Postion];
        }

        /// <summary>
        /// 从指定的数据集合中获取错误项的数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetItem<T>(List<T> datas)
        {
            // Applies the same bounds rule as the array overload, using Count in place of Length.
            if (datas == null || !(datas.Count > 0) || !(Postion <= datas.Count - 1) || Postion < 0)
            {
                return default(T);
            }

            return datas[Postion];
        }
    }
}
#pragma warning restore CS0108
