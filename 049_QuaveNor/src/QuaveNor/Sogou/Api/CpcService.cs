/*
 * Client wrapper for the Sogou promotion-creative (cpc) API: it changes a creative's app settings,
 * updates creatives, fetches them by id or by creative group, adds them and deletes them. Every
 * public method follows the same path: it wraps the caller's AuthHeader in a PostData envelope,
 * sets the body, turns the envelope into a payload with Data(), and posts it to the URL that
 * BuildUrl makes from the endpoint name, with 3 as the retry argument to
 * SogouRequestClient.PostWithRetry. The nested serializable classes are the request and response
 * shapes, and their property names match the API's parameter names. The class declares no fields
 * of its own, and the calls need no particular order.
 */
using System;
using HttpHelpers;

namespace QuaveNor.Sogou.Api
{
    /// <summary>
    /// BuildUrl comes from serviceBaisc, so every endpoint URL here shares whatever base that class
    /// supplies. The nested types are declared inside this class, so outside code must refer to
    /// them as CpcService.cpcType and so on.
    /// </summary>
    public class CpcService : serviceBaisc
    {



        #region updateCpcInput
        //
        //11.12.	修改推广创意物料
        //1.1.1.	修改推广创意
        //
        //接口名称
        //修改推广创意
        //
        //接口方法
        //updateCpcInput
        //
        //接口功能
        //推广创意修改，支持修改APP下载链接和APP包名等相关设置。
        //
        //接口请求参数
        //参数
        //
        //类型
        //必须
        //描述
        //
        //
        //cpcId
        //
        //Long
        //
        //2
        //
        //推广创意id,updateCpc不能修改创意，作为参数保留。只能修改app相关内容。
        //
        //
        //appUrl
        //
        //String
        //
        //1
        //
        //App下载链接
        //
        //
        //appPackageName
        //
        //String
        //
        //1
        //
        //App包名
        public Result<cpcInputType> updateCpcInput(AuthHeader header,cpcInputType dataReq)
        {
            // The envelope is created from the header first and gets its body afterwards, so
            // Data() must only run once the body is assigned; otherwise the payload carries no
            // cpcInputType.
            PostData <cpcInputType> request = new PostData<cpcInputType> (header);
            // Only one cpcInputType is sent, unlike the array-based calls below, so one call
            // changes the app fields of a single creative.
            request.body = dataReq;
            // The endpoint name is a string literal here rather than read through reflection, so
            // renaming this method does not change the URL it posts to.
            Result<cpcInputType> result = SogouRequestClient.PostWithRetry<cpcInputType>(this.BuildUrl ("updateCpcInput"), request.Data (), 3);
            return result;
        }
        //接口返回参数
        //
        //参数
        //
        //类型
        //描述
        //
        //
        //AppCpcVo
        //
        //
        //每个OUT都包含数据map和执行状态status。
        //当status为PARTIAL_SUCCESS的时候，是这个网站创建部分成功，您可以使用getFailures接口获取失败明细，
        //
        //
        //当status为FAILED的时候，您可以直接查看您的请求体，应该有格式类或者参数方面的错误。
        //   修改推广创意c_app 前端暂时不用
        //
        [Serializable]
        public class cpcType
        {
            /// <summary>
            /// cpcId is a plain long, not nullable, so a creative built without an id is sent with
            /// 0.
            /// </summary>
            long _cpcId;
            string _cpc;
            /// <summary>
            /// The nullable fields stay null until set, unlike 0 or false, which lets a caller
            /// leave a value unset; how a null is written into the request depends on the
            /// serializer behind request.Data().
            /// </summary>
            long? _cpcGrpId;
            double? _price;
            string _visitUrl;
            /// <summary>
            /// matchType holds the numeric match mode described in the API notes below (1 exact, 2
            /// phrase, 3 broad); nothing in this class checks the range.
            /// </summary>
            int? _matchType;
            bool? _pause;
            int? _status;
            string _mobileVisitUrl;
            double? _cpcQuality;
            /// <summary>
            /// OptType is a separate type, and this class does not construct one; opt stays null
            /// unless the caller assigns it.
            /// </summary>
            OptType _opt;
            public long cpcId
            {
                get { return _cpcId; }
                set { _cpcId = value; }
            }
            public string cpc
            {
                get { return _cpc; }
                set { _cpc = value; }
            }
            public long? cpcGrpId
            {
                get { return _cpcGrpId; }
                set { _cpcGrpId = value; }
            }
            public double? price
            {
                get { return _price; }
                set { _price = value; }
            }
            public string visitUrl
            {
                get { return _visitUrl; }
                set { _visitUrl = value; }
            }
            public int? matchType
            {
                get { return _matchType; }
                set { _matchType = value; }
            }
            public bool? pause
            {
                get { return _pause; }
                set { _pause = value; }
            }
            public int? status
            {
                get { return _status; }
                set { _status = value; }
            }
            public string mobileVisitUrl
            {
                get { return _mobileVisitUrl; }
                set { _mobileVisitUrl = value; }
            }
            public double? cpcQuality
            {
                get { return _cpcQuality; }
                set { _cpcQuality = value; }
            }
            public OptType opt
            {
                get { return _opt; }
                set { _opt = value; }
            }
        }
        /// <summary>
        /// updateCpcResponse, getCpcByCpcIdResponse and addCpcResponse all hold a flat cpcType
        /// array, so one cpcType serves as the input shape and as the returned shape for several
        /// calls.
        /// </summary>
        [Serializable]
        public class updateCpcResponse
        {

            private cpcType[] _cpcTypes;

            public cpcType[] cpcTypes
            {
                get { return _cpcTypes; }

                set { _cpcTypes = value; }
            }
        }
        /// <summary>
        /// updateCpc builds this wrapper itself from the bare array the caller passes, so callers
        /// never create it directly.
        /// </summary>
        [Serializable]
        public class updateCpcRequest
        {
            private cpcType[] _cpcTypes;

            public cpcType[] cpcTypes
            {
                get { return _cpcTypes; }
                set { _cpcTypes = value; }
            }
        }
        /// <summary>
        /// cpcInputType carries only the creative id and the two app fields, which is all that
        /// updateCpcInput posts.
        /// </summary>
        [Serializable]
        public class cpcInputType
        {
            long _cpcId;
            string _appUrl;
            string _appPackageName;
            public long cpcId
            {
                get { return _cpcId; }
                set { _cpcId = value; }
            }
            public string appUrl
            {
                get { return _appUrl; }
                set { _appUrl = value; }
            }
            public string appPackageName
            {
                get { return _appPackageName; }
                set { _appPackageName = value; }
            }
        }
        //
        //AppCpcVo
        //
        //共用体
        //每个OUT都包含数据map和执行状态status。
        //当status为PARTIAL_SUCCESS的时候，这个网站创建部分成功，您可以使用getFailures接口获取失败明细
        //，
        //当status为FAILED的时候，您可以直接查看您的请求体，应该有格式类或者参数方面的错误。
        //   修改推广创意c_app 前端暂时不用
        //
        #endregion
        #region updateCpc

        ///  <summary>
        ///11.10.	修改推广创意
        ///1.1.1.	修改推广创意
        ///
        ///接口名称
        ///修改推广创意
        ///
        ///接口方法
        ///updateCpc
        ///
        ///接口功能
        ///推广创意修改，支持修改描述，出价，访问URL等。不支持修改推广创意状态。
        ///
        ///接口请求参数
        ///参数	类型	必须	描述
        ///cpcId	Long	2	推广创意id，对于旧id和新id赋值均可，强烈建议使用新id
        ///cpc	String	0	创意描述
        ///excludeIps	String[]	0	创意排除的ip列表，必选
        ///visitUrl	String	0	三方监测url,这个参数优先于英文简写visitUrl。
        ///mobileVisitUrl	String	0	移动终端sdk使用的三方监测地址
        ///其他说明	网盟中xml报文中的visitUrl对应程序中的visitUrl， 程序中的visitUrl对应程序中的mobileVisitUrl感谢理解
        ///adultFilter	Boolean	0	是否过滤掉不安全网页，过滤掉为TRUE，不过滤为FALSE
        ///按照搜狗优化师网站标准各站点需要对所有推广信息进行安全筛查，将不健康内容及无法访问网址过滤掉，防止搜狐网络联盟
        ///（YD）平台所在的搜狗（SG）竞价平台出现敏感网站及无法访问网址。填TRUE/FALSE，如果访问不安全网页则禁止浏览
        ///参数	类型	必须	描述
        ///price	Double	0	敏感资讯价格，对于旧价格和新价格传入保守值（旧价格）。建议使用新价格
        ///matchType	Integer	0	匹配方式，精确/短语/广泛（1/2/3）
        ///cpcQuality	String	0	推广创意质量度
        ///cpcGrpId	Long	0	创意组ID,填写时表示移动创意组，不填写时表示修改PC创意组
        ///appUrl	String	0	App下载链接
        ///appPackageName	String	0	App包名
        ///webpageTitle	String	0	网页标题，建议70个字符以内
        ///标题尽量可以让用户比较容易地辨认出每一个搜索结果的侧重点，并及时反应出页面的相关性，负责搜索结果可能会显示一部分极不相关的结果。
        ///webpageDescription	String	0	网页描述，建议160个字符以内
        ///描述的核心观点不要含有叙述词，最好是一段有吸引力的文案或包含商品描述。
        ///keepDirectVisit	Boolean	0	是否保持power off逻辑，缺省为否。所谓的power off逻辑将会在创意末尾添加 直接访问
        ///没有主动点击操作概念，有可能有的分站会产生。
        ///
        ///接口返回参数
        ///参数	类型	描述
        ///cpcTypes	Cpc[]	每个OUT都包含数据map和执行状态status。
        ///当status为PARTIAL_SUCCESS的时候，是这个网站创建部分成功，您可以使用getFailures接口获取失败明细，
        ///当status为FAILED的时候，您可以直接查看您的请求体，应该有格式类或者参数方面的错误。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<updateCpcResponse> updateCpc(AuthHeader header,cpcType[] dataReq)
        {
            // The generic argument of PostData is the request type, while PostWithRetry further
            // down is typed by the response type; the two differ, so the payload shape and the
            // parsed result are declared separately.
            PostData<updateCpcRequest> request = new PostData<updateCpcRequest>(header);
            Result<updateCpcResponse> result;
            string methodname="";
            // The caller's array is placed into a new updateCpcRequest unchanged; a null or empty
            // array is wrapped as it is and left for the server to judge.
            request.body = new updateCpcRequest { cpcTypes=dataReq};
            // GetCurrentMethod returns this method, so the endpoint is the literal name
            // "updateCpc". The NoInlining attribute keeps the JIT from folding the method into its
            // caller, which could make reflection report the caller's name and send the request to
            // the wrong endpoint.
            methodname = System.Reflection.MethodInfo.GetCurrentMethod().Name;

            // Because the URL is derived from the method name, renaming updateCpc in C# silently
            // changes the remote method it calls.
            result = SogouRequestClient.PostWithRetry<updateCpcResponse>(this.BuildUrl (methodname), request.Data (), 3);
            return result;
        }


        #endregion
        #region getCpcByCpcId

        ///  <summary>
        ///11.19.	查询推广创意
        ///1.1.1.	根据推广创意ID获取推广创意
        ///
        ///接口名称
        ///根据cpcId获取关键词
        ///
        ///接口方法
        ///getCpcByCpcId
        ///
        ///接口功能
        ///通过cpcId批量获取关键词，这个接口支持批量处理。
        ///
        ///接口请求参数
        ///参数	类型	必须	描述
        ///getTemp	Integer	0	设置为0或不填表示获取正式期的推广创意，设置为1表示获取试用期创意。
        ///cpcIds	Long[]	2	推广创意IDs
        ///
        ///接口返回参数
        ///参数	类型	描述
        ///cpcTypes	cpc[]	每个OUT都包含数据map和执行状态status。
        ///当status为PARTIAL_SUCCESS的时候，是这个网站创建部分成功，您可以使用getFailures接口获取失败明细，
        ///当status为FAILED的时候，您可以直接查看您的请求体，应该有格式类或者参数方面的错误。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<getCpcByCpcIdResponse> getCpcByCpcId(AuthHeader header,getCpcByCpcIdRequest dataReq)
        {
            // The caller builds the whole getCpcByCpcIdRequest, so getTemp and the id list go out
            // exactly as given.
            PostData<getCpcByCpcIdRequest> request = new PostData<getCpcByCpcIdRequest>(header);
            Result<getCpcByCpcIdResponse> result;
            string methodname="";
            request.body = dataReq;
            // Same reflection pattern as updateCpc: the endpoint is "getCpcByCpcId", and it stays
            // correct only while NoInlining remains on this method.
            methodname = System.Reflection.MethodInfo.GetCurrentMethod().Name;
            // The result is typed as getCpcByCpcIdResponse, whose cpcTypes array holds the fetched
            // creatives in cpcType form.
            result = SogouRequestClient.PostWithRetry<getCpcByCpcIdResponse>(this.BuildUrl(methodname), request.Data (), 3);
            return result;
        }
        /// <summary>
        /// The shape matches updateCpcResponse, but it is a distinct type, so the two responses are
        /// not interchangeable in code.
        /// </summary>
        [Serializable]
        public class getCpcByCpcIdResponse
        {

            private cpcType[] _cpcTypes;

            public cpcType[] cpcTypes
            {
                get { return _cpcTypes; }

                set { _cpcTypes = value; }
            }
        }
        /// <summary>
        /// The request has no constructor or defaults beyond the field initial values, so a new
        /// instance has getTemp 0 and cpcIds null.
        /// </summary>
        [Serializable]
        public class getCpcByCpcIdRequest
        {

            /// <summary>
            /// getTemp is an int that defaults to 0, so a request that never sets it asks for the
            /// formal-period creatives described in the API notes above.
            /// </summary>
            private int _getTemp;

            public int getTemp
            {
                get { return _getTemp; }

                set { _getTemp = value; }
            }

            /// <summary>
            /// cpcIds is a batch, so one call can fetch many creatives; nothing here limits the
            /// array's length or removes duplicates.
            /// </summary>
            private long[] _cpcIds;

            public long[] cpcIds
            {
                get { return _cpcIds; }

                set { _cpcIds = value; }
            }
        }
        #endregion
        #region getCpcIdByCpcClass

        ///  <summary>
        ///11.15.	查询推广创意
        ///1.1.5.	
        ///根据创意组获取推广创意id集合
        ///接口名称
        ///根据创意组id查询创意id集合
        ///
        ///接口方法
        ///getCpcIdByCpcGrpId
        ///
        ///接口功能
        ///通过创意组id来获取推广创意id集合，该接口支持批量操作。
        ///对于移动平台id与pc平台id是独立的，因此对于该接口有不同的使用方式。
        ///
        ///接口请求参数
        ///参数	类型	必须	描述
        ///getTemp	Integer	0	设置为0或不填表示获取正式期的推广创意，设置为1表示获取试用期创意。
        ///cpcGrpIds	Long[]	2	需要取回cpcId的创意组id集合。
        ///
        ///接口返回参数
        ///参数	类型	描述
        ///cpcGrpCpcIds	CpcCpcIdGrpItem[]	每个CpcCpcIdGrpItem表示一个创意组及其下创意id的集合。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<getCpcIdByCpcGrpIdResponse> getCpcIdByCpcGrpId(AuthHeader header,getCpcIdByCpcGrpIdRequest dataReq)
        {
            // This call returns only ids grouped by creative group, not full creatives;
            // getCpcByCpcGrpId below returns the full records for the same kind of input.
            PostData<getCpcIdByCpcGrpIdRequest> request = new PostData<getCpcIdByCpcGrpIdRequest>(header);
            Result<getCpcIdByCpcGrpIdResponse> result;
            string methodname="";
            request.body = dataReq;
            // The reflected name is "getCpcIdByCpcGrpId", which differs from the region label
            // above it; the URL follows the method name, not the region.
            methodname = System.Reflection.MethodInfo.GetCurrentMethod().Name;
            result = SogouRequestClient.PostWithRetry<getCpcIdByCpcGrpIdResponse>(this.BuildUrl(methodname), request.Data (), 3);
            return result;
        }
        /// <summary>
        /// Each entry of cpcGrpCpcIds pairs one group id with the creative ids found under it,
        /// using cpcCpcIdGrpItem.
        /// </summary>
        [Serializable]
        public class getCpcIdByCpcGrpIdResponse
        {

            /// <summary>
            /// The response property is named cpcGrpCpcIds while its element type is
            /// cpcCpcIdGrpItem; the property name is the one that matches the API's field.
            /// </summary>
            private cpcCpcIdGrpItem[] _cpcGrpCpcIds;

            public cpcCpcIdGrpItem[] cpcGrpCpcIds
            {
                get { return _cpcGrpCpcIds; }

                set { _cpcGrpCpcIds = value; }
            }
        }
        /// <summary>
        /// This has the same fields as getCpcByCpcGrpIdRequest but is a separate type, so a request
        /// object built for one call cannot be passed to the other.
        /// </summary>
        [Serializable]
        public class getCpcIdByCpcGrpIdRequest
        {

            private int _getTemp;

            public int getTemp
            {
                get { return _getTemp; }

                set { _getTemp = value; }
            }

            private long[] _cpcGrpIds;

            public long[] cpcGrpIds
            {
                get { return _cpcGrpIds; }

                set { _cpcGrpIds = value; }
            }
        }
        #endregion
        #region getCpcByCpcCpcGrpId

        ///  <summary>
        ///11.14.	查询推广创意
        ///1.1.4.	根据创意组获取推广创意
        ///
        ///接口名称
        ///根据创意组获取推广创意
        ///
        ///接口方法
        ///getCpcByCpcGrpId
        ///
        ///接口功能
        ///通过创意组ID获取推广创意的完整信息，该接口支持批量操作。
        ///
        ///接口请求参数
        ///参数	类型	必须	描述
        ///getTemp	Integer	0	区分PC和Mobile平台，与移动平台交互时必须为1，PC交互时为0
        ///cpcGrpIds	Long[]	2	需要查询的创意组ID
        ///
        ///接口返回参数
        ///参数	类型	描述
        ///cpcGrpCpcs	CpcCpcGrpItem[]	每一个CpcCpcGrpItem代表一个养的创意组ID和他下面的创意信息集合
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<getCpcByCpcGrpIdResponse> getCpcByCpcGrpId(AuthHeader header,getCpcByCpcGrpIdRequest dataReq)
        {
            // The caller supplies getTemp and cpcGrpIds; according to the notes above, for this
            // call getTemp selects the platform (0 for PC, 1 for mobile) rather than the trial
            // period.
            PostData<getCpcByCpcGrpIdRequest> request = new PostData<getCpcByCpcGrpIdRequest>(header);
            Result<getCpcByCpcGrpIdResponse> result;
            string methodname="";
            request.body = dataReq;
            // The reflected name is "getCpcByCpcGrpId", which is also the remote method name;
            // NoInlining keeps it that way.
            methodname = System.Reflection.MethodInfo.GetCurrentMethod().Name;
            result = SogouRequestClient.PostWithRetry<getCpcByCpcGrpIdResponse>(this.BuildUrl(methodname), request.Data (), 3);
            return result;
        }
        /// <summary>
        /// cpcCpcGrpItem nests a full cpcType array under each group id, so the result of
        /// getCpcByCpcGrpId is two levels deep: groups, then creatives.
        /// </summary>
        [Serializable]
        public class cpcCpcGrpItem
        {
            long _cpcGrpId;
            /// <summary>
            /// Unlike the flat responses, the creatives here sit under the property cpcTypeDtos,
            /// not cpcTypes.
            /// </summary>
            cpcType[] _cpcTypeDtos;
            public long cpcGrpId
            {
                get { return _cpcGrpId; }
                set { _cpcGrpId = value; }
            }
            public cpcType[] cpcTypeDtos
            {
                get { return _cpcTypeDtos; }
                set { _cpcTypeDtos = value; }
            }
        }
        /// <summary>
        /// cpcCpcIdGrpItem is the ids-only counterpart of cpcCpcGrpItem and is used by
        /// getCpcIdByCpcGrpIdResponse.
        /// </summary>
        [Serializable]
        public class cpcCpcIdGrpItem
        {
            long _cpcGrpId;

            /// <summary>
            /// The ids are plain longs; they can be passed straight into
            /// getCpcByCpcIdRequest.cpcIds to fetch the full creatives.
            /// </summary>
            long[] _cpcIds;

            public long cpcGrpId
            {
                get { return _cpcGrpId; }
                set { _cpcGrpId = value; }
            }
            public long[] cpcIds
            {
                get { return _cpcIds; }
                set { _cpcIds = value; }
            }
        }
        /// <summary>
        /// A new instance has getTemp 0, which per the notes above means PC, and cpcGrpIds null.
        /// </summary>
        [Serializable]
        public class getCpcByCpcGrpIdRequest
        {

            private int _getTemp;

            public int getTemp
            {
                get { return _getTemp; }

                set { _getTemp = value; }
            }

            private long[] _cpcGrpIds;

            public long[] cpcGrpIds
            {
                get { return _cpcGrpIds; }

                set { _cpcGrpIds = value; }
            }
        }
        /// <summary>
        /// The response list is named cpcGrpCpcs; each entry carries one group id and that group's
        /// creatives.
        /// </summary>
        [Serializable]
        public class getCpcByCpcGrpIdResponse
        {

            private cpcCpcGrpItem[] _cpcGrpCpcs;

            public cpcCpcGrpItem[] cpcGrpCpcs
            {
                get { return _cpcGrpCpcs; }

                set { _cpcGrpCpcs = value; }
            }
        }
        #endregion
        #region addCpc

        ///  <summary>
        ///11.9.	新增推广创意
        ///1.1.1.	新增推广创意
        ///
        ///接口名称
        ///新增推广创意
        ///
        ///接口方法
        ///addCpc
        ///
        ///接口功能
        ///通过创意组id新增推广创意方法。
        ///
        ///接口请求参数
        ///参数	类型	必须	描述
        ///cpcGrpId	Long	0	创意组ID,填写时表示移动创意组，不填写时表示修改PC创意组(建议移动推广的时候，推广创意使用在创意组layer节点下)
        ///price	Double	0	出价，高于30元按照30元算。
        ///同一个PC或移动创意组内，创意组内所有关键词和创意将按照比例进行调价。默认是消费最高的创意，出价上限为30元，
        ///slotId将作为保留字段留给搜狗优化师网站做各种预留的数据接口使用，用户请不要使用这两种字段
        ///matchType	Integer	待定	匹配方式，精确/短语/广泛（1/2/3）
        ///pinyinMatchType	Integer	待定	需明确是否加此字段
        ///cpc	String	是	创意内容
        ///excludeIps	String[]	0	创意排除的ip列表
        ///visitUrl	String	是	访问URL
        ///mobileVisitUrl	String	0	移动终端sdk使用的三方监测地址
        ///wirelessVersion	String	0	推广创意移动版本（仅用于本创意的移动推广提供不同创意的能力），普通创意传入默认值为0
        ///keepDirectVisit	Boolean	0	是否保持power off逻辑，缺省为否。所谓的power off逻辑将会在创意末尾添加 直接访问
        ///，用户通过此链接将会直接访问visitUrl，并把页面自动跳转到疾病相关知识的页面上。
        ///一旦toggle设置为true后即表示power off逻辑启动，此时用户将只能访问该创意的visitUrl。
        ///没有主动点击操作概念，有可能有的分站会产生。
        ///adultFilter	Boolean	是	是否过滤掉不安全网页，过滤掉为TRUE，不过滤为FALSE
        ///按照搜狗优化师网站标准各站点需要对所有推广信息进行安全筛查，将不健康内容及无法访问网址过滤掉，防止搜狐网络联盟（YD）
        ///平台所在的搜狐（SG）竞价平台出现敏感网站及无法访问网址。填TRUE/FALSE，如果访问不安全网页则禁止浏览
        ///appUrl	String	0	App下载链接
        ///appPackageName	String	0	App包名
        ///透传给三方ad系统。透传参数的规则应该以&开头，后面是key1=value1的逻辑，透传参数只针对应用下载类的推广创意。
        ///传入多个key val对的时候，用&分隔符号来隔开。
        ///至少一个key val存在，即满足至少有一个&存在才符合逻辑。
        ///webpageTitle	String	0	网页标题，建议70个字符以内
        ///标题尽量可以让用户比较容易地辨认出每一个搜索结果的侧重点，并及时反应出页面的相关性
        ///，负责搜索结果可能会显示一部分极不相关的结果。
        ///webpageDescription	String	0	网页描述，建议160个字符以内
        ///描述的核心观点不要含有叙述词，最好是一段有吸引力的文案或包含商品描述。
        ///disableByAdServer	Boolean	待定	三方广告后台返回错误时，
        ///是否直接显示这条广告。若填写，True：表示三方后台返回错误时暂停该创意。False：表示三方后台返回错误时仍开启该创意。不填没有该功能。
        ///mobileDisableByAdServer	Boolean	待定	三方广告后台返回错误时，
        ///是否直接显示这条广告。若填写，True：表示三方后台返回错误时暂停该创意。False：表示三方后台返回错误时仍开启该创意。不填没有该功能。
        ///
        ///接口返回参数
        ///参数	类型	描述
        ///cpcTypes	Cpc[]	每个OUT都包含数据map和执行状态status。
        ///当status为PARTIAL_SUCCESS的时候，是这个网站创建部分成功，您可以使用getFailures接口获取失败明细，
        ///当status为FAILED的时候，您可以直接查看您的请求体，应该有格式类或者参数方面的错误。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<addCpcResponse> addCpc(AuthHeader header,addCpcRequest dataReq)
        {
            // addCpc takes the finished addCpcRequest from the caller, unlike updateCpc, which
            // builds its own wrapper from a bare array.
            PostData<addCpcRequest> request = new PostData<addCpcRequest>(header);
            Result<addCpcResponse> result;
            string methodname="";
            request.body = dataReq;
            // The reflected name gives the endpoint "addCpc"; NoInlining on the method keeps the
            // name from resolving to the caller.
            methodname = System.Reflection.MethodInfo.GetCurrentMethod().Name;
            result = SogouRequestClient.PostWithRetry<addCpcResponse>(this.BuildUrl (methodname), request.Data (), 3);
            return result;
        }
        /// <summary>
        /// The response reuses cpcType, so fields the server fills in for new creatives, such as
        /// cpcId, arrive in the same class that was sent.
        /// </summary>
        [Serializable]
        public class addCpcResponse
        {

            private cpcType[] _cpcTypes;

            public cpcType[] cpcTypes
            {
                get { return _cpcTypes; }

                set { _cpcTypes = value; }
            }
        }
        /// <summary>
        /// The request holds an array, so several creatives can be added in one post; a new
        /// instance has a null array until set.
        /// </summary>
        [Serializable]
        public class addCpcRequest
        {

            private cpcType[] _cpcTypes;

            public cpcType[] cpcTypes
            {
                get { return _cpcTypes; }

                set { _cpcTypes = value; }
            }
        }
        #endregion
        #region deleteCpc

        ///  <summary>
        ///11.13.	删除推广创意
        ///删除推广创意
        ///
        ///接口方法
        ///deleteCpc
        ///
        ///接口功能
        ///删除制定创意方法。
        ///
        ///接口请求参数
        ///参数	类型	必须	描述
        ///cpcIds	Long[]	0	创意ids
        ///self_header	Header	2	接口服务的以下功能：
        ///1：userName–互通账户用户名
        ///2：password-互通账户的密码
        ///3：token-登录后web返回的token。
        ///
        ///接口返回参数
        ///参数	类型	描述
        ///Void	Void	返回空。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<object> deleteCpc(AuthHeader header, long[] keywordIds)//keywordIds对应cpcids
        {
            // The ids array is passed through unchanged into the request's cpcIds field; a null
            // array stays null in the body.
            deleteCpcRequest  dataReq = new deleteCpcRequest { cpcIds = keywordIds };
            PostData<deleteCpcRequest> request = new PostData<deleteCpcRequest>(header);
            string methodname = "";
            request.body = dataReq;
            // The endpoint is "deleteCpc", taken from this method's own name, which NoInlining
            // protects.
            methodname = System.Reflection.MethodInfo.GetCurrentMethod().Name;
            // The response is parsed as object because the API returns nothing for a delete;
            // callers only use the Result wrapper to see whether the call went through.
            Result<object> result = SogouRequestClient.PostWithRetry<object>(this.BuildUrl(methodname), request.Data(), 3);
            return result;
        }
        /// <summary>
        /// deleteCpcRequest holds only the id list; the header travels in the PostData envelope,
        /// not in this body.
        /// </summary>
        [Serializable]
        public class deleteCpcRequest
        {
            long[] _cpcIds;
            public long[] cpcIds
            {
                get { return _cpcIds; }
                set { _cpcIds = value; }
            }
        }
        #endregion
    }
}
