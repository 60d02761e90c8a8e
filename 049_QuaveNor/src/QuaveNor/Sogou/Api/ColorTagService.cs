/*
 * Fetches color tag entries from the Sogou API for one tag type. getUserColorTagInfo wraps a
 * getUserColorTagInfoRequest in a PostData with the caller's AuthHeader, resolves its route from
 * ApiRoutes.EndpointTable, and posts through PostWithRetry with List<ColorTagType> as the result
 * type.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Sogou.Api
{
    public class ColorTagService : serviceBaisc
    {
        /// <summary>
        /// The result type argument is List&lt;ColorTagType&gt; itself, so callers read the tags
        /// straight from the Result with no response class in between, unlike the other service
        /// methods.
        /// </summary>
        public Result<List<ColorTagType>> getUserColorTagInfo(AuthHeader header, getUserColorTagInfoRequest dataReq)
        {
            PostData<getUserColorTagInfoRequest> postData = new PostData<getUserColorTagInfoRequest>(header);
            postData.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<ColorTagType>>(BuildUrl(ApiRoutes.EndpointTable.GetString(5478)), postData.Data(), 3);
        }

        /// <summary>
        /// tagType is a non-nullable int, so a new request holds 0 until it is assigned.
        /// </summary>
        [System.SerializableAttribute()]
        public class getUserColorTagInfoRequest
        {

            private int tagTypeField;

            public int tagType
            {
                get
                {
                    return this.tagTypeField;
                }
                set
                {
                    this.tagTypeField = value;
                }
            }
        }

        /// <summary>
        /// Each entry pairs a numeric tagType and tagValue with their description strings. The
        /// descriptions, like opt, stay null until they are set.
        /// </summary>
        [System.SerializableAttribute()]
        public class ColorTagType
        {

            private int tagTypeField;

            private string tagTypeDescField;

            private int tagValueField;

            private string tagValueDescField;

            private OptType optField;

            public int tagType
            {
                get
                {
                    return this.tagTypeField;
                }
                set
                {
                    this.tagTypeField = value;
                }
            }

            public string tagTypeDesc
            {
                get
                {
                    return this.tagTypeDescField;
                }
                set
                {
                    this.tagTypeDescField = value;
                }
            }

            public int tagValue
            {
                get
                {
                    return this.tagValueField;
                }
                set
                {
                    this.tagValueField = value;
                }
            }

            public string tagValueDesc
            {
                get
                {
                    return this.tagValueDescField;
                }
                set
                {
                    this.tagValueDescField = value;
                }
            }

            public OptType opt
            {
                get
                {
                    return this.optField;
                }
                set
                {
                    this.optField = value;
                }
            }
        }
    }



}
