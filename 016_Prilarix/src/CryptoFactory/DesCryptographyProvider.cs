/*
 * Wraps text in DES encryption surrounded by random filler characters, and can prefix an MD5
 * marker that must match on decryption. EncryptWithHash builds head filler, then the MD5 hex of
 * the main key joined with a caller-supplied number, then the output of EncryptWithPadding, which
 * puts middle and tail filler around the uppercase hex from DESEncrypt. VerifyAndDecrypt reverses
 * this. It drops the head by count and checks and drops the MD5 prefix. DecryptWithPadding then
 * strips the filler by count, and DESDecrypt turns the hex back into text. Both directions read
 * the same instance's keys and counts, so text round-trips only through an identically configured
 * instance.
 */
using App.Logging;
using Prilarix.Common.Encryptor;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CryptoFactory
{
    /// <summary>
    /// 加密解密默认方式
    /// </summary>
    internal class DesCryptographyProvider : MyCryptographyInterface
    {
        /// <summary>
        /// 主密钥
        /// </summary>
        private string _key;
        /// <summary>
        /// 精简密钥
        /// </summary>
        private string _keySimple;

        /// <summary>
        /// 头部干扰个数
        /// </summary>
        private int _headNum;
        /// <summary>
        /// 后部干扰个数
        /// </summary>
        private int _tailNum;
        /// <summary>
        /// 中间干扰个数
        /// </summary>
        private int _midNum;

        /// <summary>
        /// 干扰字段
        /// </summary>
        private readonly string[] _wildWordings = new string[]
                                                       {
                                                           "a","b","c","d","e","f","g","h","i",
                                                         "g",  "k","l","m","n","o","p","q","r","s","t",
                                                         "u","v","w","x","y","z",
                                                         "A","B","C","D","E","F","G",
                                                         "H","I","G","K","L","M","N","O","P","Q",
                                                         "R","S","T","U","V","W","X","Y","Z",
                                                         "0","1","2","3","4","5","6","7","8","9"
                                                       };

        /// <summary>
        /// 构造函数
        /// </summary>
        public DesCryptographyProvider(string key, string keySimple, int headNum, int midNum, int tailNum)
        {
            _key = string.Empty;
            _keySimple = string.Empty;

            _headNum = 6;
            _midNum = 5;
            _tailNum = 5;

            // The main key only feeds the MD5 marker, while keySimple becomes the DES key and IV,
            // so it must encode to exactly 8 ASCII bytes or the DES routines return an empty
            // string.
            _key = key;
            _keySimple = keySimple;

            // No range check is made here. A count of zero adds no filler in that position and
            // makes the matching strip step a no-op.
            _headNum = headNum;
            _midNum = midNum;
            _tailNum = tailNum;
        }

        /// <summary>
        /// 高级加密算法
        /// </summary>
        /// <param name="oriStr"></param>
        /// <param name="weaving"></param>
        /// <returns></returns>
        public string AdvKeyEncrypt(string oriStr, long weaving)
        {
            // Uses the instance's own DES key; EncryptWithHash lets a caller pass another DES key
            // while keeping this instance's filler counts and main key.
            return EncryptWithHash(oriStr, weaving, _keySimple);
        }

        /// <summary>
        /// 高级加密算法
        /// </summary>
        /// <param name="oriStr"></param>
        /// <param name="weaving"></param>
        /// <returns></returns>
        public string EncryptWithHash(string oriStr, long weaving, string keySimple)
        {
            //头部个数
            string head = string.Empty;
            Random rndm = new Random();

            // Each filler character is drawn independently from _wildWordings, so the head carries
            // no information and decryption removes it purely by count.
            for (int i = 0; i < _headNum; i++)
            {
                head += this._wildWordings[rndm.Next(this._wildWordings.Length)];
            }

            //MD5作为一种固定长度的干扰性字符，用于身份识别
            string identify = this.MD5Encrypt(_key + weaving.ToString());
            // If DESEncrypt fails it yields an empty string, and the result is then only filler
            // plus the marker, which later decrypts to empty.
            string center = this.EncryptWithPadding(oriStr, keySimple);

            // The MD5 marker is always 32 lowercase hex characters. With counts 6, 5, 5 and a
            // 5-byte input, DES pads to one 8-byte block of 16 hex characters, so the result is 6
            // + 32 + 5 + 16 + 5 = 64 characters.
            string _return = head + identify + center;

            return _return;
        }

        /// <summary>
        /// DES加密方法
        /// </summary>
        /// <param name="oriStr"></param>
        /// <returns></returns>
        public string MyEncryption(string oriStr)
        {
            return EncryptWithPadding(oriStr, _keySimple);
        }


        /// <summary>
        /// DES加密方法
        /// </summary>
        /// <param name="oriStr"></param>
        /// <returns></returns>
        public string EncryptWithPadding(string oriStr, string keySimple)
        {
            string head = string.Empty;
            Random rndm = new Random();
            // Filler before the hex uses _midNum and filler after it uses _tailNum.
            // DecryptWithPadding strips these same counts, so they must match the values used at
            // encryption.
            for (int i = 0; i < _midNum; i++)
            {
                head += this._wildWordings[rndm.Next(this._wildWordings.Length)];
            }

            string tail = string.Empty;
            for (int i = 0; i < _tailNum; i++)
            {
                tail += this._wildWordings[rndm.Next(this._wildWordings.Length)];
            }

            string center = this.DESEncrypt(oriStr, keySimple);

            string _return = head + center + tail;
            return _return;
        }

        /// <summary>
        /// MD5加密方法
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public string MD5Encrypt(string s)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Hashes the Encoding.Default bytes of the input, so non-ASCII text hashes according
            // to the platform's default encoding. The hex is joined without dashes and lowercased
            // to 32 characters.
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(s))).Replace("-", "").ToLower();
        }

        /// <summary>
        /// 取中间16位
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public string MD5Encrypt16(string s)
        {
            // Null or empty input returns empty instead of being hashed.
            if (string.IsNullOrEmpty(s)) return string.Empty;
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Takes hash bytes 4 through 11, which are characters 8 to 23 of the full 32-character
            // hex, giving 16 characters.
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(s)), 4, 8).Replace("-", "").ToLower();
        }

        #region 方法区

        /// <summary>
        /// 调用DES进行加密，返回加密后的Hex值
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="KEY"></param>
        /// <returns></returns>
        private String DESEncrypt(String Source, String KEY)
        {
            try
            {
                DESCryptoServiceProvider desCryptoServiceProvider = new DESCryptoServiceProvider();
                // Key and IV both come from the same ASCII bytes. Any length other than 8 throws
                // inside the try and yields an empty string. The provider's default mode and
                // padding apply.
                desCryptoServiceProvider.Key = Encoding.ASCII.GetBytes(KEY);
                desCryptoServiceProvider.IV = Encoding.ASCII.GetBytes(KEY);
                StringBuilder stringBuilder = new StringBuilder();

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, desCryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(Source);
                        cryptoStream.Write(bytes, 0, bytes.Length);
                        // FlushFinalBlock writes the last padded block into memoryStream; reading
                        // before it would miss that block.
                        cryptoStream.FlushFinalBlock();

                        // Each cipher byte becomes two uppercase hex digits, so the hex is twice
                        // the padded byte length.
                        foreach (byte b in memoryStream.ToArray())
                            stringBuilder.AppendFormat("{0:X2}", b);
                    }
                }

                return stringBuilder.ToString();
            }
            catch
            {
                // Any failure, including a null Source, is swallowed and gives an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Secure key decryption
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <param name="weaving"></param>
        /// <returns></returns>
        public string AdvKeyDecryption(string encryptedMessage, long weaving)
        {
            return VerifyAndDecrypt(encryptedMessage, weaving, _keySimple);
        }

        /// <summary>
        /// Secure key decryption
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <param name="weaving"></param>
        /// <param name="keySimple"></param>
        /// <returns></returns>
        public string VerifyAndDecrypt(string encryptedMessage, long weaving, string keySimple)
        {
            //移除前侧的干扰
            if (!string.IsNullOrEmpty(encryptedMessage) && encryptedMessage.Length > _headNum)
            {
                // The head is removed by count only, and its characters are not checked. Input no
                // longer than the head count is rejected as empty.
                encryptedMessage = encryptedMessage.Remove(0, _headNum);
            }
            else
            {
                return string.Empty;
            }

            // The marker is recomputed from this instance's main key and the given number, so a
            // different number or main key rejects the message.
            string identify = this.MD5Encrypt(_key + weaving.ToString());
            if (identify.Length > encryptedMessage.Length)
            {
                return string.Empty;
            }

            // The prefix must equal the marker exactly; any difference returns empty without
            // trying to decrypt.
            if (string.Compare(encryptedMessage.Substring(0, identify.Length), identify) != 0)
            {
                return string.Empty;
            }

            encryptedMessage = encryptedMessage.Remove(0, identify.Length);

            return this.DecryptWithPadding(encryptedMessage, keySimple);
        }

        /// <summary>
        /// DES解密方法
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <returns></returns>
        public string MyDecryption(string encryptedMessage)
        {
            return DecryptWithPadding(encryptedMessage, _keySimple);
        }

        /// <summary>
        /// DES解密方法
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <returns></returns>
        public string DecryptWithPadding(string encryptedMessage, string keySimple)
        {
            // Requires strictly more characters than both filler counts combined, so some hex
            // remains. With counts 0 and 0, any non-empty string passes.
            if (!string.IsNullOrEmpty(encryptedMessage) && encryptedMessage.Length > (_midNum + _tailNum))
            {
                if (_midNum > 0)
                {
                    encryptedMessage = encryptedMessage.Remove(0, _midNum);
                }
                if (_tailNum > 0)
                {
                    // The one-argument Remove drops everything from Length - _tailNum to the end,
                    // which is the tail filler.
                    encryptedMessage = encryptedMessage.Remove(encryptedMessage.Length - _tailNum);
                }

                return this.DESDecrypt(encryptedMessage, keySimple);
            }
            return string.Empty;
        }

        /// <summary>
        /// 调用DES进行解密，输入为Hex值，返回解密后的字符串
        /// </summary>
        /// <param name="encryptedMessage"></param>
        /// <returns></returns>
        private string DESDecrypt(string encryptedMessage, string KEY)
        {
            try
            {
                DESCryptoServiceProvider desCryptoServiceProvider = new DESCryptoServiceProvider();
                // Uses the same key-and-IV derivation as DESEncrypt, so decryption needs the DES
                // key string that encrypted the text.
                desCryptoServiceProvider.Key = Encoding.ASCII.GetBytes(KEY);
                desCryptoServiceProvider.IV = Encoding.ASCII.GetBytes(KEY);
                string _return = string.Empty;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, desCryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        // Hex pairs become bytes. With an odd length, integer division ignores the
                        // last character, and a non-hex pair throws FormatException.
                        byte[] inputArray = new byte[encryptedMessage.Length / 2];
                        for (int index1 = 0; index1 < encryptedMessage.Length / 2; ++index1)
                        {
                            int num = Convert.ToInt32(encryptedMessage.Substring(index1 * 2, 2), 16);
                            inputArray[index1] = (byte)num;
                        }

                        cryptoStream.Write(inputArray, 0, inputArray.Length);
                        // FlushFinalBlock checks and removes the padding, so a wrong key or
                        // damaged hex typically fails here and reaches the general handler.
                        cryptoStream.FlushFinalBlock();
                        // Decrypted bytes are read as UTF-8, matching how DESEncrypt encoded the
                        // source.
                        _return = Encoding.UTF8.GetString(memoryStream.ToArray());
                    }
                }

                return _return;
            }
            catch (FormatException e)
            {
                // Both handlers log the input and the error message and then return empty, so
                // callers see the same result for bad hex and a bad key.
                LogHolder.AuditLog.Error("DESDecrypt函数执行出错：参数 encryptedMessage= " + encryptedMessage
                    + "  报: " + e.Message, e);
                return string.Empty;
            }
            catch (Exception e)
            {
                LogHolder.AuditLog.Error("DESDecrypt函数执行出错：参数 encryptedMessage= " + encryptedMessage
                    + "  报: " + e.Message, e);
                return string.Empty;
            }
        }

        #endregion 方法区
    }
}
