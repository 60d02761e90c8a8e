/*
 * Reads showcase and booking component rows from the database into ComponentEdit objects, and also
 * holds small helpers used elsewhere in UploadManager: a schedule-date adjuster, int-to-enum
 * conversions, an enum parser, a tag deleter and a static iOS app icon cache. Both component
 * readers follow the same path. They select the editor table for the given component IDs, copy the
 * columns into a content object and serialize it to a JSON string. They then fill in
 * level-dependent bindings and the pause flag. Any exception inside a reader is logged and turned
 * into a null result rather than rethrown, so callers see null instead of an empty array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        #region 获取组件内容

        /// <summary>
        /// 获取橱窗组件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ComponentEdit[] GetComponentEditShopWindow(ETagType eTagType, List<long> componentIds)
        {
            try
            {
                // Query on the goods-window editor table, selecting the columns given by
                // Xj4FDLhr6s and matching any ComponentID in the supplied list; eTagType plays no
                // part in the query.
                var cmd = HuiChuan.ComponentGoodsWindowEditor.Select(Xj4FDLhr6s);
                cmd.WhereBuilder = HuiChuan.ComponentGoodsWindowEditor.ComponentID == componentIds.ToArray();
                // The same IlYQNUbRNj that runs the reader also supplies the ID handed to
                // ConvertImages below.
                var dr = cmd.ExecuteDataReader(IlYQNUbRNj);
                var ret = new List<ComponentEdit>();
                foreach (var item in dr.Read())
                {
                    var componentEdit = new ComponentEdit();

                    componentEdit.ComponentId = item[HuiChuan.ComponentList.ComponentId];

                    #region 组件数据
                    var componentContent = new Component_ShopWindow();
                    componentContent.c_text_text_1 = item[HuiChuan.ComponentGoodsWindowEditor.Text_text_1];
                    componentContent.c_text_text_2 = item[HuiChuan.ComponentGoodsWindowEditor.Text_text_2];
                    componentContent.c_click_url_link_1 = item[HuiChuan.ComponentGoodsWindowEditor.Url_link_1];
                    componentContent.c_text_text_3 = item[HuiChuan.ComponentGoodsWindowEditor.Text_text_3];
                    componentContent.c_text_text_4 = item[HuiChuan.ComponentGoodsWindowEditor.Text_text_4];
                    componentContent.c_click_url_link_2 = item[HuiChuan.ComponentGoodsWindowEditor.Url_link_2];
                    componentContent.c_text_text_5 = item[HuiChuan.ComponentGoodsWindowEditor.Text_text_5];
                    componentContent.c_text_text_6 = item[HuiChuan.ComponentGoodsWindowEditor.Text_text_6];
                    componentContent.c_click_url_link_3 = item[HuiChuan.ComponentGoodsWindowEditor.Url_link_3];
                    componentContent.c_text_text_7 = item[HuiChuan.ComponentGoodsWindowEditor.Text_text_7];
                    componentContent.c_text_text_8 = item[HuiChuan.ComponentGoodsWindowEditor.Text_text_8];
                    componentContent.c_click_url_link_4 = item[HuiChuan.ComponentGoodsWindowEditor.Url_link_4];

                    // Only the four picture columns pass through ConvertImages; the text and link
                    // columns are copied unchanged.
                    componentContent.c_image_url_picture_1 = UploadTemplateManager.ConvertImages(item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_1], IlYQNUbRNj.ID);
                    componentContent.c_image_url_picture_2 = UploadTemplateManager.ConvertImages(item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_2], IlYQNUbRNj.ID);
                    componentContent.c_image_url_picture_3 = UploadTemplateManager.ConvertImages(item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_3], IlYQNUbRNj.ID);
                    componentContent.c_image_url_picture_4 = UploadTemplateManager.ConvertImages(item[HuiChuan.ComponentGoodsWindowEditor.Image_url_picture_4], IlYQNUbRNj.ID);

                    // 不组装，json成string
                    componentEdit.ComponentContent = MyJson.SerializeObject(componentContent);
                    #endregion

                    #region 组件绑定
                    // 组件上挂单元，绑定的是计划
                    componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentGoodsWindowEditor.ComponentLevel];
                    // Level 2 puts the binding IDs into ComponentCampaignScope and level 3 puts
                    // them into ComponentAdgroupTypeScope. Any other level leaves both scopes
                    // unset, and both reads use an empty array as the fallback value.
                    if (componentEdit.ComponentLevel == 2)
                    {
                        componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>(item[HuiChuan.ComponentGoodsWindowEditor.ComponentBindings], new long[0]);
                    }
                    if (componentEdit.ComponentLevel == 3)
                    {
                        componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>(item[HuiChuan.ComponentGoodsWindowEditor.ComponentBindings], new long[0]);
                    }
                    #endregion

                    #region 暂停
                    //暂停
                    componentEdit.Pause = (int)item[HuiChuan.ComponentGoodsWindowEditor.Pause];
                    #endregion

                    ret.Add(componentEdit);
                }
                // An empty ID list or no matching rows yields an empty array, which is distinct
                // from the null returned on failure.
                return ret.ToArray();
            }
            catch (Exception e)
            {
                // Every exception in the loop ends up here, including a failed cast on
                // ComponentLevel or Pause, so one bad row discards the whole batch.
                ILogHelper.Error("类型字符串值错误", e);
                return null;
            }
        }

        /// <summary>
        /// 获取预约组件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ComponentEdit[] GetComponentEditBooking(ETagType eTagType, List<long> componentIds)
        {
            try
            {
                // Same flow as the showcase reader, but against the service-booking editor table
                // with the yTGF77PLbF column selection; the content has only two texts, one link
                // and no images.
                var cmd = HuiChuan.ComponentServiceBookingEditor.Select(yTGF77PLbF);
                cmd.WhereBuilder = HuiChuan.ComponentServiceBookingEditor.ComponentID == componentIds.ToArray();
                var dr = cmd.ExecuteDataReader(IlYQNUbRNj);
                var ret = new List<ComponentEdit>();
                foreach (var item in dr.Read())
                {
                    var componentEdit = new ComponentEdit();

                    componentEdit.ComponentId = item[HuiChuan.ComponentList.ComponentId];

                    #region 组件数据
                    var componentContent = new Component_ServiceBooking();
                    componentContent.c_text_text_1 = item[HuiChuan.ComponentServiceBookingEditor.Text_text_1];
                    componentContent.c_text_text_2 = item[HuiChuan.ComponentServiceBookingEditor.Text_text_2];
                    componentContent.c_click_url_link_1 = item[HuiChuan.ComponentServiceBookingEditor.Url_link_1];

                    // 不组装，json成string
                    componentEdit.ComponentContent = MyJson.SerializeObject(componentContent);
                    #endregion

                    #region 组件绑定
                    // 组件上挂单元，绑定的是计划
                    componentEdit.ComponentLevel = (int)item[HuiChuan.ComponentServiceBookingEditor.ComponentLevel];
                    // Level handling mirrors the showcase reader: 2 fills the campaign scope, 3
                    // fills the ad-group type scope, and any other level leaves both unset.
                    if (componentEdit.ComponentLevel == 2)
                    {
                        componentEdit.ComponentCampaignScope = MyJson.Deserialize<long[]>(item[HuiChuan.ComponentServiceBookingEditor.ComponentBindings], new long[0]);
                    }
                    if (componentEdit.ComponentLevel == 3)
                    {
                        componentEdit.ComponentAdgroupTypeScope = MyJson.Deserialize<long[]>(item[HuiChuan.ComponentServiceBookingEditor.ComponentBindings], new long[0]);
                    }
                    #endregion

                    #region 暂停
                    //暂停
                    componentEdit.Pause = (int)item[HuiChuan.ComponentServiceBookingEditor.Pause];
                    #endregion

                    ret.Add(componentEdit);
                }
                return ret.ToArray();
            }
            catch (Exception e)
            {
                ILogHelper.Error("类型字符串值错误", e);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 自动矫正scheduleType
        /// </summary>
        /// <param name="scheduleType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScheduleType AutoChangeScheduleType(ScheduleType scheduleType)
        {
            // The end date must match exactly, including the time of day, for this branch to
            // apply; in that case the start is reset to today whatever it was before.
            if (scheduleType.EndDate == new DateTime(2099, 1, 1))
            {
                scheduleType.StartDate = DateTime.Now.Date;
            }
            else if (scheduleType.StartDate < DateTime.Now && scheduleType.EndDate > DateTime.Now)
            {
                scheduleType.StartDate = DateTime.Now.Date;
            }

            return scheduleType;
        }

        #region SqlBoolean 标准化 C#写法º
        /// <summary>
        /// Null, 0 and any value other than exactly 1 all count as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsTrue(int? value)
        {
            return value == 1;
        }

        /// <summary>
        /// The int is boxed and then unboxed as T, which succeeds only when T is an enum whose
        /// underlying type is int; otherwise an InvalidCastException is thrown. A null input gives
        /// a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T? ReturnEnumOrNull<T>(int? value) where T : struct, IConvertible
        {
            return value == null ? null : (T?)(T)(object)value.Value;
        }

        /// <summary>
        /// This is the reverse of the overload above and has the same rule: unboxing to int works
        /// only for int-backed enums, and null maps to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int? ReturnEnumOrNull<T>(T? value) where T : struct, IConvertible
        {
            return value == null ? null : (int?)(int)(object)value.Value;
        }
        #endregion

        #region 参数获取
        [MethodImpl(MethodImplOptions.NoInlining)]
        ETemplateType? ERtemplateParse(string en, Type t)
        {
            // Enum.Parse throws on a null, empty or unknown name. Casting its result to
            // ETemplateType? also throws if t is not ETemplateType. Either failure is logged and
            // returns null.
            try
            {
                return (ETemplateType?)Enum.Parse(t, en);
            }
            catch (Exception e)
            {
                ILogHelper.Error("类型字符串值错误", e);
                return null;
            }
        }
        #endregion

        #region 辅助删选

        /// <summary>
        /// 图片素材和视频素材的tag删除，返回是否可以继续删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DelTag(DBIndex db, ELocalMateriayType dataType, List<long> ids)
        {
            // Rows are deleted only when the Id is in the list and the DataTypes value also
            // matches the given material type.
            WhereBuilder w = HuiChuan.Tag.Id == ids.ToArray();
            w.And(HuiChuan.Tag.DataTypes == (int)dataType);
            // Success requires the affected-row count to equal ids.Count. Duplicate IDs, IDs
            // already gone or IDs of another type lower the count and cause a logged false, even
            // though the matching rows are still deleted.
            if (HuiChuan.Tag.Delete(w).ExecuteNonQuery(db) != ids.Count)
            {
                ILogHelper.Error($"{dataType.GetAttachBinderData()}删除失败");
                return false;
            }

            return true;
        }
        #endregion

        #region 视频素材处理

        /// <summary>
        /// 获取iOS应用图标（带缓存）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetIosAppIconCache(long accountId, long appStoreId)
        {
            string cached = null;
            // The cache is keyed by appStoreId alone, so a hit is returned whatever accountId is
            // passed in.
            YnDQo5TY9e.TryGetValue(appStoreId, out cached);
            if (cached != null) return cached;

            // On a miss the app is looked up by account and app store ID. A null result is not
            // cached, so the next call queries again.
            var ioaApp = BPlan.GetIosApp(accountId, appStoreId);
            if (ioaApp != null)
            {
                cached = ioaApp.AppIcon;
                // A null AppIcon is stored as well, but the null check above treats it as a miss
                // and so repeats the lookup.
                YnDQo5TY9e[appStoreId] = cached;
                return cached;
            }
            return cached;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UploadManager()
        {
            // Both ID lists and the VideoIdeaManagement instance are created fresh for each
            // UploadManager. None of them is static, unlike the icon cache used by
            // GetIosAppIconCache.
            AUhQuCaQ6L = new List<long>();
            RpEQU8lHmE = new List<long>();
            ejEQnBe1Tb = new VideoIdeaManagement();
        }
    }
}
