/*
 * Five remote operations on super crown records (update, fetch by id, fetch by group id, delete
 * and create) are wrapped here, together with the data shapes they send and receive. Each public
 * method takes the same path. It puts the caller's AuthHeader into a new PostData and attaches the
 * request object as its body. It then resolves an endpoint through ApiRoutes.EndpointTable and
 * BuildUrl, passes post.Data() to HttpHelpers.SogouRequestClient.PostWithRetry, and returns the
 * Result from that call. The service declares no fields of its own, so the methods can be called
 * in any order. The nested serializable classes are plain property bags, and nothing here checks
 * which members are set before a request is sent.
 */
using System;
using System.Text;
using QuaveNor.Common;

namespace QuaveNor.Sogou.Api
{
    //超级皇冠
    public class SuperCrownService : serviceBaisc
    {
        //增量更新超级皇冠
        public Result<updateSuperCrownResponse> updateSuperCrown(AuthHeader header, updateSuperCrownRequest dataReq)
        {
            // The header goes to the PostData constructor and the request goes into body, and both
            // are set before post.Data() builds the payload. Neither header nor dataReq is
            // null-checked here, so a null is passed straight on to PostData and the HTTP client.
            var post = new PostData<updateSuperCrownRequest>(header);
            post.body = dataReq;
            // EndpointTable.GetString is given a key used only by this operation, and BuildUrl
            // turns its text into the target address. When copying a method to add an operation,
            // change both the key and the generic response type, or the reply is read against the
            // wrong class. The constant 3 is passed to PostWithRetry unchanged, as in every method
            // of this class.
            var result = HttpHelpers.SogouRequestClient.PostWithRetry<updateSuperCrownResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(8458)), post.Data(), 3);
            // The Result is returned as PostWithRetry produced it, without unwrapping or error
            // mapping, so checking for success is left to the caller.
            return result;
        }

        //根据超级皇冠ID获取超级皇冠
        public Result<getSuperCrownByScIdResponse> getSuperCrownByScId(AuthHeader header, getSuperCrownByScIdRequest dataReq)
        {
            // This follows the same path as updateSuperCrown. The request lists superCrownIds, and
            // the reply is deserialized as getSuperCrownByScIdResponse, which holds a flat
            // cpcSuperCrownType array.
            var post = new PostData<getSuperCrownByScIdRequest>(header);
            post.body = dataReq;
            var result = HttpHelpers.SogouRequestClient.PostWithRetry<getSuperCrownByScIdResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(8494)), post.Data(), 3);
            return result;
        }

        //根据公司推广组ID获取超级皇冠
        public Result<getSuperCrownByCpcGrpIdResponse> getSuperCrownByCpcGrpId(AuthHeader header, getSuperCrownByCpcGrpIdRequest dataReq)
        {
            // The response type differs from the by-id lookup. Each getSuperCrownByCpcGrpIdItem
            // pairs one cpcGrpId with its own cpcSuperCrownType array, so results come back
            // grouped per group id instead of as one list.
            var post = new PostData<getSuperCrownByCpcGrpIdRequest>(header);
            post.body = dataReq;
            var result = HttpHelpers.SogouRequestClient.PostWithRetry<getSuperCrownByCpcGrpIdResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(8536)), post.Data(), 3);
            return result;
        }
        //删除超级皇冠
        public Result<object> deleteSuperCrown(AuthHeader header, deleteSuperCrownRequest dataReq)
        {
            // Unlike the other four methods, the reply is read as plain object, so the caller gets
            // no typed fields back, only what Result and the deserialized object expose.
            var post = new PostData<deleteSuperCrownRequest>(header);
            post.body = dataReq;
            // Replacing object with a typed response class would change the public return type of
            // this method and so every caller of it.
            var result = HttpHelpers.SogouRequestClient.PostWithRetry<object>(BuildUrl(ApiRoutes.EndpointTable.GetString(8586)), post.Data(), 3);
            return result;
        }
        //创建超级皇冠
        public Result<addSuperCrownResponse> addSuperCrown(AuthHeader header, addSuperCrownRequest dataReq)
        {
            // Create takes the same cpcSuperCrownType array as update and gets one back in
            // addSuperCrownResponse. Nothing here copies values from the reply into the objects
            // that were sent, so callers must read them from the returned Result.
            var post = new PostData<addSuperCrownRequest>(header);
            post.body = dataReq;
            var result = HttpHelpers.SogouRequestClient.PostWithRetry<addSuperCrownResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(8622)), post.Data(), 3);
            return result;
        }
        #region type定义
        //cpc创意类型
        [Serializable]

    public class cpcSuperCrownType
    {
        /// <summary>
        /// Every class from here to the end is nested inside SuperCrownService, so outside code
        /// names them as SuperCrownService.cpcSuperCrownType and so on. cpcSuperCrownType is the
        /// one record shape used in the add and update requests and in every response array. Its
        /// scalar members are all nullable, so a new instance carries no values and null stands for
        /// not set.
        /// </summary>
        private System.Nullable<long> scIdField;

        public System.Nullable<long> scId
        {
            // This accessor, like every one in the file, is marked NoInlining, which keeps the JIT
            // from inlining it. Its body only reads or writes the backing field, so no accessor
            // validates, converts or raises events.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scIdField = value;
            }
        }

        /// <summary>
        /// Nothing ties cpcGrpId to scId or cpcPlanId, so a record can carry any mix of the three
        /// ids, including none.
        /// </summary>
        private System.Nullable<long> cpcGrpIdField;

        public System.Nullable<long> cpcGrpId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcGrpIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcGrpIdField = value;
            }
        }

        private System.Nullable<long> cpcPlanIdField;

        public System.Nullable<long> cpcPlanId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcPlanIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcPlanIdField = value;
            }
        }

        /// <summary>
        /// scDesc is a plain string with no length or content check. Null and empty text are both
        /// stored as given.
        /// </summary>
        private string scDescField;

        public string scDesc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scDescField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scDescField = value;
            }
        }

        /// <summary>
        /// isPause is a nullable int, not a bool, so any int value is accepted. What particular
        /// values mean is not defined in this code.
        /// </summary>
        private System.Nullable<int> isPauseField;

        public System.Nullable<int> isPause
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.isPauseField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.isPauseField = value;
            }
        }

        /// <summary>
        /// scDeviceType and scType are also open int? values with no range check. The device filter
        /// on getSuperCrownByCpcGrpIdRequest is a separate member named deviceType, so the two are
        /// not linked.
        /// </summary>
        private System.Nullable<int> scDeviceTypeField;

        public System.Nullable<int> scDeviceType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scDeviceTypeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scDeviceTypeField = value;
            }
        }

        private System.Nullable<int> scTypeField;

        public System.Nullable<int> scType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scTypeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scTypeField = value;
            }
        }

        /// <summary>
        /// scStatus and scRefuseReason are ordinary settable properties like the rest. The class
        /// has no read-only members, so a caller can fill them before sending just as a response
        /// can.
        /// </summary>
        private System.Nullable<int> scStatusField;

        public System.Nullable<int> scStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scStatusField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scStatusField = value;
            }
        }

        private string scRefuseReasonField;

        public string scRefuseReason
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scRefuseReasonField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scRefuseReasonField = value;
            }
        }

        /// <summary>
        /// This is a single nested object, not an array. It starts null, so code that reads
        /// scTextSubChainType.subChain1 must check the outer object first.
        /// </summary>
        private SuperCrownTextSubChainType scTextSubChainTypeField;

        public SuperCrownTextSubChainType scTextSubChainType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scTextSubChainTypeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scTextSubChainTypeField = value;
            }
        }

        /// <summary>
        /// None of the arrays is initialized, so scActivityType and scSublistType are null on a new
        /// instance. Loops over them need a null check, and null is kept distinct from an empty
        /// array.
        /// </summary>
        private SuperCrownActivityType[] scActivityTypeField;

        public SuperCrownActivityType[] scActivityType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scActivityTypeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scActivityTypeField = value;
            }
        }

        private SuperCrownSublistType[] scSublistTypeField;

        public SuperCrownSublistType[] scSublistType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scSublistTypeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scSublistTypeField = value;
            }
        }

        /// <summary>
        /// scPicure uses the same SuperCrownPicType as activityPicure on each activity, so a change
        /// to the picture class affects both places.
        /// </summary>
        private SuperCrownPicType scPicureField;

        public SuperCrownPicType scPicure
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.scPicureField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.scPicureField = value;
            }
        }

        /// <summary>
        /// Of the nested content classes, all but TextSubChainElement and SuperCrownColumnType have
        /// their own opt member. Options can therefore be set on the record and again on nested
        /// pieces, and nothing here merges or reconciles them.
        /// </summary>
        private OptType optField;

        public OptType opt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.optField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.optField = value;
            }
        }
    }


    //超级皇冠文字子链类型
    [Serializable]
    public class SuperCrownTextSubChainType
    {
        //subChain1
        private TextSubChainElement subChain1Field;

        /// <summary>
        /// The group holds up to four text sub chains in separately named slots instead of an
        /// array, so a fifth would need a new property. Unused slots simply stay null.
        /// </summary>
        public TextSubChainElement subChain1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.subChain1Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.subChain1Field = value;
            }
        }

        //subChain2
        private TextSubChainElement subChain2Field;

        public TextSubChainElement subChain2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.subChain2Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.subChain2Field = value;
            }
        }

        //subChain3
        private TextSubChainElement subChain3Field;

        public TextSubChainElement subChain3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.subChain3Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.subChain3Field = value;
            }
        }

        //subChain4
        private TextSubChainElement subChain4Field;

        public TextSubChainElement subChain4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.subChain4Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.subChain4Field = value;
            }
        }

        /// <summary>
        /// This opt belongs to the group as a whole. The four TextSubChainElement slots have no opt
        /// of their own.
        /// </summary>
        private OptType optField;

        public OptType opt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.optField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.optField = value;
            }
        }
    }


    //超级皇冠文字子链元素
    [Serializable]

    public class TextSubChainElement
    {
        /// <summary>
        /// textSubChainId is nullable and also paired with a separate textSubChainIdSpecified flag.
        /// The two setters do not touch each other, so assigning an id leaves the flag false until
        /// it is set, and nulling the id leaves the flag as it was.
        /// </summary>
        private System.Nullable<long> textSubChainIdField;

        public System.Nullable<long> textSubChainId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.textSubChainIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.textSubChainIdField = value;
            }
        }

        /// <summary>
        /// The flag defaults to false on a new instance and changes only through its own setter.
        /// </summary>
        private bool textSubChainIdSpecifiedField;

        public bool textSubChainIdSpecified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.textSubChainIdSpecifiedField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.textSubChainIdSpecifiedField = value;
            }
        }

        /// <summary>
        /// The name and the URL below are free strings. They are not parsed or checked here, so a
        /// malformed address passes through unchanged.
        /// </summary>
        private string textSubChainNameField;

        public string textSubChainName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.textSubChainNameField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.textSubChainNameField = value;
            }
        }

        private string textSubChainUrlField;

        public string textSubChainUrl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.textSubChainUrlField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.textSubChainUrlField = value;
            }
        }
    }



    //超级皇冠活动类型
    [Serializable]

    public class SuperCrownActivityType
    {
        /// <summary>
        /// Instances of this class are the elements of cpcSuperCrownType.scActivityType. activityId
        /// follows the same pattern as the other ids: it is nullable, has an independent Specified
        /// flag, and neither setter updates the other.
        /// </summary>
        private System.Nullable<long> activityIdField;

        public System.Nullable<long> activityId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activityIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activityIdField = value;
            }
        }

        private bool activityIdSpecifiedField;

        public bool activityIdSpecified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activityIdSpecifiedField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activityIdSpecifiedField = value;
            }
        }

        /// <summary>
        /// activityDesc and activityUrl are stored exactly as given, with no trimming or format
        /// check.
        /// </summary>
        private string activityDescField;

        public string activityDesc
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activityDescField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activityDescField = value;
            }
        }

        private string activityUrlField;

        public string activityUrl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activityUrlField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activityUrlField = value;
            }
        }

        //activitySubChainType1
        private SuperCrownActivitySubChainType activitySubChainType1Field;

        /// <summary>
        /// The three sub chain slots mirror the fixed-slot layout of SuperCrownTextSubChainType,
        /// but they use SuperCrownActivitySubChainType. Slots left unset are null.
        /// </summary>
        public SuperCrownActivitySubChainType activitySubChainType1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activitySubChainType1Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activitySubChainType1Field = value;
            }
        }

        //activitySubChainType2
        private SuperCrownActivitySubChainType activitySubChainType2Field;

        public SuperCrownActivitySubChainType activitySubChainType2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activitySubChainType2Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activitySubChainType2Field = value;
            }
        }

        //activitySubChainType3
        private SuperCrownActivitySubChainType activitySubChainType3Field;

        public SuperCrownActivitySubChainType activitySubChainType3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activitySubChainType3Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activitySubChainType3Field = value;
            }
        }

        //activityPicure
        private SuperCrownPicType activityPicureField;

        /// <summary>
        /// The activity picture is a full SuperCrownPicType with its own opt. It is independent of
        /// the record-level scPicure.
        /// </summary>
        public SuperCrownPicType activityPicure
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activityPicureField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activityPicureField = value;
            }
        }

        private OptType optField;

        public OptType opt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.optField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.optField = value;
            }
        }
    }


    //超级皇冠子链类型
    [Serializable]
    public class SuperCrownActivitySubChainType
    {
        /// <summary>
        /// This class has the same id, flag, name and url members as TextSubChainElement, plus an
        /// opt. The two classes are still unrelated, so converting between them means copying each
        /// member by hand.
        /// </summary>
        private System.Nullable<long> activitySubChainIdField;

        public System.Nullable<long> activitySubChainId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activitySubChainIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activitySubChainIdField = value;
            }
        }

        private bool activitySubChainIdSpecifiedField;

        public bool activitySubChainIdSpecified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activitySubChainIdSpecifiedField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activitySubChainIdSpecifiedField = value;
            }
        }

        private string activitySubChainNameField;

        public string activitySubChainName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activitySubChainNameField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activitySubChainNameField = value;
            }
        }

        private string activitySubChainUrlField;

        public string activitySubChainUrl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activitySubChainUrlField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.activitySubChainUrlField = value;
            }
        }

        private OptType optField;

        public OptType opt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.optField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.optField = value;
            }
        }
    }


    //图片类型
    [Serializable]

    public class SuperCrownPicType
    {
        /// <summary>
        /// Unlike the other ids in this file, picId is a plain long, so an unset picture reads 0
        /// instead of null. For example, new SuperCrownPicType() has picId 0 and picIdSpecified
        /// false. Only the flag tells an explicit value apart from the default.
        /// </summary>
        private long picIdField;

        public long picId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.picIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.picIdField = value;
            }
        }

        /// <summary>
        /// Setting picId does not set this flag, and the flag can be true while picId still holds
        /// its default.
        /// </summary>
        private bool picIdSpecifiedField;

        public bool picIdSpecified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.picIdSpecifiedField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.picIdSpecifiedField = value;
            }
        }

        /// <summary>
        /// picUploadUrl and picVisitUrl are two separate strings, and neither is derived from the
        /// other here. Setting one leaves the other as it was.
        /// </summary>
        private string picUploadUrlField;

        public string picUploadUrl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.picUploadUrlField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.picUploadUrlField = value;
            }
        }

        private string picVisitUrlField;

        public string picVisitUrl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.picVisitUrlField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.picVisitUrlField = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy. Changes a caller makes to its
        /// elements after assigning it are seen through this object, and both null and a
        /// zero-length array are accepted.
        /// </summary>
        private byte[] picBytesField;

        public byte[] picBytes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.picBytesField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.picBytesField = value;
            }
        }

        private OptType optField;

        public OptType opt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.optField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.optField = value;
            }
        }
    }


    //超级皇冠子列信息
    [Serializable]

    public class SuperCrownSublistType
    {
        //column1
        private SuperCrownColumnType column1Field;

        /// <summary>
        /// The group has five fixed column slots. A cpcSuperCrownType holds an array of these
        /// groups, so one record can carry several of them, with null marking an unused column.
        /// </summary>
        public SuperCrownColumnType column1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.column1Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.column1Field = value;
            }
        }

        //column2
        private SuperCrownColumnType column2Field;

        public SuperCrownColumnType column2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.column2Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.column2Field = value;
            }
        }

        //column3
        private SuperCrownColumnType column3Field;

        public SuperCrownColumnType column3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.column3Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.column3Field = value;
            }
        }

        //column4
        private SuperCrownColumnType column4Field;

        public SuperCrownColumnType column4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.column4Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.column4Field = value;
            }
        }

        //column5
        private SuperCrownColumnType column5Field;

        public SuperCrownColumnType column5
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.column5Field;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.column5Field = value;
            }
        }

        /// <summary>
        /// This opt belongs to the whole group of columns, since SuperCrownColumnType itself has no
        /// opt member.
        /// </summary>
        private OptType optField;

        public OptType opt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.optField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.optField = value;
            }
        }
    }



    //超级皇冠列类型
    [Serializable]

    public class SuperCrownColumnType
    {
        /// <summary>
        /// colId is nullable and is paired with colIdSpecified. As elsewhere, the two setters are
        /// independent, so keeping them consistent is up to the code that fills the object.
        /// </summary>
        private System.Nullable<long> colIdField;

        public System.Nullable<long> colId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.colIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.colIdField = value;
            }
        }

        private bool colIdSpecifiedField;

        public bool colIdSpecified
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.colIdSpecifiedField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.colIdSpecifiedField = value;
            }
        }

        /// <summary>
        /// colName and colUrl are free strings stored without any check. Null is allowed for
        /// either.
        /// </summary>
        private string colNameField;

        public string colName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.colNameField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.colNameField = value;
            }
        }

        private string colUrlField;

        public string colUrl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.colUrlField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.colUrlField = value;
            }
        }
    }


    /// <summary>
    /// This is the body sent by updateSuperCrown. isReplace is an int? whose allowed values are not
    /// defined in this code, and leaving it null keeps it unset.
    /// </summary>
    [Serializable]

    public class updateSuperCrownRequest
    {
        private System.Nullable<int> isReplaceField;

        public System.Nullable<int> isReplace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.isReplaceField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.isReplaceField = value;
            }
        }

        /// <summary>
        /// The records to update reuse cpcSuperCrownType, so every nested member of the record can
        /// appear in an update. The array is null until assigned.
        /// </summary>
        private cpcSuperCrownType[] cpcSuperCrownTypesField;

        public cpcSuperCrownType[] cpcSuperCrownTypes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcSuperCrownTypesField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcSuperCrownTypesField = value;
            }
        }
    }


    /// <summary>
    /// The reply to updateSuperCrown carries full cpcSuperCrownType objects, so it can be read with
    /// the same code used for the lookup replies.
    /// </summary>
    [Serializable]

    public class updateSuperCrownResponse
    {
        private cpcSuperCrownType[] cpcSuperCrownTypesField;

        public cpcSuperCrownType[] cpcSuperCrownTypes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcSuperCrownTypesField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcSuperCrownTypesField = value;
            }
        }
    }


    //根据超级皇冠ID获取超级皇冠请求
    [Serializable]

    public class getSuperCrownByScIdRequest
    {
        /// <summary>
        /// getTemp is a nullable int that also appears on getSuperCrownByCpcGrpIdRequest and
        /// deleteSuperCrownRequest. Its meaning is not defined here, and null leaves it unset.
        /// </summary>
        private System.Nullable<int> getTempField;

        public System.Nullable<int> getTemp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.getTempField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.getTempField = value;
            }
        }

        /// <summary>
        /// The ids are plain longs, so the array cannot hold nulls. A null array and an empty array
        /// are both accepted here without complaint.
        /// </summary>
        private long[] superCrownIdsField;

        public long[] superCrownIds
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.superCrownIdsField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.superCrownIdsField = value;
            }
        }
    }


    /// <summary>
    /// This is the reply to getSuperCrownByScId. The array is null until the deserializer or a
    /// caller sets it, so callers should check it before iterating.
    /// </summary>
    [Serializable]

    public class getSuperCrownByScIdResponse
    {
        private cpcSuperCrownType[] cpcSuperCrownTypesField;

        public cpcSuperCrownType[] cpcSuperCrownTypes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcSuperCrownTypesField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcSuperCrownTypesField = value;
            }
        }
    }


    //根据公司推广组ID获取超级皇冠请求
    [Serializable]

    public class getSuperCrownByCpcGrpIdRequest
    {
        /// <summary>
        /// deviceType is a filter on the group lookup and has no link to the scDeviceType member of
        /// the records it returns.
        /// </summary>
        private System.Nullable<int> deviceTypeField;

        public System.Nullable<int> deviceType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.deviceTypeField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.deviceTypeField = value;
            }
        }

        private System.Nullable<int> getTempField;

        public System.Nullable<int> getTemp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.getTempField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.getTempField = value;
            }
        }

        /// <summary>
        /// The group ids are sent as a long array. Its order and any duplicates are passed through
        /// unchanged.
        /// </summary>
        private long[] cpcGrpIdsField;

        public long[] cpcGrpIds
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcGrpIdsField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcGrpIdsField = value;
            }
        }
    }


    /// <summary>
    /// The reply groups its records per group id through getSuperCrownByCpcGrpIdItem instead of
    /// returning one flat array.
    /// </summary>
    [Serializable]

    public class getSuperCrownByCpcGrpIdResponse
    {
        private getSuperCrownByCpcGrpIdItem[] cpcGrpSuperCrownsField;

        public getSuperCrownByCpcGrpIdItem[] cpcGrpSuperCrowns
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcGrpSuperCrownsField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcGrpSuperCrownsField = value;
            }
        }
    }


    //公司推广组ID和超级皇冠对应关系类型
    [Serializable]

    public class getSuperCrownByCpcGrpIdItem
    {
        /// <summary>
        /// cpcGrpId is a plain long here but nullable on cpcSuperCrownType, so an item that was
        /// never filled reads 0 instead of null.
        /// </summary>
        private long cpcGrpIdField;

        public long cpcGrpId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcGrpIdField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcGrpIdField = value;
            }
        }

        /// <summary>
        /// These are the records that belong to the cpcGrpId above. The array is null until set.
        /// </summary>
        private cpcSuperCrownType[] cpcSuperCrownTypesField;

        public cpcSuperCrownType[] cpcSuperCrownTypes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcSuperCrownTypesField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcSuperCrownTypesField = value;
            }
        }
    }


    /// <summary>
    /// This request has the same two members as getSuperCrownByScIdRequest but is a separate class.
    /// An object of one cannot be passed to the other method, and a change to one class is not
    /// reflected in the other.
    /// </summary>
    [Serializable]

    public class deleteSuperCrownRequest
    {
        private System.Nullable<int> getTempField;

        public System.Nullable<int> getTemp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.getTempField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.getTempField = value;
            }
        }

        private long[] superCrownIdsField;

        public long[] superCrownIds
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.superCrownIdsField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.superCrownIdsField = value;
            }
        }
    }


    /// <summary>
    /// The create request carries only the record array, with no isReplace member like the one on
    /// updateSuperCrownRequest.
    /// </summary>
    [Serializable]

    public class addSuperCrownRequest
    {
        private cpcSuperCrownType[] cpcSuperCrownTypesField;

        public cpcSuperCrownType[] cpcSuperCrownTypes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcSuperCrownTypesField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcSuperCrownTypesField = value;
            }
        }
    }


    /// <summary>
    /// The reply to addSuperCrown returns cpcSuperCrownType objects in the same array shape as the
    /// request.
    /// </summary>
    [Serializable]

    public class addSuperCrownResponse
    {
        private cpcSuperCrownType[] cpcSuperCrownTypesField;

        public cpcSuperCrownType[] cpcSuperCrownTypes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.cpcSuperCrownTypesField;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.cpcSuperCrownTypesField = value;
            }
        }
    }


        #endregion
    }

}
