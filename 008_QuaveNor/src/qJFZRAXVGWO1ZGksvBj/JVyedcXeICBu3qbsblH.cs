// The codec of the remembered passwords in the local sign-in list: QuaveNor.User (008 User.cs) encodes
// a password before Prilarix.Data.User stores it (SetUserLocalItem) and decodes the stored ones when it
// reads the list (GetUserLocalList). Written from those two calls: the text is protected for the
// current Windows user (DPAPI) and kept as Base64. Empty text stays empty; stored text that does not
// decode (written elsewhere or by another user) reads as empty, so the password is asked for again.
namespace qJFZRAXVGWO1ZGksvBj
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    internal sealed class JVyedcXeICBu3qbsblH
    {
        private static readonly JVyedcXeICBu3qbsblH instance = new JVyedcXeICBu3qbsblH();

        private static readonly byte[] entropy = Encoding.UTF8.GetBytes("QuaveNor.User.LocalPwd");

        internal static JVyedcXeICBu3qbsblH Ns9j8BpoDq()
        {
            return instance;
        }

        /// <summary>Encodes a password for the local list.</summary>
        internal string yfrDkcIAnye(string a)
        {
            if (string.IsNullOrEmpty(a))
            {
                return a;
            }
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(a), entropy, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>Decodes a password read from the local list.</summary>
        internal string Rn0DklxYG1M(string a)
        {
            if (string.IsNullOrEmpty(a))
            {
                return a;
            }
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(a), entropy, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }
    }
}
