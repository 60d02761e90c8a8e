/*
 * Keeps the current copy or cut selection in one static model shared by the whole process. SetData
 * replaces it with a fresh model stamped with the current time in milliseconds, GetModel hands
 * back a copy, and Clear resets it. Each method logs exceptions and swallows them rather than
 * throwing.
 */
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3;
using log4net;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Common
{
    public class CopyCutPasteHelper
    {
        #region 字段

        /// <summary>
        /// Reassigned only by Clear, which always supplies a new instance, so readers do not see
        /// null.
        /// </summary>
        static CopyCutPasteModel model = new CopyCutPasteModel();

        #endregion

        #region 方法

        /// <summary>
        /// 清空数据
        /// </summary>
        public static void Clear()
        {
            try
            {
                model = new CopyCutPasteModel();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// 设置数据模型对象
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aDataType">当前数据类型</param>
        /// <param name="aIndex"></param>
        public static void SetData(CopyCutPasteType aType, ELocalMateriayType aDataType, List<SearchKey> aIndex)
        {
            try
            {
                // Clearing first drops the previous selection, so the new keys are not appended to
                // the old ones.
                Clear();
                model.EditType = aType;
                model.DataType = aDataType;
                model.Indexs.AddRange(aIndex);
                model.TimeStamp = DateTimeHelper.GetTimestampMilliseconds(DateTime.Now);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public static CopyCutPasteModel GetModel()
        {
            try
            {
                // Returns a new model with its own list, so adding or removing keys on the result
                // leaves the stored selection unchanged.
                CopyCutPasteModel model1 = new CopyCutPasteModel();
                model1.DataType = model.DataType;
                model1.EditType = model.EditType;
                model1.Indexs.AddRange(model.Indexs);
                model1.TimeStamp = model.TimeStamp;
                return model1;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return new CopyCutPasteModel();
            }
        }

        #endregion
    }
}
