/*
 * Builds an encrypted token by joining the value, the trimmed extra string and a timestamp with a
 * separator, RSA-encrypting that text with an embedded public key and putting a prefix in front.
 * EncryptOrFallback is the entry point: it calls BuildToken, which calls EncryptWithPublicKey, and
 * if anything throws it logs the exception and returns the input value unencrypted.
 */
using System;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace TokenCrypto
{
    internal static class RsaTokenEncryptor
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string EncryptOrFallback(
            string value,
            string extra)
        {
            string fallback = value;
            try
            {
                // A null extra makes Trim throw inside the try, so that case also ends in the
                // fallback.
                return RsaTokenEncryptor.BuildToken(value, extra.Trim());
            }
            catch (Exception ex)
            {
                r7dx1JfFfhRF3ZWRAR.njq4OkObUv7jE5DKoj.Logger
                    .Error(StringTable.gTMY93PFvllOi3l0ZV.TnYSP6Q8qO(0), ex);
                return fallback;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildToken(
            string value,
            string extra)
        {
            string publicKey = StringTable.gTMY93PFvllOi3l0ZV.TnYSP6Q8qO(112);
            string prefix = StringTable.gTMY93PFvllOi3l0ZV.TnYSP6Q8qO(548);
            long timestamp = gkwavcbvCNYAsCeNYD.HLIU317GmvTV4GqodM.VW1a7dLxj();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(value);
            // The same table entry is used as the separator between each pair of parts, with the
            // timestamp last.
            builder.Append(StringTable.gTMY93PFvllOi3l0ZV.TnYSP6Q8qO(556));
            builder.Append(extra);
            builder.Append(StringTable.gTMY93PFvllOi3l0ZV.TnYSP6Q8qO(556));
            builder.Append(timestamp);
            string encrypted = RsaTokenEncryptor.EncryptWithPublicKey(builder.ToString(), publicKey);
            return prefix + encrypted;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncryptWithPublicKey(
            string plainText,
            string publicKeyBase64)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            // The key text must be Base64 of a DER public key; the cast throws if the key is not
            // RSA.
            RsaKeyParameters key = (RsaKeyParameters) PublicKeyFactory
                .CreateKey(Convert.FromBase64String(publicKeyBase64));
            // ToByteArrayUnsigned drops any leading sign byte, because RSAParameters expects
            // unsigned big-endian bytes.
            provider.ImportParameters(new RSAParameters()
            {
                Modulus = key.Modulus.ToByteArrayUnsigned(),
                Exponent = key.Exponent.ToByteArrayUnsigned()
            });
            // Passing false selects PKCS#1 v1.5 padding, so the encoded text must be at least 11
            // bytes shorter than the modulus or Encrypt throws.
            return Convert.ToBase64String(provider.Encrypt(
                System.Text.Encoding.GetEncoding(
                        StringTable.gTMY93PFvllOi3l0ZV.TnYSP6Q8qO(566))
                    .GetBytes(plainText), false));
        }
    }
}
