using System;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;
using Org.BouncyCastle.X509;
using Logging;
using Resources;

namespace Security.RsaEncryption
{
    internal static class RsaPayloadEncryptor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EncryptSafe(string o, string r)
        {
            string x = o;
            try
            {
                if (string.IsNullOrEmpty(r))
                {
                    return x;
                }

                return BuildEncryptedPayload(o, (r ?? "").Trim());
            }
            catch (Exception e) 
            {
                LogManager.e7DmwG3xc().Error(bVW4ViprYLXoneGBsr.kvhdRHEYln(114),e);
                return x;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildEncryptedPayload(string o, string r)
        {
            string publicKey              = bVW4ViprYLXoneGBsr.kvhdRHEYln(216);
            string prefix                 = bVW4ViprYLXoneGBsr.kvhdRHEYln(652);
            long   timestamp              = Timestamp.pRfSNxTqN();
            StringBuilder sb              = new StringBuilder();
            sb.Append(o);
            sb.Append(bVW4ViprYLXoneGBsr.kvhdRHEYln(660));
            sb.Append(r);
            sb.Append(bVW4ViprYLXoneGBsr.kvhdRHEYln(660));
            sb.Append(timestamp);
            string encrypted              = EncryptWithPublicKey(sb.ToString(), publicKey);
            return prefix + encrypted;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptWithPublicKey(string o, string r)
        {
            RSACryptoServiceProvider t1 = new RSACryptoServiceProvider();
            RsaKeyParameters x          = (RsaKeyParameters) PublicKeyFactory.CreateKey(Convert.FromBase64String(r));
            t1.ImportParameters(new RSAParameters()
            {
                Modulus  = x.Modulus.ToByteArrayUnsigned(),
                Exponent = x.Exponent.ToByteArrayUnsigned()
            });
            return Convert.ToBase64String(t1.Encrypt(Encoding.GetEncoding(bVW4ViprYLXoneGBsr.kvhdRHEYln(670)).GetBytes(o), false));
        }
    }
}
