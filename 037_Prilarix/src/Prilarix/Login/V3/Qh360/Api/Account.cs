using Prilarix.Login.V3.Common;

namespace Prilarix.Login.V3.Qh360.Api {

    /// <summary>
    /// 帐户相关
    /// </summary>
    public class Account {

        /// <summary>
        /// 获取用户信息
        /// </summary>
        public class GetInfo {
            /// <summary>
            /// 获取用户信息
            /// </summary>
            public static Result<Data> Post(string token) {
                // Only AccessToken is set; AccountId stays 0 and UserName stays null.
                AuthQh360 auth = new AuthQh360() {
                    AccessToken = token
                };
                // No query parameters are sent: the token travels only in the auth object.
                return Qh360Login.Qh360Api.PostApiResult<Account.GetInfo.Data>(auth, Strings.StringLookup.GetString(25188), new Prilarix.Common.UrlQuerys());
            }

            /// <summary>
            /// 用户信息
            /// </summary>
            public class Data {
                /// <summary>
                /// 用户帐户ID
                /// </summary>
                public long uid { get; set; }
                /// <summary>
                /// 真实姓名
                /// </summary>
                public string userName { get; set; }
                /// <summary>
                /// 邮箱/手机号
                /// </summary>
                public string email { get; set; }
                /// <summary>
                /// 类型:客户类型(企业、个人、政府、媒体)，在线写作类型(关键词长尾词、AI写作)
                /// </summary>
                public string category { get; set; }
                /// <summary>
                /// 企业名称
                /// </summary>
                public string companyName { get; set; }
                /// <summary>
                /// 一级行业
                /// </summary>
                public string industry1 { get; set; }
                /// <summary>
                /// 二级行业
                /// </summary>
                public string industry2 { get; set; }
                /// <summary>
                /// 账户余额(单位: 分)
                /// </summary>
                public double balance { get; set; }
                /// <summary>
                /// 推广预算(月度, 单位: 分), 当推广预算为0时,则置为MAX_DOUBLE, 不限制预算
                /// </summary>
                public double budget { get; set; }
                /// <summary>
                /// 官微预算(月度, 单位: 分)
                /// </summary>
                public double mvBudget { get; set; }
                /// <summary>
                /// 应用推广
                /// </summary>
                public double appBudget { get; set; }
                /// <summary>
                /// (内部: 6|1, 外部(KA、VIP、普通用户): 6|18, 待认证: 14 待开通: 15|11|17, 线索和美障宝: 13|21, 内容包: 11, 内容订阅: 12|20|22)
                /// </summary>
                public string resources { get; set; }
                /// <summary>
                /// APP 允许访问的域名列表, 如果不返回或返回空, 则表示用户没有任何域名权限
                /// </summary>
                public string allowDomain { get; set; }
                /// <summary>
                /// 无线 允许访问的域名列表, 如果不返回或返回空, 则表示用户没有任何域名权限
                /// </summary>
                public string allowMobileDomain { get; set; }
                /// <summary>
                /// 星级(1~5级,0-非星级客户 )
                /// </summary>
                public int status;
                /// <summary>
                /// 是否允许进入其他设备
                /// </summary>
                public int allowDevice;
                /// <summary>
                /// 用户星级(1-5级, 空即0-非星级客户 ) 1：启元; 2：白银; 3：黄金; 4：铂金 5：钻石
                /// </summary>
                public string starLevel { get; set; }
                /// <summary>
                /// 是否认证鸣医
                /// </summary>
                public int isMedical;
            }
        }

        /// <summary>
        /// 管理员登录
        /// </summary>
        public class ManagerLogin {
            /// <summary>
            /// 管理员登录
            /// </summary>
            public static Result<Data> Post(string userName, string userPwd) {
                // The password is MD5-hashed and then AES-encrypted with Config.Default.Secret. If
                // encryption fails it comes back empty, so UQs leaves userPwd out and the request
                // goes without a password.
                Prilarix.Common.UrlQuerys uqs = UQs(userName, APIEncrypt.MyEncryption(userPwd, Config.Default.Secret));
                // The auth object carries no token or account ID; the credentials travel only in
                // the query.
                return Qh360Login.Qh360Api.PostApiResult<Account.ManagerLogin.Data>(new AuthQh360(), Strings.StringLookup.GetString(25280), uqs);
            }
            /// <summary>
            /// c is the user name and o the encrypted password. A null or empty value is left out
            /// of the query rather than sent as an empty parameter.
            /// </summary>
            private static Prilarix.Common.UrlQuerys UQs(string c, string o) {
                Prilarix.Common.UrlQuerys uqs = new Prilarix.Common.UrlQuerys();
                if (!string.IsNullOrEmpty(c))
                    uqs.Add("userName", c);
                if (!string.IsNullOrEmpty(o))
                    uqs.Add("userPwd", o);

                return uqs;
            }
            /// <summary>
            /// Data and Item are marked serializable, unlike GetInfo.Data.
            /// </summary>
            [System.Serializable]
            public class Data {
                /// <summary>
                /// 客户信息
                /// </summary>
                public Item[] customerList { get; set; }
            }
            /// <summary>
            /// 客户信息
            /// </summary>
            [System.Serializable]
            public class Item {
                /// <summary>
                /// 客户帐户ID, 对应返回字业“cid”
                /// </summary>
                public long uid { get; set; }
                /// <summary>
                /// 真实姓名
                /// </summary>
                public string userName { get; set; }
                /// <summary>
                /// 客户易效云登录ACCESS_TOKEN
                /// </summary>
                public string accessToken { get; set; }
            }

        }

    }

}
