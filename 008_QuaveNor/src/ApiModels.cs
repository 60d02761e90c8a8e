/*
 * Declares serializable request, response and logon shapes nested in ApiModels. Each class keeps
 * its data in private fields and exposes every field through a public get/set property with a
 * short name such as uid, at or dt. No property does more than read or write its field, so objects
 * carry whatever values they are given, with no checks for null, zero or range. Only SetTokenDJ
 * assigns a value on construction. Five request types derive from AccToken and add one long id or
 * nothing, and four logon types derive from AccLogon without adding members.
 */
using System;

namespace QuaveNor
{
    partial class ApiModels : ApiModelBase
    {
        /// <summary>
        /// SetTokenDJARequest declares no fields or properties, so an instance carries no data of
        /// its own; its empty constructor only makes it creatable without arguments.
        /// </summary>
        [Serializable]
        public class SetTokenDJARequest
        {

            public SetTokenDJARequest()
            {
            }
        }

        /// <summary>
        /// SetTokenDJ pairs a user id and name with an access token and a timestamp; its
        /// constructor is the only one here that sets a value.
        /// </summary>
        [Serializable]
        public class SetTokenDJ
        {
            /// <summary>
            /// Formatters that honour [Serializable] store private fields such as userId, while
            /// serializers that read public properties see uid. Renaming either name, here or in
            /// any class below, can change the serialized form.
            /// </summary>
            long userId;

            public long uid
            {
                get
                {
                    return userId;
                }
                set
                {
                    userId = value;
                }
            }

            string userName;

            public string un
            {
                get
                {
                    return userName;
                }
                set
                {
                    userName = value;
                }
            }


            /// <summary>
            /// accessToken backs at and stays null until set; nothing here checks its format or
            /// emptiness.
            /// </summary>
            string accessToken;

            public string at
            {
                get
                {
                    return accessToken;
                }
                set
                {
                    accessToken = value;
                }
            }

            DateTime updateTime;

            public DateTime ut
            {
                get
                {
                    return updateTime;
                }
                set
                {
                    updateTime = value;
                }
            }

            /// <summary>
            /// Setting ut here makes a new object read as created at the local DateTime.Now. A
            /// serializer that sets properties after running the constructor replaces it with the
            /// payload's value, while one that restores fields without running constructors keeps
            /// the stored updateTime.
            /// </summary>
            public SetTokenDJ()
            {
                ut = DateTime.Now;
            }

        }

        /// <summary>
        /// TouTiaoTokenReq adds only the long appid to whatever AccToken provides; appid starts at
        /// 0 until assigned.
        /// </summary>
        [Serializable]
        public class TouTiaoTokenReq : AccToken
        {
            long appId;

            public long appid
            {
                get
                {
                    return appId;
                }
                set
                {
                    appId = value;
                }
            }


            public TouTiaoTokenReq()
            {
            }
        }

        /// <summary>
        /// TouTiaoTokenRsp holds an account id, an app key, the access token, an account name and a
        /// DateTime. Because its constructor sets nothing, dt stays DateTime.MinValue unless
        /// assigned.
        /// </summary>
        [Serializable]
        public class TouTiaoTokenRsp
        {
            long accountId;

            public long aid
            {
                get
                {
                    return accountId;
                }
                set
                {
                    accountId = value;
                }
            }

            /// <summary>
            /// appKey is typed long rather than string, so only whole numbers between long.MinValue
            /// and long.MaxValue can be held in ak.
            /// </summary>
            long appKey;

            public long ak
            {
                get
                {
                    return appKey;
                }
                set
                {
                    appKey = value;
                }
            }

            string accessToken;

            public string at
            {
                get
                {
                    return accessToken;
                }
                set
                {
                    accessToken = value;
                }
            }

            string accountName;

            public string an
            {
                get
                {
                    return accountName;
                }
                set
                {
                    accountName = value;
                }
            }

            DateTime dateTime;

            public DateTime dt
            {
                get
                {
                    return dateTime;
                }
                set
                {
                    dateTime = value;
                }
            }


            public TouTiaoTokenRsp()
            {
            }
        }


        /// <summary>
        /// KuaishouTokenReq has the same shape as TouTiaoTokenReq, one appid on top of AccToken,
        /// but the two are separate types, so an instance of one cannot be passed where the other
        /// is declared.
        /// </summary>
        [Serializable]
        public class KuaishouTokenReq : AccToken
        {
            long appId;

            public long appid
            {
                get
                {
                    return appId;
                }
                set
                {
                    appId = value;
                }
            }


            public KuaishouTokenReq()
            {
            }
        }

        /// <summary>
        /// KuaishouTokenRsp has the same five properties as TouTiaoTokenRsp (aid, ak, at, an, dt),
        /// yet neither derives from the other, so a change to one is not picked up by the other.
        /// </summary>
        [Serializable]
        public class KuaishouTokenRsp
        {
            long accountId;

            public long aid
            {
                get
                {
                    return accountId;
                }
                set
                {
                    accountId = value;
                }
            }

            long appKey;

            public long ak
            {
                get
                {
                    return appKey;
                }
                set
                {
                    appKey = value;
                }
            }

            string accessToken;

            public string at
            {
                get
                {
                    return accessToken;
                }
                set
                {
                    accessToken = value;
                }
            }

            string accountName;

            public string an
            {
                get
                {
                    return accountName;
                }
                set
                {
                    accountName = value;
                }
            }

            DateTime dateTime;

            public DateTime dt
            {
                get
                {
                    return dateTime;
                }
                set
                {
                    dateTime = value;
                }
            }


            public KuaishouTokenRsp()
            {
            }
        }


        /// <summary>
        /// TencentTokenReq declares no constructor, so C# gives it a public parameterless one and
        /// it is created the same way as its sibling request types.
        /// </summary>
        [Serializable]
        public class TencentTokenReq : AccToken
        {
            long appId;

            public long appid
            {
                get
                {
                    return appId;
                }
                set
                {
                    appId = value;
                }
            }
        }

        /// <summary>
        /// TencentTokenRsp matches the other token responses without the account name: it carries
        /// only aid, ak, at and dt.
        /// </summary>
        [Serializable]
        public class TencentTokenRsp
        {
            long accountId;

            public long aid
            {
                get
                {
                    return accountId;
                }
                set
                {
                    accountId = value;
                }
            }

            long appKey;

            public long ak
            {
                get
                {
                    return appKey;
                }
                set
                {
                    appKey = value;
                }
            }

            string accessToken;

            public string at
            {
                get
                {
                    return accessToken;
                }
                set
                {
                    accessToken = value;
                }
            }

            DateTime dateTime;

            public DateTime dt
            {
                get
                {
                    return dateTime;
                }
                set
                {
                    dateTime = value;
                }
            }


            public TencentTokenRsp()
            {
            }
        }

        /// <summary>
        /// GetTokenHC adds no members, so everything it holds comes from AccToken and only its type
        /// sets it apart.
        /// </summary>
        [Serializable]
        public class GetTokenHC : AccToken
        {
            public GetTokenHC()
            {
            }
        }

        /// <summary>
        /// GetTokenHCA extends AccToken with a parent id exposed as Parid, the only property here
        /// starting with a capital letter, so case-sensitive name matching must use that exact
        /// spelling.
        /// </summary>
        [Serializable]
        public class GetTokenHCA : AccToken
        {
            long parentId;

            public long Parid
            {
                get
                {
                    return parentId;
                }
                set
                {
                    parentId = value;
                }
            }

            public GetTokenHCA()
            {
            }
        }

        /// <summary>
        /// AccTokenHC stores a numeric type code, account id and name, password, access token, an
        /// agent flag and a timestamp, all as plain get/set pairs with no defaults assigned.
        /// </summary>
        [Serializable]
        public class AccTokenHC
        {
            /// <summary>
            /// type backs tp as an int with no range check; which codes are meaningful is not
            /// defined here, and a new object reads 0.
            /// </summary>
            int type;

            public int tp
            {
                get
                {
                    return type;
                }
                set
                {
                    type = value;
                }
            }

            long accountId;

            public long aid
            {
                get
                {
                    return accountId;
                }
                set
                {
                    accountId = value;
                }
            }

            string accountName;

            public string an
            {
                get
                {
                    return accountName;
                }
                set
                {
                    accountName = value;
                }
            }

            string password;

            public string pwd
            {
                get
                {
                    return password;
                }
                set
                {
                    password = value;
                }
            }

            string accessToken;

            public string at
            {
                get
                {
                    return accessToken;
                }
                set
                {
                    accessToken = value;
                }
            }

            /// <summary>
            /// isAgent defaults to false, so an object built without setting isagent reads as not
            /// an agent.
            /// </summary>
            bool isAgent;

            public bool isagent
            {
                get
                {
                    return isAgent;
                }
                set
                {
                    isAgent = value;
                }
            }

            DateTime dateTime;

            public DateTime dt
            {
                get
                {
                    return dateTime;
                }
                set
                {
                    dateTime = value;
                }
            }

            public AccTokenHC()
            {
            }
        }

        /// <summary>
        /// AccLogon carries only a user id and an account id. Declaring no constructor gives it a
        /// public parameterless one, which the derived logon types' constructors chain to.
        /// </summary>
        [Serializable]
        public class AccLogon
        {
            long userId;

            public long userid
            {
                get
                {
                    return userId;
                }
                set
                {
                    userId = value;
                }
            }

            long accountId;

            public long accid
            {
                get
                {
                    return accountId;
                }
                set
                {
                    accountId = value;
                }
            }
        }

        /// <summary>
        /// AccLogonBD, AccLogonDJ, AccLogonSM and AccLogonSG each add only an empty constructor, so
        /// they hold exactly userid and accid and differ only by type.
        /// </summary>
        [Serializable]
        public class AccLogonBD : AccLogon
        {
            public AccLogonBD()
            {
            }

        }

        [Serializable]
        public class AccLogonDJ : AccLogon
        {
            public AccLogonDJ()
            {
            }


        }

        [Serializable]
        public class AccLogonSM : AccLogon
        {
            public AccLogonSM()
            {
            }
        }

        [Serializable]
        public class AccLogonSG : AccLogon
        {
            public AccLogonSG()
            {
            }
        }

        /// <summary>
        /// GetLogonBaiduRequest carries a single account id under the same property name accid as
        /// AccLogon, but declares it itself rather than inheriting it.
        /// </summary>
        [Serializable]
        public class GetLogonBaiduRequest
        {
            long accountId;

            public long accid
            {
                get
                {
                    return accountId;
                }
                set
                {
                    accountId = value;
                }
            }

            public GetLogonBaiduRequest()
            {
            }
        }

        /// <summary>
        /// LogonBaidu holds a user id, login name, password and timestamp, the same uid, ln and pwd
        /// as BDLogon plus dt.
        /// </summary>
        [Serializable]
        public class LogonBaidu
        {
            long userId;

            public long uid
            {
                get
                {
                    return userId;
                }
                set
                {
                    userId = value;
                }
            }

            string loginName;

            public string ln
            {
                get
                {
                    return loginName;
                }
                set
                {
                    loginName = value;
                }
            }

            string password;

            public string pwd
            {
                get
                {
                    return password;
                }
                set
                {
                    password = value;
                }
            }

            DateTime dateTime;

            public DateTime dt
            {
                get
                {
                    return dateTime;
                }
                set
                {
                    dateTime = value;
                }
            }



            public LogonBaidu()
            {
            }
        }

        /// <summary>
        /// BDLogon has the same uid, ln and pwd as SM_LogonRequest, but the two are unrelated
        /// types, so changing one's fields does not change the other.
        /// </summary>
        [Serializable]
        public class BDLogon
        {
            long userId;

            public long uid
            {
                get
                {
                    return userId;
                }
                set
                {
                    userId = value;
                }
            }

            string loginName;

            public string ln
            {
                get
                {
                    return loginName;
                }
                set
                {
                    loginName = value;
                }
            }

            string password;

            public string pwd
            {
                get
                {
                    return password;
                }
                set
                {
                    password = value;
                }
            }



            public BDLogon()
            {
            }
        }


        /// <summary>
        /// SM_LogonRequest mirrors BDLogon's three properties; pwd returns the stored string
        /// unchanged to any caller holding the object.
        /// </summary>
        [Serializable]
        public class SM_LogonRequest
        {
            long userId;

            public long uid
            {
                get
                {
                    return userId;
                }
                set
                {
                    userId = value;
                }
            }

            string loginName;

            public string ln
            {
                get
                {
                    return loginName;
                }
                set
                {
                    loginName = value;
                }
            }

            string password;

            public string pwd
            {
                get
                {
                    return password;
                }
                set
                {
                    password = value;
                }
            }



            public SM_LogonRequest()
            {
            }
        }
    }
}
