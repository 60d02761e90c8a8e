/*
 * Pairs a downloaded captcha image's raw bytes with the key cookie that arrived with it.
 * GetCaptchaImage creates one only when that key is non-empty, because ConfirmAuthorization sends
 * the key back.
 */
using System;


namespace Prilarix.Login.Lanmenia.Model
{
    /// <summary>
    /// Marked [Serializable], so the byte array and the key both go through runtime serialization.
    /// </summary>
    [Serializable]
    public class CaptchaImageRespone
    {
        private byte[] image;
        private string captchaKey;
        public byte[] Image
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return image;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                image = value;
            }
        }

        public string CaptchaKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return captchaKey;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                captchaKey = value;
            }
        }
    }
}
