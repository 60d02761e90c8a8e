/*
 * Pairs raw captcha image bytes with the key that identifies that captcha.
 */
using System;

namespace Prilarix.Login.V3.Huichuan.Model
{
    [Serializable]
    public class CaptchaImageRespone
    {
        public byte[] Image { get; set; }
        public string CaptchaKey { get; set; }
    }
}
