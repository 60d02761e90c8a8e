/*
 * Maps advertising material objects (targeting packages, creative words, interest tags, union flow
 * packages and conversion tracking settings) onto database parameter rows, then inserts, updates
 * or deletes them through the FeedToutiao table definitions. Each entity has a private converter
 * that turns one object into a Parameter[] row, with an isUpdate flag forwarded to every
 * ParameterArray.Add call. The public add methods collect these rows and send them to one batch
 * Insert. The update methods build one Update command per object, keyed by that object's
 * identifier, and run them together through Operation.ExecuteNonQuery. The delete methods act only
 * for the Toutiao platform and return 0 for any other platform.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Parameter = Prilarix.Data.V3.Parameter;

namespace QuaveNor
{
    partial class DataMethods
    {
        /// <summary>
        /// 对象转参数集合
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="info"></param>
        /// <param name="targetParameters"></param>
        /// <param name="geolocationParameters"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] pValue(Auth auth, Model.AudiencePInfo info, out Parameter[] targetParameters, out List<Parameter[]> geolocationParameters, bool isUpdate = false)
        {
            // The geolocation list is created before anything else, so callers always get a list,
            // empty when the audience has no geolocation entries.
            geolocationParameters = new List<Parameter[]>();
            //infomd5避免冲突
            ParameterArray oInfo = new ParameterArray();
            // The package row holds only the package-level fields plus the audience hash added
            // below; the detailed audience fields go into the separate targeting row.
            oInfo.Add(FeedToutiao.Material_TargetingPackage.TargetingPackageId, info.AudiencePackageId, isUpdate);
            oInfo.Add(FeedToutiao.Material_TargetingPackage.Name, info.Name, isUpdate);
            oInfo.Add(FeedToutiao.Material_TargetingPackage.Description, info.Description, isUpdate);
            oInfo.Add(FeedToutiao.Material_TargetingPackage.LandingType, info.LandingType, isUpdate);
            oInfo.Add(FeedToutiao.Material_TargetingPackage.DeliveryRange, info.DeliveryRange, isUpdate);
            oInfo.Add(FeedToutiao.Material_TargetingPackage.HideIfExists, info.HideIfExists, isUpdate);
            // The hash covers the whole Audience object serialized with null members left out, so
            // two audiences with equal non-null values produce the same TargetMd5. Because
            // info.Audience is dereferenced here and below, it must not be null.
            string infomd5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(info.Audience));
            // The same infomd5 value is written to the package row, the targeting row and every
            // geolocation row, which is what ties the three kinds of rows together.
            oInfo.Add(FeedToutiao.Material_TargetingPackage.TargetMd5, infomd5, isUpdate);

            // targetParameters stays null unless the package already has an id, so callers must
            // check for null before using it.
            targetParameters = null;
            // The targeting row is built only when AudiencePackageId is set; a package without an
            // id yields just the package row and any geolocation rows.
            if (info.AudiencePackageId != null)
            {
                ParameterArray oTarget = new ParameterArray();
                // TargetMd5 comes first in the targeting row and matches the hash stored on the
                // package row, so the row can be found from the package.
                oTarget.Add(FeedToutiao.Material_Targeting.TargetMd5, infomd5, isUpdate);
                // Every audience field below is copied as-is, one Add per column, with the same
                // isUpdate flag; no value is checked or converted here.
                oTarget.Add(FeedToutiao.Material_Targeting.RetargetingTagsInclude, info.Audience.RetargetingTags, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.RetargetingTagsExclude, info.Audience.RetargetingTagsExclude, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.Gender, info.Audience.Gender, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.Age, info.Audience.Age, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AndroidOsv, info.Audience.AndroidOsv, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.IosOsv, info.Audience.IosOsv, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.Ac, info.Audience.Ac, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.Carrier, info.Audience.Carrier, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.ActivateType, info.Audience.ActivateType, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.ArticleCategory, info.Audience.ArticleCategory, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.DeviceBrand, info.Audience.DeviceBrand, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.Platform, info.Audience.Platform, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AppCategory, info.Audience.AppCategory, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AppIds, info.Audience.AppIds, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.LaunchPrice, info.Audience.LaunchPrice, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.InterestActionMode, info.Audience.InterestActionMode, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.ActionScene, info.Audience.ActionScene, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.ActionDays, info.Audience.ActionDays, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.ActionCategories, info.Audience.ActionCategories, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.ActionWords, info.Audience.ActionWords, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.InterestCategories, info.Audience.InterestCategories, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.InterestWords, info.Audience.InterestWords, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.City, info.Audience.City, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.District, info.Audience.District, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.BusinessIds, info.Audience.BusinessIds, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.LocationType, info.Audience.LocationType, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AutoExtendEnabled, info.Audience.AutoExtendEnabled, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AutoExtendTargets, info.Audience.AutoExtendTargets, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AwemeFansNumbers, info.Audience.AwemeFansNumbers, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.FilterAwemeAbnormalActive, info.Audience.FilterAwemeAbnormalActive, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.FilterAwemeFansCount, info.Audience.FilterAwemeFansCount, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.FilterOwnAwemeFans, info.Audience.FilterOwnAwemeFans, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.SuperiorPopularityType, info.Audience.SuperiorPopularityType, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.FlowPackage, info.Audience.FlowPackage, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.ExcludeFlowPackage, info.Audience.ExcludeFlowPackage, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.OwnAwemeNumber, info.Audience.OwnAwemeNumber, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AwemeFanCategories, info.Audience.AwemeFanCategories, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AwemeFanAccounts, info.Audience.AwemeFanAccounts, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.AwemeFanBehaviors, info.Audience.AwemeFanBehaviors, isUpdate);
                oTarget.Add(FeedToutiao.Material_Targeting.BindInfo, info.Audience.BindInfo, isUpdate);
                // The finished targeting row is handed back through the out parameter, while the
                // method's return value stays the package row.
                targetParameters = oTarget.ToArray();
            }

            //位置定向
            if (info.Audience.Geolocation != null)
            {
                // One geolocation row is produced per entry, in list order; for example three
                // entries give three Parameter[] items in geolocationParameters, each carrying the
                // same infomd5.
                for (int wIndex = 0; wIndex < info.Audience.Geolocation.Count; wIndex++)
                {
                    ParameterArray oGeolocation = new ParameterArray();
                    // Each geolocation row starts with the shared audience hash so it can be
                    // matched back to its targeting data.
                    oGeolocation.Add(FeedToutiao.Plan_Geolocation.TargetMd5, infomd5, isUpdate);
                    oGeolocation.Add(FeedToutiao.Plan_Geolocation.Province, info.Audience.Geolocation[wIndex].Province, isUpdate);
                    oGeolocation.Add(FeedToutiao.Plan_Geolocation.City, info.Audience.Geolocation[wIndex].City, isUpdate);
                    oGeolocation.Add(FeedToutiao.Plan_Geolocation.Name, info.Audience.Geolocation[wIndex].Name, isUpdate);
                    oGeolocation.Add(FeedToutiao.Plan_Geolocation.Long, info.Audience.Geolocation[wIndex].Long, isUpdate);
                    oGeolocation.Add(FeedToutiao.Plan_Geolocation.Lat, info.Audience.Geolocation[wIndex].Lat, isUpdate);
                    oGeolocation.Add(FeedToutiao.Plan_Geolocation.Street, info.Audience.Geolocation[wIndex].Street, isUpdate);
                    oGeolocation.Add(FeedToutiao.Plan_Geolocation.District, info.Audience.Geolocation[wIndex].District, isUpdate);
                    // Each row is converted to an array before being added, so later edits to
                    // oGeolocation can't change it.
                    geolocationParameters.Add(oGeolocation.ToArray());
                }
            }
            // The package row is returned after both out parameters have been filled.
            return oInfo.ToArray();
        }

        #region 创意词

        /// <summary>
        /// 新增数组项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeWordsInfo_AddArrayEvent(Auth auth, ToolsCreativeWordInfo[] infoArray)
        {
            // One parameter row per creative word is gathered so that all words go to the database
            // in a single Insert.
            List<Parameter[]> list = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Rows are built with isUpdate left at its default of false, the mode used for
                // inserts.
                list.Add(InfoWordToParameter(item));
            }
            // An empty input array skips the database entirely and returns -1, which keeps that
            // case apart from an insert that affected 0 rows.
            if (list.Count > 0)
            {
                // The return value is the row count reported by ExecuteNonQuery for the whole
                // batch.
                return FeedToutiao.Material_CreativeWords.Insert(GetConnection(auth), list.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

        /// <summary>
        /// 修改数组项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeWordsInfo_UpdateArrayEvent(Auth auth, ToolsCreativeWordInfo[] infoArray)
        {
            // Each word becomes its own Update command, because each one filters on a different
            // CreativeWordId.
            List<Command> list = new List<Command>();
            foreach (var item in infoArray)
            {
                // The row is built with isUpdate true, and the WHERE condition matches the stored
                // row by the item's CreativeWordId, so that id must already exist for the update
                // to change anything.
                list.Add(FeedToutiao.Material_CreativeWords.Update(GetConnection(auth), InfoWordToParameter(item, true), FeedToutiao.Material_CreativeWords.CreativeWordId == item.CreativeWordId));
            }
            // All collected commands are passed to Operation.ExecuteNonQuery together, and its
            // result is returned unchanged.
            int execInt = Operation.ExecuteNonQuery(list.ToArray());
            return execInt;
        }

        /// <summary>
        /// 对象转参数集合
        /// </summary>
        /// <param name="info"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] InfoWordToParameter(ToolsCreativeWordInfo info, bool isUpdate = false)
        {
            //词包表格
            ParameterArray oInfo = new ParameterArray();
            // CreativeWordId is part of the row in both modes, so an insert stores the caller's id
            // instead of generating one here.
            oInfo.Add(FeedToutiao.Material_CreativeWords.CreativeWordId, info.CreativeWordId, isUpdate);
            oInfo.Add(FeedToutiao.Material_CreativeWords.Name, info.Name, isUpdate);
            oInfo.Add(FeedToutiao.Material_CreativeWords.DefaultWord, info.DefaultWord, isUpdate);
            oInfo.Add(FeedToutiao.Material_CreativeWords.Words, info.Words, isUpdate);
            oInfo.Add(FeedToutiao.Material_CreativeWords.ContentType, info.ContentType, isUpdate);
            oInfo.Add(FeedToutiao.Material_CreativeWords.MaxWordLen, info.MaxWordLen, isUpdate);
            oInfo.Add(FeedToutiao.Material_CreativeWords.Status, info.Status, isUpdate);
            // Rate is the last column; adding a column means adding a line here, and both the
            // insert and update paths pick it up.
            oInfo.Add(FeedToutiao.Material_CreativeWords.Rate, info.Rate, isUpdate);
            return oInfo.ToArray();
        }


        /// <summary>
        /// 删除数组项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeWordsInfo_DeleteArrayEvent(Auth auth, params long[] infoArray)
        {
            // Only the Toutiao platform has a delete here; for any other value of auth.Plat
            // nothing is run and 0 is returned.
            switch (auth.Plat)
            {
                case EPlatform.Toutiao:
                    ParameterBuilder pb = new ParameterBuilder();
                    if (infoArray.Length > 0)
                    {
                        // Each long id is cast to Value so the whole set can be compared to
                        // CreativeWordId in one condition.
                        pb.And(FeedToutiao.Material_CreativeWords.CreativeWordId == infoArray.Select(item => (Value)item).ToArray());
                    }
                    // The row count from ExecuteNonQuery is returned, so a caller can compare it
                    // with the number of ids it passed.
                    int execInt = FeedToutiao.Material_CreativeWords.Delete(GetConnection(auth), pb).ExecuteNonQuery();
                    return execInt;
                default:
                    return 0;
            }
        }
        #endregion

        #region 人群包
        /// <summary>
        /// 新增人群包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InterestTagsInfo_AddArrayEvent(Auth auth, InterestTagsInfo[] infoArray)
        {
            // Tag rows and their word rows are kept in two lists because they go to two different
            // tables.
            List<Parameter[]> listAll = new List<Parameter[]>();
            List<Parameter[]> listWords = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // The converter hands back the tag row and, through the out parameter, one row per
                // word of that tag; the word rows of all tags are flattened into listWords.
                listAll.Add(InfoToParameter(item, out var listGeolocations));
                listWords.AddRange(listGeolocations);
            }
            // isDo gates the tag insert on the outcome of the word insert.
            bool isDo = true;
            //先添加，才能获取到Id
            if (isDo && listWords.Count > 0)
            {
                // If the word insert reports 0 affected rows, isDo becomes false and the tag rows
                // are not inserted, so the method returns -1.
                isDo = FeedToutiao.Material_InterestTags_Word.Insert(GetConnection(auth), listWords.ToArray()).ExecuteNonQuery() > 0;
            }
            // When no tag has words, the word insert is skipped, isDo stays true, and the tags are
            // inserted on their own.
            if (isDo && listAll.Count > 0)
            {
                // The count returned is from the tag insert only; word rows inserted above are not
                // counted in it.
                return FeedToutiao.Material_InterestTags.Insert(GetConnection(auth), listAll.ToArray()).ExecuteNonQuery();
            }
            // -1 means either that the input array was empty or that the word insert affected no
            // rows.
            return -1;
        }

        /// <summary>
        /// 修改列表项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InterestTagsInfo_UpdateArrayEvent(Auth auth, InterestTagsInfo[] infoArray)
        {
            // Tag updates are gathered as separate commands, each filtered by the tag's own Id.
            List<Command> list = new List<Command>();
            List<Parameter[]> listWords = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // The converter runs with isUpdate true for the tag row, and the same flag is also
                // applied to the word rows it builds.
                list.Add(FeedToutiao.Material_InterestTags.Update(GetConnection(auth), InfoToParameter(item, out var listGeolocations, true), FeedToutiao.Material_InterestTags.Id == item.Id));
                // Word rows are collected only for tags that have words; for example two tags with
                // 3 and 0 words add 3 rows to listWords.
                if (listGeolocations.Count > 0)
                {
                    listWords.AddRange(listGeolocations);
                }
            }
            bool isDo = true;
            if (isDo && listWords.Count > 0)
            {
                // Word rows are sent to Insert, not Update, even in this update path, and the
                // insert runs before any tag update.
                isDo = FeedToutiao.Material_InterestTags_Word.Insert(GetConnection(auth), listWords.ToArray()).ExecuteNonQuery() > 0;
            }
            // If the word insert affects 0 rows, the tag updates are skipped and -1 is returned.
            if (isDo && list.Count > 0)
            {
                // The result is whatever Operation.ExecuteNonQuery reports for the whole set of
                // update commands.
                int execInt = Operation.ExecuteNonQuery(list.ToArray());
                return execInt;
            }
            return -1;
        }

        /// <summary>
        /// Turns one interest tag into a row for the tag table and, through wordParameters, one row
        /// per word for the word table; info.Words must not be null because its Count is read
        /// without a check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] InfoToParameter(InterestTagsInfo info, out List<Parameter[]> wordParameters, bool isUpdate = false)
        {
            // wordParameters is always assigned, so a tag with no words gives an empty list, not
            // null.
            wordParameters = new List<Parameter[]>();
            if (info.Words.Count > 0)
            {
                for (int wIndex = 0; wIndex < info.Words.Count; wIndex++)
                {
                    ParameterArray oGeo = new ParameterArray();
                    // Each word row stores the parent tag's Id next to its own WordId, which is
                    // how word rows are linked back to their tag.
                    oGeo.Add(FeedToutiao.Material_InterestTags_Word.Id, info.Id, isUpdate);
                    oGeo.Add(FeedToutiao.Material_InterestTags_Word.WordId, info.Words[wIndex].WordId, isUpdate);
                    oGeo.Add(FeedToutiao.Material_InterestTags_Word.Word, info.Words[wIndex].Word, isUpdate);
                    wordParameters.Add(oGeo.ToArray());
                }
            }
            // The tag row itself holds only Id and Name.
            ParameterArray oInfo = new ParameterArray();
            oInfo.Add(FeedToutiao.Material_InterestTags.Id, info.Id, isUpdate);
            oInfo.Add(FeedToutiao.Material_InterestTags.Name, info.Name, isUpdate);
            return oInfo.ToArray();
        }

        /// <summary>
        /// 删除列表项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InterestTagsInfo_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            switch (auth.Plat)
            {
                case EPlatform.Toutiao:
                    // The condition is added only when ids were given.
                    ParameterBuilder pb = new ParameterBuilder();
                    if (ids.Length > 0)
                    {
                        // The ids are cast to Value and compared to the Id column as one array
                        // condition.
                        pb.And(FeedToutiao.Material_InterestTags.Id == ids.Select(item => (Value)item).ToArray());
                    }
                    // Only the tag table is targeted here; word rows that share these Ids are not
                    // part of this delete.
                    int execInt = FeedToutiao.Material_InterestTags.Delete(GetConnection(auth), pb).ExecuteNonQuery();
                    return execInt;
                default:
                    return 0;
            }
        }
        #endregion

        #region 联盟流量包

        /// <summary>
        /// 新增数组项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FlowPackageInfo_AddArrayEvent(Auth auth, FlowPackageInfo[] ids)
        {
            // The parameter named ids holds FlowPackageInfo objects, not ids; each one becomes a
            // single insert row.
            List<Parameter[]> list = new List<Parameter[]>();
            foreach (var item in ids)
            {
                list.Add(InfoToParameter(item));
            }
            // There is no empty check here, unlike the creative word add, so an empty array still
            // reaches Insert and its result is returned instead of -1.
            int execInt = FeedToutiao.Material_UnionFlowPackage.Insert(GetConnection(auth), list.ToArray()).ExecuteNonQuery();
            return execInt;
        }

        /// <summary>
        /// 修改列表项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FlowPackageInfo_UpdateArrayEvent(Auth auth, FlowPackageInfo[] ids)
        {
            // One Update command per package, filtered by its FlowPackageId, all run together by
            // Operation.ExecuteNonQuery.
            List<Command> list = new List<Command>();
            foreach (var item in ids)
            {
                // GetConnection(auth) is called once per item, so each command carries its own
                // connection object.
                list.Add(FeedToutiao.Material_UnionFlowPackage.Update(GetConnection(auth), InfoToParameter(item, true), FeedToutiao.Material_UnionFlowPackage.FlowPackageId == item.FlowPackageId));
            }
            int execInt = Operation.ExecuteNonQuery(list.ToArray());
            return execInt;
        }

        /// <summary>
        /// Turns one flow package into a row of five columns; the same layout is used for insert
        /// and update, with isUpdate forwarded to each Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] InfoToParameter(FlowPackageInfo info, bool isUpdate = false)
        {
            ParameterArray oAdvert = new ParameterArray();
            // FlowPackageId is written in both modes, so inserts store the id the caller supplies.
            oAdvert.Add(FeedToutiao.Material_UnionFlowPackage.FlowPackageId, info.FlowPackageId, isUpdate);
            oAdvert.Add(FeedToutiao.Material_UnionFlowPackage.Name, info.Name, isUpdate);
            oAdvert.Add(FeedToutiao.Material_UnionFlowPackage.Status, info.Status, isUpdate);
            oAdvert.Add(FeedToutiao.Material_UnionFlowPackage.FlowPackageType, info.FlowPackageType, isUpdate);
            oAdvert.Add(FeedToutiao.Material_UnionFlowPackage.Rit, info.Rit, isUpdate);
            return oAdvert.ToArray();
        }

        /// <summary>
        /// 删除数组项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FlowPackageInfo_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            switch (auth.Plat)
            {
                case EPlatform.Toutiao:
                    // As with the other deletes, only Toutiao runs this; other platforms get 0
                    // back.
                    ParameterBuilder pb = new ParameterBuilder();
                    if (ids.Length > 0)
                    {
                        // Each id is matched against FlowPackageId through a single array
                        // comparison built from the cast Values.
                        pb.And(FeedToutiao.Material_UnionFlowPackage.FlowPackageId == ids.Select(item => (Value)item).ToArray());
                    }
                    int execInt = FeedToutiao.Material_UnionFlowPackage.Delete(GetConnection(auth), pb).ExecuteNonQuery();
                    return execInt;
                default:
                    return 0;
            }
        }
        #endregion

        #region 转化跟踪

        /// <summary>
        /// 新增数组项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdConvertInfo_AddArrayEvent(Auth auth, ToolsAdConvertCreateInfo[] infoArray)
        {
            // Every conversion setting becomes one row, and all rows are inserted in a single
            // batch.
            List<Parameter[]> list = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                list.Add(InfoToParameter(item));
            }
            // As with flow packages, an empty array is not short-circuited and is passed on to
            // Insert.
            int execInt = FeedToutiao.Material_ToolsAdConvert.Insert(GetConnection(auth), list.ToArray()).ExecuteNonQuery();
            return execInt;
        }

        /// <summary>
        /// 修改列表项
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdConvertInfo_UpdateArrayEvent(Auth auth, ToolsAdConvertCreateInfo[] infoArray)
        {
            // Each setting becomes its own Update command keyed by Id.
            List<Command> list = new List<Command>();
            foreach (var item in infoArray)
            {
                // The WHERE condition uses item.Id, and the same Id is also written as a column by
                // the converter, so updates leave the key with its current value.
                list.Add(FeedToutiao.Material_ToolsAdConvert.Update(GetConnection(auth), InfoToParameter(item, true), FeedToutiao.Material_ToolsAdConvert.Id == item.Id));
            }
            // The commands run as one call, and its return value goes back to the caller.
            int execInt = Operation.ExecuteNonQuery(list.ToArray());
            return execInt;
        }

        /// <summary>
        /// Copies every conversion tracking field into one row, in the order the Add calls appear;
        /// any field added to ToolsAdConvertCreateInfo must also be added here to be stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] InfoToParameter(ToolsAdConvertCreateInfo info, bool isUpdate = false)
        {
            ParameterArray oAdvert = new ParameterArray();
            // Id is included in both insert and update rows, so the caller supplies the stored id.
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.Id, info.Id, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.Name, info.Name, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.Status, info.Status, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.AppType, info.AppType, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.PackageName, info.PackageName, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.DownloadUrl, info.DownloadUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.OptStatus, info.OptStatus, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertSourceType, info.ConvertSourceType, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertType, info.ConvertType, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ActionTrackUrl, info.ActionTrackUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.DisplayTrackUrl, info.DisplayTrackUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.VideoPlayEffectiveTrackUrl, info.VideoPlayEffectiveTrackUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.VideoPlayDoneTrackUrl, info.VideoPlayDoneTrackUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.VideoPlayTrackUrl, info.VideoPlayTrackUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertActivateCallbackUrl, info.ConvertActivateCallbackUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.AppId, info.AppId, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ExternalUrl, info.ExternalUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertTrackParams, info.ConvertTrackParams, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertBaseCode, info.ConvertBaseCode, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertJsCode, info.ConvertJsCode, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertHtmlCode, info.ConvertHtmlCode, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertXpathUrl, info.ConvertXpathUrl, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertXpathValue, info.ConvertXpathValue, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.OpenUrl, info.OpenUrl, isUpdate);
            // CreateTime and ModifyTime come straight from the object; this method does not stamp
            // times, so callers must fill them in before calling.
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.CreateTime, info.CreateTime, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ModifyTime, info.ModifyTime, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.IgnoreParams, info.IgnoreParams, isUpdate);
            oAdvert.Add(FeedToutiao.Material_ToolsAdConvert.ConvertDataType, info.ConvertDataType, isUpdate);
            return oAdvert.ToArray();
        }
        #endregion
    }
}
