namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 授权头: the advertiser account a call acts for and the access token sent with it
    /// (HttpApiClient puts AccessToken in the token header of each request).
    /// </summary>
    public class AuthHeader
    {
        public AuthHeader()
        {
        }

        public AuthHeader(long accountId, string accessToken)
        {
            this.accountId = accountId;
            AccessToken = accessToken;
        }

        /// <summary>
        /// 广告主ID
        /// </summary>
        public long accountId { get; set; }

        /// <summary>
        /// 访问令牌
        /// </summary>
        public string AccessToken { get; set; }

        public override string ToString()
        {
            return accountId.ToString();
        }
    }

    /// <summary>
    /// 分页信息 of the Toutiao replies: the same page, page_size, total_number and total_page as
    /// the Tencent API's page info.
    /// </summary>
    public class PageInfo : QuaveNor.Tencent.PageInfo
    {
    }
}
