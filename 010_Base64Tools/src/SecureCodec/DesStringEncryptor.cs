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

        string[] paddingChars =
        {
            /*00*/ StringTable.Get(0), /*01*/ StringTable.Get(6), /*02*/ StringTable.Get(12), /*03*/ StringTable.Get(18), /*04*/ StringTable.Get(24), /*05*/ StringTable.Get(30),
            /*06*/ StringTable.Get(36), /*07*/ StringTable.Get(42), /*08*/ StringTable.Get(48), /*09*/ StringTable.Get(36), /*10*/ StringTable.Get(54), /*11*/ StringTable.Get(60),
            /*12*/ StringTable.Get(66), /*13*/ StringTable.Get(72), /*14*/ StringTable.Get(78), /*15*/ StringTable.Get(84), /*16*/ StringTable.Get(90), /*17*/ StringTable.Get(96),
            /*18*/ StringTable.Get(102), /*19*/ StringTable.Get(108), /*20*/ StringTable.Get(114), /*21*/ StringTable.Get(120), /*22*/ StringTable.Get(126), /*23*/ StringTable.Get(132),
            /*24*/ StringTable.Get(138), /*25*/ StringTable.Get(144), /*26*/ StringTable.Get(150), /*27*/ StringTable.Get(156), /*28*/ StringTable.Get(162), /*29*/ StringTable.Get(168),
            /*30*/ StringTable.Get(174), /*31*/ StringTable.Get(180), /*32*/ StringTable.Get(186), /*33*/ StringTable.Get(192), /*34*/ StringTable.Get(198), /*35*/ StringTable.Get(186),
            /*36*/ StringTable.Get(204), /*37*/ StringTable.Get(210), /*38*/ StringTable.Get(216), /*39*/ StringTable.Get(222), /*40*/ StringTable.Get(228), /*41*/ StringTable.Get(234),
            /*42*/ StringTable.Get(240), /*43*/ StringTable.Get(246), /*44*/ StringTable.Get(252), /*45*/ StringTable.Get(258), /*46*/ StringTable.Get(264), /*47*/ StringTable.Get(270),
            /*48*/ StringTable.Get(276), /*49*/ StringTable.Get(282), /*50*/ StringTable.Get(288), /*51*/ StringTable.Get(294), /*52*/ StringTable.Get(300), /*53*/ StringTable.Get(306),
            /*54*/ StringTable.Get(312), /*55*/ StringTable.Get(318), /*56*/ StringTable.Get(324), /*57*/ StringTable.Get(330), /*58*/ StringTable.Get(336), /*59*/ StringTable.Get(342),
            /*60*/ StringTable.Get(348), /*61*/ StringTable.Get(354),
        };

        #endregion

        #region Constructor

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

        internal string BuildSeededCipher(string text, long seed, string key)
        {
            var random = new Random();
            var padding = string.Empty;

            for (var i = 0; i < seedPaddingLength; i++)
            {
                padding += paddingChars[random.Next(paddingChars.Length)];
            }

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
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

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
            try
            {
                var des = new DESCryptoServiceProvider();
                des.Key = Encoding.ASCII.GetBytes(key);
                des.IV = Encoding.ASCII.GetBytes(key);

                var hex = new StringBuilder();

                using (MemoryStream memory = new MemoryStream())
                {
                    using (var crypto = new CryptoStream(memory, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] input = Encoding.UTF8.GetBytes(text);
                        crypto.Write(input, 0, input.Length);
                        crypto.FlushFinalBlock();

                        byte[] output = memory.ToArray();
                        foreach (byte value in output)
                        {
                            hex.AppendFormat(StringTable.Get(360), value);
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
            if (!string.IsNullOrEmpty(text) && text.Length > seedPaddingLength)
            {
                text = text.Remove(0, seedPaddingLength);
            }
            else
            {
                return string.Empty;
            }
            
            var seedHash = HashCalculator.ComputeHash(seedPrefix + seed.ToString());

            if (seedHash.Length > text.Length)
            {
                return string.Empty;
            }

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
            var des = new DESCryptoServiceProvider();
            des.Key = Encoding.ASCII.GetBytes(key);
            des.IV = Encoding.ASCII.GetBytes(key);

            string result = string.Empty;

            using (MemoryStream memory = new MemoryStream())
            {
                using (var crypto = new CryptoStream(memory, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    byte[] input = new byte[hex.Length / 2];
                    for (int i = 0; i < hex.Length / 2; i++)
                    {
                        int value = Convert.ToInt32(hex.Substring(i * 2, 2), 16);
                        input[i] = (byte)value;
                    }

                    crypto.Write(input, 0, input.Length);
                    crypto.FlushFinalBlock();

                    byte[] output = memory.ToArray();
                    result = Encoding.UTF8.GetString(output);
                }
            }

            return result;
        }
     

        #endregion
    }
}
