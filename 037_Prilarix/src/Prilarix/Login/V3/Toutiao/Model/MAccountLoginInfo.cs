/*
 * Login input for an advertiser account: a name, a password, a flag allowing them to be edited, a
 * relogin flag and a callback that turns returned ResAccList records into a LoginResult. The
 * secret and the authorization flag are reachable only through internal getter/setter pairs. Clone
 * builds a separate instance carrying the name, password, edit flag, secret, authorization flag
 * and relogin flag.
 */
using System;

namespace Prilarix.Login.V3.Toutiao.Model
{
    public class MAccountLoginInfo
    {
        private string appSecret;

        private bool isAuthorized;

        public string AdvertiserName { get; set; }

        public string AdvertiserPassword { get; set; }
        /// <summary>
        /// 是否可以修改广告账号密码和账号名称
        /// </summary>

		public bool CanChangeAdvertiser { get; set; }

		internal string GetLabelText()
		{
			return "";
		}

		internal string GetAppSecret()
		{
			return appSecret;
		}

		internal void SetAppSecret(string value)
		{
			appSecret = value;
		}

		internal bool GetIsAuthorized()
		{
			return isAuthorized;
		}

		internal void SetIsAuthorized(bool value)
		{
			isAuthorized = value;
		}

        /// <summary>
        /// 是否回调登录验证新账户
        /// </summary>
        public bool IsRelogin { get; set; }


        /// <summary>
        /// 登录回调方法，用于判断登陆是否成功
        /// </summary>
        public Func<ResAccList[], LoginResult> LoginCallBack { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MAccountLoginInfo() 
        {
            // A new instance allows editing unless the caller turns it off afterwards.
            CanChangeAdvertiser = true;
        }

        internal MAccountLoginInfo Clone()
        {
            MAccountLoginInfo xr = new MAccountLoginInfo()
            {
                AdvertiserName = this.AdvertiserName,
                AdvertiserPassword = this.AdvertiserPassword,
                CanChangeAdvertiser = this.CanChangeAdvertiser,
            };

            // The secret and the authorization flag have no public setters, so the copy receives
            // them through the internal accessors.
            xr.SetAppSecret(this.GetAppSecret());
            xr.SetIsAuthorized(this.GetIsAuthorized());

            xr.IsRelogin = this.IsRelogin;
            return xr;
        }

    }
}
