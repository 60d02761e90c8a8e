/*
 * Maps Kuaishou material models (images and their MD5 records, pages, page groups, targeting
 * templates, targeting tags, creative words, key frames, conversion info and behavior interests)
 * onto KuaiShou table columns, and runs insert, update, delete and select commands against those
 * tables. Public List and Edit methods pass each model through a private mapper that builds a
 * ParameterArray, collect the results, and execute them with the context returned by
 * GetAuth(auth). Delete methods either match the given keys or pass no condition. Targeting writes
 * span two tables: an MD5 of the serialized Target links each template row to a GroupTarget row,
 * and the GroupTarget insert must report affected rows before any template is written. Reads map
 * DataReaderItem rows back into info objects and return an empty list when the reader yields
 * nothing.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Kuaishou;
using QuaveNor;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;
using Age = QuaveNor.Feed.Kuaishou.Model.Age;
using IntelliExtend = QuaveNor.Feed.Kuaishou.Model.IntelliExtend;
using Target = QuaveNor.Feed.Kuaishou.Model.Target;
using ImageInfo = QuaveNor.Feed.Kuaishou.Model.ImageInfo;
using PageInfo = QuaveNor.Feed.Kuaishou.Model.PageInfo;
using TargetInfo = QuaveNor.Feed.Kuaishou.Model.TargetInfo;
using TargetTagInfo = QuaveNor.Feed.Kuaishou.Model.TargetTagInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    /// <summary>
    /// 数据方法
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// 删除 图片事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageEvent(QuaveNor.Auth auth, params string[] datas)
        {
            // With no tokens, Delete receives null instead of a condition; otherwise the
            // ImageToken column is compared against the whole array, and the affected row count is
            // returned.
            return KuaiShou.MaterialImage.Delete(datas.Length == 0 ? null : KuaiShou.MaterialImage.ImageToken == datas).ExecuteNonQuery(GetAuth(auth));
        }

        /// <summary>
        /// 图片
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetImageParameter(ImageInfo o)
        {
            // Copies one ImageInfo onto MaterialImage column parameters, one Add per column,
            // including the ImageToken key that DeleteImageEvent matches on.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialImage.Url, o.Url);
            model.Add(KuaiShou.MaterialImage.Signature, o.Signature);
            model.Add(KuaiShou.MaterialImage.Width, o.Width);
            model.Add(KuaiShou.MaterialImage.Height, o.Height);
            model.Add(KuaiShou.MaterialImage.Size, o.Size);
            model.Add(KuaiShou.MaterialImage.Format, o.Format);
            model.Add(KuaiShou.MaterialImage.ImageToken, o.ImageToken);
            return model;
        }

        /// <summary>
        /// 删除 md5
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageTokens"></param>
        /// <param name="isEqual">是否等于</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageMd5Event(QuaveNor.Auth auth, string[] imageTokens, bool isEqual = true)
        {
            // Only KuaiShou auth contexts touch ImagesMd5; any other platform returns 0 without
            // building or running a command.
            if (auth.Plat != QuaveNor.EPlatform.KuaiShou)
            {
                return 0;
            }
            // The builder starts with no condition and gains one only when tokens are given, so an
            // empty array adds no token filter to the Delete.
            WhereBuilder where = new WhereBuilder();
            // Each token is cast to Value so the column can be compared with an array; isEqual
            // true picks the == comparison and false picks the != comparison over the same array.
            if (imageTokens.Length > 0)
            {
                where.And(isEqual ? KuaiShou.ImagesMd5.ImageToken == imageTokens.Select(p => (Value)p).ToArray() : KuaiShou.ImagesMd5.ImageToken != imageTokens.Select(p => (Value)p).ToArray());
            }
            // Returns the affected row count from the ImagesMd5 Delete.
            return KuaiShou.ImagesMd5.Delete(where).ExecuteNonQuery(GetAuth(auth));
        }
        /// <summary>
        /// 根据imageToken得出MD5
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageTokens"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageMd5Info> GetImageMd5ByImageIdEvent(QuaveNor.Auth auth, params string[] imageTokens)
        {
            // Same filter shape as DeleteImageMd5Event: an empty token array adds no condition to
            // the select.
            WhereBuilder where = new WhereBuilder();
            if (imageTokens.Length > 0)
            {
                where.And(KuaiShou.ImagesMd5.ImageToken == imageTokens.Select(p => (Value)p).ToArray());
            }
            // Only the three columns that ImageMd5Info needs are selected, and the where builder
            // is attached to the command before it executes.
            Command command = KuaiShou.ImagesMd5.Select(KuaiShou.ImagesMd5.ImageToken, KuaiShou.ImagesMd5.MD5, KuaiShou.ImagesMd5.Extension);
            command.WhereBuilder = where;
            // Read() can return null; that case is treated as no rows.
            var reader = command.ExecuteDataReader(GetAuth(auth)).Read();
            if (reader == null)
            {
                // An empty list is returned instead of null, so callers can iterate the result
                // without a null check.
                return new List<ImageMd5Info>();
            }
            List<ImageMd5Info> infos = new List<ImageMd5Info>();
            // Each row becomes one ImageMd5Info; the direct casts expect all three columns to come
            // back as string values.
            foreach (DataReaderItem item in reader)
            {
                infos.Add(new ImageMd5Info
                {
                    ImageToken = (string)item[KuaiShou.ImagesMd5.ImageToken],
                    Md5 = (string)item[KuaiShou.ImagesMd5.MD5],
                    Extension = (string)item[KuaiShou.ImagesMd5.Extension],
                });
            }
            return infos;
        }

        /// <summary>
        /// 保存 md5
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListImageMd5Event(QuaveNor.Auth auth, ImageMd5Info[] infoArray)
        {
            // The other List methods send one Insert with an array of parameter sets. This one
            // builds a separate Insert command per item and hands the whole array to
            // Operation.ExecuteNonQuery.
            List<Command> command = new List<Command>();
            foreach (ImageMd5Info item in infoArray)
            {
                command.Add(KuaiShou.ImagesMd5.Insert(GetImageMd5ParameterInfo(item)));
            }
            // Returns the count that Operation.ExecuteNonQuery reports for the command array; an
            // empty input produces an empty command array.
            return Operation.ExecuteNonQuery(GetAuth(auth), command.ToArray());
        }
        /// <summary>
        /// 图片详细
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetImageMd5ParameterInfo(ImageMd5Info o)
        {
            // Maps an ImageMd5Info onto the three ImagesMd5 columns; the model property is named
            // Md5 while the column is MD5.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.ImagesMd5.ImageToken, o.ImageToken);
            model.Add(KuaiShou.ImagesMd5.MD5, o.Md5);
            model.Add(KuaiShou.ImagesMd5.Extension, o.Extension);
            return model;
        }
        /// <summary>
        /// md5获取详细
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> GetImageMd5DetailEvent(QuaveNor.Auth auth, params object[] ids)
        {
            // One select draws ImageToken, Width and Height from MaterialImage together with MD5
            // and Extension from ImagesMd5, so each row combines both tables; the ids filter
            // applies to the ImagesMd5 token column.
            Command command = KuaiShou.MaterialImage.Select(KuaiShou.MaterialImage.ImageToken, KuaiShou.ImagesMd5.MD5, KuaiShou.ImagesMd5.Extension, KuaiShou.MaterialImage.Width, KuaiShou.MaterialImage.Height);
            // A null or empty ids array adds no filter. Because ids are plain objects, each
            // element is cast to Value before the comparison.
            if (ids != null && ids.Length != 0)
            {
                command.WhereBuilder = KuaiShou.ImagesMd5.ImageToken == ids.Select(p => (Value)p).ToArray();
            }
            // Rows are sorted by MaterialImage.ImageToken, with false passed as the Sort flag.
            command.Sort = new Sort(KuaiShou.MaterialImage.ImageToken, false);
            var reader = command.ExecuteDataReader(GetAuth(auth)).Read();
            // A null reader becomes an empty list, the same as in GetImageMd5ByImageIdEvent.
            if (reader == null)
            {
                return new List<ImageFileInfo>();
            }
            //获取路径
            string baseFolder = GetUserMaterialPath(Prilarix.Common.EPlatform.KuaiShou, EForderType.文件夹);
            // The material folder is looked up once, before the loop, and reused for every row's
            // file path.
            List<ImageFileInfo> infos = new List<ImageFileInfo>();
            foreach (DataReaderItem item in reader)
            {
                // md5 and extension are read into locals because they feed both the info fields
                // and the file name.
                string md5 = (string)item[KuaiShou.ImagesMd5.MD5];
                string extension = (string)item[KuaiShou.ImagesMd5.Extension];
                // Height and Width are unboxed with (int), which requires the reader to return
                // them as Int32. FullFile joins baseFolder with md5, a dot and extension; for
                // example, md5 "a1b2" and extension "png" give "a1b2.png" under baseFolder.
                infos.Add(new ImageFileInfo
                {
                    ImageToken = (string)item[KuaiShou.MaterialImage.ImageToken],
                    Md5 = md5,
                    Extension = extension,
                    Height = (int)item[KuaiShou.MaterialImage.Height],
                    Width = (int)item[KuaiShou.MaterialImage.Width],
                    FullFile = System.IO.Path.Combine(baseFolder, md5 + "." + extension),
                });
            }
            return infos;
        }
        /// <summary>
        /// 列表 page
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListPageEvent(QuaveNor.Auth auth, PageInfo[] infoArray)
        {
            // Each PageInfo becomes one parameter set, and all of them go out in a single
            // MaterialPage Insert whose affected row count is returned.
            List<Parameters> parameterArrays = new List<Parameters>();
            foreach (PageInfo item in infoArray)
            {
                parameterArrays.Add(GetPageParameterInfo(item));
            }
            return KuaiShou.MaterialPage.Insert(parameterArrays.ToArray()).ExecuteNonQuery(GetAuth(auth));
        }
        /// <summary>
        /// 删除 page
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePageEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // Pages are keyed by a long Id; an empty array passes null as the Delete condition
            // instead of an Id match.
            return KuaiShou.MaterialPage.Delete(datas.Length == 0 ? null : KuaiShou.MaterialPage.Id == datas).ExecuteNonQuery(GetAuth(auth));
        }

        /// <summary>
        /// 页面
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetPageParameterInfo(PageInfo o)
        {
            // Maps a PageInfo onto MaterialPage columns, including the Id key that DeletePageEvent
            // matches on.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialPage.Id, o.Id);
            model.Add(KuaiShou.MaterialPage.Name, o.Name);
            // Comps is added with false as the third argument, the same form used for other list
            // and object fields such as PageList and KeyFrames.
            model.Add(KuaiShou.MaterialPage.Comps, o.Comps, false);
            model.Add(KuaiShou.MaterialPage.Url, o.Url);
            model.Add(KuaiShou.MaterialPage.BizType, o.BizType);
            model.Add(KuaiShou.MaterialPage.CreateTime, o.CreateTime);
            model.Add(KuaiShou.MaterialPage.UpdateTime, o.UpdateTime);
            return model;
        }
        #region 页面组
        /// <summary>
        /// 列表 page group
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListPageGroupEvent(QuaveNor.Auth auth, PageGroupInfo[] infoArray)
        {
            // Same single-Insert batching as ListPageEvent, against MaterialPageGroup.
            List<Parameters> parameterArrays = new List<Parameters>();
            foreach (PageGroupInfo item in infoArray)
            {
                parameterArrays.Add(GetPageGroupParameterInfo(item));
            }
            return KuaiShou.MaterialPageGroup.Insert(parameterArrays.ToArray()).ExecuteNonQuery(GetAuth(auth));
        }
        /// <summary>
        /// 删除 page group
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePageGroupEvent(QuaveNor.Auth auth, params string[] datas)
        {
            // Page groups are keyed by a string GroupId; with no ids, null is passed as the
            // condition.
            return KuaiShou.MaterialPageGroup.Delete(datas.Length == 0 ? null : KuaiShou.MaterialPageGroup.GroupId == datas).ExecuteNonQuery(GetAuth(auth));
        }

        /// <summary>
        /// 页面组
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetPageGroupParameterInfo(PageGroupInfo o)
        {
            // Maps a PageGroupInfo onto MaterialPageGroup columns.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialPageGroup.GroupId, o.GroupId);
            model.Add(KuaiShou.MaterialPageGroup.GroupName, o.GroupName);
            model.Add(KuaiShou.MaterialPageGroup.Status, o.Status);
            model.Add(KuaiShou.MaterialPageGroup.UpdateTime, o.UpdateTime);
            model.Add(KuaiShou.MaterialPageGroup.GroupSource, o.GroupSource);
            // PageList is added with false as the third argument, like Comps on pages.
            model.Add(KuaiShou.MaterialPageGroup.PageList, o.PageList, false);
            return model;
        }
        #endregion
        #region 定向
        /// <summary>
        /// 列表 定向 - 添加到分组中心
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListTargetEvent(QuaveNor.Auth auth, TargetInfo[] infoArray)
        {
            // Two parallel lists are filled for each item: the template parameters returned by
            // GetTargetParameterInfo, and the GroupTarget parameters it hands back through its out
            // argument.
            List<Parameters> templates = new List<Parameters>();
            List<Parameters> groupTargets = new List<Parameters>();
            foreach (TargetInfo item in infoArray)
            {
                ParameterArray param;
                // GetTargetParameterInfo replaces a null Target, Age or IntelliExtend on the item
                // with a new object, so this call changes the caller's TargetInfo.
                templates.Add(GetTargetParameterInfo(item, out param));
                groupTargets.Add(param);
            }
            // GroupTarget rows go first. Templates are inserted only if that insert reports more
            // than zero rows, and the value returned is the template insert's count, not a sum of
            // both.
            if (KuaiShou.GroupTarget.Insert(groupTargets.ToArray()).ExecuteNonQuery(GetAuth(auth)) > 0)
            {
                return KuaiShou.MaterialTargetTemplate.Insert(templates.ToArray()).ExecuteNonQuery(GetAuth(auth));
            }
            else
            {
                // -1 signals that the GroupTarget insert affected no rows and no template insert
                // ran, which keeps it apart from a 0 count returned by the template insert.
                return -1;
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(QuaveNor.Auth auth, TargetInfo[] infoArray)
        {
            // Each item becomes an UpdateIgnoreNull command on MaterialTargetTemplate, while its
            // GroupTarget parameters are collected for one batched insert.
            List<Command> targets = new List<Command>();
            List<Parameters> groupTargets = new List<Parameters>();
            foreach (TargetInfo item in infoArray)
            {
                ParameterArray md5;
                // The update is filtered on the item's TemplateId cast to Value, so each command
                // targets only that template.
                targets.Add(KuaiShou.MaterialTargetTemplate.UpdateIgnoreNull(GetTargetParameterInfo(item, out md5), KuaiShou.MaterialTargetTemplate.TemplateId == (Value)item.TemplateId));
                // Only non-empty GroupTarget parameter sets are queued for the insert.
                if (md5.Count > 0)
                {
                    groupTargets.Add(md5);
                }
            }
            // When nothing is queued for GroupTarget, isContinue stays true and the template
            // updates still run; when rows are queued, the insert must affect at least one row.
            bool isContinue = true;
            if (groupTargets.Count > 0)
            {
                isContinue = KuaiShou.GroupTarget.Insert(groupTargets.ToArray()).ExecuteNonQuery(GetAuth(auth)) > 0;
            }
            if (isContinue)
            {
                // All update commands go together through Operation.ExecuteNonQuery, and its count
                // is returned.
                return Operation.ExecuteNonQuery(GetAuth(auth), targets.ToArray());
            }
            else
            {
                // -1 means the GroupTarget insert affected no rows and none of the template
                // updates ran.
                return -1;
            }
        }

        /// <summary>
        /// 定向
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetTargetParameterInfo(TargetInfo o, out ParameterArray md5)
        {
            // A null Target is replaced with an empty Target on the caller's object, so the hash
            // and the stored Target below are built from a non-null value.
            if (o.Target == null)
            {
                o.Target = new Target();
            }
            string md5Value = null;
            // The out array collects every GroupTarget column, not only the hash; callers insert
            // it into GroupTarget.
            md5 = new ParameterArray();
            if (o.Target != null)
            {
                // The hash covers the serialized Target before the Age and IntelliExtend defaults
                // below are filled in, so it reflects those members as passed. The same value goes
                // into GroupTarget.TargetMd5 and MaterialTargetTemplate.TargetMd5, and that shared
                // value links a template to its group target row.
                md5Value = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(o.Target));
                md5.Add(KuaiShou.GroupTarget.TargetMd5, md5Value);
                md5.Add(KuaiShou.GroupTarget.DistrictIds, o.Target.DistrictIds, false);
                md5.Add(KuaiShou.GroupTarget.Region, o.Target.Region, false);
                md5.Add(KuaiShou.GroupTarget.UserType, o.Target.UserType);
                // Age is defaulted to an empty Age so Min and Max can be read without a null
                // check; the caller's Target keeps this new object.
                if (o.Target.Age == null)
                {
                    o.Target.Age = new Age();
                }
                md5.Add(KuaiShou.GroupTarget.Age_Min, o.Target.Age.Min);
                md5.Add(KuaiShou.GroupTarget.Age_Max, o.Target.Age.Max);
                md5.Add(KuaiShou.GroupTarget.AgesRange, o.Target.AgesRange);
                md5.Add(KuaiShou.GroupTarget.Gender, o.Target.Gender);
                md5.Add(KuaiShou.GroupTarget.PlatformOs, o.Target.PlatformOs);
                md5.Add(KuaiShou.GroupTarget.AndroidOsv, o.Target.AndroidOsv);
                md5.Add(KuaiShou.GroupTarget.IosOsv, o.Target.IosOsv);
                md5.Add(KuaiShou.GroupTarget.Network, o.Target.Network);
                md5.Add(KuaiShou.GroupTarget.DeviceBrand, o.Target.DeviceBrand);
                md5.Add(KuaiShou.GroupTarget.DevicePrice, o.Target.DevicePrice);
                md5.Add(KuaiShou.GroupTarget.BusinessInterestType, o.Target.BusinessInterestType);
                md5.Add(KuaiShou.GroupTarget.BusinessInterest, o.Target.BusinessInterest, false);
                md5.Add(KuaiShou.GroupTarget.FansStar, o.Target.FansStar, false);
                md5.Add(KuaiShou.GroupTarget.InterestVideo, o.Target.InterestVideo, false);
                md5.Add(KuaiShou.GroupTarget.AppInterest, o.Target.AppInterest, false);
                md5.Add(KuaiShou.GroupTarget.AppInterestIds, o.Target.AppInterestIds, false);
                md5.Add(KuaiShou.GroupTarget.AppIds, o.Target.AppIds, false);
                md5.Add(KuaiShou.GroupTarget.AppNames, o.Target.AppNames, false);
                md5.Add(KuaiShou.GroupTarget.FilterConvertedLevel, o.Target.FilterConvertedLevel, false);
                md5.Add(KuaiShou.GroupTarget.Population, o.Target.Population, false);
                md5.Add(KuaiShou.GroupTarget.ExcludePopulation, o.Target.ExcludePopulation, false);
                // IntelliExtend gets the same defaulting before its four flags are copied into
                // separate columns.
                if (o.Target.IntelliExtend == null)
                {
                    o.Target.IntelliExtend = new IntelliExtend();
                }
                md5.Add(KuaiShou.GroupTarget.IntelliExtend_IsOpen, o.Target.IntelliExtend.IsOpen);
                md5.Add(KuaiShou.GroupTarget.IntelliExtend_NoAgeBreak, o.Target.IntelliExtend.NoAgeBreak);
                md5.Add(KuaiShou.GroupTarget.IntelliExtend_NoGenderBreak, o.Target.IntelliExtend.NoGenderBreak);
                md5.Add(KuaiShou.GroupTarget.IntelliExtend_NoAreaBreak, o.Target.IntelliExtend.NoAreaBreak);
                md5.Add(KuaiShou.GroupTarget.PaidAudience, o.Target.PaidAudience, false);
                md5.Add(KuaiShou.GroupTarget.BehaviorInterest, o.Target.BehaviorInterest, false);
                md5.Add(KuaiShou.GroupTarget.Media, o.Target.Media, false);
                md5.Add(KuaiShou.GroupTarget.ExcludeMedia, o.Target.ExcludeMedia, false);
                md5.Add(KuaiShou.GroupTarget.MediaSourceType, o.Target.MediaSourceType);
            }
            // Builds the template row; its TargetMd5 is the same hash written to the GroupTarget
            // parameters.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialTargetTemplate.TargetMd5, md5Value);
            model.Add(KuaiShou.MaterialTargetTemplate.TemplateId, o.TemplateId);
            model.Add(KuaiShou.MaterialTargetTemplate.TemplateName, o.TemplateName);
            model.Add(KuaiShou.MaterialTargetTemplate.CreateTime, o.CreateTime);
            model.Add(KuaiShou.MaterialTargetTemplate.UpdateTime, o.UpdateTime);
            // The whole Target, including any Age and IntelliExtend created above, is stored in
            // one column with false as the third argument.
            model.Add(KuaiShou.MaterialTargetTemplate.Target, o.Target, false);
            model.Add(KuaiShou.MaterialTargetTemplate.UnitCount, o.UnitCount);
            model.Add(KuaiShou.MaterialTargetTemplate.AutoTarget, o.AutoTarget);
            model.Add(KuaiShou.MaterialTargetTemplate.IntentionTarget, o.IntentionTarget);
            return model;
        }


        /// <summary>
        /// 删除定向
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteTargetEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // Deletes templates whose TemplateId matches any given id; with no ids, the condition
            // passed is null. Only MaterialTargetTemplate is touched, not GroupTarget.
            return KuaiShou.MaterialTargetTemplate.Delete(datas.Length == 0 ? null : KuaiShou.MaterialTargetTemplate.TemplateId == datas).ExecuteNonQuery(GetAuth(auth));
        }

        /// <summary>
        /// 删除定向
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteTargetEvent(QuaveNor.Auth auth)
        {
            // This overload takes no ids and runs Delete with no condition on
            // MaterialTargetTemplate.
            return KuaiShou.MaterialTargetTemplate.Delete().ExecuteNonQuery(GetAuth(auth));
        }
        #endregion
        #region 定向标签
        /// <summary>
        /// 列表 定向标签 - 添加到分组中心
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListTargetingTagsEvent(QuaveNor.Auth auth, TargetTagInfo[] infoArray)
        {
            // Same single-Insert batching as the other List methods; only MaterialTargetingTags is
            // written.
            List<Parameters> paras = new List<Parameters>();
            foreach (TargetTagInfo item in infoArray)
            {
                paras.Add(GetTargetTagParameterInfo(item));
            }
            return KuaiShou.MaterialTargetingTags.Insert(paras.ToArray()).ExecuteNonQuery(GetAuth(auth));
        }

        /// <summary>
        /// 返回定向标签
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetTargetTagParameterInfo(TargetTagInfo o)
        {
            // Maps Id, Name and Type onto MaterialTargetingTags.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialTargetingTags.Id, o.Id);
            model.Add(KuaiShou.MaterialTargetingTags.Name, o.Name);
            model.Add(KuaiShou.MaterialTargetingTags.Type, o.Type);
            return model;
        }

        /// <summary>
        /// 删除定向 标签
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteTargetingTagsEvent(QuaveNor.Auth auth)
        {
            // Takes no ids, and Delete is called with no condition on MaterialTargetingTags.
            return KuaiShou.MaterialTargetingTags.Delete().ExecuteNonQuery(GetAuth(auth));
        }
        #endregion
        #region 创意词
        /// <summary>
        /// 列表 创意词
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListCreativeWordEvent(QuaveNor.Auth auth, CreativeWordInfo[] infoArray)
        {
            // Same single-Insert batching, against MaterialCreativeWord.
            List<Parameters> templates = new List<Parameters>();
            foreach (CreativeWordInfo item in infoArray)
            {
                templates.Add(GetCreativeWordParameterInfo(item));
            }
            return KuaiShou.MaterialCreativeWord.Insert(templates.ToArray()).ExecuteNonQuery(GetAuth(auth));
        }

        /// <summary>
        /// 创意词
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetCreativeWordParameterInfo(CreativeWordInfo o, bool isNull = false)
        {
            // isNull is passed straight through as the third Add argument for all three columns;
            // ListCreativeWordEvent leaves it at its default of false.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialCreativeWord.Name, o.Name, isNull);
            model.Add(KuaiShou.MaterialCreativeWord.DefaultWord, o.DefaultWord, isNull);
            model.Add(KuaiShou.MaterialCreativeWord.MaxWordLength, o.MaxWordLength, isNull);
            return model;
        }

        /// <summary>
        /// 删除创意词 
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteCreativeWordEvent(QuaveNor.Auth auth)
        {
            // Delete is called with no condition on MaterialCreativeWord.
            return KuaiShou.MaterialCreativeWord.Delete().ExecuteNonQuery(GetAuth(auth));
        }
        #endregion
        #region 关键帧
        /// <summary>
        /// 列表 关键帧
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListKeyFrame(QuaveNor.Auth auth, KeyFrameInfo[] infoArray)
        {
            // Same single-Insert batching, against MaterialKeyFrame.
            List<Parameters> templates = new List<Parameters>();
            foreach (KeyFrameInfo item in infoArray)
            {
                templates.Add(GetKeyFrameParameterInfo(item));
            }
            return KuaiShou.MaterialKeyFrame.Insert(templates.ToArray()).ExecuteNonQuery(GetAuth(auth));
        }

        /// <summary>
        /// 关键帧
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetKeyFrameParameterInfo(KeyFrameInfo o)
        {
            // Each key frame row is keyed by PhotoId, and KeyFrames is written with false as the
            // third argument.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialKeyFrame.PhotoId, o.PhotoId);
            model.Add(KuaiShou.MaterialKeyFrame.KeyFrames, o.KeyFrames, false);//保存json字符串
            return model;
        }
        #endregion
        #region 转化信息
        /// <summary>
        /// 列表 convInfo
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListConvInfo(QuaveNor.Auth auth, ConvInfo[] infoArray)
        {
            // Same single-Insert batching, against MaterialConvert.
            List<Parameters> templates = new List<Parameters>();
            foreach (ConvInfo item in infoArray)
            {
                templates.Add(GetConvInfoParameterInfo(item));
            }
            return KuaiShou.MaterialConvert.Insert(templates.ToArray()).ExecuteNonQuery(GetAuth(auth));
        }
        /// <summary>
        /// 转化信息
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetConvInfoParameterInfo(ConvInfo o)
        {
            // Copies every ConvInfo field onto its matching MaterialConvert column.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialConvert.ConvertId, o.ConvertId);
            model.Add(KuaiShou.MaterialConvert.ConvertName, o.ConvertName);
            model.Add(KuaiShou.MaterialConvert.Type, o.Type);
            model.Add(KuaiShou.MaterialConvert.Activation, o.Activation);
            model.Add(KuaiShou.MaterialConvert.ConvertTarget, o.ConvertTarget);
            model.Add(KuaiShou.MaterialConvert.ConvertCount, o.ConvertCount);
            model.Add(KuaiShou.MaterialConvert.DeepConversionType, o.DeepConversionType);
            model.Add(KuaiShou.MaterialConvert.DeepConversionCount, o.DeepConversionCount);
            model.Add(KuaiShou.MaterialConvert.UpdateTime, o.UpdateTime);
            model.Add(KuaiShou.MaterialConvert.CreateTime, o.CreateTime);
            model.Add(KuaiShou.MaterialConvert.AppId, o.AppId);
            model.Add(KuaiShou.MaterialConvert.AppName, o.AppName);
            model.Add(KuaiShou.MaterialConvert.ClickUrl, o.ClickUrl);
            return model;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteConvInfoEvent(QuaveNor.Auth auth)
        {
            // Delete is called with no condition on MaterialConvert.
            return KuaiShou.MaterialConvert.Delete().ExecuteNonQuery(GetAuth(auth));
        }
        #endregion
        #region 用户行为兴趣
        /// <summary>
        /// 列表 用户行为兴趣
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListBehavior(QuaveNor.Auth auth, BehaviorInterestItem[] infoArray)
        {
            // The nested interest tree is flattened first, so a single Insert carries every level.
            var parameters = GetBehaviorParameters(infoArray);
            // An empty flattened list returns -1 without running an insert, so empty input is
            // reported differently from an insert that affected 0 rows.
            if (parameters.Length > 0)
            {
                return KuaiShou.MaterialBehavior.Insert(parameters.ToArray()).ExecuteNonQuery(GetAuth(auth));
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// 获取行为数组
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters[] GetBehaviorParameters(BehaviorInterestItem[] o)
        {
            // Flattens the tree depth-first: each item is added before its children, and children
            // are visited in order. For A with children B and C, where B has child D, the order is
            // A, B, D, C.
            List<Parameters> ss = new List<Parameters>();
            foreach (BehaviorInterestItem item in o)
            {
                // ToArray turns the item's ParameterArray into the Parameters entry that the list
                // holds.
                ss.Add(GetBehaviorParameterInfo(item).ToArray());
                // A null or empty Children array ends the recursion on that branch.
                if (item.Children != null && item.Children.Length > 0)
                {
                    ss.AddRange(GetBehaviorParameters(item.Children));
                }
            }
            return ss.ToArray();
        }
        /// <summary>
        /// 用户行为兴趣
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetBehaviorParameterInfo(BehaviorInterestItem o)
        {
            // ParentId is stored on each row, so the flattened rows keep the tree's parent links.
            ParameterArray model = new ParameterArray();
            model.Add(KuaiShou.MaterialBehavior.Id, o.Id);
            model.Add(KuaiShou.MaterialBehavior.Name, o.Name);
            model.Add(KuaiShou.MaterialBehavior.Level, o.Level);
            model.Add(KuaiShou.MaterialBehavior.Des, o.Des);
            model.Add(KuaiShou.MaterialBehavior.Count, o.Count);
            model.Add(KuaiShou.MaterialBehavior.ParentId, o.ParentId);
            return model;
        }

        /// <summary>
        /// 删除用户行为兴趣
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteBehaviorEvent(QuaveNor.Auth auth)
        {
            // Delete is called with no condition on MaterialBehavior.
            return KuaiShou.MaterialBehavior.Delete().ExecuteNonQuery(GetAuth(auth));
        }
        #endregion
    }
}
