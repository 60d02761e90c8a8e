/*
 * Plain data shapes for a login flow: an advertiser list with nested child entries, a captcha
 * image with its key, and a request that submits credentials and the captcha answer to get an
 * authorization code. Further request and response pairs exchange that code for an access token or
 * renew the token with a refresh token. Apart from fixed grant and response type values, the types
 * hold no logic.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Login.V3.Toutiao.Model
{
    public class AdvertiserItem
    {
        public long advertiser_id { get; set; }
        public string advertiser_name { get; set; }
        public int advertiser_role { get; set; }
        public bool is_valid { get; set; }
        /// <summary>
        /// Child entries under this advertiser; the empty constructor does not create the list, so
        /// it stays null until set.
        /// </summary>
        public List<AdvertiserPublicInfoItem> childs { get; set; }

        public AdvertiserItem()
        {

        }
    }

    public class AdvertiserPublicInfoItem
    {
        public long id { get; set; }
        public string name { get; set; }
        public string company { get; set; }

        public long Parid { get; set; }
        public string ParName { get; set; }

        public AdvertiserPublicInfoItem()
        {

        }
    }

    #region 识图
    [Serializable]
    public class CaptchaImageRespone
    {
        public byte[] Image { get; set; }
        public string CaptchaKey { get; set; }
    }
    #endregion

    #region  授权码
    [Serializable]
    public class ConfirmAuthorizationRequest
    {
        public string username { get; set; }
        public string password { get; set; }
        /// <summary>
        /// Has no setter and always returns the same value, so every instance asks for an
        /// authorization code.
        /// </summary>
        public string response_type
        {
            get
            {
                return "code";
            }
        }

        public string client_id { get; set; }
        public string redirect_uri { get; set; }
        public string state { get; set; }

        public string checkCode { get; set; }
        /// <summary>
        /// Holds the CaptchaKey from CaptchaImageRespone, which ties checkCode to the image it
        /// answers.
        /// </summary>
        public string captchakey { get; set; }
    }

    [Serializable]
    public class ConfirmAuthorizationResponse
    {
        public bool ret { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }
    }
    #endregion

    #region  access
    [Serializable]
    public class AccessTokenRequest
    {
        /// <summary>
        /// Fixed to the authorization-code grant; code carries the value returned once the
        /// confirm-authorization step succeeds.
        /// </summary>
        public string grant_type
        {
            get
            {
                return "authorization_code";
            }
        }

        public string code { get; set; }
        public string client_id { get; set; }
        public string redirect_uri { get; set; }
        public string client_secret { get; set; }

    }



    [Serializable]
    public class AccessTokenResponse
    {
        public bool ret { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }
        public List<int> scope { get; set; }
        public string access_token { get; set; }
        public int token_type { get; set; }
        public long expires_in { get; set; }
        public string refresh_token { get; set; }
    }
    #endregion

    #region refresh
    [Serializable]
    public class AccessTokenRefreshRequest
    {
        /// <summary>
        /// Fixed to the refresh grant; refresh_token would come from an earlier
        /// AccessTokenResponse.
        /// </summary>
        public string grant_type
        {
            get
            {
                return "refresh_token";
            }
        }

        public string refresh_token { get; set; }
    }
    #endregion

}
