/*
 * Wraps the keyword operations of a promotion API under the promotion/Keyword/ path as nested
 * classes, where each operation pairs a request Model with two static Post overloads. Every Post
 * fills a new Model from its arguments and hands it, with the endpoint path, to ApiGateway: an
 * Auth argument goes through PostJsonWithAuth and an AuthVelsalix argument goes through PostJson.
 * The reply comes back typed as Result<T>. Keyword records travel as KeywordType, whose id getters
 * turn null into 0, and the activate, add, get-by-id and update calls all share KeywordInfo as
 * their reply shape. No static state is kept between calls, so the Post methods need no particular
 * call order.
 */
using System;
using System.Web;
using log4net;
using Newtonsoft.Json;
using SdkGateway;


namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// Acts only as a container: it has no members of its own beyond the nested operation classes
    /// and the shared KeywordInfo and KeywordType records, which the code always refers to by
    /// qualified names such as Keyword.KeywordType.
    /// </summary>
    public class Keyword
    {
        /// <summary>
        /// 激活关键词
        /// </summary>
        public class ActivateKeyword
        {
            /// <summary>
            /// 激活关键词-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Ids of the keywords to activate; the setter keeps the caller's array reference,
                /// so changes the caller makes to that array before sending show up in the request.
                /// </summary>
                private long[] _keywordIds;

                public long[] keywordIds {get => _keywordIds; set => _keywordIds = value; }
            }

            /// <summary>
            /// 激活关键词-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="keywordIds">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.KeywordInfo> Post(Auth auth, long[] keywordIds)
            {
                // Wraps the ids in a fresh Model and sends it with the Auth value through
                // ApiGateway.PostJsonWithAuth; null or empty arrays are passed on unchecked, and
                // the reply is typed as the shared KeywordInfo.
                return ApiGateway.PostJsonWithAuth<Keyword.KeywordInfo>(auth, "promotion/Keyword/activateKeyword", new Keyword.ActivateKeyword.Model
                {
                    keywordIds = keywordIds
                });
            }

            /// <summary>
            /// 激活关键词-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="keywordIds">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.KeywordInfo> Post(AuthVelsalix header, long[] keywordIds)
            {
                // Same endpoint and body as the Auth overload, but routed through
                // ApiGateway.PostJson with the AuthVelsalix header; the compiler picks between the
                // two overloads by the static type of the first argument.
                return ApiGateway.PostJson<Keyword.KeywordInfo>(header, "promotion/Keyword/activateKeyword", new Keyword.ActivateKeyword.Model
                {
                    keywordIds = keywordIds
                });
            }
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        public class AddKeyword
        {
            /// <summary>
            /// 添加关键词-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Records to create; because keywordId reads 0 unless set to something else, new
                /// records normally carry id 0 here.
                /// </summary>
                private Keyword.KeywordType[] _keywordTypes;

                public Keyword.KeywordType[] keywordTypes { get => _keywordTypes; set => _keywordTypes = value; }
            }

            /// <summary>
            /// 添加关键词-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="keywordTypes">关键词类型列表</param>
            /// <returns></returns>
            public static Result<Keyword.KeywordInfo> Post(Auth auth, Keyword.KeywordType[] keywordTypes)
            {
                // Passes the caller's KeywordType array into the Model as is, with no per-record
                // checks, and sends it with the Auth value through PostJsonWithAuth.
                return ApiGateway.PostJsonWithAuth<Keyword.KeywordInfo>(auth, "promotion/Keyword/addKeyword", new Keyword.AddKeyword.Model
                {
                    keywordTypes = keywordTypes
                });
            }

            /// <summary>
            /// 添加关键词-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="keywordTypes">关键词类型列表</param>
            /// <returns></returns>
            public static Result<Keyword.KeywordInfo> Post(AuthVelsalix header, Keyword.KeywordType[] keywordTypes)
            {
                // AuthVelsalix counterpart of the add call, sending the same body to the same path
                // through PostJson.
                return ApiGateway.PostJson<Keyword.KeywordInfo>(header, "promotion/Keyword/addKeyword", new Keyword.AddKeyword.Model
                {
                    keywordTypes = keywordTypes
                });
            }
        }
        /// <summary>
        /// 关键词信息
        /// </summary>
        [Serializable]
        public class KeywordInfo
        {
            /// <summary>
            /// Shared reply shape for the activate, add, get-by-id and update calls: a bare array
            /// of KeywordType records, which is null until something fills it.
            /// </summary>
            private Keyword.KeywordType[] _keywordTypes;

            public Keyword.KeywordType[] keywordTypes { get => _keywordTypes; set => _keywordTypes = value; }
        }
        /// <summary>
        /// 关键词类型
        /// </summary>
        [Serializable]
        public class KeywordType
        {
            /// <summary>
            /// The backing fields are nullable so that an unset value can be told apart from a set
            /// one; only the two id fields get a fallback in their getters.
            /// </summary>
            private long? _keywordId;

            private long? _adgroupId;

            private string _keyword;

            private string _negativeReason;

            /// <summary>
            /// Price, match type, pause and status have no fallback and no constructor value, so
            /// they stay null until assigned.
            /// </summary>
            private double? _price;

            private string _destinationUrl;

            private int? _matchType;

            private bool? _pause;

            private int? _status;

            /// <summary>
            /// 修改时需要用到的关键词ID
            ///- 添加时不为空默认为0
            /// </summary>
            public long? keywordId
            {
                // Turns a stored null into 0, so reading keywordId never yields null. For example,
                // setting keywordId = null and then reading it gives 0, while setting 42 reads
                // back 42.
                get
                {
                    if (!this._keywordId.HasValue)
                    {
                        return new long?(0L);
                    }
                    return this._keywordId;
                }
                // Stores the value as given, null included; the null is replaced only when the
                // value is read.
                set => this._keywordId = value;
            }

            /// <summary>
            /// 所属推广组ID
            /// </summary>
            public long? adgroupId
            {
                // Same null-to-0 fallback as keywordId, so a record built without a group id reads
                // adgroupId as 0.
                get
                {
                    if (!this._adgroupId.HasValue)
                    {
                        return new long?(0L);
                    }
                    return this._adgroupId;
                }
                // Like the keywordId setter, this accepts null and leaves the substitution to the
                // getter.
                set => this._adgroupId = value;
            }

            /// <summary>
            /// 关键词
            /// </summary>
            public string keyword { get => _keyword; set => _keyword = value; }

            /// <summary>
            /// 关键词状态说明
            /// - 系统自动屏蔽原因，在查询关键词时返回，在type字段为-2时有意义
            /// - 参照附表关键词状态
            /// </summary>
            public string negativeReason { get => _negativeReason; set => _negativeReason = value; }

            /// <summary>
            /// 关键词出价
            /// </summary>
            public double? price { get => _price; set => _price = value; }

            /// <summary>
            /// 关键词落地页
            /// </summary>
            public string destinationUrl { get => _destinationUrl; set => _destinationUrl = value; }

            /// <summary>
            /// 匹配类型，默认高级匹配
            /// - 1 精确匹配
            /// - 3 广泛匹配（无线端名称，不支持）
            /// - 7 高级匹配
            /// - 16 精确-否定匹配
            /// </summary>
            public int? matchType { get => _matchType; set => _matchType = value; }

            /// <summary>
            /// 推广组的状态
            /// - true 暂停推广
            /// - false 不暂停
            /// </summary>
            public bool? pause { get => _pause; set => _pause = value; }

            /// <summary>
            /// 查询专用
            /// - 0/5/10必选其一
            /// - 0 推广中
            /// - 5 暂停推广中
            /// - 10 已删除
            /// </summary>
            public int? status { get => _status; set => _status = value; }
            /// <summary>
            /// Starts both id fields at 0, so a new record already reads 0 and the getter fallback
            /// matters only after null is assigned explicitly.
            /// </summary>
            public KeywordType()
            {
                this._keywordId = new long?(0L);
                this._adgroupId = new long?(0L);
            }
        }
        /// <summary>
        /// 删除关键词
        /// </summary>
        public class DeleteKeyword
        {
            /// <summary>
            /// 删除关键词-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Ids of the keywords to delete; the array is sent as given, with no check for
                /// null, empty input or duplicates.
                /// </summary>
                private long[] _keywordIds;

                public long[] keywordIds { get => _keywordIds; set => _keywordIds = value; }
            }
            /// <summary>
            /// 删除关键词-返回数据结构
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// As a plain int, this starts at 0 when never filled, which differs from the
                /// documented success value 1.
                /// </summary>
                private int _result;

                /// <summary>
                /// Ids that the reply lists as deleted; null until filled.
                /// </summary>
                private long[] _keywordIds;

                /// <summary>
                /// 1表示成功
                /// </summary>
                public int result { get => _result; set => _result = value; }

                /// <summary>
                /// 删除的关键词ID列表
                /// </summary>
                public long[] keywordIds { get => _keywordIds; set => _keywordIds = value; }
            }

            /// <summary>
            /// 删除关键词-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="keywordIds">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.DeleteKeyword.Data> Post(Auth auth, long[] keywordIds)
            {
                // Unlike the calls that reply with KeywordInfo, this one types its reply as
                // DeleteKeyword.Data, which holds a result flag and the deleted ids.
                return ApiGateway.PostJsonWithAuth<Keyword.DeleteKeyword.Data>(auth, "promotion/Keyword/deleteKeyword", new Keyword.DeleteKeyword.Model
                {
                    keywordIds = keywordIds
                });
            }

            /// <summary>
            /// 删除关键词-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="keywordIds">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.DeleteKeyword.Data> Post(AuthVelsalix header, long[] keywordIds)
            {
                // AuthVelsalix counterpart of the delete call, with the same path and body, sent
                // through PostJson.
                return ApiGateway.PostJson<Keyword.DeleteKeyword.Data>(header, "promotion/Keyword/deleteKeyword", new Keyword.DeleteKeyword.Model
                {
                    keywordIds = keywordIds
                });
            }
        }
        /// <summary>
        /// 查询关键词十维度质量分
        /// </summary>
        public class GetKeyword10Quality
        {
            /// <summary>
            /// 查询关键词十维度质量分-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Both overloads of Post send keyword ids and set type to 4.
                /// </summary>
                public Model()
                {
                    // A constructor runs before any object initializer, so in Post the 7 set here
                    // is overwritten. For example, new Model { ids = x, type = 4 } ends with type
                    // 4. A Model is sent with 7 only when code builds one without setting type.
                    this._type = 7;
                }

                /// <summary>
                /// Ids whose kind is given by type; with the type value that Post sets, these are
                /// keyword ids.
                /// </summary>
                private long[] _ids;

                private int _type;

                /// <summary>
                /// ids 为关键词时，data 为关键词数组
                /// </summary>
                public long[] ids { get => _ids; set => _ids = value; }

                /// <summary>
                /// ids类型，默认为7
                /// - 4 关键词 keywordId， Ids 传入关键词Id
                /// - 5 加词 negativeKeywordId， Ids 传入加词Id
                /// - 7 定向人群 scopeId， Ids 传入定向人群Id
                /// </summary>
                public int type { get => _type; set => _type = value; }
            }
            /// <summary>
            /// 查询关键词十维度质量分-返回数据结构
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Reply entries, each holding an id, its group and campaign ids and a quality
                /// score.
                /// </summary>
                private Keyword.GetKeyword10Quality.Quality10Type[] _keyword10Quality;

                public Keyword.GetKeyword10Quality.Quality10Type[] keyword10Quality { get => _keyword10Quality; set => _keyword10Quality = value; }
            }
            /// <summary>
            /// 十维度与质量分
            /// </summary>
            [Serializable]
            public class Quality10Type
            {
                /// <summary>
                /// Id is a non-nullable long, so it reads 0 when never set, while the group and
                /// campaign ids are nullable but have a 0 fallback in their getters.
                /// </summary>
                private long _id;

                private long? _adgroupId;

                private long? _campaignId;

                /// <summary>
                /// Quality has no fallback, so an entry without a score reads null rather than 0.
                /// </summary>
                private int? _quality;

                public long Id { get => _id; set => _id = value; }

                /// <summary>
                /// 推广组Id
                /// </summary>
                public long? adgroupId
                {
                    // Returns 0 in place of null, so callers can compare adgroupId without a null
                    // check.
                    get
                    {
                        if (!this._adgroupId.HasValue)
                        {
                            return new long?(0L);
                        }
                        return this._adgroupId;
                    }
                    set => this._adgroupId = value;
                }

                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long? campaignId
                {
                    // Same null-to-0 substitution for the campaign id.
                    get
                    {
                        if (!this._campaignId.HasValue)
                        {
                            return new long?(0L);
                        }
                        return this._campaignId;
                    }
                    set => this._campaignId = value;
                }

                /// <summary>
                /// 质量分
                /// </summary>
                public int? quality { get => _quality; set => _quality = value; }

                /// <summary>
                /// Starts both ids at 0, so they read 0 even before the getters' fallback is
                /// needed.
                /// </summary>
                public Quality10Type()
                {
                    this._adgroupId = new long?(0L);
                    this._campaignId = new long?(0L);
                }
            }

            /// <summary>
            /// 查询关键词十维度质量分-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="ids">关键词</param>
            /// <returns></returns>
            public static Result<Keyword.GetKeyword10Quality.Data> Post(Auth auth, long[] ids)
            {
                // Sets type to 4 in the initializer so the ids are sent as keyword ids, replacing
                // the 7 from the constructor.
                return ApiGateway.PostJsonWithAuth<Keyword.GetKeyword10Quality.Data>(auth, "promotion/Keyword/getKeyword10Quality", new Keyword.GetKeyword10Quality.Model
                {
                    ids = ids,
                    type = 4
                });
            }

            /// <summary>
            /// 查询关键词十维度质量分-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="keywordIds">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.GetKeyword10Quality.Data> Post(AuthVelsalix header, long[] keywordIds)
            {
                // AuthVelsalix counterpart; the parameter is named keywordIds here and ids in the
                // Auth overload, which matters to callers using named arguments.
                return ApiGateway.PostJson<Keyword.GetKeyword10Quality.Data>(header, "promotion/Keyword/getKeyword10Quality", new Keyword.GetKeyword10Quality.Model
                {
                    ids = keywordIds,
                    type = 4
                });
            }
        }
        /// <summary>
        /// 根据推广组Id查询关键词
        /// </summary>
        public class GetKeywordByAdgroupId
        {
            /// <summary>
            /// 根据推广组Id查询关键词-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Ad group ids whose keywords are fetched; sent as given.
                /// </summary>
                private long[] _adgroupIds;

                /// <summary>
                /// 推广组ID列表
                /// </summary>
                public long[] adgroupIds { get => _adgroupIds; set => _adgroupIds = value; }
            }

            /// <summary>
            /// 根据推广组Id查询关键词-返回数据结构
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Each Item in this array pairs an ad group id with that group's KeywordType
                /// records.
                /// </summary>
                private Keyword.GetKeywordByAdgroupId.Item[] _groupKeywords;

                public Keyword.GetKeywordByAdgroupId.Item[] groupKeywords { get => _groupKeywords; set => _groupKeywords = value; }
            }

            /// <summary>
            /// Here adgroupId is a plain long with no fallback, while the nested KeywordType
            /// records still apply their own id fallbacks.
            /// </summary>
            [Serializable]
            public class Item
            {
                private long _adgroupId;

                private Keyword.KeywordType[] _keywordTypes;

                public long adgroupId { get => _adgroupId; set => _adgroupId = value; }

                public Keyword.KeywordType[] keywordTypes { get => _keywordTypes; set => _keywordTypes = value; }
            }

            /// <summary>
            /// 根据推广组Id查询关键词-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="adgroupIds">推广组Id列表</param>
            /// <returns></returns>
            public static Result<Keyword.GetKeywordByAdgroupId.Data> Post(Auth auth, long[] adgroupIds)
            {
                // Sends the group ids with the Auth value through PostJsonWithAuth and types the
                // reply as grouped keyword records.
                return ApiGateway.PostJsonWithAuth<Keyword.GetKeywordByAdgroupId.Data>(auth, "promotion/Keyword/getKeywordByAdgroupId", new Keyword.GetKeywordByAdgroupId.Model
                {
                    adgroupIds = adgroupIds
                });
            }

            /// <summary>
            /// 根据推广组Id查询关键词-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="adgroupIds">推广组Id列表</param>
            /// <returns></returns>
            public static Result<Keyword.GetKeywordByAdgroupId.Data> Post(AuthVelsalix header, long[] adgroupIds)
            {
                // AuthVelsalix counterpart of the group lookup, sent through PostJson.
                return ApiGateway.PostJson<Keyword.GetKeywordByAdgroupId.Data>(header, "promotion/Keyword/getKeywordByAdgroupId", new Keyword.GetKeywordByAdgroupId.Model
                {
                    adgroupIds = adgroupIds
                });
            }
        }
        /// <summary>
        /// 根据关键词Id查询关键词方法
        /// </summary>
        public class GetKeywordByKeywordId
        {
            /// <summary>
            /// 根据关键词Id查询关键词方法-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Ids of the keywords to look up; sent as given.
                /// </summary>
                private long[] _keywordIds;

                public long[] keywordIds { get => _keywordIds; set => _keywordIds = value; }
            }

            /// <summary>
            /// 根据关键词Id查询关键词方法-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="keywordIds">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.KeywordInfo> Post(Auth auth, long[] keywordIds)
            {
                // Replies with the shared KeywordInfo, a flat array, so the reply itself carries
                // no grouping by ad group.
                return ApiGateway.PostJsonWithAuth<Keyword.KeywordInfo>(auth, "promotion/Keyword/getKeywordByKeywordId", new Keyword.GetKeywordByKeywordId.Model
                {
                    keywordIds = keywordIds
                });
            }

            /// <summary>
            /// 根据关键词Id查询关键词方法-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="keywordIds">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.KeywordInfo> Post(AuthVelsalix header, long[] keywordIds)
            {
                // AuthVelsalix counterpart of the lookup by id.
                return ApiGateway.PostJson<Keyword.KeywordInfo>(header, "promotion/Keyword/getKeywordByKeywordId", new Keyword.GetKeywordByKeywordId.Model
                {
                    keywordIds = keywordIds
                });
            }
        }
        /// <summary>
        /// 根据推广组ID查询关键词Id
        /// </summary>
        public class GetKeywordIdByAdgroupId
        {
            /// <summary>
            /// 根据推广组ID查询关键词ID-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                private long[] _adgroupIds;

                /// <summary>
                /// 推广组Id列表
                /// </summary>
                public long[] adgroupIds { get => _adgroupIds; set => _adgroupIds = value; }
            }
            /// <summary>
            /// 根据推广组ID查询关键词ID-返回数据结构
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Each Item pairs an ad group id with the keyword ids under it.
                /// </summary>
                private Keyword.GetKeywordIdByAdgroupId.Item[] _groupKeywordIds;

                public Keyword.GetKeywordIdByAdgroupId.Item[] groupKeywordIds { get => _groupKeywordIds; set => _groupKeywordIds = value; }
            }
            /// <summary>
            /// 推广组关键词
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// Both fields are non-nullable, so an Item that was never filled reads adgroupId 0
                /// and keywordIds null.
                /// </summary>
                private long _adgroupId;

                private long[] _keywordIds;

                public long adgroupId { get => _adgroupId; set => _adgroupId = value; }

                public long[] keywordIds { get => _keywordIds; set => _keywordIds = value; }
            }
            /// <summary>
            /// 根据推广组ID查询关键词ID-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="adgroupIds">推广组Id列表</param>
            /// <returns></returns>
            public static Result<Keyword.GetKeywordIdByAdgroupId.Data> Post(Auth auth, long[] adgroupIds)
            {
                // Returns only ids grouped by ad group, not the full KeywordType records that
                // GetKeywordByAdgroupId returns.
                return ApiGateway.PostJsonWithAuth<Keyword.GetKeywordIdByAdgroupId.Data>(auth, "promotion/Keyword/getKeywordIdByAdgroupId", new Keyword.GetKeywordIdByAdgroupId.Model
                {
                    adgroupIds = adgroupIds
                });
            }

            /// <summary>
            /// 根据推广组ID查询关键词Id-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="adgroupIds">推广组Id列表</param>
            /// <returns></returns>
            public static Result<Keyword.GetKeywordIdByAdgroupId.Data> Post(AuthVelsalix header, long[] adgroupIds)
            {
                // AuthVelsalix counterpart of the id-only group lookup.
                return ApiGateway.PostJson<Keyword.GetKeywordIdByAdgroupId.Data>(header, "promotion/Keyword/getKeywordIdByAdgroupId", new Keyword.GetKeywordIdByAdgroupId.Model
                {
                    adgroupIds = adgroupIds
                });
            }
        }
        /// <summary>
        /// 查询关键词状态
        /// </summary>
        public class GetKeywordStatus
        {
            /// <summary>
            /// 查询关键词状态-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// As in GetKeyword10Quality, both overloads of Post set type to 4.
                /// </summary>
                public Model()
                {
                    // Same constructor-then-initializer order as in GetKeyword10Quality: 7 is set
                    // here, then replaced by 4 in the Post initializer.
                    this._type = 7;
                }

                /// <summary>
                /// Ids whose kind is given by type; the Post methods send keyword ids here.
                /// </summary>
                private long[] _ids;

                private int _type;

                /// <summary>
                /// ids 为关键词时，data 为关键词数组
                /// </summary>
                public long[] ids { get => _ids; set => _ids = value; }

                /// <summary>
                /// ids类型，默认为7
                /// - 4 关键词 keywordId， Ids 传入关键词Id
                /// - 5 加词 negativeKeywordId， Ids 传入加词Id
                /// - 7 定向人群 scopeId， Ids 传入定向人群Id
                /// </summary>
                public int type { get => _type; set => _type = value; }
            }
            /// <summary>
            /// 查询关键词状态-返回数据结构
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// Reply entries, each holding an id, its group and campaign ids and a status code.
                /// </summary>
                private Keyword.GetKeywordStatus.Item[] _keywordStatus;

                public Keyword.GetKeywordStatus.Item[] keywordStatus { get => _keywordStatus; set => _keywordStatus = value; }
            }
            /// <summary>
            /// 关键词状态
            /// </summary>
            [Serializable]
            public class Item
            {
                /// <summary>
                /// Id reads 0 when unset, and status stays null when unset; only the group and
                /// campaign ids have a 0 fallback.
                /// </summary>
                private long _id;

                private long? _adgroupId;

                private long? _campaignId;

                private int? _status;

                public long Id { get => _id; set => _id = value; }

                /// <summary>
                /// 推广组Id
                /// </summary>
                public long? adgroupId
                {
                    // Replaces a null group id with 0 on read.
                    get
                    {
                        if (!this._adgroupId.HasValue)
                        {
                            return new long?(0L);
                        }
                        return this._adgroupId;
                    }
                    set => this._adgroupId = value;
                }

                /// <summary>
                /// 推广计划Id
                /// </summary>
                public long? campaignId
                {
                    // Replaces a null campaign id with 0 on read.
                    get
                    {
                        if (!this._campaignId.HasValue)
                        {
                            return new long?(0L);
                        }
                        return this._campaignId;
                    }
                    set => this._campaignId = value;
                }

                /// <summary>
                /// 状态<br>2投放中；<br>4暂停中；<br>23计划预算不足导致的暂停；<br>24账户预算不足导致的暂停；<br>26关键词出价过低导致的未展现；<br>30账户欠费</br>
                /// </summary>
                public int? status { get => _status; set => _status = value; }
                /// <summary>
                /// Starts both ids at 0, as in Quality10Type.
                /// </summary>
                public Item()
                {
                    this._adgroupId = new long?(0L);
                    this._campaignId = new long?(0L);
                }
            }

            /// <summary>
            /// 查询关键词状态-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="keywordIds">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.GetKeywordStatus.Data> Post(Auth auth, long[] keywordIds)
            {
                // Here the Auth overload names its parameter keywordIds and the AuthVelsalix
                // overload names it ids, the reverse of GetKeyword10Quality; callers using named
                // arguments must use the name of the overload they target.
                return ApiGateway.PostJsonWithAuth<Keyword.GetKeywordStatus.Data>(auth, "promotion/Keyword/getKeywordStatus", new Keyword.GetKeywordStatus.Model
                {
                    ids = keywordIds,
                    type = 4
                });
            }

            /// <summary>
            /// 查询关键词状态-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="ids">关键词id列表</param>
            /// <returns></returns>
            public static Result<Keyword.GetKeywordStatus.Data> Post(AuthVelsalix header, long[] ids)
            {
                // Fixes type at 4, like the Auth overload, and sends through PostJson.
                return ApiGateway.PostJson<Keyword.GetKeywordStatus.Data>(header, "promotion/Keyword/getKeywordStatus", new Keyword.GetKeywordStatus.Model
                {
                    ids = ids,
                    type = 4
                });
            }
        }
        /// <summary>
        /// 修改关键词
        /// </summary>
        public class UpdateKeyword
        {
            /// <summary>
            /// 修改关键词-请求数据结构
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// Full records to modify; each should carry the target keyword's id, since an
                /// unset id reads as 0.
                /// </summary>
                private Keyword.KeywordType[] _keywordTypes;

                public Keyword.KeywordType[] keywordTypes { get => _keywordTypes; set => _keywordTypes = value; }
            }

            /// <summary>
            /// 修改关键词-调用接口
            /// </summary>
            /// <param name="auth">阿里sem验证头</param>
            /// <param name="keywordTypes">关键词类型列表</param>
            /// <returns></returns>
            public static Result<Keyword.KeywordInfo> Post(Auth auth, Keyword.KeywordType[] keywordTypes)
            {
                // Sends whole KeywordType records rather than only changed fields; any property
                // left unset goes with the value its getter returns, either 0 for the ids or null
                // for the rest.
                return ApiGateway.PostJsonWithAuth<Keyword.KeywordInfo>(auth, "promotion/Keyword/updateKeyword", new Keyword.UpdateKeyword.Model
                {
                    keywordTypes = keywordTypes
                });
            }

            /// <summary>
            /// 修改关键词-调用接口
            /// </summary>
            /// <param name="header">神马sem验证头</param>
            /// <param name="keywordTypes">关键词类型列表</param>
            /// <returns></returns>
            public static Result<Keyword.KeywordInfo> Post(AuthVelsalix header, Keyword.KeywordType[] keywordTypes)
            {
                // AuthVelsalix counterpart of the update call, with the same path and body, sent
                // through PostJson.
                return ApiGateway.PostJson<Keyword.KeywordInfo>(header, "promotion/Keyword/updateKeyword", new Keyword.UpdateKeyword.Model
                {
                    keywordTypes = keywordTypes
                });
            }
        }
    }
}
