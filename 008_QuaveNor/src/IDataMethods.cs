using System;
using System.Collections.Generic;
using QuaveNor.Model;
using Prilarix.Common;
using AppCategoryType = QuaveNor.Feed.Lanmenia.Model.AppCategoryType;
using ConvertMonitorType = QuaveNor.Feed.Lanmenia.Model.ConvertMonitorType;
using CreativeIndustryTree = QuaveNor.Feed.Lanmenia.Model.CreativeIndustryTree;
using ImageFileInfo = QuaveNor.Feed.Lanmenia.Model.ImageFileInfo;
using ImageMd5Info = QuaveNor.Feed.Lanmenia.Model.ImageMd5Info;
using InterestType = QuaveNor.Feed.Lanmenia.Model.InterestType;
using LogoMd5Info = QuaveNor.Feed.Lanmenia.Model.LogoMd5Info;
using McLogo = QuaveNor.Feed.Lanmenia.Model.McLogo;
using McVideo = QuaveNor.Feed.Lanmenia.Model.McVideo;
using SitePage = QuaveNor.Feed.Lanmenia.Model.SitePage;
using TargetingPackageType = QuaveNor.Feed.Lanmenia.Model.TargetingPackageType;
using TreeItem = QuaveNor.Feed.Lanmenia.Model.TreeItem;
using UploadImage = QuaveNor.Feed.Lanmenia.Model.UploadImage;
using VideoFileInfo = QuaveNor.Feed.Lanmenia.Model.VideoFileInfo;
using VideoMd5Info = QuaveNor.Feed.Lanmenia.Model.VideoMd5Info;
using WordPackageType = QuaveNor.Feed.Lanmenia.Model.WordPackageType;
using AudienceInfo = QuaveNor.Feed.Lanmenia.Model.AudienceInfo;
using AndroidApp = QuaveNor.Feed.Lanmenia.Model.AndroidAppInfo;
using IosApp = QuaveNor.Feed.Lanmenia.Model.IosAppInfo;

namespace QuaveNor
{
    /// <summary>
    /// 数据方法
    /// </summary>
    public interface IDataMethods
    {
        #region 站点信息
        /// <summary>
        /// 站点信息 - 添加
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int BribevikSiteInfo_AddEvent(Auth auth, BribevikSiteInfo[] datas); 
       /// <summary>
        /// 站点信息 - 添加
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int BribevikSiteBfInfo_AddEvent(Auth auth, BribevikSiteInfo[] datas);
        #endregion

        #region Account
            #region AccountInfo
            /// <summary>
            /// AccountInfo - 添加
            /// </summary>
            /// <param name="account"></param>
            /// <returns></returns>

            int AccountInfo_AddEvent(Auth auth, AccountInfo account);  
            /// <summary>
            /// Each add overload is picked at compile time by the static type of the second
            /// argument. A bare null literal matches every overload in this group, so the C#
            /// compiler rejects it as ambiguous. Pass a typed variable or a cast instead.
            /// </summary>
            int AccountInfo_AddEvent(Auth auth, AccountTenInfo account);
            /// <summary>
            /// This is the same operation as the lines above, taking AccountHcInfo. Implementers
            /// must give each overload its own body, because the interface does not route one type
            /// to another.
            /// </summary>
            int AccountInfo_AddEvent(Auth auth, AccountHcInfo account);
            /// <summary>
            /// This takes a single AccountBfInfo rather than an array. Callers holding several
            /// accounts call it once per account.
            /// </summary>
            int AccountInfo_AddEvent(Auth auth, AccountBfInfo account);
            /// <summary>
            /// This overload takes AccountTtInfo. If the argument's static type is a base or
            /// interface type, it binds to whichever overload that type matches, not to the runtime
            /// type.
            /// </summary>
            int AccountInfo_AddEvent(Auth auth, AccountTtInfo account);
            /// <summary>
            /// This overload takes AccountKsInfo. Like the others in this group, it returns an int,
            /// and nothing in this contract says what the count or code means.
            /// </summary>
            int AccountInfo_AddEvent(Auth auth, AccountKsInfo account);
            /// <summary>
            /// AccountInfo - 修改
            /// </summary>
            /// <param name="account"></param>
            /// <returns></returns>
            int AccountInfo_UpdateEvent(Auth auth, AccountInfo account);
            /// <summary>
            /// Update overloads mirror the add overloads by parameter type. Overload resolution
            /// uses the static type, so a null literal is ambiguous here too.
            /// </summary>
            int AccountInfo_UpdateEvent(Auth auth, AccountHcInfo account);
            /// <summary>
            /// This is the update for AccountTtInfo. It takes a single object, just as the matching
            /// add does.
            /// </summary>
            int AccountInfo_UpdateEvent(Auth auth, AccountTtInfo account);
            /// <summary>
            /// This is the update for AccountBfInfo. Renaming or removing any one overload breaks
            /// callers bound to that exact parameter type.
            /// </summary>
            int AccountInfo_UpdateEvent(Auth auth, AccountBfInfo account);
            /// <summary>
            /// This is the update for AccountKsInfo. Adding a new account type means adding a
            /// matching overload here and in every implementation.
            /// </summary>
            int AccountInfo_UpdateEvent(Auth auth, AccountKsInfo account);
            #endregion
            #region AccountReport
            /// <summary>
            /// AccountReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            
            int AccountReport_AddArrayEvent(Auth auth, AccountReport[] infoArray);
            /// <summary>
            /// Report batches are passed as arrays. The overload is chosen by the declared element
            /// type, so an array declared as a base element type will not bind here.
            /// </summary>
            int AccountReport_AddArrayEvent(Auth auth, AccountKsReport[] infoArray);
            /// <summary>
            /// This overload takes an AccountTtReport array. The contract does not say how an empty
            /// array or null elements are treated, so callers should not rely on either.
            /// </summary>
            int AccountReport_AddArrayEvent(Auth auth, AccountTtReport[] infoArray);
            /// <summary>
            /// This overload takes an AccountTenReport array. It binds only when the static array
            /// type is AccountTenReport[].
            /// </summary>
            int AccountReport_AddArrayEvent(Auth auth, AccountTenReport[] infoArray);
            /// <summary>
            /// This overload takes an AccountHcReport array and shares the name and return type of
            /// its siblings.
            /// </summary>
            int AccountReport_AddArrayEvent(Auth auth, AccountHcReport[] infoArray);
            /// <summary>
            /// This overload takes an AccountBfReport array. It is the last variant in this group,
            /// and each variant must be implemented separately.
            /// </summary>
            int AccountReport_AddArrayEvent(Auth auth, AccountBfReport[] infoArray);
            #endregion
            #region AccountRegionReport

            /// <summary>
            /// AccountRegionReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int AccountRegionReport_AddArrayEvent(Auth auth, AccountRegionReport[] infoArray);
            #endregion
            #region AccountHourReport

            /// <summary>
            /// AccountHourReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int AccountHourReport_AddArrayEvent(Auth auth, AccountHourReport[] infoArray);
            #endregion
        #endregion

        #region Plan

            #region PlanInfo

            /// <summary>
            /// PlanInfo - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int PlanInfo_AddArrayEvent(Auth auth, PlanInfo[] infoArray);
            /// <summary>
            /// Plan add overloads differ only by array element type. Passing null without a cast
            /// does not compile, because every overload accepts it.
            /// </summary>
            int PlanInfo_AddArrayEvent(Auth auth, PlanTenInfo[] infoArray);
            /// <summary>
            /// This overload takes a PlanHcInfo array, selected at compile time.
            /// </summary>
            int PlanInfo_AddArrayEvent(Auth auth, PlanHcInfo[] infoArray);
            /// <summary>
            /// This overload takes a PlanBfInfo array, selected at compile time.
            /// </summary>
            int PlanInfo_AddArrayEvent(Auth auth, PlanBfInfo[] infoArray);
            /// <summary>
            /// This overload takes a PlanTtInfo array. Another method right below takes the same
            /// parameter type under a different name, so the method name alone decides which one
            /// runs.
            /// </summary>
            int PlanInfo_AddArrayEvent(Auth auth, PlanTtInfo[] infoArray);
            /// <summary>
            /// This method has the same signature as the PlanTtInfo overload above. It can coexist
            /// only because its name differs. If both names were made equal, the interface would no
            /// longer compile.
            /// </summary>
            int PlanInfo_V2_AddArrayEvent(Auth auth, PlanTtInfo[] infoArray);
            /// <summary>
            /// This overload takes a PlanKsInfo array and belongs to the same add group.
            /// </summary>
            int PlanInfo_AddArrayEvent(Auth auth, PlanKsInfo[] infoArray);

            /// <summary>
            /// PlanInfo - 修改
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int PlanInfo_UpdateArrayEvent(Auth auth, PlanInfo[] infoArray);
            /// <summary>
            /// This is the update overload for PlanTtInfo arrays. Its "_V2_" counterpart just below
            /// has the identical parameter list, so callers choose between them by name.
            /// </summary>
            int PlanInfo_UpdateArrayEvent(Auth auth, PlanTtInfo[] infoArray);
            /// <summary>
            /// This is the same parameter types as the line above, kept apart only by the "_V2_" in
            /// its name. This mirrors the add pair.
            /// </summary>
            int PlanInfo_V2_UpdateArrayEvent(Auth auth, PlanTtInfo[] infoArray);
            /// <summary>
            /// This is the update for PlanTenInfo arrays. Update overloads must stay one per
            /// element type to avoid ambiguous signatures.
            /// </summary>
            int PlanInfo_UpdateArrayEvent(Auth auth, PlanTenInfo[] infoArray);
            /// <summary>
            /// This is the update for PlanHcInfo arrays.
            /// </summary>
            int PlanInfo_UpdateArrayEvent(Auth auth, PlanHcInfo[] infoArray);
            /// <summary>
            /// This is the update for PlanBfInfo arrays.
            /// </summary>
            int PlanInfo_UpdateArrayEvent(Auth auth, PlanBfInfo[] infoArray);
            /// <summary>
            /// This is the update for PlanKsInfo arrays.
            /// </summary>
            int PlanInfo_UpdateArrayEvent(Auth auth, PlanKsInfo[] infoArray);
            /// <summary>
            /// PlanInfo - 删除
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            int PlanInfo_DeleteEvent(Auth auth, PlanDelete data);
            
            #endregion

            #region PlanReport

            /// <summary>
            /// PlanReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int PlanReport_AddArrayEvent(Auth auth, PlanReport[] infoArray);
            /// <summary>
            /// This overload adds PlanKsReport rows. Report add overloads resolve by element type,
            /// like the plan info ones.
            /// </summary>
            int PlanReport_AddArrayEvent(Auth auth, PlanKsReport[] infoArray);
            /// <summary>
            /// This overload adds PlanTtReport rows.
            /// </summary>
            int PlanReport_AddArrayEvent(Auth auth, PlanTtReport[] infoArray);
            /// <summary>
            /// This overload adds PlanTenReport rows.
            /// </summary>
            int PlanReport_AddArrayEvent(Auth auth, PlanTenReport[] infoArray);
            /// <summary>
            /// This overload adds PlanHcReport rows.
            /// </summary>
            int PlanReport_AddArrayEvent(Auth auth, PlanHcReport[] infoArray);
            /// <summary>
            /// This overload adds PlanBfReport rows.
            /// </summary>
            int PlanReport_AddArrayEvent(Auth auth, PlanBfReport[] infoArray);
            #endregion
            #region PlanRegionReport

            /// <summary>
            /// PlanRegionReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int PlanRegionReport_AddArrayEvent(Auth auth, PlanRegionReport[] infoArray);
            #endregion
            #region PlanHourReport

            /// <summary>
            /// PlanHourReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int PlanHourReport_AddArrayEvent(Auth auth, PlanHourReport[] infoArray);
            #endregion

            #region Group

            #region GroupInfo

            /// <summary>
            /// GroupInfo - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int GroupInfo_AddArrayEvent(Auth auth, GroupInfo[] infoArray);
            /// <summary>
            /// Group add overloads follow the plan pattern: one name, distinguished by element
            /// type. An untyped null argument is ambiguous.
            /// </summary>
            int GroupInfo_AddArrayEvent(Auth auth, GroupTenInfo[] infoArray);
            /// <summary>
            /// This overload takes a GroupHcInfo array.
            /// </summary>
            int GroupInfo_AddArrayEvent(Auth auth, GroupHcInfo[] infoArray);
            /// <summary>
            /// This overload takes a GroupBfInfo array.
            /// </summary>
            int GroupInfo_AddArrayEvent(Auth auth, GroupBfInfo[] infoArray);
            /// <summary>
            /// This overload takes a GroupTtInfo array. Unlike the plan methods, there is no
            /// separately named "_V2_" variant here.
            /// </summary>
            int GroupInfo_AddArrayEvent(Auth auth, GroupTtInfo[] infoArray);
            /// <summary>
            /// This overload takes a GroupKsInfo array.
            /// </summary>
            int GroupInfo_AddArrayEvent(Auth auth, GroupKsInfo[] infoArray);
            /// <summary>
            /// GroupInfo - 修改
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int GroupInfo_UpdateArrayEvent(Auth auth, GroupInfo[] infoArray);
            /// <summary>
            /// This is the group update for GroupTtInfo. The update group has no GroupTenInfo
            /// overload, so a GroupTenInfo[] argument does not bind to any update method.
            /// </summary>
            int GroupInfo_UpdateArrayEvent(Auth auth, GroupTtInfo[] infoArray);
            /// <summary>
            /// This is the group update for GroupKsInfo.
            /// </summary>
            int GroupInfo_UpdateArrayEvent(Auth auth, GroupKsInfo[] infoArray);
            /// <summary>
            /// This is the group update for GroupHcInfo.
            /// </summary>
            int GroupInfo_UpdateArrayEvent(Auth auth, GroupHcInfo[] infoArray);
            /// <summary>
            /// This is the group update for GroupBfInfo.
            /// </summary>
            int GroupInfo_UpdateArrayEvent(Auth auth, GroupBfInfo[] infoArray);
            /// <summary>
            /// GroupInfo - 删除
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            int GroupInfo_DeleteEvent(Auth auth, GroupDelete data);
            
            #endregion

            #region GroupReport

            /// <summary>
            /// GroupReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int GroupReport_AddArrayEvent(Auth auth, GroupReport[] infoArray);
            /// <summary>
            /// Group report overloads are chosen by array element type. This one takes
            /// GroupKsReport.
            /// </summary>
            int GroupReport_AddArrayEvent(Auth auth, GroupKsReport[] infoArray);
            /// <summary>
            /// This overload takes GroupTtReport.
            /// </summary>
            int GroupReport_AddArrayEvent(Auth auth, GroupTtReport[] infoArray);
            /// <summary>
            /// This overload takes GroupTenReport.
            /// </summary>
            int GroupReport_AddArrayEvent(Auth auth, GroupTenReport[] infoArray);
            /// <summary>
            /// This overload takes GroupHcReport.
            /// </summary>
            int GroupReport_AddArrayEvent(Auth auth, GroupHcReport[] infoArray);
            /// <summary>
            /// This overload takes GroupBfReport.
            /// </summary>
            int GroupReport_AddArrayEvent(Auth auth, GroupBfReport[] infoArray);
            #endregion

            #region GroupRegionReport

            /// <summary>
            /// GroupRegionReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int GroupRegionReport_AddArrayEvent(Auth auth, GroupRegionReport[] infoArray);
            #endregion

            #endregion

            #region Idea

            #region IdeaInfo

            /// <summary>
            /// IdeaInfo - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int IdeaInfo_AddArrayEvent(Auth auth, IdeaInfo[] infoArray);
            /// <summary>
            /// Idea add overloads resolve by element type. Several differently named methods below
            /// share parameter types with these overloads, so the method name decides which one
            /// runs.
            /// </summary>
            int IdeaInfo_AddArrayEvent(Auth auth, IdeaTenInfo[] infoArray);
            /// <summary>
            /// This overload takes an IdeaHcInfo array.
            /// </summary>
            int IdeaInfo_AddArrayEvent(Auth auth, IdeaHcInfo[] infoArray);
            /// <summary>
            /// This overload takes an IdeaBfInfo array.
            /// </summary>
            int IdeaInfo_AddArrayEvent(Auth auth, IdeaBfInfo[] infoArray);
            /// <summary>
            /// This overload takes an IdeaTtInfo array. Plan_IdeaInfo_AddArrayEvent below has the
            /// same signature and differs only by name.
            /// </summary>
            int IdeaInfo_AddArrayEvent(Auth auth, IdeaTtInfo[] infoArray);
            /// <summary>
            /// This method takes ProgramIdeaKsInfo, not IdeaKsInfo, and has its own name. The two
            /// Ks idea kinds never share a method.
            /// </summary>
            int AdvProgramIdeaInfo_AddArrayEvent(Auth auth, ProgramIdeaKsInfo[] infoArray);
            /// <summary>
            /// This overload takes an IdeaKsInfo array, which is distinct from the
            /// ProgramIdeaKsInfo method above.
            /// </summary>
            int IdeaInfo_AddArrayEvent(Auth auth, IdeaKsInfo[] infoArray);
            /// <summary>
            /// This has the same parameter list as the IdeaTtInfo overload above. Calling one in
            /// place of the other compiles without error, so pick by name with care.
            /// </summary>
            int Plan_IdeaInfo_AddArrayEvent(Auth auth, IdeaTtInfo[] infoArray);

            /// <summary>
            /// IdeaInfo - 修改
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaInfo[] infoArray);
            /// <summary>
            /// This is the update counterpart for ProgramIdeaKsInfo, separate from the IdeaKsInfo
            /// update further down.
            /// </summary>
            int AdvProgramIdeaInfo_UpdateArrayEvent(Auth auth, ProgramIdeaKsInfo[] infoArray);
            /// <summary>
            /// This is the update for IdeaTtInfo arrays. It has the same signature as
            /// Plan_IdeaInfo_UpdateArrayEvent just below.
            /// </summary>
            int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaTtInfo[] infoArray);
            /// <summary>
            /// This has the same parameters as the line above and is distinguished only by name,
            /// mirroring the add pair.
            /// </summary>
            int Plan_IdeaInfo_UpdateArrayEvent(Auth auth, IdeaTtInfo[] infoArray);
            /// <summary>
            /// This is the update for IdeaHcInfo arrays.
            /// </summary>
            int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaHcInfo[] infoArray);
            /// <summary>
            /// This is the update for IdeaBfInfo arrays.
            /// </summary>
            int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaBfInfo[] infoArray);
            /// <summary>
            /// This is the update for IdeaKsInfo arrays.
            /// </summary>
            int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaKsInfo[] infoArray);
            /// <summary>
            /// IdeaInfo - 删除
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            int IdeaInfo_DeleteEvent(Auth auth, IdeaDelete data);
            /// <summary>
            /// This takes the same IdeaDelete argument as IdeaInfo_DeleteEvent but is a separate
            /// member. The same object can be passed to either one, so the name determines the
            /// effect.
            /// </summary>
            int AdvProgramIdeaInfo_DeleteArrayEvent(Auth auth, IdeaDelete data);

            #endregion

            #region IdeaReport

            /// <summary>
            /// IdeaReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int IdeaReport_AddArrayEvent(Auth auth, IdeaReport[] infoArray);
            /// <summary>
            /// Idea report overloads are chosen by element type. This one takes IdeaKsReport.
            /// </summary>
            int IdeaReport_AddArrayEvent(Auth auth, IdeaKsReport[] infoArray);
            /// <summary>
            /// This overload takes IdeaTtReport.
            /// </summary>
            int IdeaReport_AddArrayEvent(Auth auth, IdeaTtReport[] infoArray);
            /// <summary>
            /// This overload takes IdeaHcReport.
            /// </summary>
            int IdeaReport_AddArrayEvent(Auth auth, IdeaHcReport[] infoArray);
            /// <summary>
            /// This overload takes IdeaBfReport.
            /// </summary>
            int IdeaReport_AddArrayEvent(Auth auth, IdeaBfReport[] infoArray);
            /// <summary>
            /// This method is separately named and takes AdvIdeaKsReport. It does not overload
            /// IdeaReport_AddArrayEvent.
            /// </summary>
            int AdvIdeaReport_AddArrayEvent(Auth auth, AdvIdeaKsReport[] infoArray);
            #endregion
            
            #endregion

            #region 头条-行业推荐链接
            /// <summary>
            /// 头条-行业推荐链接 - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int IndustryUrlInfo_AddArrayEvent(Auth auth, IndustryUrlInfo[] infoArray);

            /// <summary>
            /// 头条-行业推荐链接 - 修改
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int IndustryUrlInfo_UpdateArrayEvent(Auth auth, IndustryUrlInfo[] infoArray);

            /// <summary>
            /// 头条-行业推荐链接 - 删除
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int IndustryUrlInfo_DeleteArrayEvent(Auth auth, IndustryUrlDelete infoArray);

            #endregion
    
        #endregion

        #region Keyword
            #region KeywordInfo
            /// <summary>
            /// KeywordInfo - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int KeywordInfo_AddArrayEvent(Auth auth, KeywordInfo[] infoArray);

            /// <summary>
            /// KeywordInfo - 修改
            /// </summary>
            /// <param name="account"></param>
            /// <returns></returns>
            int KeywordInfo_UpdateArrayEvent(Auth auth, KeywordInfo[] account);
            /// <summary>
            /// KeywordInfo - 删除
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            int KeywordInfo_DeleteEvent(Auth auth, KeywordDelete data);
            #endregion

            #region KeywordReport

            /// <summary>
            /// KeywordReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int KeywordReport_AddArrayEvent(Auth auth, KeywordReport[] infoArray);
            #endregion

            #region KeywordHourReport

            /// <summary>
            /// KeywordHourReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int KeywordHourReport_AddArrayEvent(Auth auth, KeywordHourReport[] infoArray);
            /// <summary>
            /// KeywordHourReport - 添加(reqType =NEW)
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int KeywordHourReport_AddArrayEventDefault(Auth auth, KeywordHourReport[] infoArray);


            #endregion

            #region SearchwordReport

            /// <summary>
            /// SearchwordReport - 添加
            /// </summary>
            /// <param name="infoArray"></param>
            /// <returns></returns>
            int SearchwordReport_AddArrayEvent(Auth auth, SearchwordReport[] infoArray);
            #endregion
    
        #endregion

        #region Conv

        #region ConvReport

        /// <summary>
        /// ConvReport - 添加
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        int ConvReport_AddArrayEvent(Auth auth, ConvReport[] account);

        /// <summary>
        /// ConvCustomReport - 添加
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        int ConvCustomReport_AddArrayEvent(Auth auth, ConvCustomReport[] data);
        #endregion
        #endregion

        #region Bribevik

        #region BribevikReport
        /// <summary>
        /// This adds BribevikReport rows. It takes an array like the other report adds and returns an
        /// int.
        /// </summary>
        int BribevikReport_AddArrayEvent(Auth auth, BribevikReport[] infoArray);

        #endregion
        #endregion

        #region Hc
        #region OcpcReport
        /// <summary>
        /// OcpcReport - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int OcpcReport_AddArrayEvent(Auth auth, OcpcReport[] infoArray);
        #endregion
        #endregion

        #region ReportIndex
        #region
        /// <summary>
        /// ReportIndex - 添加
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        int ReportIndex_AddEvent(Auth auth, ReportIndex data);
        /// <summary>
        /// ReportIndex - 数据获取
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        Model.ReportIndex ReportIndex_GetEvent(Auth auth, int data);
        #endregion

        #region 数据统计
        #region

        /// <summary>
        /// 账户数据统计
        /// </summary>
        /// <param name="sDate">统计开始时间</param>
        /// <param name="eDate">统计结束时间</param>
        /// <returns></returns>
        int AccountReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
        /// <summary>
        /// 计划数据统计
        /// </summary>
        /// <param name="sDate">统计开始时间</param>
        /// <param name="eDate">统计结束时间</param>
        /// <returns></returns>
        int PlanReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);

        /// <summary>
        /// 单元数据统计
        /// </summary>
        /// <param name="sDate">统计开始时间</param>
        /// <param name="eDate">统计结束时间</param>
        /// <returns></returns>
        int GroupReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);

        /// <summary>
        /// 创意数据统计
        /// </summary>
        /// <param name="sDate">统计开始时间</param>
        /// <param name="eDate">统计结束时间</param>
        /// <returns></returns>
        int IdeaReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
        /// <summary>
        /// 关键词数据统计
        /// </summary>
        /// <param name="sDate">统计开始时间</param>
        /// <param name="eDate">统计结束时间</param>
        /// <returns></returns>
        int KeywordReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);

        /// <summary>
        /// 搜索词数据统计
        /// </summary>
        /// <param name="sDate">统计开始时间</param>
        /// <param name="eDate">统计结束时间</param>
        /// <returns></returns>
        int SearchwordReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);

        /// <summary>
        /// 转化数据统计
        /// </summary>
        /// <param name="sDate">统计开始时间</param>
        /// <param name="eDate">统计结束时间</param>
        /// <returns></returns>
        int ConvReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);
        /// <summary>
        /// 极目云通投放效果统计接口数据
        /// </summary>
        /// <param name="sDate">统计开始时间</param>
        /// <param name="eDate">统计结束时间</param>
        /// <returns></returns>
        int BribevikReport_StatisEvent(Auth auth, DateTime sDate, DateTime eDate);

        /// <summary>
        /// 创意数据统计
        /// </summary>
        /// <param name="startDate">统计开始时间</param>
        /// <param name="endDate">统计结束时间</param>
        /// <returns></returns>
        int IdeaBfReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);

        /// <summary>
        /// 账户 地域投放效果统计 
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        int AccountRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);

        /// <summary>
        /// 计划 地域投放效果统计 
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        int PlanRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);

        /// <summary>
        /// 单元 地域投放效果统计 
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        int GroupRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);
        /// <summary>
        /// 账户分时数据统计
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        int AccountHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);

        /// <summary>
        /// 计划分时数据统计
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        int PlanHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);

        /// <summary>
        /// 关键词分时数据统计
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        int KeywordHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate);

        #endregion
        #endregion
        #region Auth

        #region
        /// <summary>
        /// 重置Feed-token（极端条件删除所有token，重新授权进行使用）
        /// </summary>
        /// <param name="lInfos"></param>
        void ResetAccountToken_Event(params AccountInvalidManager.LoginInfo[] lInfos);
        /// <summary>
        /// 设置账户Token
        /// </summary>
        void SetAccountToken_Event(List<QuaveNor.Ellanix.User.ResAccListResponse> accItems);
        /// <summary>
        /// This returns the LoginInfo for one Auth. It has the same nested type that
        /// ResetAccountToken_Event accepts, so a value obtained here can be passed straight into
        /// that reset.
        /// </summary>
        AccountInvalidManager.LoginInfo GetLoginInfo_Event(Auth auth);
        /// <summary>
        /// 获取账户HTTP认证信息
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        object GetAuthHeader_Event(Auth auth);
        /// <summary>
        /// 获取当前Auth数据
        /// </summary>
        /// <param name="plat">媒体类型</param>
        /// <param name="account">账户Id</param>
        /// <param name="dataType">数据类型</param>
        /// <returns></returns>
        Auth GetAuth_Event(EPlatform plat, long account, EDataType dataType, int tokenType = 0);
        #endregion

        #region
        /// <summary>
        /// 返回用户文件路径
        /// </summary>
        /// <returns></returns>
        string GetUserMaterialPath_Event(EPlatform plat, EForderType fType);
        #endregion

        /// <summary>
        /// UE - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int Audience_AddArrayEvent(Auth auth, AudienceInfo[] infoArray);

        /// <summary>
        /// UE - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int Audience_UpdateArrayEvent(Auth auth, AudienceInfo[] infoArray);

        /// <summary>
        /// 区域 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int Region_AddArrayEvent(Auth auth, TreeItem[] infoArray);

        /// <summary>
        /// 转化类型 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AdConvertType_AddArrayEvent(Auth auth, AdConvertInfo[] infoArray);

        /// <summary>
        /// Android应用 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AndroidApp_AddArrayEvent(Auth auth, AndroidApp[] infoArray);

        /// <summary>
        /// IOS的应用 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int IosApp_AddArrayEvent(Auth auth, IosApp[] infoArray);

        /// <summary>
        /// 应用行业类型 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AppCategory_AddArrayEvent(Auth auth, AppCategoryType[] infoArray);

        /// <summary>
        /// 兴趣探测 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int Interest_AddArrayEvent(Auth auth, InterestType[] infoArray);

        /// <summary>
        /// 三方监测 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ConvertMonitorType_AddArrayEvent(Auth auth, ConvertMonitorType[] infoArray);

        /// <summary>
        /// 创意行业目录 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CreativeIndustryTree_AddArrayEvent(Auth auth, CreativeIndustryTree[] infoArray);

        /// <summary>
        /// 品牌Logo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int McLogo_AddArrayEvent(Auth auth, McLogo[] infoArray);

        /// <summary>
        /// 原创落地页 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int SitePage_AddArrayEvent(Auth auth, SitePage[] infoArray);

        /// <summary>
        /// 原创视频 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int McVideo_AddArrayEvent(Auth auth, McVideo[] infoArray);

        /// <summary>
        /// 定向包MD5 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int TargetingPackageType_AddArrayEvent(Auth auth, TargetingPackageType[] infoArray);

        /// <summary>
        /// Chengshi_ImgMd5 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int UploadImage_AddArrayEvent(Auth auth, UploadImage[] infoArray);

        /// <summary>
        /// 关键词包的特征库 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int WordPackageType_AddArrayEvent(Auth auth, WordPackageType[] infoArray);

        /// <summary>
        /// 区域 - 查看所有
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        TreeItem[] Region_ListEvent(Auth auth);

        /// <summary>
        /// 获取海川计划对应的定向设置
        /// </summary>
        /// <param name="planIds">计划Id</param>
        /// <returns></returns>
        Dictionary<long, List<TargetingHc>> GetHcTargeting_Event(Auth auth, params long[] planIds);
        /// <summary>
        /// 获取海川计划对应的定向设置-追加ID列表
        /// </summary>
        /// <param name="planIds">计划Id</param>
        /// <returns></returns>
        Dictionary<long, List<long>> GetHcTargetingRelation_Event(Auth auth, params long[] planIds);

        /// <summary>
        /// Package - 删除
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        int Package_DeleteEvent(Auth auth, AudienceDelete data);

        /// <summary>
        /// UE - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int Audience_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 转化类型 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int AdConvertType_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// Android应用 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int AndroidApp_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// IOS的应用 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int IosApp_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 应用行业类型 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int AppCategory_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 兴趣探测 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int Interest_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 三方监测 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int ConvertMonitorType_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 创意行业目录 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int CreativeIndustryTree_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 品牌Logo - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int McLogo_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 原创落地页 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int SitePage_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 原创视频 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int McVideo_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 定向包MD5 - 删除
        /// </summary>
        /// <param name="md5s"></param>
        /// <returns></returns>
        int TargetingPackageType_DeleteArrayEvent(Auth auth, params string[] md5s);

        /// <summary>
        /// Chengshi_ImgMd5 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int UploadImage_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 关键词包的特征库 - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int WordPackageType_DeleteArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 海川付费账户-添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int OcpcPaidReport_AddArrayEvent(Auth auth, OcpcPaidHcReport[] infoArray);
        /// <summary>
        /// 海川付费账户-基木魚账号充值-添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int OcpcPayCostReport_AddArrayEvent(Auth auth, OcpcPayCostHcReport[] infoArray);
        #endregion

        #region 百度

        #region Md5 操作

        #region 图片Md5操作

        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageMd5_AddArrayEvent(Auth auth, ImageMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int ImageMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<ImageMd5Info> ImageMd5_ListArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<ImageFileInfo> ImageMd5_DetailListArrayEvent(Auth auth, params object[] ids);

        #endregion

        #region 视频Md5操作

        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoMd5_AddArrayEvent(Auth auth, VideoMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int VideoMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<VideoMd5Info> VideoMd5_ListArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<VideoFileInfo> VideoMd5_DetailListArrayEvent(Auth auth, params object[] ids);

        #endregion

        #region 品牌Logo Md5操作

        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int LogoMd5_AddArrayEvent(Auth auth, LogoMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int LogoMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<LogoMd5Info> LogoMd5_ListArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<ImageFileInfo> LogoMd5_DetailListArrayEvent(Auth auth, params object[] ids);

        #endregion

        #endregion

        #region Feed-创意操作

        #region 创意属性
        
        #region  推荐创意-CrowdFeedInfo

        /// <summary>
        /// CrowdFeedInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CrowdFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.CrowdFeedInfo[] infoArray);
        /// <summary>
        /// AuFeedInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AuFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.BfCrowdInfo[] infoArray);

        /// <summary>
        /// CrowdFeedInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CrowdFeedInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.CrowdFeedInfo[] infoArray);

        /// <summary>
        /// CrowdFeedInfo - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CrowdFeedInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
        #endregion

        #region 程序化创意-AtpFeedInfo
        /// <summary>
        /// AtpFeedInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AtpFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.AtpFeedInfo[] infoArray);

        /// <summary>
        /// AtpFeedInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AtpFeedInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.AtpFeedInfo[] infoArray);

        /// <summary>
        /// AtpFeedInfo - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AtpFeedInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
        #endregion

        #region 多图创意-WtpFeedInfo
        /// <summary>
        /// WtpFeedInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int WtpFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.WtpFeedInfo[] infoArray);

        /// <summary>
        /// WtpFeedInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int WtpFeedInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.WtpFeedInfo[] infoArray);

        /// <summary>
        /// WtpFeedInfo - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int WtpFeedInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
        #endregion

        #region 自定义创意-CustomMPInfo
        /// <summary>
        /// CustomMPInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CustomMPInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.CustomMPInfo[] infoArray);

        /// <summary>
        /// CustomMPInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CustomMPInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.CustomMPInfo[] infoArray);

        /// <summary>
        /// CustomMPInfo - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CustomMPInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
        #endregion

        #region OCPC转化数据上报的创意-OcpcTransFeedInfo
        /// <summary>
        /// OcpcTransFeedInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int OcpcTransFeedInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.OcpcTransFeedInfo[] infoArray);

        /// <summary>
        /// OcpcTransFeedInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int OcpcTransFeedInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.OcpcTransFeedInfo[] infoArray);

        /// <summary>
        /// OcpcTransFeedInfo - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int OcpcTransFeedInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
        #endregion

        #region VideoInfo视频属性
        /// <summary>
        /// VideoInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.VideoInfo[] infoArray);

        /// <summary>
        /// VideoInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.VideoInfo[] infoArray);

        /// <summary>
        /// VideoInfo - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
        #endregion

        #region ImageInfo图片属性
        /// <summary>
        /// ImageInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageInfo_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.ImageInfo[] infoArray);

        /// <summary>
        /// ImageInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageInfo_UpdateArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.ImageInfo[] infoArray);

        /// <summary>
        /// ImageInfo - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageInfo_DeleteArrayEvent(Auth auth, params string[] infoArray);
        #endregion

        #region 创意视频-VideoCoverImage创意视频
        /// <summary>
        /// VideoCoverImage - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoCoverImage_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.VideoCoverImage[] infoArray);

        /// <summary>
        /// VideoCoverImage - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoCoverImage_DeleteArrayEvent(Auth auth, params long[] infoArray);
        #endregion

        #endregion

        #region 程序化创意Md5

        #region 图片Md5操作

        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageBfMd5_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.ImageMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int ImageBfMd5_DeleteArrayEvent(Auth auth, string[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Baidu.Feed.Model.ImageMd5Info> ImageBfMd5_ListArrayEvent(Auth auth, params string[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Baidu.Feed.Model.ImageFileInfo> ImageBfMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids);

        #endregion

        #region 视频Md5操作

        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoBfMd5_AddArrayEvent(Auth auth, QuaveNor.Baidu.Feed.Model.VideoMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int VideoBfMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Baidu.Feed.Model.VideoMd5Info> VideoBfMd5_ListArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Baidu.Feed.Model.VideoFileInfo> VideoBfMd5_DetailListArrayEvent(Auth auth, params object[] ids);

        #endregion

        #endregion


        #endregion

        #endregion

        #region 快手

        #region Md5 操作

        #region 图片Md5操作
        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageKsMd5_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.ImageMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int ImageKsMd5_DeleteArrayEvent(Auth auth, string[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Kuaishou.Model.ImageMd5Info> ImageKsMd5_ListArrayEvent(Auth auth, params string[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Kuaishou.Model.ImageFileInfo> ImageKsMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids);
        #endregion

        #region 视频Md5操作
        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoKsMd5_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.VideoMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int VideoKsMd5_DeleteArrayEvent(Auth auth, string[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Kuaishou.Model.VideoMd5Info> VideoKsMd5_ListArrayEvent(Auth auth, params string[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Kuaishou.Model.VideoFileInfo> VideoKsMd5_DetailListArrayEvent(Auth auth, bool isMd5, params object[] ids);
        #endregion
        #endregion

        #region 图片-创意操作
        /// <summary>
        /// ImageInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.ImageInfo[] infoArray);

        /// <summary>
        /// ImageInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageInfo_UpdateArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.ImageInfo[] infoArray);
        /// <summary>
        /// ImageKsInfo - 删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int ImageKsInfo_DeleteArrayEvent(Auth auth, params string[] datas);
        #endregion

        #region 辅助类型-创意操作
        /// <summary>
        /// ActionBarTextInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ActionBarTextInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.ActionBarTextInfo[] infoArray);

        /// <summary>
        /// ActionBarTextInfo - 删除
        /// </summary>
        /// <returns></returns>
        int ActionBarTextInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region 应用-创意操作
        /// <summary>
        /// AppInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AppInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.AppInfo[] infoArray);

        /// <summary>
        /// AppInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AppInfo_UpdateArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.AppInfo[] infoArray);

        /// <summary>
        /// AppKsInfo - 删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int AppKsInfo_DeleteArrayEvent(Auth auth, params long[] datas);
        #endregion

        #region 创意操作

        #region 深度转化属性
        /// <summary>
        /// DeepConvInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int DeepConvInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.DeepConvInfo[] infoArray);

        /// <summary>
        /// DeepConvInfo - 删除
        /// </summary>
        /// <returns></returns>
        int DeepConvInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region 转化名称属性
        /// <summary>
        /// ConvInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ConvInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.ConvInfo[] infoArray);

        /// <summary>
        /// ConvInfo - 删除
        /// </summary>
        /// <returns></returns>
        int ConvInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region 创意类目属性
        /// <summary>
        /// CreativeCategoryInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CreativeCategoryInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.CreativeCategoryInfo[] infoArray);
        /// <summary>
        /// CreativeCategoryInfo - 删除
        /// </summary>
        /// <returns></returns>
        int CreativeCategoryInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region 文案类目属性
        /// <summary>
        /// CreativeWordInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CreativeWordInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.CreativeWordInfo[] infoArray);
        /// <summary>
        /// CreativeWordInfo - 删除
        /// </summary>
        /// <returns></returns>
        int CreativeWordInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region 关键帧属性
        /// <summary>
        /// KeyFrameInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int KeyFrameInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.KeyFrameInfo[] infoArray);

        /// <summary>
        /// KeyFrameInfo - 删除
        /// </summary>
        /// <returns></returns>
        int KeyFrameInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region 原创落地页
        /// <summary>
        /// PageInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int PageInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.PageInfo[] infoArray);
        /// <summary>
        /// PageInfo - 删除
        /// </summary>
        /// <returns></returns>
        int PageInfo_DeleteArrayEvent(Auth auth);
        #endregion 

        #region 视频属性
        /// <summary>
        /// VideoInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.VideoInfo[] infoArray);

        /// <summary>
        /// VideoInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoInfo_UpdateArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.VideoInfo[] infoArray);

        /// <summary>
        /// VideoKsInfo - 删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int VideoKsInfo_DeleteArrayEvent(Auth auth, params string[] datas);
        #endregion

        #endregion

        #region 白名单属性
        /// <summary>
        /// WhiteListInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int WhiteListInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.WhiteListInfo[] infoArray);
        /// <summary>
        /// WhiteListInfo - 删除
        /// </summary>
        /// <returns></returns>
        int WhiteListInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region Dmp-操作

        /// <summary>
        /// DmpInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int DmpInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.DmpInfo[] infoArray);

        /// <summary>
        /// DmpInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int DmpInfo_UpdateArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.DmpInfo[] infoArray);

        /// <summary>
        /// DmpKsInfo - 删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int DmpKsInfo_DeleteArrayEvent(Auth auth, params long[] datas);
        #endregion

        #region 搜索关键词-操作

        /// <summary>
        /// TargetInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int TargetInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.TargetInfo[] infoArray);

        /// <summary>
        /// TargetInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int TargetInfo_UpdateArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.TargetInfo[] infoArray);

        /// <summary>
        /// TargetKsInfo - 删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int TargetKsInfo_DeleteArrayEvent(Auth auth, params long[] datas);

        /// <summary>
        /// TargetingKsInfo - 删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int TargetingKsInfo_DeleteArrayEvent(Auth auth, params long[] datas);
        #endregion

        #region 定向标签-操作

        /// <summary>
        /// TargetingTagsInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int TargetingTagsInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.TargetTagInfo[] infoArray);
        /// <summary>
        /// TargetingTagsInfo - 删除
        /// </summary>
        /// <returns></returns>
        int TargetingTagsInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region 兴趣行为一级分类-操作

        /// <summary>
        /// BehaviorInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int BehaviorInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.BehaviorInterestItem[] infoArray);
        /// <summary>
        /// 兴趣行为一级分类 - 删除
        /// </summary>
        /// <returns></returns>
        int BehaviorInfo_DeleteArrayEvent(Auth auth);
        #endregion

        #region 兴趣行为-操作

        #region 基础信息

        /// <summary>
        /// InterestInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int InterestInfo_AddArrayEvent(Auth auth, QuaveNor.Kuaishou.Model.BehaviorInterestItem[] infoArray);
        /// <summary>
        /// 兴趣行为 - 删除
        /// </summary>
        /// <returns></returns>
        int InterestInfo_DeleteArrayEvent(Auth auth);

        #endregion
        #endregion

        #endregion

        #endregion

        #region 头条

        #region Md5 操作

        #region 图片Md5操作

        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImageTtMd5_AddArrayEvent(Auth auth, QuaveNor.Toutiao.Model.ImageMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int ImageTtMd5_DeleteArrayEvent(Auth auth, object[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Toutiao.Model.ImageMd5Info> ImageTtMd5_ListArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Toutiao.Model.ImageFileInfo> ImageTtMd5_DetailListArrayEvent(Auth auth, QuaveNor.Toutiao.BrilaViaKeyType sKeyType, params object[] ids);

        #endregion

        #region 视频Md5操作

        /// <summary>
        /// 添加文件的Md5值
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoTtMd5_AddArrayEvent(Auth auth, QuaveNor.Toutiao.Model.VideoMd5Info[] infoArray);

        /// <summary>
        /// 获取删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int VideoTtMd5_DeleteArrayEvent(Auth auth, object[] ids, bool isEqual = true);

        /// <summary>
        /// 根据Md5列表获取Md5轿车
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Toutiao.Model.VideoMd5Info> VideoTtMd5_ListArrayEvent(Auth auth, params long[] ids);

        /// <summary>
        /// 获取Md5文件详情
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        List<QuaveNor.Toutiao.Model.VideoFileInfo> VideoTtMd5_DetailListArrayEvent(Auth auth, QuaveNor.Toutiao.BrilaViaKeyType sKeyType, params object[] ids);

        #endregion

        #endregion

        #region ->创意操作
        /// <summary>
        /// ImagesInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ImagesInfo_AddArrayEvent(Auth auth, QuaveNor.Toutiao.Model.ImageInfo[] infoArray);

        /// <summary>
        /// VideoInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int VideoInfo_AddArrayEvent(Auth auth, QuaveNor.Toutiao.Model.VideoInfo[] infoArray);
        #endregion

        #region ->工具操作

        #region 行业预估

        /// <summary>
        /// ToolsIndustryInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int ToolsIndustryInfo_AddArrayEvent(Auth auth, ToolsAdIndustryGetItem[] infoArray);
        #endregion

        #region 自定义人群-CustomAudienceInfo

        /// <summary>
        /// CustomAudienceInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CustomAudienceInfo_AddArrayEvent(Auth auth, CustomAudience[] infoArray);
        #endregion

        #region 数据源-DataSourceInfo

        /// <summary>
        /// DataSourceInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int DataSourceInfo_AddArrayEvent(Auth auth, DmpDataSourceReadItem[] infoArray);
        #endregion

        #region 人群包-AudiencePackageInfo

        /// <summary>
        /// AudiencePackageInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AudiencePackageInfo_AddArrayEvent(Auth auth, AudiencePInfo[] infoArray);
        
        /// <summary>
        /// AudiencePackageInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AudiencePackageInfo_UpdateArrayEvent(Auth auth, AudiencePInfo[] infoArray);
        #endregion

        #region 创意词工具

        /// <summary>
        /// CreativeWordsInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CreativeWordsInfo_AddArrayEvent(Auth auth, ToolsCreativeWordInfo[] infoArray);

        /// <summary>
        /// CreativeWordsInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CreativeWordsInfo_UpdateArrayEvent(Auth auth, ToolsCreativeWordInfo[] infoArray);

        /// <summary>
        /// CreativeWordsInfo - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int CreativeWordsInfo_DeleteArrayEvent(Auth auth, params long[] infoArray);
        #endregion

        #region 兴趣标签-Taglibs
        /// <summary>
        /// InterestTagsInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int InterestTagsInfo_AddArrayEvent(Auth auth, InterestTagsInfo[] infoArray);

        /// <summary>
        /// InterestTagsInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int InterestTagsInfo_UpdateArrayEvent(Auth auth, InterestTagsInfo[] infoArray);

        /// <summary>
        /// InterestTagsInfo - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int InterestTagsInfo_DeleteArrayEvent(Auth auth, params long[] ids);
        #endregion

        #region 流量包
        /// <summary>
        /// FlowPackageInfo - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int FlowPackageInfo_DeleteArrayEvent(Auth auth, params long[] ids);
        /// <summary>
        /// FlowPackageInfo - 添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        int FlowPackageInfo_AddArrayEvent(Auth auth, FlowPackageInfo[] ids);
        /// <summary>
        /// FlowPackageInfo - 修改
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        int FlowPackageInfo_UpdateArrayEvent(Auth auth, FlowPackageInfo[] ids);
        #endregion

        #region 基础人群-

        /// <summary>
        /// AudiencePackages - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AudiencePackages_DeleteArrayEvent(Auth auth, params long[] infoArray);

        /// <summary>
        /// DmpDataCustomAudience - 删除
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int DmpDataCustomAudience_DeleteArrayEvent(Auth auth, params long[] infoArray);
        /// <summary>
        /// DataSourceInfo - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int DataSourceInfo_DeleteArrayEvent(Auth auth, params string[] ids);
        #endregion

        #region 转化跟踪-AdConvert
        /// <summary>
        /// AdConvertInfo - 添加--创建转化提交数据
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AdConvertInfo_AddArrayEvent(Auth auth, ToolsAdConvertCreateInfo[] infoArray);

        /// <summary>
        /// AdConvertInfo - 修改
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AdConvertInfo_UpdateArrayEvent(Auth auth, ToolsAdConvertCreateInfo[] infoArray);

        /// <summary>
        /// AdConvertInfo - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int AdConvertInfo_DeleteArrayEvent(Auth auth, params long[] ids);
        #endregion

        #region 应用管理-AppManagemen
        /// <summary>
        /// AppManagementInfo - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int AppManagementInfo_AddArrayEvent(Auth auth, AppManagementInfo[] infoArray);

        /// <summary>
        /// AppManagementInfo - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int AppManagementInfo_DeleteArrayEvent(Auth auth, params string[] ids);
        #endregion

        #region 图片--库-
        /// <summary>
        /// ImageInfo - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int ImageInfo_DeleteArrayEvent(Auth auth, params object[] ids);
        #endregion

        #region 视频--库-

        /// <summary>
        /// VideosInfo - 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        int VideosInfo_DeleteArrayEvent(Auth auth, params object[] ids);
        #endregion

        #endregion

        #region ->行业推荐链接操作
        /// <summary>
        /// SiteList-行业推荐链接 - 添加
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        int SiteList_AddArrayEvent(Auth auth, Model.SiteList[] infoArray);
        #endregion

        #endregion

    }
}
