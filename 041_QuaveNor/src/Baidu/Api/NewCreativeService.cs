/*
 * Wraps the sublink, phone and smart-phone (ecall) extension operations of the remote
 * NewCreativeService API as typed methods. Each method builds a PostData envelope from the
 * caller's AuthHeader and fills its request body. It then posts the envelope through
 * HttpPoster.PostWithRetry to a URL that BuildUrl makes from "NewCreativeService/<operation>",
 * passing 3 as the last argument. When the caller supplies no field names, the get methods fall
 * back to requesting every name of the matching field enum. Sublink and phone calls are typed by
 * the entity class itself, while ecall calls are typed by a response class holding a list.
 */
using System;
using System.Collections.Generic;
using Transport;

namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// Every public method here follows the same three steps: create PostData for a request type,
    /// assign body properties, and return the PostWithRetry result without inspecting it. The class
    /// declares no fields of its own.
    /// </summary>
    public class NewCreativeService : serviceBaisc
    {

        /// <summary>
        /// 获取sublink扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="ids"></param>
        /// <param name="idType"></param>
        /// <param name="device"></param>
        /// <param name="sublinkFields"></param>
        /// <returns></returns>
        public Result<SublinkType> getSublink(AuthHeader header, long[] ids, GetSublinkIdType idType, int device
            , params SublinkField[] sublinkFields)
        {
            // The PostData constructor supplies context.body, which the steps below fill in before
            // context.Data() is taken for the post.
            var context = new PostData<getSublinkRequest>(header);
            // A null params array and an empty one both fall through to the else branch, so
            // calling getSublink(header, ids, type, 0) with no field arguments asks for all of
            // them.
            if (sublinkFields != null && sublinkFields.Length > 0)
            {
                // Each enum value is turned into its member name, e.g. SublinkField.pause becomes
                // "pause", because the request's sublinkFields property is a string array.
                string[] feilds = new string[sublinkFields.Length];
                for (int i = 0; i < feilds.Length; i++)
                {
                    feilds[i] = sublinkFields[i].ToString();
                }
                context.body.sublinkFields = feilds;
            }
            else
            {
                // Enum.GetNames returns the names in value order: sublinkId, adgroupId,
                // sublinkInfos, pause, status. Adding a member to SublinkField therefore adds it
                // to every default request.
                context.body.sublinkFields = System.Enum.GetNames(typeof(SublinkField));
            }
            // The meaning of ids depends on idType: with AdGroupId they select ad groups whose
            // sublinks are wanted, and with SublinkId they name sublinks directly. getTemp is
            // never assigned here and stays at the int default 0.
            context.body.ids = ids;
            context.body.idType = idType;
            // device uses the codes documented on getSublinkRequest.device (0 pc, 1 mobile, 3 pad)
            // and is passed through without a range check.
            context.body.device = device;
            // The result is returned as is; any failure is reported only through what
            // PostWithRetry puts into the Result.
            var result = HttpPoster.PostWithRetry<SublinkType>(BuildUrl("NewCreativeService/getSublink", ""), context.Data(), 3);
            return result;
        }
        /// <summary>
        /// One sublink extension as exchanged with the service. It is the item type of getSublink's
        /// result and the input element of addSublink and updateSublink. pause and status are
        /// nullable, so an instance may carry no value for them.
        /// </summary>
        [Serializable]
        public class SublinkType
        {
            /// <summary>
            /// sublinkid
            /// </summary>
            public long sublinkId { get; set; }
            /// <summary>
            /// sublink内容
            /// </summary>
            public List<SublinkInfo> sublinkInfos { get; set; }
            /// <summary>
            /// 推广组id
            /// </summary>
            public long adgroupId { get; set; }
            /// <summary>
            /// 是否暂停
            /// </summary>
            public bool? pause { get; set; }
            /// <summary>
            /// 子链状态
            /// </summary>
            public int? status { get; set; }
            /// <summary>
            /// 设备
            /// </summary>
            public int device { get; set; }
        }
        /// <summary>
        /// A single link inside a sublink: a description, documented as at most 50 characters but
        /// not checked here, and the address it opens.
        /// </summary>
        [Serializable]
        public class SublinkInfo
        {
            /// <summary>
            /// 描述(最长50字)
            /// </summary>
            public string description { get; set; }
            /// <summary>
            /// 	访问地址
            /// </summary>
            public string destinationUrl { get; set; }
        }
        /// <summary>
        /// Each member name matches a SublinkType property name. getSublink sends the names, not
        /// the numbers, so renaming a member changes the field that is requested.
        /// </summary>
        public enum SublinkField
        {
            /// <summary>
            /// Sublink Id
            /// </summary>
            sublinkId = 0,
            /// <summary>
            /// 推广组Id。
            /// </summary>
            adgroupId = 1,
            /// <summary>
            /// sublink内容
            /// </summary>
            sublinkInfos = 2,
            /// <summary>
            /// 是否暂停
            /// </summary>
            pause = 3,
            /// <summary>
            /// 排期是否有效
            /// </summary>
            status = 4,
        }
        /// <summary>
        /// Says what the ids in a get request refer to. It is reused by getPhoneRequest and
        /// getEcallRequest. The explicit values 12 and 5 do not follow declaration order.
        /// </summary>
        public enum GetSublinkIdType
        {

            /// <summary>
            /// 直接用sublinkid
            /// </summary>
            SublinkId = 12,
            /// <summary>
            /// 用推广组
            /// </summary>
            AdGroupId = 5,
        }
        /// <summary>
        /// Body of the getSublink request; getSublink assigns ids, sublinkFields, idType and
        /// device.
        /// </summary>
        [Serializable]
        public class getSublinkRequest
        {
            /// <summary>
            /// 请求的所需获取的实体的编号。
            /// </summary>
            public long[] ids { get; set; }
            /// <summary>
            /// 返回SublinkType类型的结构请求的字段列
            /// </summary>
            public string[] sublinkFields { get; set; }
            /// <summary>
            /// Decides whether ids holds sublink ids or ad group ids.
            /// </summary>
            public GetSublinkIdType idType { get; set; }
            /// <summary>
            /// 中心高新物料需要传1
            /// </summary>
            public int getTemp { get; set; }
            /// <summary>
            /// 设备	设备：0 pc；1 移动；3 pad
            /// </summary>
            public int device { get; set; }
        }
        /// <summary>
        /// A list-shaped response type; getSublink itself is typed as Result&lt;SublinkType&gt;,
        /// not Result&lt;getSublinkResponse&gt;.
        /// </summary>
        [Serializable]
        public class getSublinkResponse
        {
            public List<SublinkType> sublinkTypes { get; set; }
        }
        /// <summary>
        /// 添加sublink扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="sublinkTypes"></param>
        /// <returns></returns>
        public Result<SublinkType> addSublink(AuthHeader header, SublinkType[] sublinkTypes)
        {
            // Only sublinkTypes is set, and the array is stored without any null or empty check.
            var context = new PostData<addSublinkRequest>(header);
            context.body.sublinkTypes = sublinkTypes;
            // typeof(NewCreativeService).Name yields "NewCreativeService", so the path is
            // "NewCreativeService/addSublink", the same form getSublink writes as a literal.
            // Renaming the class would change this path but not the literal ones.
            return HttpPoster.PostWithRetry<SublinkType>(BuildUrl(typeof(NewCreativeService).Name + "/addSublink", ""), context.Data(), 3);

        }

        /// <summary>
        /// Body of addSublink: the sublinks to create, each with its ad group id, links and device.
        /// </summary>
        [Serializable]
        public class addSublinkRequest
        {
            public SublinkType[] sublinkTypes { get; set; }
        }
        public class addSublinkResponse
        {
            public List<SublinkType> sublinkTypes { get; set; }
        }



        /// <summary>
        /// 更新sublink扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="sublinkTypes"></param>
        /// <returns></returns>
        public Result<SublinkType> updateSublink(AuthHeader header, SublinkType[] sublinkTypes)
        {
            // Same flow as addSublink, posting to the updateSublink operation; the request class
            // differs from addSublinkRequest only in name.
            var context = new PostData<updateSublinkRequest>(header);
            context.body.sublinkTypes = sublinkTypes;
            return HttpPoster.PostWithRetry<SublinkType>(BuildUrl(typeof(NewCreativeService).Name + "/updateSublink", ""), context.Data(), 3);
        }

        [Serializable]
        public class updateSublinkRequest
        {
            public SublinkType[] sublinkTypes { get; set; }
        }
        public class updateSublinkResponse
        {
            public List<SublinkType> sublinkTypes { get; set; }
        }

        /// <summary>
        /// 删除sublink扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="sublinkIds"></param>
        /// <returns></returns>
        public Result<object> deleteSublink(AuthHeader header, long[] sublinkIds)
        {
            // Deletion takes bare sublink ids rather than SublinkType objects, and its result is
            // typed as object.
            var context = new PostData<deleteSublinkRequest>(header);
            context.body.sublinkIds = sublinkIds;
            return HttpPoster.PostWithRetry<object>(BuildUrl(typeof(NewCreativeService).Name + "/deleteSublink", ""), context.Data(), 3);
        }
        [Serializable]
        public class deleteSublinkRequest
        {
            /// <summary>
            /// sublinkid
            /// </summary>
            public long[] sublinkIds { get; set; }
        }
        #region 电话

        /// <summary>
        /// Unlike getSublink, the caller builds the whole getPhoneRequest. postData must not be
        /// null, because its phoneFields property is read directly.
        /// </summary>
        public Result<PhoneType> getPhone(AuthHeader header, getPhoneRequest postData)
        {
            var context = new PostData<getPhoneRequest>(header, postData);
            // Null and empty field arrays both trigger the default. A non-empty array is sent as
            // given, with no check that its strings are valid PhoneField names.
            if (postData.phoneFields == null || postData.phoneFields.Length == 0)
            {
                // Fills in all five PhoneField names in value order: phoneId, phoneNum, adgroupId,
                // pause, status. The default is written to context.body.
                context.body.phoneFields = System.Enum.GetNames(typeof(PhoneField));
            }
            return HttpPoster.PostWithRetry<PhoneType>(BuildUrl("NewCreativeService/getPhone", ""), context.Data(), 3);

        }

        /// <summary>
        /// Caller-built body for getPhone. phoneFields holds field names as strings, and ids and
        /// idType follow the same rules as in getSublinkRequest.
        /// </summary>
        [Serializable]
        public class getPhoneRequest
        {
            public string[] phoneFields { get; set; }
            public long[] ids { get; set; }
            public GetSublinkIdType idType { get; set; }
        }

        [Serializable]
        public class getPhoneResponse
        {
            /// <summary>
            /// 返回的参数
            /// </summary>
            public List<PhoneType> phoneTypes { get; set; }
        }


        /// <summary>
        /// 添加电话扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="phoneTypes"></param>
        /// <returns></returns>
        public Result<PhoneType> addPhone(AuthHeader header, PhoneType[] phoneTypes)
        {

            // Posts the given phone extensions as one batch; nothing here validates the individual
            // items.
            var context = new PostData<addPhoneRequest>(header);
            context.body.phoneTypes = phoneTypes;
            return HttpPoster.PostWithRetry<PhoneType>(BuildUrl("NewCreativeService/addPhone", ""), context.Data(), 3);
        }

        [Serializable]
        public class addPhoneRequest
        {
            public PhoneType[] phoneTypes { get; set; }
        }

        [Serializable]
        public class addPhoneResponse
        {
            public List<PhoneType> phoneTypes { get; set; }
        }


        /// <summary>
        /// 更新电话扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="phoneTypes"></param>
        /// <returns></returns>
        public Result<PhoneType> updatePhone(AuthHeader header, PhoneType[] phoneTypes)
        {

            // Same flow as addPhone, posting to the updatePhone operation with its own request
            // class.
            var context = new PostData<updatePhoneRequest>(header);
            context.body.phoneTypes = phoneTypes;
            return HttpPoster.PostWithRetry<PhoneType>(BuildUrl("NewCreativeService/updatePhone", ""), context.Data(), 3);
        }

        [Serializable]
        public class updatePhoneRequest
        {
            public PhoneType[] phoneTypes { get; set; }
        }

        [Serializable]
        public class updatePhoneResponse
        {
            public List<PhoneType> phoneTypes { get; set; }
        }



        #endregion

        #region 电话

        /// <summary>
        /// Field names requested by getPhone; each name matches a PhoneType property name.
        /// According to its comment, status is 0 while in schedule and 1 outside it.
        /// </summary>
        public enum PhoneField
        {
            /// <summary>
            /// Phone Id
            /// </summary>
            phoneId = 0,
            /// <summary>
            /// 电话
            /// </summary>
            phoneNum = 1,
            /// <summary>
            /// 推广组Id
            /// </summary>
            adgroupId = 2,
            /// <summary>
            /// 是否暂停
            /// </summary>
            pause = 3,
            /// <summary>
            /// 排期是否有效，0 在排期中，1 非排期中。
            /// </summary>
            status = 4,


        }


        /// <summary>
        /// One phone extension tied to an ad group through adgroupId. pause and status are
        /// nullable, so they may be left without a value.
        /// </summary>
        [Serializable]
        public class PhoneType
        {

            /// <summary>
            /// Phone Id
            /// </summary>
            public long phoneId { get; set; }
            /// <summary>
            /// 电话
            /// </summary>
            public string phoneNum { get; set; }
            /// <summary>
            /// 推广组Id
            /// </summary>
            public long adgroupId { get; set; }
            /// <summary>
            /// 是否暂停
            /// </summary>
            public bool? pause { get; set; }
            /// <summary>
            /// 排期是否有效，0 在排期中，1 非排期中。
            /// </summary>
            public int? status { get; set; }

        }
        #endregion

        #region 智能电话

        /// <summary>
        /// 获取智能电话扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public Result<getEcallResponse> getEcall(AuthHeader header, getEcallRequest postData)
        {
            // Same pattern as getPhone: the caller supplies the request, which must be non-null
            // because ecallFields is read from it.
            var context = new PostData<getEcallRequest>(header, postData);
            if (postData.ecallFields == null || postData.ecallFields.Length == 0)
            {
                // Defaults to the six ecallField names in value order: ecallId, ecallGroupId,
                // adgroupId, ecallGroupName, pause, status.
                context.body.ecallFields = System.Enum.GetNames(typeof(ecallField));
            }
            // Typed as getEcallResponse, so callers read the entities from its ecallTypes list
            // rather than from a bare EcallType.
            return HttpPoster.PostWithRetry<getEcallResponse>(BuildUrl("NewCreativeService/getEcall", ""), context.Data(), 3);

        }

        /// <summary>
        /// Caller-built body for getEcall, shaped like getPhoneRequest but with ecallFields in
        /// place of phoneFields.
        /// </summary>
        [Serializable]
        public class getEcallRequest
        {
            public string[] ecallFields { get; set; }
            public long[] ids { get; set; }
            public GetSublinkIdType idType { get; set; }
        }


        [Serializable]
        public class getEcallResponse
        {
            public List<EcallType> ecallTypes { get; set; }
        }

        /// <summary>
        /// 添加智能电话扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="ecallTypes"></param>
        /// <returns></returns>
        public Result<addEcallResponse> addEcall(AuthHeader header, EcallType[] ecallTypes)
        {

            // Returns addEcallResponse, whose ecallTypes list carries the entities the service
            // sends back.
            var context = new PostData<addEcallRequest>(header);
            context.body.ecallTypes = ecallTypes;
            return HttpPoster.PostWithRetry<addEcallResponse>(BuildUrl("NewCreativeService/addEcall", ""), context.Data(), 3);
        }

        [Serializable]
        public class addEcallRequest
        {
            public EcallType[] ecallTypes { get; set; }
        }


        [Serializable]
        public class addEcallResponse
        {
            public List<EcallType> ecallTypes { get; set; }
        }

        /// <summary>
        /// 更新智能电话扩展
        /// </summary>
        /// <param name="header"></param>
        /// <param name="ecallTypes"></param>
        /// <returns></returns>
        public Result<updateEcallResponse> updateEcall(AuthHeader header, EcallType[] ecallTypes)
        {

            // Same flow as addEcall, posting to the updateEcall operation and typed by
            // updateEcallResponse.
            var context = new PostData<updateEcallRequest>(header);
            context.body.ecallTypes = ecallTypes;
            return HttpPoster.PostWithRetry<updateEcallResponse>(BuildUrl("NewCreativeService/updateEcall", ""), context.Data(), 3);
        }

        [Serializable]
        public class updateEcallRequest
        {
            public EcallType[] ecallTypes { get; set; }
        }


        [Serializable]
        public class updateEcallResponse
        {
            public List<EcallType> ecallTypes { get; set; }
        }

        /// <summary>
        /// 获取智能电话组
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<getEcallGroupResponse> getEcallGroup(AuthHeader header)
        {
            // The group listing takes no parameters, so PostData is created with object as the
            // body type and nothing is assigned to it.
            var context = new PostData<object>(header);
            return HttpPoster.PostWithRetry<getEcallGroupResponse>(BuildUrl("NewCreativeService/getEcallGroup", ""), context.Data(), 3);

        }



        /// <summary>
        /// Lists the ecall groups as id and name pairs, the same pair that EcallType carries in
        /// ecallGroupid and ecallGroupName.
        /// </summary>
        [Serializable]
        public class getEcallGroupResponse
        {
            public List<EcallGroupType> ecallGroupTypes { get; set; }
        }

        /// <summary>
        /// Field names sent by getEcall when the caller gives none. The explicit values 0 to 5
        /// follow declaration order, so GetNames returns the names as listed.
        /// </summary>
        public enum ecallField
        {
            /// <summary>
            /// Ecall Id
            /// </summary>
            ecallId = 0,
            /// <summary>
            /// 动态智能电话组Id
            /// </summary>
            ecallGroupId = 1,
            /// <summary>
            /// 推广组Id
            /// </summary>
            adgroupId = 2,
            /// <summary>
            /// 动态智能电话组名
            /// </summary>
            ecallGroupName = 3,
            /// <summary>
            /// 是否暂停
            /// </summary>
            pause = 4,
            /// <summary>
            /// 排期是否有效
            /// </summary>
            status = 5,
        }


        /// <summary>
        /// One smart-phone extension attached to an ad group by adgroupId and linked to a dynamic
        /// phone group by ecallGroupid and ecallGroupName.
        /// </summary>
        [Serializable]
        public class EcallType
        {

            /// <summary>
            /// Ecall Id
            /// </summary>
            public long ecallId { get; set; }
            /// <summary>
            /// 动态智能电话组Id
            /// </summary>
            public long ecallGroupid { get; set; }
            /// <summary>
            /// 动态智能电话组名
            /// </summary>
            public string ecallGroupName { get; set; }
            /// <summary>
            /// 推广组Id
            /// </summary>
            public long adgroupId { get; set; }
            /// <summary>
            /// 是否暂停
            /// </summary>
            public bool? pause { get; set; }
            /// <summary>
            /// 排期是否有效
            /// </summary>
            public int? status { get; set; }

        }

        /// <summary>
        /// An ecall group as returned by getEcallGroup: only its id and name.
        /// </summary>
        [Serializable]
        public class EcallGroupType
        {

            /// <summary>
            /// 动态智能电话组Id
            /// </summary>
            public long ecallGroupid { get; set; }
            /// <summary>
            /// 动态智能电话组名
            /// </summary>
            public string ecallGroupName { get; set; }

        }
        #endregion
    }
}
