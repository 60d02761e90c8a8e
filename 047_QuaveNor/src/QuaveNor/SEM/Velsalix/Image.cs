/*
 * Fetches a Velsalix account's idea images for one creative template, turns each record into an
 * ImageInfo, and passes a non-empty result to subscribers for caching. The static List resolves
 * the account's credentials and builds a fixed request. It then calls the instance List through a
 * shared instance and raises ListEvent with whatever came back. The remaining static methods each
 * raise one event (edit, delete, select-and-update). Each returns the handler's count, or 0 when
 * no handler is attached or the input is rejected. Storage itself is left to the event
 * subscribers.
 */
using Prilarix.Common;
using static QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages;
using QuaveNor.SEM.Velsalix.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.SEM.Velsalix
{
    /// <summary>
    /// 附件
    /// </summary>
    public class Image: BasicApi
    {
        /// <summary>
        /// The single shared instance lets the static List reach the instance method and the
        /// ResultArray helper from BasicApi.
        /// </summary>
        static Image api_v3 = new Image();

        /// <summary>
        /// 获取文件
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static ReturnArray<ImageInfo> List(Int64 accountId, Int32 type)
        {

            // Resolves stored credentials for this account on the Velsalix platform before any
            // request.
            var auth = Auth.GetAuth(EPlatform.Velsalix, accountId);

            // The request always asks for page 1 with up to 100 items, so at most the first 100
            // images of a template are returned and cached. The template type doubles as
            // creativeTemplateId.
            var model = new QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages.Model();
            model.creativeTemplateId = type;
            model.pageNo = 1;
            model.pageSize = 100;
            model.picFieldKey = "picSize";

            var data = api_v3.List(auth, model, type);
            // An empty or null result skips the cache event. The fetched data is returned either
            // way.
            if (data.Datas != null && data.Datas.Length > 0)//缓存
            {
                List(auth, data.Datas);
            }

            return data;
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="model"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public ReturnArray<ImageInfo> List(Auth auth, QuaveNor.Ali.SEM.Tool.Image.ListIdeaImages.Model model, Int32 templateId)
        {
            // ResultArray receives two lambdas: one sends the ListIdeaImages request, and the
            // other converts the response payload into the ImageInfo array.
            return this.ResultArray<Data, ImageInfo>(auth, () =>
            {
                return Ali.SEM.Tool.Image.ListIdeaImages.Post(auth, model);

            }, (data) =>
            {
                // A missing payload or missing image list converts to null rather than an empty
                // array.
                if (data == null || data.images == null)
                {
                    return null;
                }

                List<ImageInfo> list = new List<ImageInfo>();

                foreach (var item in data.images)
                {
                    // Md5 is a composite key of image id and template id, not a hash. For example,
                    // id 5 under template 12 gives "5_12". ImageLocalpath places the file under
                    // the material folder as <templateId>/<id>.jpg.
                    list.Add(new ImageInfo
                    {
                        UserId = auth.AccountId,

                        AuditState = item.auditState,
                        CreateTime = item.createTime,
                        Height = item.height,
                        Hot = item.hot,
                        HotRadio = item.hotRadio,
                        PicId = item.id,
                        RefuseReason = item.refuseReason,
                        StyleTypes = item.styleTypes,
                        Url = item.url,
                        Width = item.width,
                        TemplateId = templateId,

                        Md5 = item.id.ToString() + "_" + templateId.ToString(),

                        ImageLocalpath = Config.GetUserMaterialPath(EPlatform.Velsalix, EForderType.Image) +
                       "/" + model.creativeTemplateId.ToString() +
                       "/" + item.id.ToString() +
                       ".jpg",

                    });
                }
                return list.ToArray();
            });

        }


        #region 事件触发

        /// <summary>
        /// 缓存列表
        /// </summary>
        public static event DataRoutedEventHandler<ImageInfo> ListEvent;

        /// <summary>
        /// 缓存数据
        /// </summary>
        public static event DataRoutedEventHandler<ImageInfo> EditEvent;

        /// <summary>
        /// 删除
        /// </summary>
        public static event DataRoutedEventHandler<Int64> DeleteEvent;

        /// <summary>
        /// 查询并更新
        /// </summary>
        public static event DataRoutedEventHandler<string> SelectAndUpdateEvent;
        #endregion

        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int List(Auth auth, params ImageInfo[] datas)
        {
            // Null or empty input returns 0 without raising ListEvent.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            // With no subscriber the result is 0. With several subscribers, the multicast delegate
            // returns only the last handler's value.
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Edit(Auth auth, params ImageInfo[] datas)
        {
            // Edit follows the same rule as List: no data means no event and a result of 0.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return EditEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int DeleteOcpc(Auth auth, params long[] datas)
        {
            // Only null is rejected here, so an empty array still raises DeleteEvent.
            if (datas == null)
            {
                return 0;
            }
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        public static int SelectAndUpdate(Int64 accid,string localPath, string md5)
        {
            // Credentials are looked up before the null checks, so the lookup runs even when the
            // call then returns 0.
            Auth auth = Auth.GetAuth(EPlatform.Velsalix, accid);
            if (localPath==null)
            {
                return 0;  
            }
            if (md5 == null)
            {
                return 0;
            }
            // Handlers receive the two strings by position: the local path first, then the md5
            // key.
            var datas=new string[] { localPath,md5};
            return SelectAndUpdateEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
