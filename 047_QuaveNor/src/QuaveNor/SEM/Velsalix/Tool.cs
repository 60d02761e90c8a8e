/*
 * Provides Velsalix image-space search. The static ListImage looks up the stored authorization for
 * an account id and forwards to the instance overload on a shared instance. That overload copies
 * each ImageList filter field into a ListPics request and sends it through the inherited Result
 * helper. It then maps the reply into ImageData. A null reply maps to null, and a null image list
 * gives null Images rather than an empty array.
 */
using Prilarix.Common;
using QuaveNor.SEM.Velsalix.Model;
using System.Linq;
using System;
using System.Runtime.CompilerServices;
using static QuaveNor.Ali.SEM.Tool.Image;

namespace QuaveNor.SEM.Velsalix
{
    /// <summary>
    /// 神马推广工具类
    /// </summary>
    public class Tool : BasicApi
    {
        /// <summary>
        /// The static entry point uses this single shared instance so it can reach the instance
        /// overload and the inherited Result helper.
        /// </summary>
        private static Tool This = new Tool();

        #region 图片空间

        /// <summary>
        /// 根据条件查询图片
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="datas">查询条件</param>
        /// <returns>接口返回信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<ImageData> ListImage(long accountId, ImageList datas) => This.ListImage(Auth.GetAuth(EPlatform.Velsalix, accountId), datas);

        /// <summary>
        /// 根据条件查询图片
        /// </summary>
        /// <param name="auth">授权返回值</param>
        /// <param name="datas">查询条件</param>
        /// <returns>接口返回信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<ImageData> ListImage(Auth auth, ImageList datas) => Result<QuaveNor.Ali.SEM.Tool.Image.ListPics.Data, ImageData>(auth, () => QuaveNor.Ali.SEM.Tool.Image.ListPics.Post(auth, new QuaveNor.Ali.SEM.Tool.Image.ListPics.Model()
        {
            auditFilter = datas.AuditFilter,
            componentFlag = datas.ComponentFlag,
            currentPage = datas.CurrentPage,
            height = datas.Height,
            pageSize = datas.PageSize,
            size = datas.Size,
            sort = datas.Sort,
            width = datas.Width,
        }), data => data is null ? null : new ImageData()
        {
            Images = data.images is null ? null : data.images.Select(d => new ImageInfo()
            {
                AuditState = d.auditState,
                CreateTime = d.createTime,
                Height = d.height,
                Hot = d.hot,
                HotRadio = d.hotRadio,
                PicId = d.picId,
                RefuseReason = d.refuseReason,
                StyleTypes = d.styleTypes,
                Url = d.url,
                UserId = d.userId,
                Width = d.width,
            }).ToArray(),
            CurrentPage = data.currentPage,
            Message = data.message,
            PageSize = data.pageSize,
            TotalSize = data.totalSize,
            TotalPage = data.totalPage,
            Status = data.status,
        });

        #endregion

    }
}
