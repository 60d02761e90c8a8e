/*
 * Turns Toutiao-side model objects into rows for local database tables and deletes those rows
 * again, covering videos, cloud video analysis results, operation logs, regions, industries,
 * custom audiences, data sources and targeting packages. Each add method walks its input array and
 * has a private builder turn every item into a Parameter[] of column/value pairs. The whole batch
 * then goes to one Insert followed by ExecuteNonQuery, using a database handle that
 * RequestSQLiteHandle obtains from the Auth. Where one item spans several tables, child rows are
 * collected alongside parent rows and the tables are written in a fixed order, each later write
 * running only if the previous one reported more than zero rows. Delete methods first check that
 * the Auth belongs to the TouTiao platform, then build a where clause that matches any of the
 * given keys.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Baidu;
using QuaveNor.Kuaishou;
using QuaveNor.Model;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Baidu = QuaveNor.Baidu;
using QuaveNor.Toutiao.Model;

namespace QuaveNor
{
    /// <summary>提供各种通用方法，通常用来操作缓存数据等。多部分方法基于区域、行业、应用商店</summary>
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 此方法批量添加（多笔入库、同时入库），VideoInfo对象记录（素材-视频）记录到数据库中
        /// </summary>
        /// <param name="infoArray">输入参数(内容数据)</param>
        /// <returns>通常返回-1为未知错误,大于等于0为操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int VideoInfo_AddArrayEvent(Auth auth, QuaveNor.Toutiao.Model.VideoInfo[] infoArray)//AddArray添加数组
        {
            //声明动态数组,泛型“List<>”不需要指定长度
            List<Parameter[]> para2 = new List<Parameter[]>();
            //遍历输入参数
            foreach (QuaveNor.Toutiao.Model.VideoInfo item in infoArray)
            {
                //添加参数数组
                para2.Add(AddundDoneToudiao_Material_Video(item));
            }
            // The builder's rows are passed as one batch, and whatever ExecuteNonQuery reports is
            // returned unchanged, so the -1/≥0 convention in the summary comes from that call; a
            // null infoArray throws at the foreach before any database work.
            return Prilarix.Data.FeedToutiao.Material_Video.Insert(RequestSQLiteHandle(auth), para2.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 批量删除视频信息
        /// </summary>
        /// <param name="ids">patch list of video information to be deleted, can be a collection of ID and URL/批量删除视频信息, 参数可以是ID和URL的集合</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//disable inline内联
        public int VideosInfo_DeleteArrayEvent(Auth auth, params object[] ids)
        {
            // Any platform other than TouTiao returns 0 without touching the database, which a
            // caller cannot tell apart from a delete that matched no rows.
            if (auth.Plat != EPlatform.TouTiao)
                return 0;


            //where Operator
            ParameterBuilder @where = new ParameterBuilder();

            if (ids.Length != 0)
            {
                // The first id's runtime type picks the column for the whole batch: long or int
                // matches Id, string matches MaterialId. Every other id is cast to that same type, so a
                // batch must not mix the two. If the first id is of any other type, no condition
                // is added.
                if (ids[0].GetType() == typeof(long) || ids[0].GetType() == typeof(int))//批量删除视频信息, 按Id删除
                    @where.And(Prilarix.Data.FeedToutiao.Material_Video.Id == ids.Select(p => System.Convert.ToInt64(p)).ToArray());
                else if (ids[0].GetType() == typeof(string))//批量删除视频信息, 按url删除
                    @where.And(Prilarix.Data.FeedToutiao.Material_Video.MaterialId == ids.Select(p => (string)p).ToArray());
            }

            // The || short-circuits: with no ids the companion MD5 delete is skipped, otherwise it
            // runs first with the same ids and true, and only a result of zero or more lets the
            // Material_Video delete proceed; a negative result returns -1 and leaves
            // Material_Video unchanged.
            if (ids.Length == 0 || VideoTtMd5_DeleteArrayEvent(auth, ids, true) >= 0)//按条件删除
                return Prilarix.Data.FeedToutiao.Material_Video.Delete(RequestSQLiteHandle(auth), @where).ExecuteNonQuery();
            else
                return -1;
        }

        /// <summary>
        /// 批量入库，参数入库
        /// </summary>
        /// <param name="videoInfo">视频信息</param>
        /// <param name="andUpdate">判断是否启用更新功能，执行插入入库</param>
        /// <returns>返回Parameter[]数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        Parameter[] AddundDoneToudiao_Material_Video(QuaveNor.Toutiao.Model.VideoInfo videoInfo, bool andUpdate = false)
        {
            // Builds one row of 14 column/value pairs in a fixed order; andUpdate is forwarded
            // unchanged to every Add, and the only caller here relies on its default of false.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedToutiao.Material_Video.Id, videoInfo.Id, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.Size, videoInfo.Size, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.Width, videoInfo.Width, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.Height, videoInfo.Height, andUpdate);
            // Model and column names differ here: VideoUrl fills Url and, two lines down,
            // VideoSignature fills Signature, so renaming either property means editing these
            // lines.
            parameterArray.Add(FeedToutiao.Material_Video.Url, videoInfo.VideoUrl, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.Format, videoInfo.Format, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.Signature, videoInfo.VideoSignature, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.MaterialId, videoInfo.MaterialId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.CreateTime, videoInfo.CreateTime, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.Filename, videoInfo.Filename, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.BitRate, videoInfo.BitRate, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.Source, videoInfo.Source, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.Duration, videoInfo.Duration, andUpdate);
            parameterArray.Add(FeedToutiao.Material_Video.PosterUrl, videoInfo.PosterUrl, andUpdate);
            // ToArray hands the collected pairs back as the Parameter[] that the batch Insert
            // consumes as one row.
            return parameterArray.ToArray();
        }

        #region 视频文件内容分析（云平台），添加到数据库中
        /// <summary>
        /// 批量添加VideoGetInfo（素材-云端视频内容）记录到数据库中
        /// </summary>
        /// <param name="infoArray">输入参数(内容数据)</param>
        /// <returns>通常返回-1为未知错误,大于等于0为操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int VideosInfo_AddArrayEvent(Auth auth, QuaveNor.Toutiao.Model.ToolsVideoGetInfo[] infoArray)//AddArray添加数组
        {
            //声明动态数组,泛型“List<>”不需要指定长度
            List<Parameter[]> para1 = new List<Parameter[]>();
            // para1 gets exactly one parent row per input item, while para2 gets however many
            // child rows that item's list yields, so the two lists usually differ in length; for
            // two items with lists of 3 and 0 entries, para1 holds 2 rows and para2 holds 3.
            List<Parameter[]> para2 = new List<Parameter[]>();
            //遍历输入参数
            foreach (QuaveNor.Toutiao.Model.ToolsVideoGetInfo item in infoArray)
            {
                // TList always assigns a fresh list through this out parameter, empty when the
                // item has no list, so the AddRange below never receives null.
                List<Parameter[]> aParas;
                //添加参数数组
                para1.Add(TList(item, out aParas));

                para2.AddRange(aParas);
            }

            // Starting true lets the parent insert run when no item produced child rows, since the
            // child insert is then skipped.
            bool opResult = true;
            //Material_ToolsVideoList
            if (opResult && para2.Count > 0)
            {
                // Child rows go in before parent rows; if this insert reports zero or fewer
                // affected rows, the parent insert is skipped and the method returns -1.
                opResult = Prilarix.Data.FeedToutiao.Material_ToolsVideoList.Insert(RequestSQLiteHandle(auth), para2.ToArray()).ExecuteNonQuery() > 0;
            }
            //Material_ToolsVideo
            if (opResult)
            {
                // Parent rows are inserted last and their affected-row count alone is the method's
                // result; the child insert's count serves only as a go/no-go check.
                return Prilarix.Data.FeedToutiao.Material_ToolsVideo.Insert(RequestSQLiteHandle(auth), para1.ToArray()).ExecuteNonQuery();
            }
            // Reached only when the child insert ran and reported zero or fewer affected rows;
            // nothing in this method undoes that insert.
            return -1;
        }

        /// <summary>
        /// 批量入库，参数入库
        /// </summary>
        /// <param name="toolsVideoGetInfo">云端视频内容</param>
        /// <param name="childParams">视频列表的参数数组</param>
        /// <param name="andUpdate">判断是否启用更新功能，执行插入入库</param>
        /// <returns>返回Parameter[]数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        Parameter[] TList(QuaveNor.Toutiao.Model.ToolsVideoGetInfo toolsVideoGetInfo, out List<Parameter[]> childParams, bool andUpdate = false)
        {
            // Assigned before the null check so the out parameter is always set, which C# requires
            // and which the caller's AddRange depends on.
            childParams = new List<Parameter[]>();
            if (toolsVideoGetInfo.list != null)
            {
                for (int i = 0; i < toolsVideoGetInfo.list.Count; i++)
                {
                    ParameterArray parameterArray = new ParameterArray();
                    // ArrIndex is the element's position within this item's list, so it restarts
                    // at 0 for every item: a list of three entries yields rows with ArrIndex 0, 1
                    // and 2.
                    parameterArray.Add(FeedToutiao.Material_ToolsVideoList.ArrIndex, i, andUpdate);
                    parameterArray.Add(FeedToutiao.Material_ToolsVideoList.Id, toolsVideoGetInfo.list[i].Id, andUpdate);
                    parameterArray.Add(FeedToutiao.Material_ToolsVideoList.Width, toolsVideoGetInfo.list[i].Width, andUpdate);
                    parameterArray.Add(FeedToutiao.Material_ToolsVideoList.Height, toolsVideoGetInfo.list[i].Height, andUpdate);
                    parameterArray.Add(FeedToutiao.Material_ToolsVideoList.Url, toolsVideoGetInfo.list[i].Url, andUpdate);
                    childParams.Add(parameterArray.ToArray());
                }
            }

            // The parent row holds Status alone; the list contents live only in the child rows
            // built above.
            ParameterArray parameterArray2 = new ParameterArray();
            parameterArray2.Add(FeedToutiao.Material_ToolsVideo.Status, toolsVideoGetInfo.Status, andUpdate);
            return parameterArray2.ToArray();
        }
        #endregion

        #region 批量抓取日志基础数据
        /// <summary>
        /// 批量添加操作日志记录
        /// </summary>
        /// <param name="infoArray">输入获取到的日志信息</param>
        /// <returns>通常返回-1为未知错误,大于等于0为操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int ToolsLogSearchInfo_AddArrayEvent(Auth auth, QuaveNor.Model.Log[] infoArray)//AddArray添加数组
        {
            //声明动态数组,泛型“List<>”不需要指定长度
            List<Parameter[]> para2 = new List<Parameter[]>();
            //遍历输入参数
            foreach (var item in infoArray)
            {
                //添加参数数组
                para2.Add(MItem(item));
            }
            // Every log becomes one row of eight columns and all are inserted in one batch; the
            // affected-row count is returned as is, and an empty array still reaches Insert with
            // no rows.
            return Prilarix.Data.FeedToutiao.Material_ToolsLogSearch.Insert(RequestSQLiteHandle(auth), para2.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 批量入库，参数入库
        /// </summary>
        /// <param name="log">日志信息</param>
        /// <param name="andUpdate">判断是否启用更新功能，执行插入入库</param>
        /// <returns>返回Parameter[]数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        Parameter[] MItem(QuaveNor.Model.Log log, bool andUpdate = false)
        {
            // This MItem and the two overloads below share a name and are told apart only by
            // parameter type, so the compiler picks the builder from the item's static type in
            // each add method's loop.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedToutiao.Material_ToolsLogSearch.ContentTitle, log.ContentTitle, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsLogSearch.ObjectType, log.ObjectType, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsLogSearch.ObjectId, log.ObjectId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsLogSearch.ObjectName, log.ObjectName, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsLogSearch.CreateTime, log.CreateTime, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsLogSearch.ContentLog, log.ContentLog, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsLogSearch.Operator, log.Operator, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsLogSearch.OptIp, log.OptIp, andUpdate);
            return parameterArray.ToArray();
        }

        /// <summary>
        /// 批量添加此应用商店的区域信息
        /// </summary>
        /// <param name="infoArray">输入获取到的区域信息</param>
        /// <returns>通常返回-1为未知错误,大于等于0为操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int ToolsRegionInfo_AddArrayEvent(Auth auth, QuaveNor.Model.ToolsRegionGetItem[] infoArray)//AddArray添加数组
        {
            //声明动态数组,泛型“List<>”不需要指定长度
            List<Parameter[]> para2 = new List<Parameter[]>();
            //遍历输入参数
            foreach (var item in infoArray)
            {
                //添加参数数组
                para2.Add(MItem(item));
            }
            // Each region becomes one row and the whole array is inserted in a single batch; the
            // affected-row count is returned unchanged.
            return Prilarix.Data.FeedToutiao.Material_ToolsRegionList.Insert(RequestSQLiteHandle(auth), para2.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 批量入库，参数入库
        /// </summary>
        /// <param name="toolsRegionGetItem">区域信息</param>
        /// <param name="andUpdate">判断是否启用更新功能，执行插入入库</param>
        /// <returns>返回Parameter[]数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        Parameter[] MItem(QuaveNor.Model.ToolsRegionGetItem toolsRegionGetItem, bool andUpdate = false)
        {
            // The four columns are added in the same order for every region, so all rows in the
            // batch share one column layout.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedToutiao.Material_ToolsRegionList.Id, toolsRegionGetItem.Id, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsRegionList.Name, toolsRegionGetItem.Name, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsRegionList.ParentId, toolsRegionGetItem.ParentId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsRegionList.RegionLevel, toolsRegionGetItem.RegionLevel, andUpdate);
            return parameterArray.ToArray();
        }

        /// <summary>
        /// 批量添加此应用商店的行业
        /// </summary>
        /// <param name="infoArray">输入获取到的行业信息</param>
        /// <returns>通常返回-1为未知错误,大于等于0为操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int ToolsIndustryInfo_AddArrayEvent(Auth auth, QuaveNor.Model.ToolsAdIndustryGetItem[] infoArray)//AddArray添加数组
        {
            //声明动态数组,泛型“List<>”不需要指定长度
            List<Parameter[]> para = new List<Parameter[]>();
            //遍历输入参数
            foreach (var item in infoArray)
            {
                //添加参数数组
                para.Add(MItem(item));
            }
            // Unlike the other add methods, an empty industry array returns -1 without calling
            // Insert, so zero items is reported as a failure here.
            if (para.Count > 0)
            {
                //执行
                return Prilarix.Data.FeedToutiao.Material_ToolsIndustry.Insert(RequestSQLiteHandle(auth), para.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

        /// <summary>
        /// 批量入库，参数入库
        /// </summary>
        /// <param name="toolsAdIndustryGetItem">行业信息</param>
        /// <param name="andUpdate">判断是否启用更新功能，执行插入入库</param>
        /// <returns>返回Parameter[]数组</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        Parameter[] MItem(QuaveNor.Model.ToolsAdIndustryGetItem toolsAdIndustryGetItem, bool andUpdate = false)
        {
            // Each industry row stores its own Id, Name and Level next to the ids and names of its
            // first-, second- and third-level industries, nine columns in all.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.IndustryId, toolsAdIndustryGetItem.IndustryId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.IndustryName, toolsAdIndustryGetItem.IndustryName, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.Level, toolsAdIndustryGetItem.Level, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.FirstIndustryId, toolsAdIndustryGetItem.FirstIndustryId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.FirstIndustryName, toolsAdIndustryGetItem.FirstIndustryName, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.SecondIndustryId, toolsAdIndustryGetItem.SecondIndustryId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.SecondIndustryName, toolsAdIndustryGetItem.SecondIndustryName, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.ThirdIndustryId, toolsAdIndustryGetItem.ThirdIndustryId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_ToolsIndustry.ThirdIndustryName, toolsAdIndustryGetItem.ThirdIndustryName, andUpdate);
            return parameterArray.ToArray();
        }

        #endregion

        #region dmp 以下是 自定义人群管理API 接口封装

        /// <summary>
        /// 创建customAudience(自定义人群)
        /// </summary>
        /// <param name="infoArray">自定义人群数据</param>
        /// <returns>通常返回-1为未知错误,大于等于0为操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int CustomAudienceInfo_AddArrayEvent(Auth auth, QuaveNor.Model.CustomAudience[] infoArray)
        {
            //声明动态数组,泛型「List<>」不需要指定长度
            List<Parameter[]> para = new List<Parameter[]>();
            //遍历输入参数
            foreach (var item in infoArray)
            {
                // pItem maps one custom audience to its 14-column row.
                para.Add(pItem(item));
            }
            // The affected-row count is returned directly; like the other add methods, this one
            // has no platform check, while the audience delete below does.
            return Prilarix.Data.FeedToutiao.Material_CustomAudience.Insert(RequestSQLiteHandle(auth), para.ToArray()).ExecuteNonQuery();
        }
        /// <summary>
        /// 批量入库
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        Parameter[] pItem(QuaveNor.Model.CustomAudience customAudience, bool andUpdate = false)
        {
            // Isdel, Status, PushStatus, DeliveryStatus and ThirdPartyInfo are stored as the model
            // holds them, with no translation in this builder.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedToutiao.Material_CustomAudience.CustomAudienceId, customAudience.CustomAudienceId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.Isdel, customAudience.Isdel, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.DataSourceId, customAudience.DataSourceId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.Name, customAudience.Name, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.Source, customAudience.Source, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.Status, customAudience.Status, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.CoverNum, customAudience.CoverNum, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.UploadNum, customAudience.UploadNum, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.CreateTime, customAudience.CreateTime, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.Tag, customAudience.Tag, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.PushStatus, customAudience.PushStatus, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.DeliveryStatus, customAudience.DeliveryStatus, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.ModifyTime, customAudience.ModifyTime, andUpdate);
            parameterArray.Add(FeedToutiao.Material_CustomAudience.ThirdPartyInfo, customAudience.ThirdPartyInfo, andUpdate);
            return parameterArray.ToArray();
        }

        /// <summary>
        /// 自定义人群批量删除
        /// </summary>
        /// <param name="ids">自定义人群ID集合</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int DmpDataCustomAudience_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Returns 0 for non-TouTiao platforms before building any query.
            if (auth.Plat != EPlatform.TouTiao)
                return 0;


            //where Operator
            ParameterBuilder @where = new ParameterBuilder();

            // ids already holds long values, so Select(p => p) just copies them into the array the
            // == operator takes, matching any row whose CustomAudienceId is in the set; for ids 5
            // and 9 the condition matches rows with 5 or 9.
            if (ids.Length != 0)
            {
                //批量删除人群包, Id删除
                @where.And(Prilarix.Data.FeedToutiao.Material_CustomAudience.CustomAudienceId == ids.Select(p => p).ToArray());
            }

            // With no ids the where builder stays without conditions and is passed to Delete as
            // is.
            return Prilarix.Data.FeedToutiao.Material_CustomAudience.Delete(RequestSQLiteHandle(auth), @where).ExecuteNonQuery();
        }


        /// <summary>
        /// 批量添加DataSource（数据源）记录到数据库中
        /// </summary>
        /// <param name="infoArray">输入参数(内容数据)</param>
        /// <returns>通常返回-1为未知错误,大于等于0为操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int DataSourceInfo_AddArrayEvent(Auth auth, QuaveNor.Model.DmpDataSourceReadItem[] infoArray)
        {
            //声明动态数组,泛型「List<>」不需要指定长度
            List<Parameter[]> para = new List<Parameter[]>();
            //遍历输入参数
            foreach (QuaveNor.Model.DmpDataSourceReadItem item in infoArray)
            {
                // rItem builds the 13-column row for one data source.
                para.Add(rItem(item));
            }
            // Rows go into Material_DataSource in one batch and the affected-row count is
            // returned.
            return Prilarix.Data.FeedToutiao.Material_DataSource.Insert(RequestSQLiteHandle(auth), para.ToArray()).ExecuteNonQuery();
        }
        /// <summary>
        /// 批量入库
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        Parameter[] rItem(QuaveNor.Model.DmpDataSourceReadItem dataSourceReadItem, bool andUpdate = false)
        {
            // DataSourceId is one of these 13 columns and is also the key
            // DataSourceInfo_DeleteArrayEvent matches on.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedToutiao.Material_DataSource.Name, dataSourceReadItem.Name, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.DataSourceId, dataSourceReadItem.DataSourceId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.Description, dataSourceReadItem.Description, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.Status, dataSourceReadItem.Status, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.CoverNum, dataSourceReadItem.CoverNum, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.UploadNum, dataSourceReadItem.UploadNum, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.CreateTime, dataSourceReadItem.CreateTime, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.ModifyTime, dataSourceReadItem.ModifyTime, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.LastestPublishedChangeLogId, dataSourceReadItem.LastestPublishedChangeLogId, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.LastestPublishedTime, dataSourceReadItem.LastestPublishedTime, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.ChangeLogs, dataSourceReadItem.ChangeLogs, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.DefaultAudience, dataSourceReadItem.DefaultAudience, andUpdate);
            parameterArray.Add(FeedToutiao.Material_DataSource.DataSourceType, dataSourceReadItem.DataSourceType, andUpdate);
            return parameterArray.ToArray();
        }

        /// <summary>
        /// 人群包删除
        /// </summary>
        /// <param name="ids">数据源ID集合</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int DataSourceInfo_DeleteArrayEvent(Auth auth, params string[] ids)
        {
            // Only TouTiao auth values reach the database; others return 0.
            if (auth.Plat != EPlatform.TouTiao)
                return 0;


            //where Operator
            ParameterBuilder @where = new ParameterBuilder();

            // String ids are matched against DataSourceId, so the same keys written by rItem
            // select the rows to delete; with no ids the where builder is passed to Delete without
            // conditions.
            if (ids.Length != 0)
            {
                //批量删除人群包, Id删除
                @where.And(Prilarix.Data.FeedToutiao.Material_DataSource.DataSourceId == ids.Select(p => p).ToArray());
            }

            return Prilarix.Data.FeedToutiao.Material_DataSource.Delete(RequestSQLiteHandle(auth), @where).ExecuteNonQuery();
        }

        #endregion

        #region pTarget 定向包管理 以下是 定向API 接口封装

        /// <summary>
        /// 批量添加AudiencePInfo（定向包记录）到数据库中
        /// </summary>
        /// <param name="infoArray">输入参数(定向数据包)</param>
        /// <returns>通常返回-1为未知错误,大于等于0为操作成功</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int AudiencePackageInfo_AddArrayEvent(Auth auth, QuaveNor.Model.AudiencePInfo[] infoArray)
        {
            //声明动态数组,泛型「List<>」不需要指定长度
            List<Parameter[]> para1 = new List<Parameter[]>();
            // para1 gets one TargetingPackage row and para2 one Targeting row per item, while
            // para3 collects every geolocation row pValue emits, so para1 and para2 always grow in
            // step with infoArray.
            List<Parameter[]> para2 = new List<Parameter[]>();
            List<Parameter[]> para3 = new List<Parameter[]>();
            //遍历输入参数
            foreach (QuaveNor.Model.AudiencePInfo item in infoArray)
            {
                // pValue returns the package row, and passes the targeting row and the geolocation
                // rows back through aPara and aParas; the update method below makes the same call
                // with a fifth argument of true.
                Parameter[] aPara; List<Parameter[]> aParas;
                //输入参数，数组添加
                para1.Add(pValue(auth, item, out aPara, out aParas));

                para2.Add(aPara);
                para3.AddRange(aParas);
            }

            // The three inserts run in a fixed order: Material_Targeting, then Plan_Geolocation,
            // then Material_TargetingPackage, and each later insert runs only while every earlier
            // one that ran reported more than zero rows.
            bool opResult = true;
            //Material_Targeting
            if (opResult && para2.Count > 0)
            {
                // para2 has one entry per input item, so this insert runs whenever infoArray is
                // non-empty; with an empty array it is skipped and the package insert still runs
                // with no rows.
                opResult = Prilarix.Data.FeedToutiao.Material_Targeting.Insert(RequestSQLiteHandle(auth), para2.ToArray()).ExecuteNonQuery() > 0;
            }
            //Plan_Geolocation
            if (opResult && para3.Count > 0)
            {
                // Skipped when no item produced geolocation rows, which leaves opResult unchanged.
                opResult = Prilarix.Data.FeedToutiao.Plan_Geolocation.Insert(RequestSQLiteHandle(auth), para3.ToArray()).ExecuteNonQuery() > 0;
            }
            //Material_TargetingPackage
            if (opResult)
            {
                // Only the package insert's row count is returned; counts from the targeting and
                // geolocation inserts are used only as go/no-go checks.
                return Prilarix.Data.FeedToutiao.Material_TargetingPackage.Insert(RequestSQLiteHandle(auth), para1.ToArray()).ExecuteNonQuery();
            }
            // Returned when the targeting or geolocation insert reported zero or fewer rows;
            // nothing in this method undoes an earlier insert.
            return -1;
        }

        /// <summary>
        /// Updates existing targeting packages: for each item pValue, called with true, returns the
        /// package's changed columns, a targeting row and optional geolocation rows; geolocation
        /// and targeting rows are inserted first, then one Update command per package is run as a
        /// batch through Operation.ExecuteNonQuery, matched on TargetingPackageId equal to the
        /// item's AudiencePackageId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int AudiencePackageInfo_UpdateArrayEvent(Auth auth, QuaveNor.Model.AudiencePInfo[] infoArray)
        {
            //声明动态数组,泛型「List<>」不需要指定长度
            List<Parameter[]> para1 = new List<Parameter[]>();
            List<Parameter[]> para2 = new List<Parameter[]>();
            // Updates cannot share one Insert call, so each package gets its own Command,
            // collected here and executed together at the end.
            List<Command> command = new List<Command>();

            //遍历输入参数
            foreach (QuaveNor.Model.AudiencePInfo item in infoArray)
            {
                Parameter[] aPara, aParamUpdate; List<Parameter[]> aParas;
                //输入参数，数组添加
                aPara = pValue(auth, item, out aParamUpdate, out aParas, true);

                // An item whose update row is empty adds no command and changes no package
                // columns, though its targeting and geolocation rows are still collected.
                if (aPara.Length > 0)
                {
                    // The filter ties each command to this item's package id, so an item whose
                    // AudiencePackageId matches no stored package updates nothing.
                    command.Add(Prilarix.Data.FeedToutiao.Material_TargetingPackage.Update(RequestSQLiteHandle(auth), aPara, Prilarix.Data.FeedToutiao.Material_TargetingPackage.TargetingPackageId == item.AudiencePackageId));
                }
                if (aParamUpdate.Length > 0)
                {
                    para1.Add(aParamUpdate);
                }
                // The null check lets pValue leave aParas null for an item; such an item adds no
                // geolocation rows.
                if (aParas != null)
                {
                    para2.AddRange(aParas);
                }
            }

            // The order here is Plan_Geolocation, then Material_Targeting, then the package
            // updates, which reverses the first two steps of the add method.
            bool opResult = true;
            //Plan_Geolocation
            if (opResult && para2.Count > 0)
            {
                opResult = Prilarix.Data.FeedToutiao.Plan_Geolocation.Insert(RequestSQLiteHandle(auth), para2.ToArray()).ExecuteNonQuery() > 0;
            }
            //Material_Targeting
            if (opResult && para1.Count > 0)
            {
                // Each package's targeting parameters are sent as their own insert row.
                opResult = Prilarix.Data.FeedToutiao.Material_Targeting.Insert(RequestSQLiteHandle(auth), para1.ToArray()).ExecuteNonQuery() > 0;
            }
            //Material_TargetingPackage
            if (opResult && command.Count > 0)
            {
                // The commands run as one batch and the method returns the affected-row count that
                // Operation.ExecuteNonQuery reports for them.
                return Prilarix.Data.V3.Operation.ExecuteNonQuery(command.ToArray());//批量执行命令并获取影响行数
            }
            // Also returned when the inserts succeeded but no item produced update columns, since
            // the final step needs at least one command; for example, two items whose update rows
            // are both empty return -1.
            return -1;
        }

        /// <summary>
        /// 用来批量删除定向包,直接删除本地数据库中的数据
        /// </summary>
        /// <param name="auth">通行证</param>
        /// <param name="infoArray">批量删除选中的定向包，此处是定向包ID集合</param>
        /// <returns>返回影响行数0为'今日头条'之外的平台、负值为操作失败、大于等于0为操作成功的行数量</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]//禁用内联
        public int AudiencePackages_DeleteArrayEvent(Auth auth, params long[] infoArray)
        {
            if (auth.Plat != EPlatform.TouTiao)
                return 0;//'非'今日头条''媒体平台'

            //参数变量约束
            ParameterBuilder @where = new ParameterBuilder();

            if (infoArray.Length != 0)//判断是否存在,Length不等于0说明存在
            {
                // Matches rows whose TargetingPackageId is any of the given ids, the same column
                // the update method filters on with AudiencePackageId.
                @where.And(Prilarix.Data.FeedToutiao.Material_TargetingPackage.TargetingPackageId == infoArray.Select(p => p).ToArray());
            }

            // With no ids the where builder has no conditions when passed to Delete.
            return FeedToutiao.Material_TargetingPackage.Delete(RequestSQLiteHandle(auth), @where).ExecuteNonQuery();
        }

        #endregion
    }
}
