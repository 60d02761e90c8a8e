using System;
using System.Security.Cryptography;
using System.Text;

namespace Secure.AesCrypto
{
    internal class AesEncryptor
    {
        private static byte[] BuildKey(string key)
        {
            string text = "=0000000000";
            text = text.Remove(7, key.Length).Insert(7, key);
            return Encoding.UTF8.GetBytes(text);
        }

        public static string EncryptAes(string text, long timestam)
        {
            string result;
            try
            {
                using (AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider())
                {
                    aesCryptoServiceProvider.Key = AesEncryptor.BuildKey(timestam.ToString());
                    aesCryptoServiceProvider.Mode = CipherMode.ECB;
                    aesCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (ICryptoTransform cryptoTransform = aesCryptoServiceProvider.CreateEncryptor())
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(text);
                        byte[] array = cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length);
                        aesCryptoServiceProvider.Clear();
                        aesCryptoServiceProvider.Dispose();
                        result = Convert.ToBase64String(array, 0, array.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                Secure.Logging.LogHost.Logger.Error("Encrypt error.", ex);
                result = string.Empty;
            }
            return result;
        }

        public static string DecryptAes(string text, long timestam)
        {
            string result;
            try
            {
                using (AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider())
                {
                    aesCryptoServiceProvider.Key = AesEncryptor.BuildKey(timestam.ToString());
                    aesCryptoServiceProvider.Mode = CipherMode.ECB;
                    aesCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (ICryptoTransform cryptoTransform = aesCryptoServiceProvider.CreateDecryptor())
                    {
                        byte[] array = Convert.FromBase64String(text);
                        byte[] bytes = cryptoTransform.TransformFinalBlock(array, 0, array.Length);
                        aesCryptoServiceProvider.Clear();
                        result = Encoding.UTF8.GetString(bytes);
                    }
                }
            }
            catch (Exception ex)
            {
                Secure.Logging.LogHost.Logger.Error("Decrypt error.", ex);
                result = string.Empty;
            }
            return result;
        }

        public static string Base64Encode(string text)
        {
            string result;
            try
            {
                result = Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
            }
            catch (Exception ex)
            {
                Secure.Logging.LogHost.Logger.Error("Encode error.", ex);
                throw ex;
            }
            return result;
        }

        public static string Base64Decode(string text)
        {
            string result;
            try
            {
                byte[] bytes = Convert.FromBase64String(text);
                result = Encoding.UTF8.GetString(bytes);
            }
            catch (Exception ex)
            {
                Secure.Logging.LogHost.Logger.Error("Decode error.", ex);
                throw ex;
            }
            return result;
        }
    }
}
