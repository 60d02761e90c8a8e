/*
 * Wraps six remote creative-feed operations as synchronous JSON POST calls and declares the
 * request and response shapes they carry. Each public method builds a PostData envelope from the
 * caller's AuthHeader and, except getSymbolFields, sets its typed request as the body. It then
 * passes the envelope's Data() to HttpJsonClient.jsonPost together with an address from the
 * inherited CPCADD, picked by an integer that differs per method, and returns what jsonPost gives
 * back as a Result of the requested type. The nested classes are plain property bags over private
 * fields with no validation; DpaCreativeFeedType is the central record and nests the template and
 * picture types. The service class declares no fields of its own, so each call builds its envelope
 * afresh.
 */
using System;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>
    /// CPCADD is not declared in this class, so it comes from serviceBaisc. Each method passes it
    /// its own integer (0 to 5) and the same two empty strings. If a new operation is added, it
    /// needs an integer the other methods do not already use, or it will post to the same address
    /// as an existing one.
    /// </summary>
    public class DpaCreativeFeedService : serviceBaisc
    {
        /// <summary>
        /// Every method and accessor in this class carries NoInlining, which stops the JIT from
        /// folding the call into its caller. Each one therefore keeps its own stack frame. Keep the
        /// attribute on new members so they behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaCreativeFeedType> getCreativeFeed(
            AuthHeader header,
            getCreativeFeedRequest getCreativeFeed)
        {
            // The envelope is built from the header first and the body is assigned afterwards.
            // This order applies to all five body-carrying methods.
            PostData<getCreativeFeedRequest> postData = new PostData<getCreativeFeedRequest>(header);
            postData.body = getCreativeFeed;
            // The address integer here is 1. The trailing 3 is the same in all six calls. The type
            // argument DpaCreativeFeedType tells jsonPost what shape to produce for the Result.
            return HttpJsonClient
                        .jsonPost<DpaCreativeFeedType>(CPCADD(1, "", ""), postData.Data(), 3);
        }

        /// <summary>
        /// Same steps as getCreativeFeed, with the address integer 2. For example, a request whose
        /// creativeFeedTypes holds two records is placed whole into postData.body. It is posted to
        /// CPCADD(2, "", "") and the reply comes back as Result&lt;DpaCreativeFeedType&gt;.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaCreativeFeedType> addCreativeFeed(
            AuthHeader header,
            addCreativeFeedRequest addCreativeFeed)
        {
            // The generic argument must match the request type so that body accepts an
            // addCreativeFeedRequest; the four array-wrapper request types differ only in name.
            PostData<addCreativeFeedRequest> postData = new PostData<addCreativeFeedRequest>(header);
            postData.body = addCreativeFeed;
            return HttpJsonClient
                        .jsonPost<DpaCreativeFeedType>(CPCADD(2, "", ""), postData.Data(), 3);
        }
        /// <summary>
        /// Same steps with the address integer 3. The request carries full DpaCreativeFeedType
        /// records, the same type that add uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaCreativeFeedType> updateCreativeFeed(
            AuthHeader header,
            updateCreativeFeedRequest updateCreativeFeed)
        {
            PostData<updateCreativeFeedRequest> postData = new PostData<updateCreativeFeedRequest>(header);
            postData.body = updateCreativeFeed;
            return HttpJsonClient
                        .jsonPost<DpaCreativeFeedType>(CPCADD(3, "", ""), postData.Data(), 3);
        }

        /// <summary>
        /// Same steps with the address integer 4. Deletion takes the same full record type as add
        /// and update; no narrower id-only type exists here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaCreativeFeedType> deleteCreativeFeed(
            AuthHeader header,
            deleteCreativeFeedRequest deleteCreativeFeed)
        {
            PostData<deleteCreativeFeedRequest> postData = new PostData<deleteCreativeFeedRequest>(header);
            postData.body = deleteCreativeFeed;
            return HttpJsonClient
                        .jsonPost<DpaCreativeFeedType>(CPCADD(4, "", ""), postData.Data(), 3);
        }
        /// <summary>
        /// Same steps with the address integer 5. The result is typed as DpaCreativeFeedType, like
        /// the other feed operations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<DpaCreativeFeedType> getCreativePreview(
            AuthHeader header,
            getCreativePreviewRequest getCreativePreview)
        {
            PostData<getCreativePreviewRequest> postData = new PostData<getCreativePreviewRequest>(header);
            postData.body = getCreativePreview;
            return HttpJsonClient
                        .jsonPost<DpaCreativeFeedType>(CPCADD(5, "", ""), postData.Data(), 3);
        }

        /// <summary>
        /// Takes only the header. It uses the non-generic PostData, so no body is ever set. It is
        /// posted with the address integer 0, and it is the only method whose result type is not
        /// DpaCreativeFeedType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getSymbolFieldsResponse> getSymbolFields(
            AuthHeader header)
        {
            PostData postData = new PostData(header);
            return HttpJsonClient
                        .jsonPost<getSymbolFieldsResponse>(CPCADD(0, "", ""), postData.Data(), 3);
        }
        
        /// <summary>
        /// Central creative record. It is the element type of every request array below, the result
        /// type of five service methods, and it nests a DpaCreativeTemplateType. Fields that are
        /// never set keep the language defaults: 0 for the longs and status, false for pause, and
        /// null for the strings and template.
        /// </summary>
        [Serializable]
        public class DpaCreativeFeedType
        {
            /// <summary>
            /// The three id fields are long, so ids beyond the int range fit. A new instance holds
            /// 0 in all three until set.
            /// </summary>
            private long campaignFeedIds;

            private long adgroupFeedIds;

            private long creativeFeedIds;

            /// <summary>
            /// Declared as long, unlike the int status field, although both are plain numbers with
            /// no range check here.
            /// </summary>
            private long materialstyles;

            private String creativeFeedNames;

            /// <summary>
            /// Held as a single string. The structured DpaCreativeMaterialType declared below is a
            /// separate type and is not assigned here.
            /// </summary>
            private String materials;

            /// <summary>
            /// Holds a reference to a nested template object. The getter returns that same object,
            /// so changes made through it show up in this record.
            /// </summary>
            private DpaCreativeTemplateType templates;

            /// <summary>
            /// A bool cannot be absent, so a record built without setting it reports false.
            /// </summary>
            private bool pauses;

            /// <summary>
            /// Kept as a single int. CreativeFeedFilterType uses an int array of the same name to
            /// match several values at once.
            /// </summary>
            private int statuss;

            private String refusereasons;

            /// <summary>
            /// Like every property in these classes, the setter stores whatever it receives.
            /// Negative or zero ids are accepted, and no check ties the three id properties
            /// together.
            /// </summary>
            public long campaignFeedId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return campaignFeedIds;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.campaignFeedIds = value;
                }
            }
            public long adgroupFeedId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return adgroupFeedIds;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.adgroupFeedIds = value;
                }
            }


            public long creativeFeedId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return creativeFeedIds;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.creativeFeedIds = value;
                }
            }


            public long materialstyle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return materialstyles;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.materialstyles = value;
                }
            }


            public String creativeFeedName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return creativeFeedNames;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.creativeFeedNames = value;
                }
            }


            public String material
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return materials;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.materials = value;
                }
            }


            /// <summary>
            /// Assigning null clears the nested template. Assigning an object shares it rather than
            /// copying it, because DpaCreativeTemplateType is a class.
            /// </summary>
            public DpaCreativeTemplateType template
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return templates;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.templates = value;
                }
            }


            public bool pause
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return pauses;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.pauses = value;
                }
            }


            /// <summary>
            /// No mapping from number to meaning is defined in this code. Any int, including
            /// negatives, is stored as is.
            /// </summary>
            public int status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return statuss;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.statuss = value;
                }
            }


            /// <summary>
            /// A plain string with null as its default. Nothing here sets it apart from the other
            /// properties.
            /// </summary>
            public String refusereason
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return refusereasons;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.refusereasons = value;
                }
            }
        }

        /// <summary>
        /// Wraps a single image string. It is the element type of the pictures arrays in
        /// DpaCreativeMaterialType and DpaCreativeExtraPictureType.
        /// </summary>
        [Serializable]
        public class DpaCreativePictureType
        {
            private String images;

            public String image
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return images;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.images = value;
                }
            }
        }

        /// <summary>
        /// Structured material description: ten strings, a picture array and a long video id. All
        /// accessors are plain pass-through, as in DpaCreativeFeedType.
        /// </summary>
        [Serializable]
        public class DpaCreativeMaterialType
        {

            private String urls;

            private String titles;

            private String subtitles;

            private String brands;

            private String userPortraits;

            private String monitorUrls;

            private String naUrls;

            /// <summary>
            /// The getter returns the stored array itself, not a copy. A caller that changes an
            /// element also changes this object. A null array and an empty array stay distinct
            /// values.
            /// </summary>
            private DpaCreativePictureType[] picturess;

            private String templates;

            /// <summary>
            /// The video id is a long defaulting to 0, while the poster and other text fields are
            /// strings defaulting to null.
            /// </summary>
            private long videoids;

            private String posters;


            public String url
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return urls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.urls = value;
                }
            }


            public String title
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return titles;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.titles = value;
                }
            }


            public String subtitle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return subtitles;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.subtitles = value;
                }
            }


            public String brand
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return brands;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.brands = value;
                }
            }


            public String userPortrait
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return userPortraits;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.userPortraits = value;
                }
            }


            public String monitorUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return monitorUrls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.monitorUrls = value;
                }
            }


            public String naUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return naUrls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.naUrls = value;
                }
            }


            public DpaCreativePictureType[] pictures
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return picturess;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.picturess = value;
                }
            }


            public String template
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return templates;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.templates = value;
                }
            }


            public long videoid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return videoids;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.videoids = value;
                }
            }


            public String poster
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return posters;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.posters = value;
                }
            }
        }


        /// <summary>
        /// Groups a picture array with a width and a height stored as double, so fractional sizes
        /// are kept. Nothing here checks that the dimensions match the pictures or are positive.
        /// </summary>
        [Serializable]
        public class DpaCreativeExtraPictureType
        {
            private DpaCreativePictureType[] picturess;

            private double widths;

            private double heights;


            /// <summary>
            /// Same DpaCreativePictureType element type as DpaCreativeMaterialType.pictures, so
            /// picture objects can be shared between the two.
            /// </summary>
            public DpaCreativePictureType[] pictures
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return picturess;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.picturess = value;
                }
            }


            public double width
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return widths;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.widths = value;
                }
            }


            public double height
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return heights;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.heights = value;
                }
            }
        }


        /// <summary>
        /// Element type of DpaCreativeTemplateType.pictures. It holds five independent strings
        /// (url, targetUrl, naUrl, desc1, desc2), each null until set.
        /// </summary>
        [Serializable]
        public class DpaCreativePictureTemplateType
        {

            private String urls;

            private String targetUrls;

            private String naUrls;

            private String desc1s;

            private String desc2s;


            public String url
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return urls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.urls = value;
                }
            }


            public String targetUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return targetUrls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.targetUrls = value;
                }
            }


            public String naUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return naUrls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.naUrls = value;
                }
            }


            public String desc1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return desc1s;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.desc1s = value;
                }
            }


            public String desc2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return desc2s;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.desc2s = value;
                }
            }
        }


        /// <summary>
        /// Assigned to DpaCreativeFeedType.template. It combines text fields with two picture
        /// arrays of different element types and video fields whose id is numeric and whose other
        /// values are strings.
        /// </summary>
        [Serializable]
        public class DpaCreativeTemplateType
        {

            private String titles;

            private String subtitles;

            private String targetUrls;

            private String monitorUrls;

            private String userPortraits;

            private String naUrls;

            /// <summary>
            /// Elements are DpaCreativePictureTemplateType, not the simpler DpaCreativePictureType
            /// used inside extraPictures.
            /// </summary>
            private DpaCreativePictureTemplateType[] picturess;

            /// <summary>
            /// Each element carries its own picture array plus width and height. This gives a
            /// second level of nesting beneath this template.
            /// </summary>
            private DpaCreativeExtraPictureType[] extraPicturess;

            private String posters;

            /// <summary>
            /// A long with a default of 0, whereas the related duration and videoUrl are strings.
            /// </summary>
            private long videoIds;

            /// <summary>
            /// The duration is kept as a string, so no numeric parsing or unit conversion happens
            /// here.
            /// </summary>
            private String durations;

            private String videoUrls;

            private String miniProgramSchemas;


            public String title
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return titles;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.titles = value;
                }
            }


            public String subtitle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return subtitles;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.subtitles = value;
                }
            }


            public String targetUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return targetUrls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.targetUrls = value;
                }
            }


            public String monitorUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return monitorUrls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.monitorUrls = value;
                }
            }


            public String userPortrait
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return userPortraits;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.userPortraits = value;
                }
            }


            public String naUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return naUrls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.naUrls = value;
                }
            }


            public DpaCreativePictureTemplateType[] pictures
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return picturess;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.picturess = value;
                }
            }


            public DpaCreativeExtraPictureType[] extraPictures
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return extraPicturess;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.extraPicturess = value;
                }
            }


            public String poster
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return posters;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.posters = value;
                }
            }


            public long videoId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return videoIds;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.videoIds = value;
                }
            }


            public String duration
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return durations;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.durations = value;
                }
            }


            public String videoUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return videoUrls;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.videoUrls = value;
                }
            }


            public String miniProgramSchema
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return miniProgramSchemas;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.miniProgramSchemas = value;
                }
            }
        }

        /// <summary>
        /// Query sent by getCreativeFeed: a list of field names to return, an id kind with its ids,
        /// and an optional status filter. The Field enum's member names match DpaCreativeFeedType's
        /// properties, so Field.status.ToString() gives the string "status" for creativeFeedFields.
        /// </summary>
        [Serializable]
        public class getCreativeFeedRequest
        {

            private String[] creativeFeedFieldss;

            /// <summary>
            /// A plain int with no check here against the contents of ids. It defaults to 0 when
            /// not set.
            /// </summary>
            private int idTypes;

            /// <summary>
            /// A long array, matching the long id properties of DpaCreativeFeedType. A null array
            /// and an empty array are both stored as given.
            /// </summary>
            private long[] idss;

            /// <summary>
            /// Null by default. Setting a CreativeFeedFilterType adds the status filter to the
            /// request body.
            /// </summary>
            private CreativeFeedFilterType creativeFeedFilters;

            public String[] creativeFeedFields
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return creativeFeedFieldss;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.creativeFeedFieldss = value;
                }
            }


            public int idType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return idTypes;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.idTypes = value;
                }
            }


            public long[] ids
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return idss;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.idss = value;
                }
            }


            public CreativeFeedFilterType creativeFeedFilter
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return creativeFeedFilters;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.creativeFeedFilters = value;
                }
            }
        }


        /// <summary>
        /// Filter holding several status values. It is an int array, where
        /// DpaCreativeFeedType.status is a single int, so one query can name several values.
        /// </summary>
        [Serializable]
        public class CreativeFeedFilterType
        {
            private int[] statuss;

            public int[] status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return statuss;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.statuss = value;
                }
            }
        }

        /// <summary>
        /// Wraps the records to add in one array. update, delete and preview use request types of
        /// the identical shape, kept as separate classes so that each method's PostData&lt;T&gt;
        /// argument differs.
        /// </summary>
        [Serializable]
        public class addCreativeFeedRequest
        {

            private DpaCreativeFeedType[] creativeFeedTypess;


            public DpaCreativeFeedType[] creativeFeedTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return creativeFeedTypess;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.creativeFeedTypess = value;
                }
            }
        }


        /// <summary>
        /// Body for updateCreativeFeed; carries full DpaCreativeFeedType records.
        /// </summary>
        [Serializable]
        public class updateCreativeFeedRequest
        {

            private DpaCreativeFeedType[] creativeFeedTypess;


            public DpaCreativeFeedType[] creativeFeedTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return creativeFeedTypess;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.creativeFeedTypess = value;
                }
            }
        }


        /// <summary>
        /// Body for deleteCreativeFeed. It carries the same full records as add and update.
        /// </summary>
        [Serializable]
        public class deleteCreativeFeedRequest
        {

            private DpaCreativeFeedType[] creativeFeedTypess;


            public DpaCreativeFeedType[] creativeFeedTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return creativeFeedTypess;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.creativeFeedTypess = value;
                }
            }
        }


        /// <summary>
        /// Body for getCreativePreview. It has the same array-of-records shape as the add, update
        /// and delete bodies.
        /// </summary>
        [Serializable]
        public class getCreativePreviewRequest
        {

            private DpaCreativeFeedType[] creativeFeedTypess;


            public DpaCreativeFeedType[] creativeFeedTypes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return creativeFeedTypess;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.creativeFeedTypess = value;
                }
            }
        }


        /// <summary>
        /// Element of both arrays in getSymbolFieldsResponse. It is four strings (value, label,
        /// dimension, description), each null until filled.
        /// </summary>
        [Serializable]
        public class DpaCreativeSymbolType
        {

            private String values;

            private String labels;

            private String dimensions;

            private String descriptions;


            public String value
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return values;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.values = value;
                }
            }


            public String label
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return labels;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.labels = value;
                }
            }


            public String dimension
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return dimensions;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.dimensions = value;
                }
            }


            public String description
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return descriptions;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.descriptions = value;
                }
            }
        }


        /// <summary>
        /// Result type for getSymbolFields. It is the only response here that is not a
        /// DpaCreativeFeedType, and it holds two separate arrays of DpaCreativeSymbolType, user and
        /// monitor.
        /// </summary>
        [Serializable]
        public class getSymbolFieldsResponse
        {

            private DpaCreativeSymbolType[] users;

            private DpaCreativeSymbolType[] monitors;


            public DpaCreativeSymbolType[] user
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return users;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.users = value;
                }
            }


            public DpaCreativeSymbolType[] monitor
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return monitors;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.monitors = value;
                }
            }
        }

        /// <summary>
        /// The ten members name DpaCreativeFeedType's ten properties one to one and in the same
        /// order. With no explicit values they number 0 to 9, so campaignFeedId is 0, pause is 7,
        /// status is 8 and refusereason is 9. Reordering or inserting members shifts these numbers
        /// for any code that stores or sends them.
        /// </summary>
        [Serializable]
        public enum Field
        {
            campaignFeedId,
            adgroupFeedId,
            creativeFeedId,
            materialstyle,
            creativeFeedName,
            material,
            template,
            pause,
            status,
            refusereason
        }
    }
}
