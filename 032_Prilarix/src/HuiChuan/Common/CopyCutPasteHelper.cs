/*
 * Keeps one process-wide record of the last copy or cut selection, so that a later paste can read
 * what was taken and when. Each SetData overload clears the record first. It then stores the edit
 * type, the local material type, the selected keys and a millisecond timestamp. GetModel hands
 * back a copy built from that record rather than the record itself. CopyCutPasteModel is the
 * record; CopyCutPasteParent carries the old parent UUID and the new plan and group UUIDs and IDs
 * for a paste.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using System.Runtime.CompilerServices;
using Diagnostics;


namespace Prilarix.HuiChuan.Common
{
    /*
    点击复制的时候记录下复制类型，并记录下时间戳，
    历史上保存对应的复制时间戳，当有grandparentuuid冲突时对比时间戳，看是否为同一次操作，如果是的话再进需要操作这条数据parent的uuid的变更
     */

    /// <summary>
    /// InfoCut  全局缓存类，缓存合并搜索类型
    /// </summary>
    public class CopyCutPasteHelper
    {
        /// <summary>
        /// 数据
        /// </summary>
        static CopyCutPasteModel data = new CopyCutPasteModel();
        /// <summary>
        /// 清楚
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clear()
        {
            // Swapping in a fresh model resets everything at once: both types go to their
            // defaults, the key list is empty and the timestamp is 0.
            try
            {
                data = new CopyCutPasteModel();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="aType">aType</param>
        /// <param name="aDataType">aDataType</param>
        /// <param name="aIndex">aIndex</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetData(CopyCutPasteType aType, ELocalMateriayType aDataType, List<SearchKey> aIndex)
        {
            try
            {
                // Clearing first means each call replaces the previous selection and never appends
                // to it.
                Clear();
                data.EditType = aType;
                data.DataType = aDataType;
                // If aIndex is null, AddRange throws and the catch logs it. By then both types are
                // already stored, so the record keeps them with no keys and a timestamp of 0.
                data.Indexs.AddRange(aIndex);
                // Every GetModel call until the next SetData returns this same stamp, so all
                // pastes from one selection carry one value.
                data.TimeStamp = DateTimeHelper.GetTimestampMilliseconds(DateTime.Now);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="aType">aType</param>
        /// <param name="aDataType">aDataType</param>
        /// <param name="aIndex">aIndex</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetData(CopyCutPasteType aType, ELocalMateriayType aDataType, SearchIndex[] aIndex)
        {
            try
            {
                Clear();
                List<SearchKey> keys = new List<SearchKey>();
                // Each SearchIndex contributes only its Index, stored as DBIndex on a new
                // SearchKey; other SearchKey members keep their defaults. A null array throws
                // here, before any field is set, so the record stays fully cleared.
                foreach (var item in aIndex)
                {
                    keys.Add(new SearchKey() { DBIndex = item.Index });
                }
                data.EditType = aType;
                data.DataType = aDataType;
                data.Indexs.AddRange(keys);
                data.TimeStamp = DateTimeHelper.GetTimestampMilliseconds(DateTime.Now);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
            }
        }


        /// <summary>
        /// 获取model
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CopyCutPasteModel GetModel()
        {
            try
            {
                // The result has its own list, so callers can add or remove keys without changing
                // the stored selection; the entries are taken from the stored list as they are.
                CopyCutPasteModel result = new CopyCutPasteModel();
                result.DataType = data.DataType;
                result.EditType = data.EditType;
                result.Indexs.AddRange(data.Indexs);
                result.TimeStamp = data.TimeStamp;
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                // On failure the caller gets an empty model with a timestamp of 0, the same state
                // as after Clear.
                return new CopyCutPasteModel();
            }
        }
    }


    /// <summary>
    /// Serializable record of one copy or cut: which edit, which material type, which keys, and
    /// when it happened.
    /// </summary>
    [Serializable]
    public class CopyCutPasteModel
    {

        /// <summary>
        /// Backing field of TimeStamp; it stays 0 until SetData stores a stamp.
        /// </summary>
        private long timestamp;
        /// <summary>
        /// 时间戳
        /// </summary>
        public long TimeStamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return timestamp; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { timestamp = value; }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public ELocalMateriayType DataType;
        /// <summary>
        /// 类型
        /// </summary>
        public CopyCutPasteType EditType;
        /// <summary>
        /// 索引==uuid
        /// </summary>
        public List<SearchKey> Indexs;

        /// <summary>
        /// 构造
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CopyCutPasteModel()
        {
            // The list is created here so that SetData and GetModel can call AddRange on any new
            // model without a null check.
            Indexs = new List<SearchKey>();
        }
    }

    /// <summary>
    /// 剪切、复制操作，粘贴创建时判断使用哪个parent
    /// </summary>
    public class CopyCutPasteParent
    {
        /// <summary>
        /// 旧大UUID
        /// </summary>
        public long OldParentUUID { get; set; }
        /// <summary>
        /// 新经UUID
        /// </summary>
        public long NewPlanUUID { get; set; }
        /// <summary>
        /// 新经ID
        /// </summary>
        public long NewPlanID { get; set; }
        /// <summary>
        /// 新組UUID
        /// </summary>
        public long NewGroupUUID { get; set; }
        /// <summary>
        /// 新組ID
        /// </summary>
        public long NewGroupID { get; set; }
    }
}
