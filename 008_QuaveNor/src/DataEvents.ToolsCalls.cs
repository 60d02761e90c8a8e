/*
 * Exposes report counts, account-token handling, lookups and bulk add, update, delete and list
 * calls. Each call forwards its arguments unchanged to a matching ...Event or ..._Event delegate
 * and returns that delegate's result, so the behaviour comes entirely from whatever subscribes to
 * those delegates. When no handler is attached, a value-returning call falls back to 0 for counts,
 * null for single objects, and a new empty array, list or dictionary for queries. Most
 * array-taking methods return that fallback on a null array before looking at the delegate, so
 * their handlers never see null there. The short type names below alias the Lanmenia feed model,
 * and the Kuaishou variants are written with full names.
 */
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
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

namespace QuaveNor;

public partial class DataEvents
{
    #region IdeaReport_Statis

    /// <summary>
    /// Returns whatever count the attached handler computes for this auth and date span. sDate and
    /// eDate are passed as given, with no check that sDate comes first. With no handler the result
    /// is 0, so a 0 alone cannot tell an empty period from an unsubscribed event.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int IdeaReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        // If several handlers are subscribed to the multicast delegate, they all run in order and
        // only the last one's return value comes back. An exception thrown by a handler propagates
        // straight to the caller.
        return IdeaReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region KeywordReport_Statis

    /// <summary>
    /// NoInlining, which every method here carries, stops the JIT from folding these one-line
    /// bodies into their callers. Each call therefore stays its own frame in stack traces and
    /// profiler output.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int KeywordReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        // Same contract as the idea count: the dates go through untouched and a missing handler
        // gives 0.
        return KeywordReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region SearchwordReport_Statis

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SearchwordReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return SearchwordReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region ConvReport_Statis

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ConvReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        // The conversion count adds no filtering of its own; any date or account scoping happens
        // in the subscriber.
        return ConvReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region BribevikReport_Statis

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int BribevikReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return BribevikReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region IdeaBfReport_Statis

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int IdeaBfReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return IdeaBfReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region AccountRegionReport_Statis

    /// <summary>
    /// The account, plan and group region counts differ only in the delegate they call, and none of
    /// them narrows or converts the dates.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AccountRegionReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return AccountRegionReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region PlanRegionReport_Statis

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int PlanRegionReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return PlanRegionReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region GroupRegionReport_Statis

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GroupRegionReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return GroupRegionReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region AccountHourReport_Statis

    /// <summary>
    /// The three hour-level counts share the same signature and fallback as the region counts. Any
    /// splitting by hour is left to the handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AccountHourReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return AccountHourReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region PlanHourReport_Statis

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int PlanHourReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return PlanHourReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region KeywordHourReport_Statis

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int KeywordHourReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
    {
        return KeywordHourReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
    }

    #endregion
    #region ResetAccountToken

    /// <summary>
    /// Because the parameter is params, calling with no LoginInfo passes an empty array, not null.
    /// An explicit null array is handed on as is, since no guard comes before the call. Nothing
    /// happens when no handler is attached.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ResetAccountToken(params AccountInvalidManager.LoginInfo[] lInfos)
    {
        ResetAccountToken_Event?.Invoke(lInfos);
    }

    #endregion
    #region SetAccountToken

    /// <summary>
    /// The handler receives the caller's own list object, so any change it makes to the list is
    /// visible to the caller afterwards. No null check is made before forwarding.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetAccountToken(List<QuaveNor.Ellanix.User.ResAccListResponse> accItems)
    {
        SetAccountToken_Event?.Invoke(accItems);
    }

    #endregion
    #region GetLoginInfo

    /// <summary>
    /// LoginInfo must be a reference type for this to compile without a fallback. The method
    /// therefore returns null, not a default instance, when no handler is attached, and callers
    /// need to null-check the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AccountInvalidManager.LoginInfo GetLoginInfo(Auth auth)
    {
        return GetLoginInfo_Event?.Invoke(auth);
    }

    #endregion
    #region GetAuthHeader

    /// <summary>
    /// The header comes back typed as object, so its concrete shape is decided by the handler. The
    /// result is null when none is attached.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public object GetAuthHeader(Auth auth)
    {
        return GetAuthHeader_Event?.Invoke(auth);
    }

    #endregion
    #region GetAuth

    /// <summary>
    /// tokenType defaults to 0 and is forwarded even when omitted, so the handler cannot tell an
    /// omitted argument from an explicit 0. A null Auth is returned without a handler, and none of
    /// the methods here check auth before passing it on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Auth GetAuth(EPlatform plat, long account, EDataType dataType, int tokenType = 0)
    {
        return GetAuth_Event?.Invoke(plat, account, dataType, tokenType);
    }

    #endregion
    #region GetUserMaterialPath

    /// <summary>
    /// Returns null, not an empty string, when no handler is attached.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetUserMaterialPath(EPlatform plat, EForderType fType)
    {
        return GetUserMaterialPath_Event?.Invoke(plat, fType);
    }

    #endregion
    #region Audience_UpdateArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Audience_UpdateArray(Auth auth, AudienceInfo[] infoArray)
    {
        // The null guard runs before the delegate check, so a null array returns 0 whether or not
        // a handler is subscribed. A zero-length array is not caught here and reaches the handler.
        if (infoArray == null)
        {
            return 0;
        }
        return Audience_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region Audience_AddArray

    /// <summary>
    /// Add and update take the same AudienceInfo element type and differ only in the delegate they
    /// invoke, so which operation takes place is set by the subscriber.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Audience_AddArray(Auth auth, AudienceInfo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return Audience_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region AdConvertType_AddArray

    /// <summary>
    /// AdConvertInfo is not one of the aliases at the top, so it resolves through the imported
    /// namespaces rather than the Lanmenia model.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AdConvertType_AddArray(Auth auth, AdConvertInfo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return AdConvertType_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region AndroidApp_AddArray

    /// <summary>
    /// AndroidApp here is the alias for the feed model's AndroidAppInfo, just as IosApp below
    /// stands for IosAppInfo.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AndroidApp_AddArray(Auth auth, AndroidApp[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return AndroidApp_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region IosApp_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int IosApp_AddArray(Auth auth, IosApp[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return IosApp_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region AppCategory_AddArray

    /// <summary>
    /// Like every add method in this class, the count returned is whatever the handler reports; the
    /// method does not compare it with infoArray.Length.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AppCategory_AddArray(Auth auth, AppCategoryType[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return AppCategory_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region Interest_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Interest_AddArray(Auth auth, InterestType[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return Interest_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region ConvertMonitorType_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ConvertMonitorType_AddArray(Auth auth, ConvertMonitorType[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return ConvertMonitorType_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region CreativeIndustryTree_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int CreativeIndustryTree_AddArray(Auth auth, CreativeIndustryTree[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return CreativeIndustryTree_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region McLogo_AddArray

    /// <summary>
    /// Logos added through this method use the McLogo type, separate from the LogoMd5Info records
    /// handled further down.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int McLogo_AddArray(Auth auth, McLogo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return McLogo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region SitePage_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SitePage_AddArray(Auth auth, SitePage[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return SitePage_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region McVideo_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int McVideo_AddArray(Auth auth, McVideo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return McVideo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region TargetingPackageType_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int TargetingPackageType_AddArray(Auth auth, TargetingPackageType[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return TargetingPackageType_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region UploadImage_AddArray

    /// <summary>
    /// Image uploads follow the same null-to-0 rule; the array is forwarded without copying, so the
    /// handler works on the caller's elements.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int UploadImage_AddArray(Auth auth, UploadImage[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return UploadImage_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region WordPackageType_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int WordPackageType_AddArray(Auth auth, WordPackageType[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return WordPackageType_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region Region_AddArray

    /// <summary>
    /// Regions are written as TreeItem, the same type Region_List returns, so a listed array can be
    /// passed straight back in.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Region_AddArray(Auth auth, TreeItem[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return Region_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region Region_List

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TreeItem[] Region_List(Auth auth)
    {
        // A fresh zero-length array replaces both a missing handler and a handler that returns
        // null. Callers can therefore enumerate the result or read its Length without a null
        // check.
        return Region_ListEvent?.Invoke(auth) ?? new TreeItem[0];
    }

    #endregion
    #region GetHcTargeting

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Dictionary<long, List<TargetingHc>> GetHcTargeting(Auth auth, params long[] planIds)
    {
        // The result is a new empty dictionary when there is no handler or it returns null.
        // planIds has no null guard here, so it reaches the handler exactly as given, and a call
        // with no ids passes an empty array.
        return GetHcTargeting_Event?.Invoke(auth, planIds) ?? new Dictionary<long, List<TargetingHc>>();
    }

    #endregion
    #region GetHcTargetingRelation

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Dictionary<long, List<long>> GetHcTargetingRelation(Auth auth, params long[] planIds)
    {
        // Same shape as GetHcTargeting, except that each plan id maps to a list of long values
        // instead of TargetingHc objects.
        return GetHcTargetingRelation_Event?.Invoke(auth, planIds) ?? new Dictionary<long, List<long>>();
    }

    #endregion
    #region Package_Delete

    /// <summary>
    /// Unlike the other deletes, this one takes a single AudienceDelete object rather than a list
    /// of ids. A null object returns 0 without calling the handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Package_Delete(Auth auth, AudienceDelete data)
    {
        if (data == null)
        {
            return 0;
        }
        return Package_DeleteEvent?.Invoke(auth, data) ?? 0;
    }

    #endregion
    #region Audience_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Audience_DeleteArray(Auth auth, params long[] ids)
    {
        // Example: Audience_DeleteArray(auth) with no ids builds a zero-length array, which passes
        // this check and is forwarded. Only Audience_DeleteArray(auth, null) binds null to the
        // array and returns 0 early.
        if (ids == null)
        {
            return 0;
        }
        return Audience_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region AdConvertType_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AdConvertType_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return AdConvertType_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region AndroidApp_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AndroidApp_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return AndroidApp_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region IosApp_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int IosApp_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return IosApp_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region AppCategory_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AppCategory_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return AppCategory_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region Interest_DeleteArray

    /// <summary>
    /// The id-based deletes from here through the word-package delete repeat this
    /// guard-then-forward pattern unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Interest_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return Interest_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region ConvertMonitorType_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ConvertMonitorType_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return ConvertMonitorType_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region CreativeIndustryTree_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int CreativeIndustryTree_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return CreativeIndustryTree_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region McLogo_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int McLogo_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return McLogo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region SitePage_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SitePage_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return SitePage_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region McVideo_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int McVideo_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return McVideo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region TargetingPackageType_DeleteArray

    /// <summary>
    /// This delete is keyed by string md5s, whereas TargetingPackageType_AddArray takes full
    /// objects and most other deletes take long ids.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int TargetingPackageType_DeleteArray(Auth auth, params string[] md5s)
    {
        if (md5s == null)
        {
            return 0;
        }
        return TargetingPackageType_DeleteArrayEvent?.Invoke(auth, md5s) ?? 0;
    }

    #endregion
    #region UploadImage_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int UploadImage_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return UploadImage_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region WordPackageType_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int WordPackageType_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return WordPackageType_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region ImageMd5_AddArray

    /// <summary>
    /// The image, video and logo Md5 groups each provide add, delete, list and detail-list calls
    /// with identical guards; only the element types and the delegates differ.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ImageMd5_AddArray(Auth auth, ImageMd5Info[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return ImageMd5_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region ImageMd5_DeleteArray

    /// <summary>
    /// infoArray cannot be params here because the optional isEqual follows it. isEqual defaults to
    /// true and is forwarded unchanged, and its meaning is set by the handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ImageMd5_DeleteArray(Auth auth, long[] infoArray, bool isEqual = true)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return ImageMd5_DeleteArrayEvent?.Invoke(auth, infoArray, isEqual) ?? 0;
    }

    #endregion
    #region ImageMd5_ListArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<ImageMd5Info> ImageMd5_ListArray(Auth auth, params long[] infoArray)
    {
        // Both a null array and a missing or null-returning handler yield a new empty list, so
        // callers never receive null from this method.
        if (infoArray == null)
        {
            return new List<ImageMd5Info>();
        }
        return ImageMd5_ListArrayEvent?.Invoke(auth, infoArray) ?? new List<ImageMd5Info>();
    }

    #endregion
    #region ImageMd5_DetailListArray

    /// <summary>
    /// Keys arrive as params object[], so key types can be mixed. A long[] argument is not
    /// expanded, because arrays of value types are not object[], and it arrives as a single
    /// element. A string[] converts by array covariance and is passed as the array itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<ImageFileInfo> ImageMd5_DetailListArray(Auth auth, params object[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<ImageFileInfo>();
        }
        return ImageMd5_DetailListArrayEvent?.Invoke(auth, infoArray) ?? new List<ImageFileInfo>();
    }

    #endregion
    #region VideoMd5_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int VideoMd5_AddArray(Auth auth, VideoMd5Info[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return VideoMd5_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region VideoMd5_DeleteArray

    /// <summary>
    /// Video deletes share the image form: a non-params long array plus isEqual, which defaults to
    /// true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int VideoMd5_DeleteArray(Auth auth, long[] infoArray, bool isEqual = true)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return VideoMd5_DeleteArrayEvent?.Invoke(auth, infoArray, isEqual) ?? 0;
    }

    #endregion
    #region VideoMd5_ListArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<VideoMd5Info> VideoMd5_ListArray(Auth auth, params long[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<VideoMd5Info>();
        }
        return VideoMd5_ListArrayEvent?.Invoke(auth, infoArray) ?? new List<VideoMd5Info>();
    }

    #endregion
    #region VideoMd5_DetailListArray

    /// <summary>
    /// The same params object[] binding rules as the image detail list apply here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<VideoFileInfo> VideoMd5_DetailListArray(Auth auth, params object[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<VideoFileInfo>();
        }
        return VideoMd5_DetailListArrayEvent?.Invoke(auth, infoArray) ?? new List<VideoFileInfo>();
    }

    #endregion
    #region LogoMd5_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int LogoMd5_AddArray(Auth auth, LogoMd5Info[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return LogoMd5_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region LogoMd5_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int LogoMd5_DeleteArray(Auth auth, long[] infoArray, bool isEqual = true)
    {
        // Returns 0 for a null array before the delegate is consulted, matching the image and
        // video deletes.
        if (infoArray == null)
        {
            return 0;
        }
        return LogoMd5_DeleteArrayEvent?.Invoke(auth, infoArray, isEqual) ?? 0;
    }

    #endregion
    #region LogoMd5_ListArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<LogoMd5Info> LogoMd5_ListArray(Auth auth, params long[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<LogoMd5Info>();
        }
        return LogoMd5_ListArrayEvent?.Invoke(auth, infoArray) ?? new List<LogoMd5Info>();
    }

    #endregion
    #region LogoMd5_DetailListArray

    /// <summary>
    /// Logo details come back as ImageFileInfo, the same type the image detail list uses, not as a
    /// logo-specific type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<ImageFileInfo> LogoMd5_DetailListArray(Auth auth, params object[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<ImageFileInfo>();
        }
        return LogoMd5_DetailListArrayEvent?.Invoke(auth, infoArray) ?? new List<ImageFileInfo>();
    }

    #endregion
    #region OcpcPaidReport_AddArray

    /// <summary>
    /// The paid and pay-cost report writers guard only against a null array; their elements are
    /// passed on unchecked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int OcpcPaidReport_AddArray(Auth auth, OcpcPaidHcReport[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return OcpcPaidReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region OcpcPayCostReport_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int OcpcPayCostReport_AddArray(Auth auth, OcpcPayCostHcReport[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return OcpcPayCostReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region ImageKsMd5_AddArray

    /// <summary>
    /// The Ks variants name the Kuaishou model types in full, because the short names ImageMd5Info
    /// and VideoMd5Info would otherwise resolve to the Lanmenia aliases above.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ImageKsMd5_AddArray(Auth auth, Kuaishou.Model.ImageMd5Info[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return ImageKsMd5_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region ImageKsMd5_DeleteArray

    /// <summary>
    /// The Kuaishou image delete takes string keys rather than the long ids used by the Lanmenia
    /// image delete.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ImageKsMd5_DeleteArray(Auth auth, string[] infoArray, bool isEqual = true)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return ImageKsMd5_DeleteArrayEvent?.Invoke(auth, infoArray, isEqual) ?? 0;
    }

    #endregion
    #region ImageKsMd5_ListArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<Kuaishou.Model.ImageMd5Info> ImageKsMd5_ListArray(Auth auth, params string[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<Kuaishou.Model.ImageMd5Info>();
        }
        return ImageKsMd5_ListArrayEvent?.Invoke(auth, infoArray) ?? new List<Kuaishou.Model.ImageMd5Info>();
    }

    #endregion
    #region ImageKsMd5_DetailListArray

    /// <summary>
    /// isMd5 must come before the params keys and is forwarded as given, so the handler decides how
    /// to read the keys.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<Kuaishou.Model.ImageFileInfo> ImageKsMd5_DetailListArray(Auth auth, bool isMd5, params object[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<Kuaishou.Model.ImageFileInfo>();
        }
        return ImageKsMd5_DetailListArrayEvent?.Invoke(auth, isMd5, infoArray) ?? new List<Kuaishou.Model.ImageFileInfo>();
    }

    #endregion
    #region VideoKsMd5_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int VideoKsMd5_AddArray(Auth auth, Kuaishou.Model.VideoMd5Info[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return VideoKsMd5_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region VideoKsMd5_DeleteArray

    /// <summary>
    /// Mirrors the Kuaishou image delete: string keys, with isEqual defaulting to true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int VideoKsMd5_DeleteArray(Auth auth, string[] infoArray, bool isEqual = true)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return VideoKsMd5_DeleteArrayEvent?.Invoke(auth, infoArray, isEqual) ?? 0;
    }

    #endregion
    #region VideoKsMd5_ListArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<Kuaishou.Model.VideoMd5Info> VideoKsMd5_ListArray(Auth auth, params string[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<Kuaishou.Model.VideoMd5Info>();
        }
        return VideoKsMd5_ListArrayEvent?.Invoke(auth, infoArray) ?? new List<Kuaishou.Model.VideoMd5Info>();
    }

    #endregion
    #region VideoKsMd5_DetailListArray

    /// <summary>
    /// Returns a new empty list on a null key array or an absent handler, so the result is never
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<Kuaishou.Model.VideoFileInfo> VideoKsMd5_DetailListArray(Auth auth, bool isMd5, params object[] infoArray)
    {
        if (infoArray == null)
        {
            return new List<Kuaishou.Model.VideoFileInfo>();
        }
        return VideoKsMd5_DetailListArrayEvent?.Invoke(auth, isMd5, infoArray) ?? new List<Kuaishou.Model.VideoFileInfo>();
    }

    #endregion
    #region AudiencePackages_DeleteArray

    /// <summary>
    /// This is a separate delegate from Package_Delete, and it takes plain ids rather than an
    /// AudienceDelete object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AudiencePackages_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        return AudiencePackages_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion
    #region CreativeWordsInfo_UpdateArray

    /// <summary>
    /// Updates take ToolsCreativeWordInfo elements, while the matching delete below takes only
    /// their long ids.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int CreativeWordsInfo_UpdateArray(Auth auth, ToolsCreativeWordInfo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return CreativeWordsInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region CreativeWordsInfo_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int CreativeWordsInfo_DeleteArray(Auth auth, params long[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return CreativeWordsInfo_DeleteArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region AudiencePackageInfo_UpdateArray

    /// <summary>
    /// Update and add for audience packages share the AudiencePInfo element type, and the delegate
    /// alone decides which operation runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AudiencePackageInfo_UpdateArray(Auth auth, AudiencePInfo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return AudiencePackageInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region AudiencePackageInfo_AddArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AudiencePackageInfo_AddArray(Auth auth, AudiencePInfo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return AudiencePackageInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region InterestTagsInfo_AddArray

    /// <summary>
    /// Add, update and delete for interest tags follow the same null-to-0 rule. Add and update
    /// share one element type, while delete works by id.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InterestTagsInfo_AddArray(Auth auth, InterestTagsInfo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return InterestTagsInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region InterestTagsInfo_UpdateArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InterestTagsInfo_UpdateArray(Auth auth, InterestTagsInfo[] infoArray)
    {
        if (infoArray == null)
        {
            return 0;
        }
        return InterestTagsInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
    }

    #endregion
    #region InterestTagsInfo_DeleteArray

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InterestTagsInfo_DeleteArray(Auth auth, params long[] ids)
    {
        if (ids == null)
        {
            return 0;
        }
        // A missing handler gives 0 here as well, so a caller cannot tell from the result alone
        // whether any tags were deleted or whether no subscriber was attached.
        return InterestTagsInfo_DeleteArrayEvent?.Invoke(auth, ids) ?? 0;
    }

    #endregion

}
