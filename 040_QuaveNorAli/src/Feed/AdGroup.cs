/*
 * Wraps seven batch ad-group operations on a remote API: add, delete, fetch by id, fetch all,
 * fetch all ids, update, and set the paused flag. Each operation is a nested class whose static
 * Post overloads build a small request Model, pass it with an endpoint constant from API to
 * AliGateway.ApiClient, and return a Result wrapping a response type. The two overloads of each
 * operation differ only in the credential type and the client method: QuaveNor.Auth goes through
 * PostJsonSourceless, and QuaveNor.AuthVelsalix goes through PostJsonCore. The models and
 * responses are plain property bags with backing fields, and nothing is shared between calls.
 */
using AliGateway;
using QuaveNor.Ali;
using System;

namespace QuaveNor.Ali.Feed
{
    /// <summary>
    /// AdGroup has no members of its own and only groups the per-operation types and the shared
    /// data shapes.
    /// </summary>
    public class AdGroup
    {
        public class AddAdGroup
        {
            /// <summary>
            /// AddAdGroupRequest - 批量新增推广组
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, AdGroupType[] datas)
            {
                // The array is wrapped in a Model rather than posted bare, so the body is an
                // object with an adGroupTypes field. The caller's array is passed through as
                // given, with no check for null or empty input.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, API.AddAdGroup_UrlWithoutSchema, new Model { adGroupTypes = datas });
            }

            /// <summary>
            /// This overload must stay in step with the one above, with the same endpoint and body
            /// shape. Each operation below repeats this pairing, so a change to one endpoint or
            /// body touches both overloads.
            /// </summary>
            public static Result<Data> Post(QuaveNor.AuthVelsalix header, AdGroupType[] datas)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, API.AddAdGroup_UrlWithoutSchema, new Model { adGroupTypes = datas });
            }

            [Serializable]
            public class Model
            {
                AdGroupType[] _adGroupTypes;
                public AdGroupType[] adGroupTypes { get => _adGroupTypes; set => _adGroupTypes = value; }
            }
            [Serializable]
            public class Data
            {
                long[] _adGroupIds;
                /// <summary>
                /// This holds the ids the add call returns in the response.
                /// </summary>
                public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }

            }

        }

        /// <summary>
        /// GetAdGroupByAdGroupId and GetAllAdGroup both deserialize into this shape, so a change
        /// here affects both queries.
        /// </summary>
        public class AdGroupData
        {
            AdGroupType[] _adGroupTypes;

            public AdGroupType[] adGroupTypes { get => _adGroupTypes; set => _adGroupTypes = value; }
        }

        /// <summary>
        /// This has the same two fields as UpdatePaused.Model, but the UpdatePaused calls build
        /// their own Model rather than this type.
        /// </summary>
        [Serializable]
        public class AdGroupPasueInfo
        {
            long[] _adGroupIds;

            bool _paused;

            public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }
            public bool paused { get => _paused; set => _paused = value; }
        }

        [Serializable]
        public class AdGroupType
        {
            long? _id;

            string _name;

            int? _objectiveType;

            bool? _paused;

            int? _index;

            public long? id { get => _id; set => _id = value; }
            public string name { get => _name; set => _name = value; }
            public int? objectiveType { get => _objectiveType; set => _objectiveType = value; }
            public bool? paused { get => _paused; set => _paused = value; }
            public int? index { get => _index; set => _index = value; }
        }

        public class DeleteAdGroup
        {
            /// <summary>
            /// deleteAdGroupRequest - 批量删除推广组
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, long[] datas)
            {
                // Delete takes only ids, and its response type also holds an adGroupIds array.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, API.DeleteAdGroup_UrlWithoutSchema, new Model { adGroupIds = datas });
            }
            public static Result<Data> Post(QuaveNor.AuthVelsalix header, long[] datas)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, API.DeleteAdGroup_UrlWithoutSchema, new Model { adGroupIds = datas });
            }

            [Serializable]
            public class Model
            {
                long[] _adGroupIds;
                public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }
            }

            [Serializable]
            public class Data
            {
                long[] _adGroupIds;

                public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }
            }

        }

        public class GetAdGroupByAdGroupId
        {
            /// <summary>
            /// getAdGroupByAdGroupIdRequest - 批量查询推广组
            /// </summary>
            public static Result<AdGroupData> Post(QuaveNor.Auth auth, long[] datas)
            {
                // This reuses the shared AdGroupData response, so it returns full AdGroupType
                // records rather than ids alone.
                return AliGateway.ApiClient.PostJsonSourceless<AdGroupData>(auth, API.GetAdGroupByAdGroupId_UrlWithoutSchema, new Model { adGroupIds = datas });
            }
            public static Result<AdGroupData> Post(QuaveNor.AuthVelsalix header, long[] datas)
            {
                return AliGateway.ApiClient.PostJsonCore<AdGroupData>(header, API.GetAdGroupByAdGroupId_UrlWithoutSchema, new Model { adGroupIds = datas });
            }

            [Serializable]
            public class Model
            {
                long[] _adGroupIds;
                public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }
            }
        }

        public class GetAllAdGroup
        {
            /// <summary>
            /// getAllAdGroupRequest - 查询推广计划下所有推广组
            /// </summary>
            public static Result<AdGroupData> Post(QuaveNor.Auth auth)
            {
                // The method takes no inputs, so an empty object is sent as the body and the
                // endpoint alone decides what comes back.
                return AliGateway.ApiClient.PostJsonSourceless<AdGroupData>(auth, API.GetAllAdGroup_UrlWithoutSchema, new object());
            }
            public static Result<AdGroupData> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<AdGroupData>(header, API.GetAllAdGroup_UrlWithoutSchema, new object());
            }
        }

        public class GetAllAdGroupID
        {
            /// <summary>
            /// getAllAdGroupIDRequest - 查询推广计划下所有推广组ID
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth)
            {
                // This matches GetAllAdGroup, but it deserializes into the ids-only Data below
                // instead of full records.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, API.GetAllAdGroupID_UrlWithoutSchema, new object());
            }
            public static Result<Data> Post(QuaveNor.AuthVelsalix header)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, API.GetAllAdGroupID_UrlWithoutSchema, new object());
            }

            [Serializable]
            public class Data
            {
                long[] _adGroupIds;

                public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }
            }
        }

        public class UpdateAdGroup
        {
            /// <summary>
            /// updateAdGroupRequest - 批量更新推广组
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, AdGroupType[] datas)
            {
                // The body shape matches AddAdGroup's, so the endpoint constant is the only thing
                // that separates an update from an add.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, API.UpdateAdGroup_UrlWithoutSchema, new Model { adGroupTypes = datas });
            }
            public static Result<Data> Post(QuaveNor.AuthVelsalix header, AdGroupType[] datas)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, API.UpdateAdGroup_UrlWithoutSchema, new Model { adGroupTypes = datas });
            }

            [Serializable]
            public class Model
            {
                AdGroupType[] _adGroupTypes;
                public AdGroupType[] adGroupTypes { get => _adGroupTypes; set => _adGroupTypes = value; }
            }

            [Serializable]
            public class Data
            {
                long[] _adGroupIds;
                public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }
            }
        }

        public class UpdatePaused
        {
            /// <summary>
            /// updatePausedRequest - 批量更新推广组暂停状态
            /// </summary>
            public static Result<Data> Post(QuaveNor.Auth auth, long[] datas, bool paused)
            {
                // One paused value applies to the whole batch. For example, datas {11, 12} with
                // paused true sends a single request carrying both ids and true. To pause some
                // groups and resume others, the caller needs two calls.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, API.Paused_UrlWithoutSchema, new Model { adGroupIds = datas, paused = paused });
            }
            public static Result<Data> Post(QuaveNor.AuthVelsalix header, long[] datas, bool paused)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, API.Paused_UrlWithoutSchema, new Model { adGroupIds = datas, paused = paused });
            }

            [Serializable]
            public class Model
            {
                long[] _adGroupIds;

                bool _paused;

                public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }
                /// <summary>
                /// Because this is a plain bool rather than bool?, the model always holds a value,
                /// and it defaults to false if it is not assigned.
                /// </summary>
                public bool paused { get => _paused; set => _paused = value; }
            }

            [Serializable]
            public class Data
            {
                long[] _adGroupIds;

                public long[] adGroupIds { get => _adGroupIds; set => _adGroupIds = value; }
            }
        }

    }

}
