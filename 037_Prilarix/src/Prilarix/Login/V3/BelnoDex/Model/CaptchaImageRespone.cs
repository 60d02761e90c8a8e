/*
 * Holds a captcha image as raw bytes together with the key string that identifies that captcha.
 */
using System;

namespace Prilarix.Login.V3.BelnoDex.Model
{
	[Serializable]
	public class CaptchaImageRespone
	{
		public byte[] Image
		{
			get
			{
				return this.image;
			}
			set
			{
				this.image = value;
			}
		}

		public string CaptchaKey
		{
			get
			{
				return this.captchaKey;
			}
			set
			{
				this.captchaKey = value;
			}
		}

		private byte[] image;

		private string captchaKey;
	}
}
