/*
 * Maps Kuaishou SDK model objects onto rows of the FeedKuaiShou material and targeting tables and
 * runs batch inserts, updates and deletes against them. Each Get..._Parameter method turns one
 * model object into a column/value array and forwards its WriteNull flag to every
 * ParameterArray.Add call. The AddArrayEvent methods gather one array per item into a single
 * Insert command. The UpdateArrayEvent methods build one Update command per item, keyed by its id,
 * and run them together through Operation.ExecuteNonQuery. Targeting templates span two tables,
 * Group_Target and Material_TargetTemplate, joined by an MD5 of the serialized target, and the
 * Group_Target rows are inserted before the template rows are written or updated.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region  47/113 SDK.Model.KuaiShou.CreativeCategoryInfo
        #region  47/112 SDK.Model.KuaiShou.CreativeCategoryInfo
        /// <summary>
        /// Builds one parameter array per category, in array order, and sends them all as a single
        /// Insert on Material_CreativeCategory, returning the count from ExecuteNonQuery. A null
        /// infoArray throws in the foreach. An empty one still calls Insert, with no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeCategoryInfo_AddArrayEvent(Auth auth, SDK.Kuaishou.Model.CreativeCategoryInfo[] infoArray)
        {
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.CreativeCategoryInfo info in infoArray)
            {
                parameters.Add(GetCreativeCategoryInfo_Parameter(info));
            }
            return FeedKuaiShou.Material_CreativeCategory.Insert(ToDataAuth(auth), parameters.ToArray()).ExecuteNonQuery();
        }
        /// <summary>
        /// Passes an empty ParameterBuilder, so no column condition narrows the delete. The other
        /// delete methods use the same pattern when they get no ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeCategoryInfo_DeleteArrayEvent(Auth auth)
        {
            return FeedKuaiShou.Material_CreativeCategory.Delete(ToDataAuth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }
        /// <summary>
        /// WriteNull defaults to false, and the insert path relies on that default. Each property
        /// goes unconverted to the column of the same name, and a null info throws on the first
        /// property read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetCreativeCategoryInfo_Parameter(SDK.Kuaishou.Model.CreativeCategoryInfo info, bool WriteNull = false)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(FeedKuaiShou.Material_CreativeCategory.CategoryId, info.CategoryId, WriteNull);
            parameters.Add(FeedKuaiShou.Material_CreativeCategory.ParentId, info.ParentId, WriteNull);
            parameters.Add(FeedKuaiShou.Material_CreativeCategory.CategoryName, info.CategoryName, WriteNull);
            parameters.Add(FeedKuaiShou.Material_CreativeCategory.Level, info.Level, WriteNull);
            return parameters.ToArray();
        }
        /// <summary>
        /// Uses the same single-batch insert pattern as the categories above, here for
        /// Material_CreativeWord.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeWordInfo_AddArrayEvent(Auth auth, SDK.Kuaishou.Model.CreativeWordInfo[] infoArray)
        {
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.CreativeWordInfo info in infoArray)
            {
                parameters.Add(GetCreativeWordInfo_Parameter(info));
            }
            return FeedKuaiShou.Material_CreativeWord.Insert(ToDataAuth(auth), parameters.ToArray()).ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CreativeWordInfo_DeleteArrayEvent(Auth auth)
        {
            return FeedKuaiShou.Material_CreativeWord.Delete(ToDataAuth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetCreativeWordInfo_Parameter(SDK.Kuaishou.Model.CreativeWordInfo info, bool WriteNull = false)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(FeedKuaiShou.Material_CreativeWord.Name, info.Name, WriteNull);
            parameters.Add(FeedKuaiShou.Material_CreativeWord.DefaultWord, info.DefaultWord, WriteNull);
            parameters.Add(FeedKuaiShou.Material_CreativeWord.MaxWordLength, info.MaxWordLength, WriteNull);
            return parameters.ToArray();
        }
        /// <summary>
        /// Uses the same single-batch insert pattern, for Material_KeyFrame. Each row carries only
        /// PhotoId and KeyFrames.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeyFrameInfo_AddArrayEvent(Auth auth, SDK.Kuaishou.Model.KeyFrameInfo[] infoArray)
        {
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.KeyFrameInfo info in infoArray)
            {
                parameters.Add(GetKeyFrameInfo_Parameter(info));
            }
            return FeedKuaiShou.Material_KeyFrame.Insert(ToDataAuth(auth), parameters.ToArray()).ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeyFrameInfo_DeleteArrayEvent(Auth auth)
        {
            return FeedKuaiShou.Material_KeyFrame.Delete(ToDataAuth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetKeyFrameInfo_Parameter(SDK.Kuaishou.Model.KeyFrameInfo info, bool WriteNull = false)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(FeedKuaiShou.Material_KeyFrame.PhotoId, info.PhotoId, WriteNull);
            // KeyFrames is handed to Add as it is on the model, without any conversion here.
            parameters.Add(FeedKuaiShou.Material_KeyFrame.KeyFrames, info.KeyFrames, WriteNull);
            return parameters.ToArray();
        }
        /// <summary>
        /// Uses the same single-batch insert pattern, for Material_Page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PageInfo_AddArrayEvent(Auth auth, SDK.Kuaishou.Model.PageInfo[] infoArray)
        {
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.PageInfo info in infoArray)
            {
                parameters.Add(GetPageInfo_Parameter(info));
            }
            return FeedKuaiShou.Material_Page.Insert(ToDataAuth(auth), parameters.ToArray()).ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PageInfo_DeleteArrayEvent(Auth auth)
        {
            return FeedKuaiShou.Material_Page.Delete(ToDataAuth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }
        /// <summary>
        /// CreateTime and UpdateTime are copied from the model. Nothing here stamps the current
        /// time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetPageInfo_Parameter(SDK.Kuaishou.Model.PageInfo info, bool WriteNull = false)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(FeedKuaiShou.Material_Page.Id, info.Id, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Page.Name, info.Name, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Page.Comps, info.Comps, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Page.Url, info.Url, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Page.BizType, info.BizType, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Page.CreateTime, info.CreateTime, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Page.UpdateTime, info.UpdateTime, WriteNull);
            return parameters.ToArray();
        }
        #endregion
        #region  47/114 SDK.Model.KuaiShou.DMP人群包规则
        /// <summary>
        /// Inserts all populations as one batch on Material_Population. The rows are built with
        /// WriteNull left false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DmpInfo_AddArrayEvent(Auth auth, SDK.Kuaishou.Model.DmpInfo[] infoArray)
        {
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.DmpInfo info in infoArray)
            {
                parameters.Add(GetDmpInfo_Parameter(info));
            }
            return FeedKuaiShou.Material_Population.Insert(ToDataAuth(auth), parameters.ToArray()).ExecuteNonQuery();
        }
        /// <summary>
        /// Each population becomes its own Update command, with WriteNull set to true and a
        /// condition matching that item's OrientationId. All commands then run in one
        /// Operation.ExecuteNonQuery call, whose count is returned. OrientationId is also among the
        /// SET columns, rewritten with its own value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DmpInfo_UpdateArrayEvent(Auth auth, SDK.Kuaishou.Model.DmpInfo[] infoArray)
        {
            var commands = new List<Command>();
            foreach (SDK.Kuaishou.Model.DmpInfo info in infoArray)
            {
                // The (Value) cast lets the column's == overload build a query condition instead
                // of a C# comparison.
                commands.Add(FeedKuaiShou.Material_Population.Update(ToDataAuth(auth), GetDmpInfo_Parameter(info, true), FeedKuaiShou.Material_Population.OrientationId == (Value)info.OrientationId));
            }
            return Operation.ExecuteNonQuery(commands.ToArray());
        }
        /// <summary>
        /// With ids, one condition is built from the whole id array on OrientationId, rather than
        /// one delete per id. With no ids the condition stays empty. Passing null explicitly for
        /// the params array makes datas.Length throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DmpKsInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            var condition = new ParameterBuilder();
            if (datas.Length != 0)
            {
                condition.And(FeedKuaiShou.Material_Population.OrientationId == datas.Select(a => (Value)a).ToArray());
            }
            return FeedKuaiShou.Material_Population.Delete(ToDataAuth(auth), condition).ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetDmpInfo_Parameter(SDK.Kuaishou.Model.DmpInfo info, bool WriteNull = false)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(FeedKuaiShou.Material_Population.OrientationId, info.OrientationId, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.OrientationName, info.OrientationName, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.PopulationType, info.PopulationType, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.RecordSize, info.RecordSize, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.MatchSize, info.MatchSize, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.CoverNum, info.CoverNum, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.Status, info.Status, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.CreateTime, info.CreateTime, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.ThirdPlatformCode, info.ThirdPlatformCode, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.ThirdPlatformName, info.ThirdPlatformName, WriteNull);
            parameters.Add(FeedKuaiShou.Material_Population.Type, info.PopulationType, WriteNull);
            return parameters.ToArray();
        }
        /// <summary>
        /// Uses the same single-batch insert pattern, for Material_TargetingTags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetingTagsInfo_AddArrayEvent(Auth auth, SDK.Kuaishou.Model.TargetTagInfo[] infoArray)
        {
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.TargetTagInfo info in infoArray)
            {
                parameters.Add(GetTargetTagInfo_Parameter(info));
            }
            return FeedKuaiShou.Material_TargetingTags.Insert(ToDataAuth(auth), parameters.ToArray()).ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetingTagsInfo_DeleteArrayEvent(Auth auth)
        {
            return FeedKuaiShou.Material_TargetingTags.Delete(ToDataAuth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetTargetTagInfo_Parameter(SDK.Kuaishou.Model.TargetTagInfo info, bool WriteNull = false)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(FeedKuaiShou.Material_TargetingTags.Id, info.Id, WriteNull);
            parameters.Add(FeedKuaiShou.Material_TargetingTags.Name, info.Name, WriteNull);
            parameters.Add(FeedKuaiShou.Material_TargetingTags.Type, info.Type, WriteNull);
            return parameters.ToArray();
        }
        #endregion
        #region  47/119 SDK.Model.KuaiShou.广告组定向规则
        /// <summary>
        /// Each template yields two rows: a Group_Target profile, and a Material_TargetTemplate row
        /// that points at it by TargetMd5. The profiles go in first as one batch. The template
        /// batch runs only if that Insert reports more than zero, and its count is returned. If the
        /// profile Insert reports zero, -1 is returned and no template is written. With WriteNull
        /// false, a null Target is replaced by an empty one, so every template here has a profile
        /// row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetInfo_AddArrayEvent(Auth auth, SDK.Kuaishou.Model.TargetInfo[] infoArray)
        {
            List<Parameter[]> templateParameters = new List<Parameter[]>();
            List<Parameter[]> targetParameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.TargetInfo info in infoArray)
            {
                // GetTargetInfo_Parameter may assign new Target, Age and IntelliExtend objects on
                // info, so this loop changes the caller's objects.
                templateParameters.Add(GetTargetInfo_Parameter(info, out Parameter[] targetParameter));
                targetParameters.Add(targetParameter);
            }
            //先插入group_target
            if (FeedKuaiShou.Group_Target.Insert(ToDataAuth(auth), targetParameters.ToArray()).ExecuteNonQuery() > 0)
            {
                return FeedKuaiShou.Material_TargetTemplate.Insert(ToDataAuth(auth), templateParameters.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }
        /// <summary>
        /// Templates are updated by TemplateId with WriteNull true. A null Target is therefore not
        /// replaced, yields an empty profile array, and is dropped here. The Update commands are
        /// only built in the loop. None of them runs unless the profile step succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetInfo_UpdateArrayEvent(Auth auth, SDK.Kuaishou.Model.TargetInfo[] infoArray)
        {
            var commands = new List<Command>();
            var parameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.TargetInfo info in infoArray)
            {
                commands.Add(FeedKuaiShou.Material_TargetTemplate.Update(ToDataAuth(auth), GetTargetInfo_Parameter(info, out Parameter[] targetParameter, true), FeedKuaiShou.Material_TargetTemplate.TemplateId == (Value)info.TemplateId));
                if (targetParameter.Length > 0)
                {
                    parameters.Add(targetParameter);
                }
            }

            // Starts true so that, when no item brought a Target, the updates still run without
            // any profile insert.
            var isOk = true;
            if (parameters.Count > 0)
            {
                // A zero result from the profile Insert returns -1 before any template update
                // executes.
                isOk = FeedKuaiShou.Group_Target.Insert(ToDataAuth(auth), parameters.ToArray()).ExecuteNonQuery() > 0;
            }

            if (isOk)
            {
                // All template updates run in one call, and the combined count is returned.
                return Operation.ExecuteNonQuery(commands.ToArray());
            }

            return -1;
        }
        /// <summary>
        /// Removes only Material_TargetTemplate rows, matched on TemplateId against the whole id
        /// array, or every row when no ids are given. Their Group_Target profiles are left in
        /// place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetKsInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            var condition = new ParameterBuilder();
            if (datas.Length != 0)
            {
                condition.And(FeedKuaiShou.Material_TargetTemplate.TemplateId == datas.Select(a => (Value)a).ToArray());
            }

            return FeedKuaiShou.Material_TargetTemplate.Delete(ToDataAuth(auth), condition).ExecuteNonQuery();
        }
        /// <summary>
        /// datas are group ids: only their Group_Targeting rows are deleted, and the Group_Target
        /// profiles, which groups and templates share by TargetMd5, stay. With no ids, every
        /// Group_Target and Group_Targeting row for the account is deleted. The result of the
        /// Group_Target delete is dropped, and only the Group_Targeting count is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TargetingKsInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            var condition = new ParameterBuilder();
            if (datas.Length != 0)
            {
                // This condition refers to Group_Targeting.GroupId, so it can only be applied to
                // the Group_Targeting delete. The else branch runs while the condition is still
                // empty.
                condition.And(FeedKuaiShou.Group_Targeting.GroupId == datas.Select(a => (Value)a).ToArray());
            }
            else
            {
                FeedKuaiShou.Group_Target.Delete(ToDataAuth(auth), condition).ExecuteNonQuery();
            }
            return FeedKuaiShou.Group_Targeting.Delete(ToDataAuth(auth), condition).ExecuteNonQuery();
        }
        /// <summary>
        /// Returns the Material_TargetTemplate parameters and, through targetParameter, the
        /// Group_Target parameters for the same template. The link between them is md5, the MD5 of
        /// info.Target serialized with null members omitted. Two templates whose targets serialize
        /// to the same JSON get the same TargetMd5 and so point at one profile. When Target is null
        /// and WriteNull is true, targetParameter is an empty array and md5 stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetTargetInfo_Parameter(SDK.Kuaishou.Model.TargetInfo info, out Parameter[] targetParameter, bool WriteNull = false)
        {

            //如果是空的,且不写空白数据,就写一个空的Target对象
            if (info.Target == null && !WriteNull)
            {
                info.Target = new Kuaishou.Model.Target();
            }

            string md5 = null;

            ParameterArray targetParameters = new ParameterArray();
            if (info.Target != null)
            {
                // The hash is taken before Age and IntelliExtend are defaulted below, so on this
                // call it reflects the target as received. The defaults only affect the column
                // values that follow.
                md5 = Prilarix.Common.MyMD5.Encrypt(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(info.Target, ""));
                targetParameters.Add(FeedKuaiShou.Group_Target.TargetMd5, md5, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.DistrictIds, info.Target.DistrictIds, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.Region, info.Target.Region, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.UserType, info.Target.UserType, WriteNull);
                if (info.Target.Age == null)
                {
                    // A missing Age is replaced by a new Age, written back onto info.Target, so
                    // Age_Min and Age_Max can be read without a null check. Both then hold the new
                    // object's default values.
                    info.Target.Age = new Kuaishou.Model.Age();

                }
                targetParameters.Add(FeedKuaiShou.Group_Target.Age_Min, info.Target.Age.Min, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.Age_Max, info.Target.Age.Max, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.AgesRange, info.Target.AgesRange, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.Gender, info.Target.Gender, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.PlatformOs, info.Target.PlatformOs, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.AndroidOsv, info.Target.AndroidOsv, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.IosOsv, info.Target.IosOsv, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.Network, info.Target.Network, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.DeviceBrand, info.Target.DeviceBrand, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.DevicePrice, info.Target.DevicePrice, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.BusinessInterestType, info.Target.BusinessInterestType, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.BusinessInterest, info.Target.BusinessInterest, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.FansStar, info.Target.FansStar, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.InterestVideo, info.Target.InterestVideo, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.AppInterest, info.Target.AppInterest, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.AppInterestIds, info.Target.AppInterestIds, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.AppIds, info.Target.AppIds, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.AppNames, info.Target.AppNames, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.FilterConvertedLevel, info.Target.FilterConvertedLevel, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.Population, info.Target.Population, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.ExcludePopulation, info.Target.ExcludePopulation, WriteNull);
                if (info.Target.IntelliExtend == null)
                {
                    // Same defaulting as Age: the four IntelliExtend columns below read from a new
                    // object when none was supplied.
                    info.Target.IntelliExtend = new Kuaishou.Model.IntelliExtend();
                }
                targetParameters.Add(FeedKuaiShou.Group_Target.IntelliExtend_IsOpen, info.Target.IntelliExtend.IsOpen, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.IntelliExtend_NoAgeBreak, info.Target.IntelliExtend.NoAgeBreak, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.IntelliExtend_NoGenderBreak, info.Target.IntelliExtend.NoGenderBreak, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.IntelliExtend_NoAreaBreak, info.Target.IntelliExtend.NoAreaBreak, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.PaidAudience, info.Target.PaidAudience, WriteNull);
                targetParameters.Add(FeedKuaiShou.Group_Target.BehaviorInterest, info.Target.BehaviorInterest, WriteNull);
            }
            // The out parameter is assigned on every path. It is empty when no Target was present.
            targetParameter = targetParameters.ToArray();

            ParameterArray parameters = new ParameterArray();
            // md5 can be null here, in the update case with no Target. It is added under the same
            // WriteNull flag as the other columns.
            parameters.Add(FeedKuaiShou.Material_TargetTemplate.TargetMd5, md5, WriteNull);
            parameters.Add(FeedKuaiShou.Material_TargetTemplate.TemplateId, info.TemplateId, WriteNull);
            parameters.Add(FeedKuaiShou.Material_TargetTemplate.TemplateName, info.TemplateName, WriteNull);
            parameters.Add(FeedKuaiShou.Material_TargetTemplate.CreateTime, info.CreateTime, WriteNull);
            parameters.Add(FeedKuaiShou.Material_TargetTemplate.UpdateTime, info.UpdateTime, WriteNull);
            // The whole Target object is also stored in the template row, alongside the flattened
            // profile columns written to Group_Target.
            parameters.Add(FeedKuaiShou.Material_TargetTemplate.Target, info.Target, WriteNull);
            parameters.Add(FeedKuaiShou.Material_TargetTemplate.UnitCount, info.UnitCount, WriteNull);
            parameters.Add(FeedKuaiShou.Material_TargetTemplate.AutoTarget, info.AutoTarget, WriteNull);
            return parameters.ToArray();
        }
        #endregion
        #region  47/120 SDK.Model.KuaiShou.视频
        /// <summary>
        /// Inserts all videos as one batch on Material_Video. Each row is built by
        /// BuildVideoInfoParameters with its default flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_AddArrayEvent(Auth auth, SDK.Kuaishou.Model.VideoInfo[] infoArray)
        {
            List<Parameter[]> parameters = new List<Parameter[]>();
            foreach (SDK.Kuaishou.Model.VideoInfo info in infoArray)
            {
                parameters.Add(BuildVideoInfoParameters(info));
            }
            return FeedKuaiShou.Material_Video.Insert(ToDataAuth(auth), parameters.ToArray()).ExecuteNonQuery();
        }
        /// <summary>
        /// One Update per video, matched by PhotoId and built with the flag set to true. All of
        /// them run together through Operation.ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_UpdateArrayEvent(Auth auth, SDK.Kuaishou.Model.VideoInfo[] infoArray)
        {
            var commands = new List<Command>();
            foreach (SDK.Kuaishou.Model.VideoInfo info in infoArray)
            {
                commands.Add(FeedKuaiShou.Material_Video.Update(ToDataAuth(auth), BuildVideoInfoParameters(info, true), FeedKuaiShou.Material_Video.PhotoId == info.PhotoId));
            }
            return Operation.ExecuteNonQuery(commands.ToArray());
        }
        /// <summary>
        /// PhotoIds are strings here, unlike the long ids of the other deletes. With no ids the
        /// condition stays empty, and every Material_Video row is targeted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoKsInfo_DeleteArrayEvent(Auth auth, params string[] datas)
        {
            var condition = new ParameterBuilder();
            if (datas.Length != 0)
            {
                condition.And(FeedKuaiShou.Material_Video.PhotoId == datas.Select(a => (Value)a).ToArray());
            }

            // With ids, VideoKsMd5_DeleteArrayEvent runs first with the same ids and true, and the
            // videos are deleted only if it returns zero or more. Otherwise -1 is returned. With
            // no ids, the || short-circuits and that call is skipped.
            if (datas.Length == 0 || VideoKsMd5_DeleteArrayEvent(auth, datas, true) >= 0)
            {
                return FeedKuaiShou.Material_Video.Delete(ToDataAuth(auth), condition).ExecuteNonQuery();
            }
            return -1;
        }
        #endregion
        #endregion
    }
}
