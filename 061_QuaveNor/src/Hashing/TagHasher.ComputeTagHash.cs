/*
 * Joins the tags into one string, hashes its UTF-16 bytes with SHA-256 and XORs three 8-byte
 * slices of the digest into a long; null, empty or all-empty input gives 0.
 */
using System;
using System.Text;

namespace Hashing
{
    /// <summary>
    /// 用于获取唯一编号
    /// </summary>
    internal class TagHasher
    {
        /// <summary>
        /// 把一组标签字符串连接起来，生成一个唯一的long类型数字
        /// </summary>
        /// <param name="tags">标签列表</param>
        /// <returns>唯一的long类型数字</returns>
        internal static long ComputeTagHash(params string[] tags)
        {
            long result = 0;
            string str = String.Empty;
            try
            {
                //检测数据是否合法
                if (tags == null || tags.Length == 0) return 0;

                //连接字符串
                foreach (var tag in tags)
                {
                    // Null tags add nothing, so ("a", null, "b") and ("ab") build the same string
                    // and get the same result.
                    str += tag;
                }

                //如果字符串不为空，则生成HashCode
                if (!String.IsNullOrEmpty(str))
                {
                    byte[] buffer = Encoding.Unicode.GetBytes(str);
                    System.Security.Cryptography.SHA256Managed sha256 = new System.Security.Cryptography.SHA256Managed();
                    byte[] result_byte = sha256.ComputeHash(buffer);


                    long hashCode1 = BitConverter.ToInt64(result_byte, 0);
                    long hashCode2 = BitConverter.ToInt64(result_byte, 8);
                    // Offset 24 skips bytes 16 to 23, so the result uses bytes 0 to 15 and 24 to
                    // 31 of the 32-byte digest.
                    long hashCode3 = BitConverter.ToInt64(result_byte, 24);

                    result = hashCode1 ^ hashCode2 ^ hashCode3;
                }
            }
            catch (Exception e)
            {
                LogHost.ellanix.Error("生成HashCode失败：" + str, e);
                // On any exception, the string's own GetHashCode (an int widened to long) is
                // returned instead.
                result = str.GetHashCode();
            }
            return result;
        }
    }
}
