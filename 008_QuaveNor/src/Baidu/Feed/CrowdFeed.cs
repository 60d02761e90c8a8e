/*
 * Wraps the crowd (audience package) calls of the Baidu feed API for one account at a time. Each
 * public static method resolves credentials from the account id for the Baidu feed platform and
 * hands them to a single shared instance. The instance methods pass two callbacks to the inherited
 * Result or Results helpers: one builds and sends a CrowdFeedService request, and the other maps
 * the raw response to a model, returning null when the response is null. The list and add
 * operations also push non-empty results into DataManager, while the upload and binding lookups
 * only return their data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Baidu.Feed.Model;


namespace QuaveNor.Baidu.Feed
{
    public partial class CrowdFeed : BasicApiBaiduFeed
    {
        /// <summary>
        /// Created once in the constructor and reused for every request this instance makes.
        /// </summary>
        private readonly CrowdFeedService _service;
        /// <summary>
        /// Built when the type initializes, so each static entry point goes through this one object
        /// and its single service.
        /// </summary>
        private static readonly CrowdFeed Instance = new CrowdFeed();
        /// <summary>
        /// The ids in datas are forwarded as crowdIdList exactly as given, null included.
        /// </summary>
        public static QuaveNor.ReturnArray<QuaveNor.Baidu.Feed.Model.CrowdFeedInfo> List(long accountId, long[] datas = null)
        {
            return Instance.GetList(QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.百度信息流, accountId), datas);
        }

        public static QuaveNor.ReturnArray<QuaveNor.Baidu.Feed.Model.BfCrowdInfo> ListBf(long accountId, long[] datas = null)
        {
            return Instance.GetBfList(QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.百度信息流, accountId), datas);
        }

        public static QuaveNor.Return<QuaveNor.Baidu.Feed.Model.CrowdFeedInfo> Add(long accountId, QuaveNor.Baidu.Feed.Model.CrowdFeedEdit data)
        {
            return Instance.AddCrowd(QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.百度信息流, accountId), data);
        }

        /// <summary>
        /// This overload is picked when the caller has a file id from an earlier upload rather than
        /// the crowd content itself.
        /// </summary>
        public static QuaveNor.Return<QuaveNor.Baidu.Feed.Model.CrowdFeedInfo> Add(long accountId, QuaveNor.Baidu.Feed.Model.AddCrowdFeedWithFileIdEdit data)
        {
            return Instance.AddCrowdWithFileId(QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.百度信息流, accountId), data);
        }

        /// <summary>
        /// Sends one slice per call, so the caller supplies Chunk and Chunks for each piece of the
        /// file.
        /// </summary>
        public static QuaveNor.Return<QuaveNor.Baidu.Feed.Model.CrowdFileInfo> UploadCrowdFileBySlice(long accountId, QuaveNor.Baidu.Feed.Model.UploadCrowdFileBySliceEdit data)
        {
            return Instance.UploadFileBySlice(QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.百度信息流, accountId), data);
        }

        /// <summary>根据人群包ID查绑定的单元</summary>
        /// <param name="accountId">帐号Id</param>
        /// <param name="datas">人群包Id</param>
        public static QuaveNor.Return<Dictionary<long, List<long>>> ListBind(long accountId, params long[] datas)
        {
            return Instance.GetBindList(QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.百度信息流, accountId), datas);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CrowdFeed()
        {
            _service = new CrowdFeedService();
        }

        internal ReturnArray<CrowdFeedInfo> GetList(Auth a, long[] datas = null)
        {

            // Results collects an array; the mapper turns a non-null response into CrowdFeedInfo
            // items through AdapterMaterial.
            var dataArr = Results(a, head =>
            {
                var response = _service.getCrowdFeed(head, new CrowdFeedService.getCrowdFeedRequest
                {
                    crowdIdList = datas
                });
                return response;
            }, respData => respData == null ? null : AdapterMaterial.JwFromBaidufeed_CrowdFeedInfo(respData));

            // Only a non-empty result is cached, so an empty or failed lookup leaves DataManager
            // untouched.
            if (dataArr.Datas != null && dataArr.Datas.Length > 0) DataManager.Methods.CrowdFeedInfo_AddArray(a, dataArr.Datas);
            return dataArr;
        }

        internal Return<CrowdFeedInfo> AddCrowd(Auth a, QuaveNor.Baidu.Feed.Model.CrowdFeedEdit b)
        {
            var data = Result(a, head =>
            {
                // CrowdType is an enum in the model and is sent to the service as its int value.
                var response = _service.addCrowdFeed(head, new CrowdFeedService.CrowdFeedType
                {
                    content = b.Content,
                    crowdName = b.CrowdName,
                    crowdType = (int)b.CrowdType
                });
                return response;
            }, respData => respData == null ? null : new CrowdFeedInfo
            {
                CrowdId = respData.crowdId,
                CrowdName = respData.crowdName
            });

            // The single new crowd is wrapped in a one-element array so it can reuse the
            // array-based cache method.
            if (data.Data != null) DataManager.Methods.CrowdFeedInfo_AddArray(a, new[] { data.Data });
            return data;
        }

        internal Return<CrowdFeedInfo> AddCrowdWithFileId(Auth a, AddCrowdFeedWithFileIdEdit b)
        {
            var data = Result(a, head =>
            {
                var response = _service.addCrowdFeedWithFileId(head, new CrowdFeedService.addCrowdFeedWithFileIdRequest
                {
                    fileId = b.FileId,
                    crowdName = b.CrowdName,
                    crowdType = (int)b.CrowdType
                });
                return response;
            }, respData => respData == null ? null : new CrowdFeedInfo
            {
                CrowdId = respData.crowdId,
                CrowdName = respData.crowdName
            });

            if (data.Data != null) DataManager.Methods.CrowdFeedInfo_AddArray(a, new[] { data.Data });
            return data;
        }

        internal Return<CrowdFileInfo> UploadFileBySlice(Auth a, UploadCrowdFileBySliceEdit b)
        {
            // Unlike the add and list methods, this call stores nothing in DataManager and returns
            // only the file id.
            return Result(a, head =>
            {
                var response = _service.uploadCrowdFileBySlice(head, new CrowdFeedService.uploadCrowdFileBySliceRequest
                {
                    base64Content = b.Base64Content,
                    chunk = b.Chunk,
                    chunks = b.Chunks,
                    crowdType = b.CrowdType,
                    fileName = b.FileName,
                    md5 = b.Md5
                });
                return response;
            }, respData => respData == null ? null : new CrowdFileInfo
            {
                FileId = respData.fileId
            });
        }
        internal ReturnArray<BfCrowdInfo> GetBfList(Auth a, long[] datas = null)
        {


            var inf = Results(a, head =>
            {
                // The request carries a fixed dsps list with one entry and does not use datas.
                var request = new CrowdFeedService.getAudienceListRequest()
                {
                    dsps =
                    new String[] { "baidushenma"}
                };
                var response = _service.getAudienceList(head, request);
                return response;

            }, respData => respData == null ? null : AdapterMaterial.JwFromBaidufeed_CrowdInfo(respData));

            // These results go to a separate AuCrowdFeedInfo cache rather than the CrowdFeedInfo
            // one.
            if (inf.Datas != null && inf.Datas.Length > 0) DataManager.Methods.AuCrowdFeedInfo_AddArray(a, inf.Datas);
            return inf;
        }

        internal Return<Dictionary<long, List<long>>> GetBindList(Auth a, params long[] datas)
        {
            return Result(a, head =>
            {
                // Each id becomes a CrowdFeedTypes holding only crowdId. Calling with no ids
                // yields an empty array, while an explicit null makes Select throw
                // ArgumentNullException.
                var response = _service.getBindAdgroup(head, new CrowdFeedService.getBindAdgroupRequest
                {
                    crowdFeedTypes = datas.Select(id => new CrowdFeedService.CrowdFeedTypes
                    {
                        crowdId = id
                    }).ToArray()
                });
                return response;
            }, respData =>
            {
                if (respData == null) return null;
                // The response is keyed by text and is rebuilt here as numeric package id to bound
                // unit ids.
                var list = new Dictionary<long, List<long>>();
                foreach (var item in respData)
                {
                    // Keys that do not convert to a number are dropped. The key is parsed as a
                    // long, so package ids outside the int range are kept.
                    var k = MyConvert.ToNullableLong(item.Key);
                    if (k != null)
                    {
                        // The indexer assignment means that if two keys parse to the same number,
                        // the later entry replaces the earlier one instead of throwing.
                        list[k.Value] = item.Value;
                    }
                }
                return list;
            });
        }
    }
}
