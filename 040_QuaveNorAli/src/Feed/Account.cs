using AliGateway;
using System;

namespace QuaveNor.Ali.Feed
{
    /// <summary>
    /// 阿里SDK-账户类
    /// </summary>
    public class Account
    {
        /// <summary>
        /// 账户类
        /// </summary>
        [Serializable]
        public class AccountInfoType
        {
            /// <summary>
            /// 账户Id
            /// </summary>
            public long? accountId { get; set; }
            /// <summary>
            /// 用户Id
            /// </summary>
            public long? userId { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            public string userName { get; set; }
            /// <summary>
            /// 账户余额
            /// </summary>
            public double? balance { get; set; }
            /// <summary>
            /// 企业名
            /// </summary>
            public string companyName { get; set; }
            /// <summary>
            /// 网站名
            /// </summary>
            public string siteName { get; set; }
            /// <summary>
            /// 行业分类1
            /// </summary>
            public string industry1 { get; set; }
            /// <summary>
            /// 行业分类2
            /// </summary>
            public string industry2 { get; set; }
            /// <summary>
            /// 行业分类3
            /// </summary>
            public string industry3 { get; set; }
            /// <summary>
            /// 账户状态标识
            /// </summary>
            public int? financeState { get; set; }
            /// <summary>
            /// 用户状态标识
            /// </summary>
            public int? auditState { get; set; }
            /// <summary>
            /// 预算(-1: 不限)
            /// </summary>
            public string budget { get; set; }
        }
        /// <summary>
        /// 获取账户信息
        /// </summary>
        public class GetAccountInfo
        {
            /// <summary>
            /// 请求
            /// </summary>
            /// <param name="auth">认证对象</param>
            public static Result<Account.GetAccountInfo.Data> Post(Auth auth)
            {
                // The body is an empty anonymous object because this call takes no parameters. The
                // Auth overload uses PostJsonSourceless while the AuthVelsalix overload uses
                // PostJsonCore. Both use the same endpoint string, so a change to one must be
                // mirrored in the other.
                return AliGateway.ApiClient.PostJsonSourceless<Account.GetAccountInfo.Data>(auth, "HhGOGAAQG3GASGQEOCBEGO5CQK5BUHA5BILJRGRLULL46F7BHBEEI3KSAZAB4HSTHPLZHDAW3JGXIHTA70IF08KHZUJQJEKC0O91FTK111BPTKSC85CHPYC194XG5SPKIWZKQ90EJ0O4Z5054JNBG5YIFHG06XPLIBDAYWQQ9QRK2Y", new { });
            }
            /// <summary>
            /// 请求
            /// </summary>
            /// <param name="header">认证对象</param>
            public static Result<Account.GetAccountInfo.Data> Post(AuthVelsalix header)
            {
                // Same endpoint and empty body as the Auth overload; only the credential type and
                // the ApiClient method differ.
                return AliGateway.ApiClient.PostJsonCore<Account.GetAccountInfo.Data>(header, "HhGOGAAQG3GASGQEOCBEGO5CQK5BUHA5BILJRGRLULL46F7BHBEEI3KSAZAB4HSTHPLZHDAW3JGXIHTA70IF08KHZUJQJEKC0O91FTK111BPTKSC85CHPYC194XG5SPKIWZKQ90EJ0O4Z5054JNBG5YIFHG06XPLIBDAYWQQ9QRK2Y", new { });
            }

            /// <summary>
            /// 请求结果类
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 账户
                /// </summary>
                public Account.AccountInfoType accountInfoType { get; set; }
            }
        }
        /// <summary>
        /// 获取子账户列表
        /// </summary>
        public class GetChildrenAccountByAccountId
        {
            /// <summary>
            /// 请求
            /// </summary>
            /// <param name="auth">认证对象</param>
            public static Result<Account.GetChildrenAccountByAccountId.Data> Post(Auth auth)
            {
                // An empty object is sent even though a Model with requestData exists; Model is
                // not used by either overload, so no field list reaches the request. This endpoint
                // string differs from the account-info one only in a few characters, so it should
                // be copied exactly.
                return AliGateway.ApiClient.PostJsonSourceless<Account.GetChildrenAccountByAccountId.Data>(auth, "HhGOGAAQG3GASGQEOCBEGO5CQK5BUHA5BILJRGRLULL46F7BHBEEI3KSAZAB4HSTHPLZHDAW3JGXIHTA70IF08KHZUJQJEKC0O91FTK111BPTKSC85CHPYC194XG5SPKIWZKQ90EJ0O4Z5054JNBG5YIFHG08XPLIBDAYWQQ9QRK2Y", new { });
            }
            /// <summary>
            /// 请求
            /// </summary>
            /// <param name="header">认证对象</param>
            public static Result<Account.GetChildrenAccountByAccountId.Data> Post(AuthVelsalix header)
            {
                // Must stay identical in endpoint and body to the Auth overload above; only the
                // header type and the PostJsonCore route differ.
                return AliGateway.ApiClient.PostJsonCore<Account.GetChildrenAccountByAccountId.Data>(header, "HhGOGAAQG3GASGQEOCBEGO5CQK5BUHA5BILJRGRLULL46F7BHBEEI3KSAZAB4HSTHPLZHDAW3JGXIHTA70IF08KHZUJQJEKC0O91FTK111BPTKSC85CHPYC194XG5SPKIWZKQ90EJ0O4Z5054JNBG5YIFHG08XPLIBDAYWQQ9QRK2Y", new { });
            }

            /// <summary>
            /// 请求参数类
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 字段列表
                /// </summary>
                public string[] requestData { get; set; }
            }
            /// <summary>
            /// 请求结果类
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 账户列表
                /// </summary>
                public GetChildrenAccountByAccountId.Item[] childrenAccounts { get; set; }
            }
            /// <summary>
            /// 账户
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// 子账户Id
                /// </summary>
                public long Id { get; set; }
                /// <summary>
                /// 账户名称
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 所属企业名称
                /// </summary>
                public string companyName { get; set; }
                /// <summary>
                /// 所属网站名称
                /// </summary>
                public string siteName { get; set; }
                /// <summary>
                /// 所属网站地址
                /// </summary>
                public string siteUrl { get; set; }
            }
        }
        /// <summary>
        /// 修改账户预算
        /// </summary>
        public class UpdateBudget
        {
            /// <summary>
            /// 请求
            /// </summary>
            /// <param name="auth">认证对象</param>
            public static Result<Account.UpdateBudget.Data> Post(Auth auth, double budget, bool? force = true)
            {
                // Only an exact -1 is sent as the fixed "no limit" value; any other number,
                // including 0 and other negatives, goes out as budget.ToString(), which uses the
                // current thread culture. The request carries only budget inside accountInfoType;
                // the other account fields are left null. force defaults to true, and a null
                // passed by the caller is sent through as null.
                return AliGateway.ApiClient.PostJsonSourceless<Account.UpdateBudget.Data>(auth, "HhGOGAAQG3GASGQEOCBEGO5CQK5BUHA5BILJRGRLULL46F7BHBEEI3KSAZAB4HSTHPLZHDAW3JGXIHTA70IF08KHZUJQJEKC0O91FTK111BPTKSC85CHPYC194XG5SPKIWZKQ90EJ0O4Z5054JNBG5YIFHG0AXPLIBDAYWQQ9QRK2Y", new Account.UpdateBudget.Model()
                {
                    accountInfoType = new AccountInfoType()
                    {
                        budget = budget == -1 ? "NIEFSHDEMDNNDCAOMODAEEBACJEOEIBJCJIGCJPPKI46I3UQWYHE2EIDGYMT" : budget.ToString()
                    },
                    force = force
                });
            }
            /// <summary>
            /// 请求
            /// </summary>
            /// <param name="header">认证对象</param>
            public static Result<Account.UpdateBudget.Data> Post(AuthVelsalix header, double budget, bool? force = true)
            {
                // Same body as the Auth overload: exact -1 becomes the fixed "no limit" value, and
                // other values are formatted by ToString() under the current culture. This
                // overload goes through PostJsonCore with the AuthVelsalix header instead of
                // PostJsonSourceless, so both overloads must keep the same endpoint string and
                // body shape.
                return AliGateway.ApiClient.PostJsonCore<Account.UpdateBudget.Data>(header, "HhGOGAAQG3GASGQEOCBEGO5CQK5BUHA5BILJRGRLULL46F7BHBEEI3KSAZAB4HSTHPLZHDAW3JGXIHTA70IF08KHZUJQJEKC0O91FTK111BPTKSC85CHPYC194XG5SPKIWZKQ90EJ0O4Z5054JNBG5YIFHG0AXPLIBDAYWQQ9QRK2Y", new Account.UpdateBudget.Model()
                {
                    accountInfoType = new AccountInfoType()
                    {
                        budget = budget == -1 ? "NIEFSHDEMDNNDCAOMODAEEBACJEOEIBJCJIGCJPPKI46I3UQWYHE2EIDGYMT" : budget.ToString()
                    },
                    force = force
                });
            }

            /// <summary>
            /// 请求参数类
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 账户类
                /// </summary>
                public Account.AccountInfoType accountInfoType { get; set; }
                /// <summary>
                /// 强制更新完成预算设置标志(false)
                /// </summary>
                public bool? force { get; set; }
            }
            /// <summary>
            /// 请求结果类
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 账户
                /// </summary>
                public Account.AccountInfoType accountInfoType { get; set; }
            }
        }
    }
}
