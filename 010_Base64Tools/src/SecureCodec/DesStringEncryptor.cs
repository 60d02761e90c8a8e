/*
 * Encrypts strings with DES, writes the cipher bytes as text, wraps them in random padding
 * characters and can put a hash of a seed in front; decryption strips the same pieces in reverse
 * order. The encrypt path runs from BuildSeededCipher or EncryptPadded down to EncryptDes. The
 * decrypt path removes pieces by count before DecryptDes. Both paths share the padding counts and
 * seed prefix set in the constructor, so a string only decrypts with an instance configured the
 * same way and the same key. The padding content is random and never checked; only its length
 * matters.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using HashTools;
using StringResources;

namespace SecureCodec
{
    /// <summary>
    /// string encryptor using the DES algorithm.
    /// </summary>
    class DesStringEncryptor : Prilarix.Encryptor.IEncryptorInterface
    {
        #region Members

        private string seedPrefix            = string.Empty;
        private string desKey                = string.Empty;
        private int    seedPaddingLength     = 6;
        private int    leadingPaddingLength  = 5;
        private int    trailingPaddingLength = 5;

        /// <summary>
        /// Pool from which each padding character is picked at random. Decryption removes padding
        /// by character count, so round trips hold only if every entry is a single character.
        /// </summary>
        string[] paddingChars =
        {
            /*00*/ StringResources.StringTable.Get(0), /*01*/ StringResources.StringTable.Get(6), /*02*/ StringResources.StringTable.Get(12), /*03*/ StringResources.StringTable.Get(18), /*04*/ StringResources.StringTable.Get(24), /*05*/ StringResources.StringTable.Get(30),
            /*06*/ StringResources.StringTable.Get(36), /*07*/ StringResources.StringTable.Get(42), /*08*/ StringResources.StringTable.Get(48), /*09*/ StringResources.StringTable.Get(36), /*10*/ StringResources.StringTable.Get(54), /*11*/ StringResources.StringTable.Get(60),
            /*12*/ StringResources.StringTable.Get(66), /*13*/ StringResources.StringTable.Get(72), /*14*/ StringResources.StringTable.Get(78), /*15*/ StringResources.StringTable.Get(84), /*16*/ StringResources.StringTable.Get(90), /*17*/ StringResources.StringTable.Get(96),
            /*18*/ StringResources.StringTable.Get(102), /*19*/ StringResources.StringTable.Get(108), /*20*/ StringResources.StringTable.Get(114), /*21*/ StringResources.StringTable.Get(120), /*22*/ StringResources.StringTable.Get(126), /*23*/ StringResources.StringTable.Get(132),
            /*24*/ StringResources.StringTable.Get(138), /*25*/ StringResources.StringTable.Get(144), /*26*/ StringResources.StringTable.Get(150), /*27*/ StringResources.StringTable.Get(156), /*28*/ StringResources.StringTable.Get(162), /*29*/ StringResources.StringTable.Get(168),
            /*30*/ StringResources.StringTable.Get(174), /*31*/ StringResources.StringTable.Get(180), /*32*/ StringResources.StringTable.Get(186), /*33*/ StringResources.StringTable.Get(192), /*34*/ StringResources.StringTable.Get(198), /*35*/ StringResources.StringTable.Get(186),
            /*36*/ StringResources.StringTable.Get(204), /*37*/ StringResources.StringTable.Get(210), /*38*/ StringResources.StringTable.Get(216), /*39*/ StringResources.StringTable.Get(222), /*40*/ StringResources.StringTable.Get(228), /*41*/ StringResources.StringTable.Get(234),
            /*42*/ StringResources.StringTable.Get(240), /*43*/ StringResources.StringTable.Get(246), /*44*/ StringResources.StringTable.Get(252), /*45*/ StringResources.StringTable.Get(258), /*46*/ StringResources.StringTable.Get(264), /*47*/ StringResources.StringTable.Get(270),
            /*48*/ StringResources.StringTable.Get(276), /*49*/ StringResources.StringTable.Get(282), /*50*/ StringResources.StringTable.Get(288), /*51*/ StringResources.StringTable.Get(294), /*52*/ StringResources.StringTable.Get(300), /*53*/ StringResources.StringTable.Get(306),
            /*54*/ StringResources.StringTable.Get(312), /*55*/ StringResources.StringTable.Get(318), /*56*/ StringResources.StringTable.Get(324), /*57*/ StringResources.StringTable.Get(330), /*58*/ StringResources.StringTable.Get(336), /*59*/ StringResources.StringTable.Get(342),
            /*60*/ StringResources.StringTable.Get(348), /*61*/ StringResources.StringTable.Get(354),
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the seed prefix, DES key and the three padding counts, replacing the field
        /// defaults of 6, 5 and 5.
        /// </summary>
        internal DesStringEncryptor(string prefix, string key, int seedPadding, int leadingPadding, int trailingPadding)
        {
            seedPrefix            = prefix;
            desKey                = key;
            seedPaddingLength     = seedPadding;
            leadingPaddingLength  = leadingPadding;
            trailingPaddingLength = trailingPadding;
        }

        #endregion

        #region Implemetation IEncryptorInterface

        public string AdvKeyEncrypt(string text, long seed)
        {
            return BuildSeededCipher(text, seed, desKey);
        }

        /// <summary>
        /// Output is seed padding, then the seed hash, then the padded cipher from EncryptPadded.
        /// Take counts 6, 5 and 5, a hash of length H and text "abc": its 3 UTF-8 bytes fill one
        /// 8-byte DES block under the default PKCS7 padding, which is 16 characters at the two
        /// digits per byte that DecryptDes reads. The result is then 6 + H + 5 + 16 + 5 characters.
        /// For empty text only padding and hash remain.
        /// </summary>
        internal string BuildSeededCipher(string text, long seed, string key)
        {
            var random = new Random();
            var padding = string.Empty;

            for (var i = 0; i < seedPaddingLength; i++)
            {
                padding += paddingChars[random.Next(paddingChars.Length)];
            }

                // The seed is carried only as this hash, so decryption needs the same seed and
                // prefix to recompute it and match.
                var seedHash = HashCalculator.ComputeHash(seedPrefix + seed.ToString());
                var cipher = EncryptPadded(text, key);
                var result = padding + seedHash + cipher;

            return result;
        }

        public string MyEncryption(string text)
        {
            return EncryptPadded(text, desKey);
        }

        internal string EncryptPadded(string text, string key)
        {
            // Null or empty input returns an empty string with no padding, and
            // StripPaddingAndDecrypt maps that back to empty.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            // Padding is random on every call, so encrypting the same text twice gives different
            // output; only the DES part repeats for a given key.
            var random = new Random();
            var leading = string.Empty;

            for (var i = 0; i < leadingPaddingLength; i++)
            {
                leading += paddingChars[random.Next(paddingChars.Length)];
            }

            var trailing = string.Empty;

            for (var i = 0; i < trailingPaddingLength; i++)
            {
                trailing += paddingChars[random.Next(paddingChars.Length)];
            }

            var cipher = EncryptDes(text, key);

            return leading + cipher + trailing;
        }

        private string EncryptDes(string text, string key)
        {
            // Any failure here, such as a key whose ASCII bytes are not the 8 bytes DES requires,
            // yields an empty string instead of an exception.
            try
            {
                var des = new DESCryptoServiceProvider();
                des.Key = Encoding.ASCII.GetBytes(key);
                // The key bytes also serve as the IV, so the key must fit the 8-byte DES block
                // size as well.
                des.IV = Encoding.ASCII.GetBytes(key);

                var hex = new StringBuilder();

                using (MemoryStream memory = new MemoryStream())
                {
                    using (var crypto = new CryptoStream(memory, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] input = Encoding.UTF8.GetBytes(text);
                        crypto.Write(input, 0, input.Length);
                        // FlushFinalBlock writes the padded last block into memory before it is
                        // read; without it the final block would be missing from output.
                        crypto.FlushFinalBlock();

                        byte[] output = memory.ToArray();
                        foreach (byte value in output)
                        {
                            // Each cipher byte is appended through a format string from the string
                            // table; DecryptDes reads the result back as two hex digits per byte.
                            hex.AppendFormat(StringResources.StringTable.Get(360), value);
                        }
                    }
                }

                return hex.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        public string AdvKeyDecryption(string text, long seed)
        {
            return VerifySeedAndDecrypt(text, seed, desKey);
        }

        internal string VerifySeedAndDecrypt(string text, long seed, string key)
        {
            // The input must be longer than the seed padding; otherwise, including null or empty
            // input, the result is empty.
            if (!string.IsNullOrEmpty(text) && text.Length > seedPaddingLength)
            {
                text = text.Remove(0, seedPaddingLength);
            }
            else
            {
                return string.Empty;
            }
            
            var seedHash = HashCalculator.ComputeHash(seedPrefix + seed.ToString());

            // This check comes before Substring, so a short input returns empty instead of
            // throwing.
            if (seedHash.Length > text.Length)
            {
                return string.Empty;
            }

            // A mismatched hash, from a different seed or prefix, gives an empty string with no
            // attempt to decrypt.
            if (string.Compare(text.Substring(0, seedHash.Length), seedHash) != 0)
            {
                return string.Empty;
            }

            text = text.Remove(0, seedHash.Length);

            return StripPaddingAndDecrypt(text, key);
        }

        public string MyDecryption(string text)
        {
            return StripPaddingAndDecrypt(text, desKey);
        }

        internal string StripPaddingAndDecrypt(string text, string key)
        {
            // The input must exceed the combined padding length so at least one cipher character
            // remains; a count of zero skips its Remove.
            if (!string.IsNullOrEmpty(text) && text.Length > (leadingPaddingLength + trailingPaddingLength))
            {
                if (leadingPaddingLength > 0)
                {
                    text = text.Remove(0, leadingPaddingLength);
                }

                if (trailingPaddingLength > 0)
                {
                    text = text.Remove(text.Length - trailingPaddingLength);
                }

                return DecryptDes(text, key);
            }

            return string.Empty;
        }

        private string DecryptDes(string hex, string key)
        {
            // Unlike EncryptDes this has no catch, so a bad key, non-hex characters, a wrong key
            // or a damaged cipher can throw to the caller.
            var des = new DESCryptoServiceProvider();
            des.Key = Encoding.ASCII.GetBytes(key);
            des.IV = Encoding.ASCII.GetBytes(key);

            string result = string.Empty;

            using (MemoryStream memory = new MemoryStream())
            {
                using (var crypto = new CryptoStream(memory, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    // Each pair of characters becomes one byte; with an odd length the integer
                    // division drops the last character.
                    byte[] input = new byte[hex.Length / 2];
                    for (int i = 0; i < hex.Length / 2; i++)
                    {
                        int value = Convert.ToInt32(hex.Substring(i * 2, 2), 16);
                        input[i] = (byte)value;
                    }

                    crypto.Write(input, 0, input.Length);
                    crypto.FlushFinalBlock();

                    byte[] output = memory.ToArray();
                    // The bytes are decoded as UTF-8, the same encoding EncryptDes used.
                    result = Encoding.UTF8.GetString(output);
                }
            }

            return result;
        }
     

        #endregion
    }
}
