/*
 * Exposes the idea operations as thin wrappers that all follow one pattern. Each wraps the
 * caller's auth header and a request body in a PostData, serializes it with Data(), and posts it
 * to the path from BuildUrl through PostWithRetry with a retry count of 3. Each method returns the
 * typed Result from that call and adds no checks of its own. updateCpcIdea and deleteCpcIdea build
 * their bodies from loose arguments, while the others take a ready request object.
 */
using System.Security;
using System.Security.Cryptography;
using HttpHelpers;

namespace QuaveNor.Sogou.Api {
    /**
    * 创意服务
    * @since 20171017
    */
    public partial class CpcIdeaService : serviceBaisc {
        /**
        * 修改cpc创意
        */
        public Result<updateCpcIdeaResponse> updateCpcIdea(AuthHeader header, cpcIdeaType[] dataReq) {
            PostData<updateCpcIdeaRequest> req = new PostData<updateCpcIdeaRequest>(header);
            // Wraps the bare array in an update request; a null array is stored as it is, since
            // nothing here checks it.
            req.body = new updateCpcIdeaRequest() { cpcIdeaTypes = dataReq };
            return SogouRequestClient.PostWithRetry<updateCpcIdeaResponse>(BuildUrl("/updateCpcIdea"), req.Data(), 3);
        }

        /**
        * 根据创意组ID查询cpc创意
        */
        public Result<getCpcByCpcGrpIdResponse> getCpcIdeaByCpcGrpId(AuthHeader header, getCpcByCpcGrpIdRequest dataReq) {
            PostData<getCpcByCpcGrpIdRequest> req = new PostData<getCpcByCpcGrpIdRequest>(header);
            req.body = dataReq;
            return SogouRequestClient.PostWithRetry<getCpcByCpcGrpIdResponse>(BuildUrl("/getCpcIdeaByCpcGrpId"), req.Data(), 3);
        }

        /**
        * 根据创意ID查询cpc创意
        */
        public Result<getCpcByCpcIdeaIdResponse> getCpcIdeaByCpcIdeaId(AuthHeader header, getCpcByCpcIdeaIdRequest dataReq) {
            PostData<getCpcByCpcIdeaIdRequest> req = new PostData<getCpcByCpcIdeaIdRequest>(header);
            req.body = dataReq;
            return SogouRequestClient.PostWithRetry<getCpcByCpcIdeaIdResponse>(BuildUrl("/getCpcIdeaByCpcIdeaId"), req.Data(), 3);
        }

        /**
        * 根据创意组ID查询cpc创意Id
        */
        public Result<getCpcIdByCpcGrpIdResponse> getCpcIdeaIdByCpcGrpId(AuthHeader header, getCpcIdByCpcGrpIdRequest dataReq) {
            PostData<getCpcIdByCpcGrpIdRequest> req = new PostData<getCpcIdByCpcGrpIdRequest>(header);
            req.body = dataReq;
            return SogouRequestClient.PostWithRetry<getCpcIdByCpcGrpIdResponse>(BuildUrl("/getCpcIdeaIdByCpcGrpId"), req.Data(), 3);
        }

        /**
        * 新增创意
        */
        public Result<addCpcIdeaResponse> addCpcIdea(AuthHeader header, addCpcIdeaRequest dataReq) {
            PostData<addCpcIdeaRequest> req = new PostData<addCpcIdeaRequest>(header);
            req.body = dataReq;
            return SogouRequestClient.PostWithRetry<addCpcIdeaResponse>(BuildUrl("/addCpcIdea"), req.Data(), 3);
        }

        /**
        * 删除创意
        * @param temp 创意类型 
        * @param ideaIds 创意id数组
        */
        public Result<object> deleteCpcIdea(AuthHeader header, long[] ideaIds, int temp) 
        {
            // Builds the request from the two arguments; temp comes after ideaIds in the parameter
            // list, the reverse of its order in the request type.
            var deleteReq = new deleteCpcIdeaRequest();
            deleteReq.cpcIdeaIds = ideaIds;
            deleteReq.temp = temp;

            PostData<deleteCpcIdeaRequest> req = new PostData<deleteCpcIdeaRequest>(header);
            req.body = deleteReq;
            // Typed as object because no delete response class exists, so callers get whatever the
            // Result wraps, with no typed shape.
            return SogouRequestClient.PostWithRetry<object>(BuildUrl("/deleteCpcIdea"), req.Data(), 3);
        }
    }
}
