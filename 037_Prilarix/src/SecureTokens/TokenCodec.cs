/*
 * Turns text into tokens for the wire and reads them back. On the body path, text is encrypted as
 * UTF-8 with DES, using the key for both key and IV, and written as uppercase hex between random
 * prefix and suffix characters. The login path puts a random prefix and a lowercase MD5 hex check
 * of loginKey plus a seed ahead of such a body. Decoding strips these parts by count, compares the
 * check and decrypts. Encoder and decoder must therefore use the same counts, keys and seed. Every
 * failure comes back as an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SecureTokens
{
    class TokenCodec : Transforms.ITextTransformer
    {
        #region 字段
        string loginKey; // 登录账号的Key
        string cryptKey; // 通信前后加密解密的Key
        /// <summary>
        /// These three counts are lengths only: decoding removes that many characters without
        /// looking at them.
        /// </summary>
        int loginRandomCount; // 登录账号串加密前附加随机串数量
        int beforeRandomCount; // 通信前加密计算前附加随机串数量
        int afterRandomCount; // 通信前加密计算后附加随机串数量
        /// <summary>
        /// The pool has 62 single-character strings, and each random character is picked uniformly
        /// from it.
        /// </summary>
        string[] randomChars; // 随机串的内容
        #endregion
        #region 构造函数
        public TokenCodec(string loginKey, string cryptKey, int loginRandomCount, int beforeRandomCount, int afterRandomCount)
        {
            // The parameter assignments below replace these defaults, so the final values always
            // come from the arguments.
            this.loginKey = string.Empty;
            this.cryptKey = string.Empty;
            this.loginRandomCount = 6;
            this.beforeRandomCount = 5;
            this.afterRandomCount = 5;
            randomChars = new string[] { "1" ,"2" ,"3" ,"4" ,"5" ,"6" ,"7" ,"8" ,"9" ,"0" ,"A" ,"B" ,"C" ,"D" ,"E" ,"F" ,"G" ,"H" ,"I" ,"J" ,"K" ,"L" ,"M" ,"N" ,"O" ,"P" ,"Q" ,"R" ,"S" ,"T" ,"U" ,"V" ,"W" ,"X" ,"Y" ,"Z" ,"a" ,"b" ,"c" ,"d" ,"e" ,"f" ,"g" ,"h" ,"i" ,"j" ,"k" ,"l" ,"m" ,"n" ,"o" ,"p" ,"q" ,"r" ,"s" ,"t" ,"u" ,"v" ,"w" ,"x" ,"y" ,"z" };
            this.loginKey = loginKey;
            this.cryptKey = cryptKey;
            this.loginRandomCount = loginRandomCount;
            this.beforeRandomCount = beforeRandomCount;
            this.afterRandomCount = afterRandomCount;
        }
        #endregion
        #region 加密通信数据
        // 加密用户密码等信息，以便以安全的方式在网络中传输
        public string ProcessWithSeed(string text, long seed)
        {
            // Uses the instance's cryptKey for the body; BuildToken takes any key.
            return BuildToken(text, seed, cryptKey);
        }
        // 加密用户密码等信息，以便以安全的方式在网络中传输
        public string BuildToken(string text, long seed, string key)
        {
            Random random = new Random();
            string prefix = string.Empty;
            string check, body;
            for (int i = 0; i < loginRandomCount; i++) {
                prefix += randomChars[random.Next(randomChars.Length)];
            }
            // Gives 32 lowercase hex characters. With loginRandomCount 6 the token is 6 random
            // characters, then the 32-character check, then the wrapped body.
            check = Compact(loginKey + seed.ToString());
            // The body is wrapped with the key argument, while the check always uses the
            // instance's loginKey.
            body = WrapEncrypted(text, key);
            return prefix + check + body;
        }
        // 加密包体，以便以安全的方式在网络中传输
        public string Normalize(string text)
        {
            return WrapEncrypted(text, cryptKey);
        }
        // 加密包体，以便以安全的方式在网络中传输
        public string WrapEncrypted(string text, string key)
        {
            Random random = new Random();
            string prefix = string.Empty;
            string suffix, body;
            for (int i = 0; i < beforeRandomCount; i++) {
                prefix += randomChars[random.Next(randomChars.Length)];
            }
            suffix = string.Empty;
            for (int j = 0; j < afterRandomCount; j++) {
                suffix += randomChars[random.Next(randomChars.Length)];
            }
            // DES pads to whole 8-byte blocks, so the hex is a multiple of 16 characters. Example:
            // "hi" is 2 UTF-8 bytes, padded to 8 bytes, which gives 16 hex characters. With counts
            // 5 and 5 the result is 26 characters.
            body = EncryptDes(text, key);
            return prefix + body + suffix;
        }
        #endregion
        #region 不加密
        // 加密MD5
        public string Compact(string text)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Encoding.Default follows the platform's default encoding, so hashes of non-ASCII
            // text can differ between machines. A null argument makes GetBytes throw.
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(text))).Replace("-", "").ToLower();
        }
        // 加密MD5
        public string Expand(string text)
        {
            // Unlike Compact, null or empty input returns an empty string without hashing.
            if (string.IsNullOrEmpty(text)) {
                return string.Empty;
            }
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Takes 8 of the 16 digest bytes, starting at byte 4. This gives 16 hex characters,
            // the same as characters 8 to 23 of Compact's output for the same text.
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(text)), 4, 8).Replace("-", "").ToLower();
        }
        #endregion
        #region 加密相关函数
        // 加密字符串，以无查表规则的方式加密
        private string EncryptDes(string text, string key)
        {
            try {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // DES needs exactly 8 key bytes. A key of any other length throws here, and the
                // catch below turns that into an empty result.
                des.Key = Encoding.ASCII.GetBytes(key);
                des.IV = Encoding.ASCII.GetBytes(key);

                StringBuilder result = new StringBuilder();
                using (MemoryStream memory = new MemoryStream()) {
                    using (CryptoStream crypto = new CryptoStream(memory, des.CreateEncryptor(), CryptoStreamMode.Write)) {
                        byte[] data = Encoding.UTF8.GetBytes(text);
                        crypto.Write(data, 0, data.Length);
                        // Writes the final padded block. Without it, memory would lack the last
                        // block when it is read below.
                        crypto.FlushFinalBlock();
                        foreach (byte b in memory.ToArray()) {
                            // Writes two uppercase hex digits per byte; DecryptDes parses either
                            // case.
                            result.AppendFormat("{0:X2}", b);
                        }
                    }
                }
                return result.ToString();
            } catch {
                // Callers receive an empty string instead of an exception.
                return string.Empty;
            }
        }
        #endregion
        #region 接收WS返回数据，并按规则验证和解密
        // 登录账号串解密
        public string ProcessWithSeedVariant(string text, long seed)
        {
            return UnprotectWithSalt(text, seed, cryptKey);
        }
        // 登录账号串解密
        public string UnprotectWithSalt(string text, long seed, string key)
        {
            // 移除前面的随机串
            if (!string.IsNullOrEmpty(text) && text.Length > loginRandomCount) {
                text = text.Remove(0, loginRandomCount);
            } else {
                return string.Empty;
            }
            // 得到MD5检验串
            string check = Compact(loginKey + seed.ToString());
            // 检验
            if (check.Length > text.Length) {
                return string.Empty;
            }
            // Compare returns 0 only when the leading characters match the check.
            if (string.Compare(text.Substring(0, check.Length), check) != 0) {
                return string.Empty;
            }
            // 移除前MD5串检验串
            text = text.Remove(0, check.Length);

            // What remains is the wrapped body, which is passed on with the caller's key.
            return UnwrapEncrypted(text, key);
        }
        // 移除包体首尾串、检验和解密包体
        public string UnwrapBody(string text)
        {
            return UnwrapEncrypted(text, cryptKey);
        }
        // 移除包体首尾串、检验和解密包体
        public string UnwrapEncrypted(string text, string key)
        {
            // Requires more characters than the prefix and suffix together. Example with counts 5
            // and 5: 26 characters lose 5 at the front and 5 at the end, which leaves 16 hex
            // characters. With both counts 0, any non-empty text passes.
            if (!string.IsNullOrEmpty(text) && text.Length > beforeRandomCount + afterRandomCount) {
                if (beforeRandomCount > 0) {
                    text = text.Remove(0, beforeRandomCount);
                }
                if (afterRandomCount > 0) {
                    text = text.Remove(text.Length - afterRandomCount);
                }
                return DecryptDes(text, key);
            }
            return string.Empty;
        }
        // 解密字符串，对通用规则的解密
        private string DecryptDes(string hex, string key)
        {
            try {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                des.Key = Encoding.ASCII.GetBytes(key);
                des.IV = Encoding.ASCII.GetBytes(key);
                string result = string.Empty;
                using (MemoryStream memory = new MemoryStream()) {
                    using (CryptoStream crypto = new CryptoStream(memory, des.CreateDecryptor(), CryptoStreamMode.Write)) {
                        // Integer division drops a trailing odd hex digit. A non-hex pair throws
                        // FormatException, which is caught below.
                        byte[] data = new byte[hex.Length / 2];
                        for (int i = 0; i < hex.Length / 2; i++) {
                            int value = Convert.ToInt32(hex.Substring(i * 2, 2), 16);
                            data[i] = (byte)value;
                        }
                        crypto.Write(data, 0, data.Length);
                        // Removes the padding. A wrong key or damaged data throws here and ends in
                        // the general catch.
                        crypto.FlushFinalBlock();
                        result = Encoding.UTF8.GetString(memory.ToArray());
                    }
                }
                return result;
            } catch (FormatException) {
                return string.Empty;
            } catch (Exception) {
                return string.Empty;
            }
        }
        #endregion
    }
}
