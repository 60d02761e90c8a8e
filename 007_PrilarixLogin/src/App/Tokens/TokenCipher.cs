/*
 * Builds and reads string tokens that wrap DES-encrypted text. BuildToken joins a random prefix,
 * the MD5 of salt plus a numeric stamp, and the padded encrypted text. ParseTokenWithKey undoes
 * this in reverse order: it strips the prefix, checks the hash against the same stamp, removes the
 * padding and decrypts. Encode and Decode handle only the padded encrypted part. Normalize and
 * Reverse are MD5 helpers that the token steps also use. Any failed check or failed decryption
 * gives an empty string, never an exception.
 */
using StringLookup;

namespace App.Tokens
{
    internal class TokenCipher : TextTransforms.ITextTransform
    {
        /// <summary>
        /// Added before the stamp when the token hash is computed, so both sides must use the same
        /// salt and stamp.
        /// </summary>
        private string salt;
        /// <summary>
        /// Used when ProcessWithKey, Encode, ProcessWithSeed or Decode are called without an
        /// explicit key; its ASCII bytes become both the DES key and the IV.
        /// </summary>
        private string key;
        private int prefixLength;
        private int leadingPadLength;
        private int trailingPadLength;
        /// <summary>
        /// Random prefix and padding are drawn from this table. Some lookups appear twice in it, so
        /// those strings are picked more often.
        /// </summary>
        private string[] padChars;
        /// <summary>
        /// The defaults assigned first are always overwritten by the arguments at the end of the
        /// constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public TokenCipher(string salt, string key, int prefixLength, int leadingPadLength, int trailingPadLength)
        {
            this.salt = string.Empty;
            this.key = string.Empty;
            this.prefixLength = 6;
            this.leadingPadLength = 5;
            this.trailingPadLength = 5;
            padChars = new string[] { StringLookup.StringTable.Get(8748), StringLookup.StringTable.Get(8754), StringLookup.StringTable.Get(8760), StringLookup.StringTable.Get(8766), StringLookup.StringTable.Get(8772), StringLookup.StringTable.Get(8778), StringLookup.StringTable.Get(8784), StringLookup.StringTable.Get(8790), StringLookup.StringTable.Get(8796), StringLookup.StringTable.Get(8784), StringLookup.StringTable.Get(8802), StringLookup.StringTable.Get(8808), StringLookup.StringTable.Get(8814), StringLookup.StringTable.Get(8820), StringLookup.StringTable.Get(8826), StringLookup.StringTable.Get(8832), StringLookup.StringTable.Get(8838), StringLookup.StringTable.Get(8844), StringLookup.StringTable.Get(8850), StringLookup.StringTable.Get(8856), StringLookup.StringTable.Get(8862), StringLookup.StringTable.Get(8868), StringLookup.StringTable.Get(8874), StringLookup.StringTable.Get(8880), StringLookup.StringTable.Get(8886), StringLookup.StringTable.Get(8892), StringLookup.StringTable.Get(8898), StringLookup.StringTable.Get(8904), StringLookup.StringTable.Get(8910), StringLookup.StringTable.Get(8916), StringLookup.StringTable.Get(8922), StringLookup.StringTable.Get(8928), StringLookup.StringTable.Get(8934), StringLookup.StringTable.Get(8940), StringLookup.StringTable.Get(8946), StringLookup.StringTable.Get(8934), StringLookup.StringTable.Get(8952), StringLookup.StringTable.Get(8958), StringLookup.StringTable.Get(8964), StringLookup.StringTable.Get(8970), StringLookup.StringTable.Get(8976), StringLookup.StringTable.Get(8982), StringLookup.StringTable.Get(8988), StringLookup.StringTable.Get(8994), StringLookup.StringTable.Get(9000), StringLookup.StringTable.Get(9006), StringLookup.StringTable.Get(9012), StringLookup.StringTable.Get(9018), StringLookup.StringTable.Get(9024), StringLookup.StringTable.Get(9030), StringLookup.StringTable.Get(9036), StringLookup.StringTable.Get(9042), StringLookup.StringTable.Get(3668), StringLookup.StringTable.Get(3674), StringLookup.StringTable.Get(9048), StringLookup.StringTable.Get(9054), StringLookup.StringTable.Get(9060), StringLookup.StringTable.Get(3680), StringLookup.StringTable.Get(9066), StringLookup.StringTable.Get(9072), StringLookup.StringTable.Get(9078), StringLookup.StringTable.Get(9084) };
            this.salt = salt;
            this.key = key;
            this.prefixLength = prefixLength;
            this.leadingPadLength = leadingPadLength;
            this.trailingPadLength = trailingPadLength;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ProcessWithKey(string text, long stamp)
        {
            return BuildToken(text, stamp, key);
        }

        /// <summary>
        /// With prefixLength 6 and pads of 5 and 5, the output is 6 random entries, then the stamp
        /// hash, then 5 random entries, the encrypted hex and 5 more random entries. The stamp is
        /// not stored in the token, so ParseTokenWithKey must be given the same value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string BuildToken(string text, long stamp, string desKey)
        {
            // Each call creates its own Random, so prefix entries differ between calls.
            System.Random random = new System.Random();
            string prefix = string.Empty;
            for (int i = 0; i < prefixLength; i++) {
                prefix += padChars[random.Next(padChars.Length)];
            }
            // Uses the same stamp hash as ParseTokenWithKey; only the random prefix and padding
            // change from one call to the next.
            string hash = Normalize(salt + stamp.ToString());
            string body = EncryptWithPadding(text, desKey);
            return prefix + hash + body;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Encode(string text)
        {
            return EncryptWithPadding(text, key);
        }

        /// <summary>
        /// The random leading and trailing entries carry no data. UnpadAndDecrypt removes them by
        /// count, using leadingPadLength and trailingPadLength.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string EncryptWithPadding(string text, string desKey)
        {
            System.Random random = new System.Random();
            string leading = string.Empty;
            for (int i = 0; i < leadingPadLength; i++) {
                leading += padChars[random.Next(padChars.Length)];
            }
            string trailing = string.Empty;
            for (int i = 0; i < trailingPadLength; i++) {
                trailing += padChars[random.Next(padChars.Length)];
            }
            string encrypted = EncryptDes(text, desKey);
            return leading + encrypted + trailing;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Normalize(string text)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            return System.BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(text))).Replace(StringLookup.StringTable.Get(8454), "").ToLower();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Reverse(string text)
        {
            if (string.IsNullOrEmpty(text)) {
                return string.Empty;
            }
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            return System.BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(text)), 4, 8).Replace(StringLookup.StringTable.Get(8454), "").ToLower();
        }

        /// <summary>
        /// DES needs an 8-byte key, so a key whose ASCII form is not 8 bytes makes the Key setter
        /// throw. That exception is caught and turned into an empty string, as is any other
        /// failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string EncryptDes(string text, string desKey)
        {
            try {
                System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
                des.Key = System.Text.Encoding.ASCII.GetBytes(desKey);
                des.IV = System.Text.Encoding.ASCII.GetBytes(desKey);
                System.Text.StringBuilder result = new System.Text.StringBuilder();
                using (System.IO.MemoryStream memory = new System.IO.MemoryStream()) {
                    using (System.Security.Cryptography.CryptoStream crypto = new System.Security.Cryptography.CryptoStream(memory, des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write)) {
                        byte[] input = System.Text.Encoding.UTF8.GetBytes(text);
                        crypto.Write(input, 0, input.Length);
                        // FlushFinalBlock writes the last padded block, so memory holds the full
                        // ciphertext before it is read.
                        crypto.FlushFinalBlock();
                        foreach (byte value in memory.ToArray()) {
                            // Each ciphertext byte is formatted with a looked-up format string.
                            // DecryptDes reads the body back as pairs of base-16 characters.
                            result.AppendFormat(StringLookup.StringTable.Get(9090), value);
                        }
                    }
                }
                return result.ToString();
            } catch {
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ProcessWithSeed(string token, long stamp)
        {
            return ParseTokenWithKey(token, stamp, key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ParseTokenWithKey(string token, long stamp, string desKey)
        {
            if (!string.IsNullOrEmpty(token) && token.Length > prefixLength) {
                token = token.Remove(0, prefixLength);
            } else {
                return string.Empty;
            }
            string hash = Normalize(salt + stamp.ToString());
            // Guards Substring below, which would throw if the remaining token were shorter than
            // the hash.
            if (hash.Length > token.Length) {
                return string.Empty;
            }
            // string.Compare without options compares using the current culture; any difference
            // rejects the token.
            if (string.Compare(token.Substring(0, hash.Length), hash) != 0) {
                return string.Empty;
            }
            token = token.Remove(0, hash.Length);
            return UnpadAndDecrypt(token, desKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Decode(string text)
        {
            return UnpadAndDecrypt(text, key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UnpadAndDecrypt(string text, string desKey)
        {
            if (!string.IsNullOrEmpty(text) && text.Length > leadingPadLength + trailingPadLength) {
                // A zero pad length skips removal, as with the primary instance, whose pads are 0
                // and 0.
                if (leadingPadLength > 0) {
                    text = text.Remove(0, leadingPadLength);
                }
                if (trailingPadLength > 0) {
                    text = text.Remove(text.Length - trailingPadLength);
                }
                return DecryptDes(text, desKey);
            }
            return string.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string DecryptDes(string hex, string desKey)
        {
            try {
                System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
                des.Key = System.Text.Encoding.ASCII.GetBytes(desKey);
                des.IV = System.Text.Encoding.ASCII.GetBytes(desKey);
                string result = string.Empty;
                using (System.IO.MemoryStream memory = new System.IO.MemoryStream()) {
                    using (System.Security.Cryptography.CryptoStream crypto = new System.Security.Cryptography.CryptoStream(memory, des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write)) {
                        // Integer division ignores a trailing odd character. For example, 17
                        // characters give 8 bytes.
                        byte[] input = new byte[hex.Length / 2];
                        for (int i = 0; i < hex.Length / 2; i++) {
                            int value = System.Convert.ToInt32(hex.Substring(i * 2, 2), 16);
                            input[i] = (byte)value;
                        }
                        crypto.Write(input, 0, input.Length);
                        crypto.FlushFinalBlock();
                        result = System.Text.Encoding.UTF8.GetString(memory.ToArray());
                    }
                }
                return result;
            } catch (System.FormatException) {
                return string.Empty;
            } catch (System.Exception) {
                return string.Empty;
            }
        }
    }
}
