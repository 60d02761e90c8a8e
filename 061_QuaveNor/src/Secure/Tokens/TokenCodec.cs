using Secure.Hashing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Secure.Tokens
{
    internal class TokenCodec : Secure.Contracts.IValueTransformer
    {
        public TokenCodec(string aesKey, string iv, int magicFixsLen, int ivLen, int ivLen2)
        {
            this.aesKey = string.Empty;
            this.ivStr = string.Empty;
            this.magicFixsLen = 6;
            this.ivLen = 5;
            this.ivLen2 = 5;
            this.safeCodes = new string[]
            {
                "2",
                "22",
                "23",
                "24",
                "25",
                "26",
                "27",
                "28",
                "29",
                "3",
                "32",
                "33",
                "34",
                "35",
                "36",
                "37",
                "38",
                "39",
                "4",
                "5",
                "7",
                "8",
                "9",
                "A",
                "B",
                "C",
                "D",
                "E",
                "F",
                "G",
                "H",
                "J",
                "K",
                "L",
                "M",
                "N",
                "P",
                "Q",
                "R",
                "S",
                "T",
                "U",
                "V",
                "W",
                "X",
                "Y",
                "Z"
            };
            this.aesKey = aesKey;
            this.ivStr = iv;
            this.magicFixsLen = magicFixsLen;
            this.ivLen = ivLen;
            this.ivLen2 = ivLen2;
        }

        public string Compute(string aesValue, long timestam)
        {
            return this.BuildToken(aesValue, timestam, this.ivStr);
        }

        public string BuildToken(string aesValue, long timestam, string customIv)
        {
            Random random = new Random();
            string text = string.Empty;
            for (int i = 0; i < this.magicFixsLen; i++)
            {
                text += this.safeCodes[random.Next(this.safeCodes.Length)];
            }
            string text2 = Md5Hasher.ComputeMd5Hex(this.aesKey + timestam.ToString());
            string text3 = this.EncryptWithPadding(aesValue, customIv);
            return text + text2 + text3;
        }

        public string Normalize(string data)
        {
            return this.EncryptWithPadding(data, this.ivStr);
        }

        public string EncryptWithPadding(string data, string customIv)
        {
            if (string.IsNullOrEmpty(data))
            {
                return string.Empty;
            }
            Random random = new Random();
            string text = string.Empty;
            for (int i = 0; i < this.ivLen; i++)
            {
                text += this.safeCodes[random.Next(this.safeCodes.Length)];
            }
            string text2 = string.Empty;
            for (int j = 0; j < this.ivLen2; j++)
            {
                text2 += this.safeCodes[random.Next(this.safeCodes.Length)];
            }
            string text3 = this.AesEncrypt_Inner(data, customIv);
            return text + text3 + text2;
        }

        private string AesEncrypt_Inner(string data, string iv)
        {
            string result;
            try
            {
                DESCryptoServiceProvider descryptoServiceProvider = new DESCryptoServiceProvider();
                descryptoServiceProvider.Key = Encoding.ASCII.GetBytes(iv);
                descryptoServiceProvider.IV = Encoding.ASCII.GetBytes(iv);
                StringBuilder stringBuilder = new StringBuilder();
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, descryptoServiceProvider.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(data);
                        cryptoStream.Write(bytes, 0, bytes.Length);
                        cryptoStream.FlushFinalBlock();
                        foreach (byte b in memoryStream.ToArray())
                        {
                            stringBuilder.AppendFormat("{0:X2}", b);
                        }
                    }
                }
                result = stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                Secure.Logging.LogHost.Logger.Error("Encrypt can not be encrypt. " + ex.Message, ex);
                result = string.Empty;
            }
            return result;
        }

        public string Derive(string aesValue, long timestam)
        {
            return this.ParseTokenForKey(aesValue, timestam, this.ivStr);
        }

        public string ParseTokenForKey(string aesValue, long timestam, string customIv)
        {
            if (!string.IsNullOrEmpty(aesValue) && aesValue.Length > this.magicFixsLen)
            {
                aesValue = aesValue.Remove(0, this.magicFixsLen);
            }
            else
            {
                return string.Empty;
            }
            string text = Md5Hasher.ComputeMd5Hex(this.aesKey + timestam.ToString());
            if (text.Length > aesValue.Length)
            {
                return string.Empty;
            }
            if (string.Compare(aesValue.Substring(0, text.Length), text) != 0)
            {
                return string.Empty;
            }
            aesValue = aesValue.Remove(0, text.Length);
            return this.DecryptWithPadding(aesValue, customIv);
        }

        public string Format(string data)
        {
            return this.DecryptWithPadding(data, this.ivStr);
        }

        public string DecryptWithPadding(string data, string customIv)
        {
            if (!string.IsNullOrEmpty(data) && data.Length > this.ivLen + this.ivLen2)
            {
                if (this.ivLen > 0)
                {
                    data = data.Remove(0, this.ivLen);
                }
                if (this.ivLen2 > 0)
                {
                    data = data.Remove(data.Length - this.ivLen2);
                }
                return this.AesDecrypt_Inner(data, customIv);
            }
            return string.Empty;
        }

        private string AesDecrypt_Inner(string data, string iv)
        {
            try
            {
                DESCryptoServiceProvider descryptoServiceProvider = new DESCryptoServiceProvider();
                descryptoServiceProvider.Key = Encoding.ASCII.GetBytes(iv);
                descryptoServiceProvider.IV = Encoding.ASCII.GetBytes(iv);
                string result = string.Empty;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, descryptoServiceProvider.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        byte[] array = new byte[data.Length / 2];
                        for (int i = 0; i < data.Length / 2; i++)
                        {
                            int num = Convert.ToInt32(data.Substring(i * 2, 2), 16);
                            array[i] = (byte)num;
                        }
                        cryptoStream.Write(array, 0, array.Length);
                        cryptoStream.FlushFinalBlock();
                        result = Encoding.UTF8.GetString(memoryStream.ToArray());
                    }
                }
                return result;
            }
            catch(FormatException ex)
            {
                Secure.Logging.LogHost.Logger.Error("AES Error:" + ex.Message, ex);
                return string.Empty;
            }
            catch (Exception ex)
            {
                Secure.Logging.LogHost.Logger.Error("Decrypt can not be decrypt. " + ex.Message, ex);
                return string.Empty;
            }
        }

        private string aesKey;

        private string ivStr;

        private int magicFixsLen;

        private int ivLen;

        private int ivLen2;

        private string[] safeCodes;

        string Secure.Contracts.IValueTransformer.Encrypt(string data) => this.Normalize(data);

        string Secure.Contracts.IValueTransformer.Decrypt(string data) => this.Format(data);

        string Secure.Contracts.IValueTransformer.Encrypt(string data, long timestamp) => this.Compute(data, timestamp);

        string Secure.Contracts.IValueTransformer.Decrypt(string data, long timestamp) => this.Derive(data, timestamp);
    }
}
