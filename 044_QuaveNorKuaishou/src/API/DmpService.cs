/*
 * Wraps the population (audience) endpoints of the Kuaishou ad open API in one service class, with
 * each request and response shape as a nested class. Each public method takes an AuthHeader and,
 * for most endpoints, a request object. It builds the endpoint URL with the inherited BuildUrl
 * from a path and the ad host, then hands both to KuaishouHttpClient. uploadPopulation and
 * updatePopulation send multipart forms built by two private helpers that read a file from local
 * disk; the other methods post a PostData-wrapped object through PostWithRetry. The class declares
 * no fields, so calls do not depend on one another, but update, delete and push take an
 * orientation_id that upload or createGameSelectTag returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Kuaishou.Http;


namespace QuaveNor.Kuaishou.API
{
    public class DmpService : serviceBasic
    {
        [Serializable]
        public class uploadPopulationRequest                
        {
            public long advertiser_id { get; set; }
            public int type { get; set; }
            public string orientation_name { get; set; }
            /// <summary>
            /// A local file path, not file content. The helper checks it with File.Exists and
            /// attaches the file only when one is found at that path.
            /// </summary>
            public string file { get; set; }
        }

       
        /// <summary>
        /// orientation_id is the value that updatePopulationRequest, deletePopulationRequest and
        /// pushPopulationRequest carry to refer to this population.
        /// </summary>
        public class uploadPopulationResponse            
        {
            public Int64  orientation_id { get; set; }
            public string orientation_name { get; set; }
            public int    type { get; set; }
            public int    population_type { get; set; }
            public Int64  record_size { get; set; }
            public Int64  match_size { get; set; }
            public Int64  cover_num { get; set; }
            public int    status { get; set; }
            public Int64  create_time { get; set; }
        }

       

        [Serializable]
        public class updatePopulationRequest
        {
            public long advertiser_id { get; set; }
            public long orientation_id { get; set; }
            public int  type { get; set; }
            /// <summary>
            /// Sent as the plain integer text of the value; this class gives the possible values no
            /// meaning of its own.
            /// </summary>
            public int  operation_type { get; set; }
            public string file { get; set; }
        }

       
        public class updatePopulationResponse
        {
            public long  orientation_id { get; set; }
            public string orientation_name { get; set; }
            public int    type { get; set; }
            public int    population_type { get; set; }
            public Int64   record_size { get; set; }
            public Int64   match_size { get; set; }
            public Int64   cover_num { get; set; }
            public int    status { get; set; }
            public Int64   create_time { get; set; }
        }

      
        [Serializable]
        public class populationListRequest
        {
            public long advertiser_id { get; set; }
            /// <summary>
            /// These are nullable so a caller can leave the status filter and paging unset; how a
            /// null is written out depends on PostData and the client, not on this class.
            /// </summary>
            public int? status { get; set; }
            public int? page { get; set; }
            public int? page_size { get; set; }
        }

        
        public class populationListResponse            
        {
            public int total_count { get; set; }
            public List<populationInfo> details { get; set; }
        }

        public class populationInfo
        {
            public long orientation_id { get; set; }
            public string orientation_name { get; set; }
            public int population_type { get; set; }
            public Int64 record_size { get; set; }
            public Int64 match_size { get; set; }
            public Int64 cover_num { get; set; }
            public int status { get; set; }
            public Int64 create_time { get; set; }
            public int third_platform_code { get; set; }
            public string third_platform_name { get; set; }
        }

        
        [Serializable]
        public class deletePopulationRequest
        {
            public long advertiser_id { get; set; }
            public long orientation_id { get; set; }
        }



        [Serializable]
        public class pushPopulationRequest
        {
            public long advertiser_id { get; set; }
            public long orientation_id { get; set; }
            /// <summary>
            /// The population named by orientation_id is pushed to each id in this array.
            /// </summary>
            public long[] dest_account_ids { get; set; }
        }

        [Serializable]
        public class pushPopulationResponse
        {
            public long[] success { get; set; } 
            public long[] fail { get; set; }    
        }

        
        /// <summary>
        /// Extends pushPopulationRequest, so advertiser_id and orientation_id are inherited
        /// unchanged.
        /// </summary>
        [Serializable]
        public class accountsPushPopulationRequest : pushPopulationRequest
        {
            /// <summary>
            /// Redeclares dest_account_ids and hides the inherited property. A value set through a
            /// pushPopulationRequest-typed reference lands in the base property, which this getter
            /// does not read.
            /// </summary>
            public long[] dest_account_ids { get; set; }
        }

       
        public class accountsPushPopulationResponse
        {
            public long[] success { get; set; }
            public long[] fail { get; set; }
        }

        
        /// <summary>
        /// Each array lists the selectable options for one game attribute, as code and display name
        /// pairs.
        /// </summary>
        public class gameSelectTypeListResponse
        {
            public gameSelectTypeInfo[] game_category { get; set; }
            public gameSelectTypeInfo[] game_theme { get; set; }
            public gameSelectTypeInfo[] art_style { get; set; }
            public gameSelectTypeInfo[] pay_willing { get; set; }
            public gameSelectTypeInfo[] active_level { get; set; }
        }

        public class gameSelectTypeInfo
        {
            public string type_code { get; set; }
            public string name { get; set; }
        }

        
        [Serializable]
        public class createGameSelectTagRequest
        {
            public long advertiser_id { get; set; }
            public string orientation_name { get; set; }
            /// <summary>
            /// These five arrays carry the same names as the five groups in
            /// gameSelectTypeListResponse.
            /// </summary>
            public string[] game_category { get; set; }
            public string[] game_theme { get; set; }
            public string[] art_style { get; set; }
            public string[] pay_willing { get; set; }
            public string[] active_level { get; set; }
        }

       
        public class createGameSelectTagResponse
        {
            public long orientation_id { get; set; }
        }


        #region 辅助方法

        /// <summary>
        /// Builds the multipart form for uploadPopulation. Numeric fields become decimal text
        /// through ToString, so an advertiser_id of 123 is sent as "123". orientation_name is
        /// passed as it stands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        HttpUpload Object_2_uploadPopulationRequestWithHttpUpload(uploadPopulationRequest o)
        {
            HttpUpload post = new HttpUpload();
            post.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
            post.SetFieldValue("type", o.type.ToString());
            post.SetFieldValue("orientation_name", o.orientation_name);
            // File.Exists returns false for a null, empty or missing path. In those cases the form
            // is returned without any file field rather than failing here.
            if (System.IO.File.Exists(o.file))
            {
                post.SetFieldValue("file", o.file, "multipart/form-data"); 
            }
            return post;
        }

        /// <summary>
        /// Mirrors the upload helper, but sends orientation_id and operation_type where the upload
        /// form sends orientation_name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        HttpUpload Object_2_updatePopulationRequestWithHttpUpload(updatePopulationRequest o)
        {
            HttpUpload post = new HttpUpload();
            post.SetFieldValue("advertiser_id", o.advertiser_id.ToString());
            post.SetFieldValue("type", o.type.ToString());
            post.SetFieldValue("orientation_id", o.orientation_id.ToString());
            post.SetFieldValue("operation_type", o.operation_type.ToString());
            // Same rule as in the upload helper: an absent or unreadable path leaves the file
            // field out of the form.
            if (System.IO.File.Exists(o.file))
            {
                post.SetFieldValue("file", o.file, "multipart/form-data"); 
            }
            return post;
        }

       

        #endregion

        #region api

        /// <summary>
        /// Goes through UploadMultipart instead of PostWithRetry. The form, including the file
        /// check, is built from req at the moment of the call, so changes to req made afterwards
        /// have no effect on what is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<uploadPopulationResponse> uploadPopulation(
            AuthHeader header, uploadPopulationRequest req)
        {
            return KuaishouHttpClient.UploadMultipart<uploadPopulationResponse>(header,
                    BuildUrl("/openapi/dmp/population/uploadPopulation",
                      "true", "", "https://ad.kuaishou.com"),
                      Object_2_uploadPopulationRequestWithHttpUpload(req));
        }

        /// <summary>
        /// Same flow as uploadPopulation, with a different path and form. The population to change
        /// is chosen only by orientation_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<updatePopulationResponse> updatePopulation(
            AuthHeader header, updatePopulationRequest req)
        {
            return KuaishouHttpClient.UploadMultipart<updatePopulationResponse>(header,
                   BuildUrl("/openapi/dmp/population/updatePopulation",
                     "true", "", "https://ad.kuaishou.com"),
                     Object_2_updatePopulationRequestWithHttpUpload(req));

        }

        /// <summary>
        /// Wraps req in PostData before posting it. The trailing "POST", 3, false arguments are the
        /// same in every PostWithRetry call in this class, so changing one call's retry behaviour
        /// means editing that call alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<populationListResponse> populationList(
            AuthHeader header, populationListRequest req)
        {
            PostData<populationListRequest> o = new PostData<populationListRequest>(req);
            return KuaishouHttpClient.PostWithRetry<populationListResponse, populationListRequest>(header,
                BuildUrl("/openapi/dmp/population/list",
                    "true", "", "https://ad.kuaishou.com"),
                    o, "POST", 3, false);

        }

        /// <summary>
        /// Typed as Result&lt;object&gt; because no response shape is declared for this call;
        /// callers can inspect only the Result wrapper, not any returned fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> deletePopulation(
           AuthHeader header, deletePopulationRequest req)
        {
            PostData<deletePopulationRequest> o = new PostData<deletePopulationRequest>(req);
            return KuaishouHttpClient.PostWithRetry<object, deletePopulationRequest>(header,
                BuildUrl("/openapi/dmp/population/deletePopulation",
                    "true", "", "https://ad.kuaishou.com"),
                    o, "POST", 3, false);

        }

        /// <summary>
        /// The returned object splits the destination ids into a success array and a fail array, so
        /// a partly successful push still comes back as one Result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<pushPopulationResponse> pushPopulation(
           AuthHeader header, pushPopulationRequest req)
        {
            PostData<pushPopulationRequest> o = new PostData<pushPopulationRequest>(req);
            return KuaishouHttpClient.PostWithRetry<pushPopulationResponse, pushPopulationRequest>(header,
                BuildUrl("/openapi/dmp/population/pushPopulation",
                    "true", "", "https://ad.kuaishou.com"),
                     o, "POST", 3, false);
        }

        /// <summary>
        /// Uses the same path as pushPopulation. The only difference in its BuildUrl call is "v2"
        /// as the third argument instead of "", and the request type carries its own
        /// dest_account_ids property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<accountsPushPopulationResponse> accountsPushPopulation(
           AuthHeader header, accountsPushPopulationRequest req)
        {
            PostData<accountsPushPopulationRequest> o = new PostData<accountsPushPopulationRequest>(req);
            return KuaishouHttpClient.PostWithRetry<accountsPushPopulationResponse, accountsPushPopulationRequest>(header,
                BuildUrl("/openapi/dmp/population/pushPopulation",
                    "true", "v2", "https://ad.kuaishou.com"),
                    o, "POST", 3, false);
        }

        /// <summary>
        /// Builds no request object and passes null as the body, with object as the request type
        /// argument. The header alone selects the account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<gameSelectTypeListResponse> gameSelectTypeList(
          AuthHeader header)
        {
            return KuaishouHttpClient.PostWithRetry<gameSelectTypeListResponse, object>(header,
                BuildUrl("/openapi/dmp/population/gameSelectTypeList",
                  "true", "", "https://ad.kuaishou.com"),
                   null, "POST", 3, false); 

        }

        /// <summary>
        /// The response carries only the new orientation_id, which can then be passed to the
        /// update, delete or push calls like the one from uploadPopulation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<createGameSelectTagResponse> createGameSelectTag(
         AuthHeader header, createGameSelectTagRequest req)
        {
            PostData<createGameSelectTagRequest> o = new PostData<createGameSelectTagRequest>(req);
            return KuaishouHttpClient.PostWithRetry<createGameSelectTagResponse, createGameSelectTagRequest>(header,
                BuildUrl("/openapi/dmp/population/createGameSelectTag",
                    "true", "", "https://ad.kuaishou.com"),
                    o, "POST", 3, false);
        }

        #endregion
    }


}
