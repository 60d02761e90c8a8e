/*
 * Converts non-negative long values to short strings over a custom 62-character digit table, and
 * back again, in base 36 (the first 36 table entries) or base 62 (all of them). ToBase and
 * FromBase do the positional conversion, and decoding relies on a dictionary that the static
 * constructor builds once to map each character back to its digit value. The key generators join
 * an optional prefix, the encoded DateTime.Now ticks and a per-tick sequence number.
 * NextTicksAndSequence issues the tick and sequence pair under one lock shared by the base-36 and
 * base-62 variants, so both draw from the same counter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Common
{
    /// <summary>
    /// 唯一Key生成类
    /// </summary>
    public class UniqueKey
    {
        /// <summary>
        /// Holds the tick value of the most recent key, which the next reading is compared with to
        /// decide whether the sequence continues or restarts; it is read and written only inside
        /// the lock on keyLock.
        /// </summary>
        private static long lastTicks = 0L;

        /// <summary>
        /// Counts the keys already issued within lastTicks and goes back to 1 on each new tick.
        /// </summary>
        private static int sequence = 1;

        private static readonly object keyLock = new object();

        /// <summary>
        /// Maps each character back to its index in chars; the static constructor fills it, and
        /// decoding depends on it.
        /// </summary>
        private static readonly Dictionary<char, short> charIndex = new Dictionary<char, short>();

        /// <summary>
        /// Index n holds the character for digit value n, so 'a' is zero, 'b' is one and '0' is
        /// two; base 36 uses only indices 0 to 35, which end at 'z'.
        /// </summary>
        private static readonly char[] chars = new char[]
        {
            'a',
            'b',
            '0',
            'c',
            'd',
            'e',
            '1',
            'f',
            '2',
            'g',
            'h',
            '3',
            'i',
            'j',
            '4',
            'k',
            'l',
            '5',
            'm',
            'n',
            '6',
            'o',
            'p',
            'q',
            'r',
            '7',
            's',
            't',
            'u',
            '8',
            'v',
            'w',
            'x',
            '9',
            'y',
            'z',
            'A',
            'B',
            'C',
            'D',
            'E',
            'F',
            'G',
            'H',
            'I',
            'J',
            'K',
            'L',
            'M',
            'N',
            'O',
            'P',
            'Q',
            'R',
            'S',
            'T',
            'U',
            'V',
            'W',
            'X',
            'Y',
            'Z'
        };

        /// <summary>
        /// 静态构造,建立字符对照表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static UniqueKey()
        {
            //建立字符对照表
            for (short i = 0; i < chars.Length; i++)
            {
                // Field initializers run before this body, so chars is already filled; each
                // character appears once, so no index is overwritten.
                charIndex[chars[i]] = i;
            }
        }

        /// <summary>
        /// 根据key返回相应值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static short GetCharValue(char value)
        {
            // An unknown character makes the dictionary indexer throw KeyNotFoundException.
            return charIndex[value];
        }

        /// <summary>
        /// 将数值转化为指定进制的字符串
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string ToBase(long value, int type)
        {
            // 用来保存结果字符串
            string result = string.Empty;
            // Each pass takes off the lowest digit and puts it in front; for 75 in base 36, 75 %
            // 36 = 3 gives 'c', and 75 / 36 = 2 ends the loop.
            for (; value >= type; value = value / type)
            {
                result = result.Insert(0, chars[value % type].ToString());
            }
            // What is left is below the base and becomes the leading digit, so 2 adds '0' and 75
            // yields "0c"; zero yields "a".
            result = result.Insert(0, chars[(value)].ToString());
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static long FromBase(string value, int type)
        {
            // Null or empty input returns -1 instead of throwing.
            if (string.IsNullOrEmpty(value))
            {
                return -1;
            }
            long rSult = 0;
            // Each digit except the last is added and the sum is then multiplied by the base; for
            // "0c", '0' gives (0 + 2) * 36 = 72.
            for (var i = 0; i < value.Length - 1; i++)
            {
                // 获取每个字符对应的数值,按进制累加转化为10进制数
                rSult = (rSult + GetCharValue(value[i])) * type;
            }

            // The last digit is added without multiplying, so "0c" ends at 72 + 3 = 75.
            rSult = rSult + GetCharValue(value[value.Length - 1]);
            return rSult;
        }

        /// <summary>
        /// 将数值转化为36进制字符串
        /// </summary>
        /// <param name="value">待转换数值</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Coding(long value)
        {
            return ToBase(value, 36);
        }

        /// <summary>
        /// 将数值转化为36进制字符串
        /// </summary>
        /// <param name="value">待转换数值</param>
        /// <param name="lenght">要求返回的最小长度</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Coding(long value, int lenght)
        {
            string rSult = Coding(value);
            // Padding with chars[0], the zero digit, leaves the decoded value unchanged, so
            // Coding(75, 4) gives "aa0c"; a length at or below the natural length returns the
            // plain encoding.
            while(rSult.Length < lenght)
            {
                rSult = rSult.Insert(0, chars[0].ToString());
            }
            return rSult;
        }

        /// <summary>
        /// 将36进制的字符串转为数值
        /// </summary>
        /// <param name="value">需要转成数值的字符串</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long Decoding(string value)
        {
            return FromBase(value, 36);
        }

        /// <summary>
        /// 获取唯一时标
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTicks()
        {
            // Encodes the tick count directly, without the lock or sequence, so calls within one
            // tick return the same string.
            return Coding(DateTime.Now.Ticks);
        }

        /// <summary>
        /// 获取36进制唯一键 默认不带前缀
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUniqueKey()
        {
            return GetUniqueKey(string.Empty);
        }

        /// <summary>
        /// 获取36进制唯一键
        /// </summary>
        /// <param name="prefix">前缀</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUniqueKey(string prefix)
        {
            long ticks;
            int seq;
            // Tick and sequence come from one locked read, so keys made in the same tick differ in
            // their trailing sequence digits.
            NextTicksAndSequence(out ticks, out seq);
            // The sequence is appended without padding, so the first key of a tick ends in "b",
            // the digit for 1; a null prefix concatenates as empty.
            return prefix + Coding(ticks) + Coding(seq);
        }

        /// <summary>
        /// Reads the current ticks and the per-tick sequence number for both key formats. The check
        /// of lastTicks and the updates to it and to sequence are made under one lock, so two
        /// threads in the same tick get different seqs.
        /// </summary>
        private static void NextTicksAndSequence(out long ticks, out int seq)
        {
            lock (keyLock)
            {
                ticks = DateTime.Now.Ticks;
                // Equal ticks mean a key was already issued for this clock reading, so the counter
                // advances instead of restarting.
                if (lastTicks == ticks)
                {
                    sequence++;
                    seq = sequence;
                }
                else
                {
                    lastTicks = ticks;
                    sequence = 1;
                    seq = 1;
                }
            }
        }

        /// <summary>
        /// 获取36进制唯一键 全部大写 不带前缀
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUniqueKeyToUpper()
        {
            return GetUniqueKeyToUpper(string.Empty);
        }

        /// <summary>
        /// 获取36进制唯一键 全部大写
        /// </summary>
        /// <param name="prefix">前缀</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUniqueKeyToUpper(string prefix)
        {
            // Uppercases the whole key, prefix included.
            return GetUniqueKey(prefix).ToUpper();
        }

        /// <summary>
        /// 将数值转化为62进制的字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Coding62(long value)
        {
            // Base 62 uses the full table, so for large values the result is shorter than the
            // base-36 form.
            return ToBase(value, 62);
        }

        /// <summary>
        /// 将62进制字符串转为数值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long Decoding62(string value)
        {
            return FromBase(value, 62);
        }

        /// <summary>
        /// 获取唯一时标
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTicks62()
        {
            return Coding62(DateTime.Now.Ticks);
        }

        /// <summary>
        /// GetUniqueKey62 62进制格式 默认不带前缀
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUniqueKey62()
        {
            return GetUniqueKey62(string.Empty);
        }

        /// <summary>
        /// GetUniqueKey62 62进制格式
        /// </summary>
        /// <param name="prefix"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUniqueKey62(string prefix)
        {
            long ticks;
            int seq;
            NextTicksAndSequence(out ticks, out seq);
            // Uses the same layout as GetUniqueKey with each part in base 62; because the lock and
            // counter are shared, a base-36 key and a base-62 key made in the same tick get
            // different sequence numbers.
            return prefix + Coding62(ticks) + Coding62(seq);
        }
    }
}
