/*
 * Looks up the industry background value of a keyword from a single API endpoint.
 * GetAdRankInfo.Post has two overloads that send the same Model to the same address and return the
 * reply parsed into Data. They differ only in credential type and helper: Auth goes through
 * PostWithAuthGzip, and AuthVelsalix goes through PostGzipResultAlt.
 */
using System;
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public class Rank
    {
        /// <summary>
        /// 查询关键词市场行业背景值
        /// </summary>
        public class GetAdRankInfo
        {
            public static Result<Data> Post(Auth auth, Model metadata)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, COMMON._tga_toolget_adRankInfo, metadata);
            }
            /// <summary>
            /// Both overloads share the endpoint constant and the Model, so any change to the
            /// address or the payload has to be made in both.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix head, Model metadata)
            {
                return ApiClient.PostGzipResultAlt<Data>(head, COMMON._tga_toolget_adRankInfo, metadata);
            }

            public class Model
            {
                /// <summary>
                /// 关键词
                /// </summary>
                public string query { get; set; }
                /// <summary>
                /// 投放地域
                /// </summary>
                public string region { get; set; }
                /// <summary>
                /// 投放端 0：PC端 ，1：移动端
                /// </summary>
                public int? device { get; set; }
            }

            /// <summary>
            /// adranktype carries the keyword together with its background value string.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 背景值数据
                /// </summary>
                public Item adranktype { get; set; }
            }

            /// <summary>
            /// 背景值
            /// </summary>
            public class Item
            {
                /// <summary>
                /// 关键词
                /// query非法时返回‘’
                /// </summary>
                public string keyword { get; set; }
                /// <summary>
                /// 背景值,
                /// “A/B类行业”/“C类行业”/“D类行业无细分行业”/ “D类行业H级细分行业”/“D类行业L级细分行业” /“非金融G级细分
                /// 行业”/“E类行业”/“e类行业”/“孕早期”/“孕中期”/“孕晚期”
                /// </summary>
                public string result { get; set; }
            }
        }
    }
}
