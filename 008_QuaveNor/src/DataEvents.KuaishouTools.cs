using Prilarix.Data;
using Prilarix.Data.Tencent;
using Prilarix.Data.Baidu;
using Prilarix.Data.Toutiao;
using Prilarix.Data.Sogou;
using Prilarix.Advertisement;
using Prilarix.Common;
using Prilarix.Data.QH360;

namespace QuaveNor
{
    public partial class DataEvents
    {

        #region ActionBarTextInfo

        /// <summary>
        /// ActionBarTextInfo删除Array数据事件
        /// </summary>
        internal event ActionBarTextInfo_DeleteArrayEvent ActionBarTextInfo_DeleteArray;
        #endregion

        #region DeepConvInfo

        /// <summary>
        /// DeepConvInfo增加Array数据事件
        /// </summary>
        internal event DeepConvInfo_AddArrayEvent DeepConvInfo_AddArray;

        /// <summary>
        /// DeepConvInfo删除Array数据事件
        /// </summary>
        internal event DeepConvInfo_DeleteArrayEvent DeepConvInfo_DeleteArray;
        #endregion

        #region ConvInfo

        /// <summary>
        /// ConvInfo增加Array数据事件
        /// </summary>
        internal event ConvInfo_AddArrayEvent ConvInfo_AddArray;

        /// <summary>
        /// ConvInfo删除Array数据事件
        /// </summary>
        internal event ConvInfo_DeleteArrayEvent ConvInfo_DeleteArray;
        #endregion

        #region CreativeCategoryInfo

        /// <summary>
        /// CreativeCategoryInfo增加Array数据事件
        /// </summary>
        internal event CreativeCategoryInfo_AddArrayEvent CreativeCategoryInfo_AddArray;

        /// <summary>
        /// CreativeCategoryInfo删除Array数据事件
        /// </summary>
        internal event CreativeCategoryInfo_DeleteArrayEvent CreativeCategoryInfo_DeleteArray;
        #endregion

        #region CreativeWordInfo

        /// <summary>
        /// CreativeWordInfo增加Array数据事件
        /// </summary>
        internal event CreativeWordInfo_AddArrayEvent CreativeWordInfo_AddArray;

        /// <summary>
        /// CreativeWordInfo删除Array数据事件
        /// </summary>
        internal event CreativeWordInfo_DeleteArrayEvent CreativeWordInfo_DeleteArray;
        #endregion

        #region KeyFrameInfo

        /// <summary>
        /// 关键帧数据增加Array数据事件
        /// </summary>
        internal event KeyFrameInfo_AddArrayEvent KeyFrameInfo_AddArray;

        /// <summary>
        /// 关键帧数据删除Array数据事件
        /// </summary>
        internal event KeyFrameInfo_DeleteArrayEvent KeyFrameInfo_DeleteArray;
        #endregion

        #region PageInfo

        /// <summary>
        /// PageInfo增加Array数据事件
        /// </summary>
        internal event PageInfo_AddArrayEvent PageInfo_AddArray;

        /// <summary>
        /// PageInfo删除Array数据事件
        /// </summary>
        internal event PageInfo_DeleteArrayEvent PageInfo_DeleteArray;
        #endregion

        #region TargetingTagsInfo

        /// <summary>
        /// TargetingTagsInfo增加Array数据事件
        /// </summary>
        internal event TargetingTagsInfo_AddArrayEvent TargetingTagsInfo_AddArray;

        /// <summary>
        /// TargetingTagsInfo删除Array数据事件
        /// </summary>
        internal event TargetingTagsInfo_DeleteArrayEvent TargetingTagsInfo_DeleteArray;
        #endregion

        #region WhiteListInfo

        /// <summary>
        /// 白名单表增加数据事件
        /// </summary>
        internal event WhiteListInfo_AddArrayEvent WhiteListInfo_AddArray;

        /// <summary>
        /// 白名单表删除Array数据事件
        /// </summary>
        internal event WhiteListInfo_DeleteArrayEvent WhiteListInfo_DeleteArray;
        #endregion

        #region BehaviorInfo

        /// <summary>
        /// BehaviorInfo增加Array数据事件
        /// </summary>
        internal event BehaviorInfo_AddArrayEvent BehaviorInfo_AddArray;
        #endregion
    }
}
