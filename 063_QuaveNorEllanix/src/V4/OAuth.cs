using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// Groups the service endpoints. Each nested class builds its own route from a shared prefix
    /// and calls HttpOper for the HTTP request.
    /// </summary>
    public class OAuth
    {
        /// <summary>
        /// _OAuth and _OAuthLogon hold the same prefix. Token builds on the first, while Logon and
        /// Audit build on the second.
        /// </summary>
        static string _OAuth = EllanixConfig.sk + "OAuth/";
        static string _OAuthLogon = EllanixConfig.sk + "OAuth/";
        /// <summary>
        /// 小鹿拼多多授权，包括内部账户授权
        /// </summary>
        public class Logon
        {
            /// <summary>
            /// 拼多多用户进行授权登录
            /// </summary>
            public static Result Post(PostModel model)
            {
                // Sends the shop account's user name and password in the request body.
                string path = _OAuthLogon + "Logon/Post";
                return HttpOper.Post(path, model);
            }
            [Serializable]
            public class PostModel
            {
                /// <summary>
                /// 拼多多账号
                /// </summary>
                public string UserName { get; set; }
                /// <summary>
                /// 拼多多密码
                /// </summary>
                public string Password { get; set; }
                /// <summary>
                /// 分配令牌
                /// </summary>
                public string Token { get; set; }
                /// <summary>
                /// 唯一ID
                /// </summary>
                public string Id { get; set; }
            }
        }


        /// <summary>
        /// 拼多多授权日志
        /// </summary>
        public class Audit
        {
            /// <summary>
            /// Example: with _OAuthLogon ending in "OAuth/", Get("abc", 1) requests
            /// ".../OAuth/Audit/Get/abc", and Way=1 is sent through GetModel.
            /// </summary>
            static string _OAuthAudit = _OAuthLogon + "Audit/";
            /// <summary>
            /// 获取授权日志信息
            /// </summary>
            /// <param name="itemKey">项目Key</param>
            /// <param name="way">日志类型</param>
            public static Result<List<GetData>> Get(string itemKey, int way)
            {
                // itemKey goes into the path unescaped, so a key that holds '/' or '?' changes the
                // route.
                string path = _OAuthAudit + "Get/" + itemKey;
                return HttpOper.Get<List<GetData>>(path, new GetModel { Way = way });
            }


            [Serializable]
            public class GetData
            {
                public string WayName { get; set; }
                /// <summary>
                /// 类型
                /// </summary>
                public int Way { get; set; }
                /// <summary>
                /// 日志详细
                /// </summary>
                public string AuthCode { get; set; }
                /// <summary>
                /// 跳转地址
                /// </summary>
                public string RedirectUrl { get; set; }
            }

            [Serializable]
            public class GetModel
            {
                /// <summary>
                /// 日志类型
                /// </summary>
                public int Way { get; set; }
            }
        }

        /// <summary>
        /// 授权平台项目
        /// </summary>
        public class UserItem
        {
            /// <summary>
            /// Unlike the other groups, this one is rooted at EllanixConfig.auth, not
            /// EllanixConfig.sk.
            /// </summary>
            static string _UserItem = EllanixConfig.auth + "OAuth/UserItem/";

            /// <summary>
            /// 授权项目信息
            /// </summary>
            public static Result<ResultSearch<GetData>> Get(GetSearchModel model)
            {
                string path = _UserItem;
                // The whole search model is sent, including the paging fields from GetSearch.
                return HttpOper.Get<ResultSearch<GetData>>(path, model);
            }

            [Serializable]
            public class GetData
            {
                public string Id { get; set; }

                public int Status { get; set; }

                public int AppType { get; set; }

                public string ItemKey { get; set; }

                
                public string PlatformName { get; set; }

                public string AppName { get; set; }

                public string AuthUrl { get; set; }

                public int SortNumber { get; set; }

                /// <summary>
                /// 平台ID
                /// </summary>
                public int PlatformId { get; set; }
            }


            /// <summary>
            /// When AllStatus is false, only active authorizations are returned. Set PlatformId to
            /// EPlatform.Default to search every platform.
            /// </summary>
            [Serializable]
            public class GetSearchModel : GetSearch
            {
                /// <summary>
                /// 是否查询全部授权 False=查询激活中的
                /// </summary>
                public bool AllStatus { get; set; }
                /// <summary>
                /// 查询平台，全部的请设置为 EPlatform.Default
                /// </summary>
                public EPlatform PlatformId { get; set; }
            }
        }



        /// <summary>
        /// 授权令牌
        /// </summary>
        public class Token
        {
            /// <summary>
            /// Built from _OAuth. This nested static field is set only after the outer class's
            /// static fields, so the prefix is already in place.
            /// </summary>
            static string _Token = _OAuth + "Token/";
            /// <summary>
            /// 获取授权账户信息
            /// </summary>
            public static Result<TokenData> Get(string openid)
            {
                // The openid is appended as given, so a null or empty openid gives a path that
                // ends in "Get/".
                string path = _Token + "Get/" + openid;
                return HttpOper.Get<TokenData>(path);
            }
            /// <summary>
            /// 获取平台令牌集合
            /// </summary>
            public static Result<List<TokenData>> Get(EPlatform plat, string unionId)
            {
                // Posts no id in the path; the platform and UnionId filters travel in GetModel.
                string path = _Token;
                GetModel gm = new GetModel { Plat = plat, UnionId = unionId };
                return HttpOper.Get<List<TokenData>>(path, gm);
            }
            /// <summary>
            /// 刷新令牌账户命令
            /// </summary>
            public static Result<TokenData> Fresh(string openid, FreshModel model)
            {
                // Logs only UnionId and Name, so the password and access token in the model never
                // reach the log. The null-conditional reads let a null model still log, with both
                // values null.
                NLogHelper.DefaultLogger().Error($"拼多多小鹿发信F：{openid}, {MyJson.SerializeObject(new { UnionId = model?.UnionId, Name = model?.Name })}");
                // Uses the same "Get/{openid}" path as Get(string openid), but sends a POST with
                // the model as the body, so the service tells a refresh from a read by the HTTP
                // method.
                string path = _Token + "Get/" + openid;
                // The result is held in a variable so the second log line is written after the
                // request returns and before the result is passed back.
                var r = HttpOper.Post<TokenData>(path, model);
                NLogHelper.DefaultLogger().Error($"拼多多小鹿发信,{openid}");
                return r;
            }
            [Serializable]
            public class TokenData
            {
                /// <summary>
                /// OpenID
                /// </summary>
                public string OpenId { get; set; }
                /// <summary>
                /// UnionId
                /// </summary>
                public string UnionId { get; set; }
                /// <summary>
                /// 账户名称
                /// </summary>
                public string Name { get; set; }
                /// <summary>
                /// 账户密码
                /// </summary>
                public string Password { get; set; }
                /// <summary>
                /// 账户的授权TOKEN
                /// </summary>
                public string AccessToken { get; set; }
                /// <summary>
                /// 授权类型EAuthType (Default=0,User=1,WebView = 2,OnlyCookie=3)
                /// </summary>
                public int AuthType { get; set; }
                /// <summary>
                /// AccessToken剩余时间(秒)
                /// </summary>
                public int ExpiresIn { get; set; }
                /// <summary>
                /// 账户注册时间(<see cref="NeedRegain == true 时，这字段为空"/>)
                /// </summary>
                public string UpdateTime { get; set; }
                /// <summary>
                /// 账户状态(<see cref="NeedRegain == true"/> 需要重新授权)
                /// </summary>
                public bool NeedRegain => string.IsNullOrEmpty(UpdateTime);
                /// <summary>
                /// 账户代理授权
                /// </summary>
                public string AgentName { get; set; }


                /// <summary>
                /// Copies every field from the argument into this instance, so the argument is the
                /// source and this is the target. A null argument returns early and leaves this
                /// instance unchanged. NeedRegain has no setter and is not copied; it follows from
                /// the copied UpdateTime.
                /// </summary>
                public void CopyTo(TokenData data)
                {
                    if (data == null)
                    {
                        return;
                    }
                    this.OpenId = data.OpenId;
                    this.UnionId = data.UnionId;
                    this.Name = data.Name;
                    this.Password = data.Password;
                    this.AccessToken = data.AccessToken;
                    this.AuthType = data.AuthType;
                    this.ExpiresIn = data.ExpiresIn;
                    this.UpdateTime = data.UpdateTime;
                    this.AgentName = data.AgentName;
                }
            }
            public class FreshModel
            {
                /// <summary>
                /// UniondId
                /// </summary>
                public string UnionId { get; set; }
                /// <summary>
                /// 拼多多账号名称
                /// </summary>
                public string Name { get; set; }
                /// <summary>
                /// 拼多多账号密码
                /// </summary>
                public string Password { get; set; }
                /// <summary>
                /// 拼多多账号授权TOKEN
                /// </summary>
                public string AccessToken { get; set; }
            }
            /// <summary>
            /// Query filter for the token list. It is serialized by HttpOper, so renaming a property
            /// changes the parameter the service receives.
            /// </summary>
            public class GetModel
            {
                /// <summary>
                /// 平台
                /// </summary>
                public EPlatform Plat { get; set; }
                /// <summary>
                /// UnionId唯一标识
                /// </summary>
                public string UnionId { get; set; }
            }
        }
    }
}
