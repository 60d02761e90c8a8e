/*
 * Writes, removes and reads HuiChuan material records: site pages, videos, targeting packages,
 * uploaded images, and the image and video MD5 tables. Each add method turns every input object
 * into one parameter row through a private converter, then runs a single batch insert. Each delete
 * method returns 0 for platforms other than HuiChuan and narrows by id only when ids are given.
 * Video and image deletes first clear the matching MD5 rows. Targeting packages are keyed by an
 * MD5 of their content, which is written to both the targeting and the package table.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Lanmenia;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using ImageFileInfo = QuaveNor.Feed.Lanmenia.Model.ImageFileInfo;
using ImageMd5Info = QuaveNor.Feed.Lanmenia.Model.ImageMd5Info;
using EObjectiveType = QuaveNor.Feed.Lanmenia.EObjectiveType;
using EOptTarget = QuaveNor.Feed.Lanmenia.EOptTarget;
using McVideo = QuaveNor.Feed.Lanmenia.Model.McVideo;
using SitePage = QuaveNor.Feed.Lanmenia.Model.SitePage;
using TargetingPackageType = QuaveNor.Feed.Lanmenia.Model.TargetingPackageType;
using UploadImage = QuaveNor.Feed.Lanmenia.Model.UploadImage;
using VideoMd5Info = QuaveNor.Feed.Lanmenia.Model.VideoMd5Info;

using DataRow = Prilarix.Data.V3.DataReaderItem;
namespace QuaveNor
{
  public partial class DataMethods : IDataMethods
  {
    #region 站点
    /// <summary>
    /// 添加站点
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="infoArray"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SitePage_AddArrayEvent(Auth auth, SitePage[] infoArray)
    {
      // One parameter row is built per site page, in input order, and all rows go to the database
      // in a single insert call.
      List<Parameter[]> pArr = new List<Parameter[]>();
      foreach (var info in infoArray)
      {
        pArr.Add(SitePageToParameterArray(info));
      }
      // The returned value is whatever the insert's ExecuteNonQuery reports; no platform check is
      // made here, unlike the delete methods.
      return FeedHuiChuan.Material_SitePage.Insert(GetDataHelper(auth), pArr.ToArray()).ExecuteNonQuery();
    }

    /// <summary>
    /// Maps one site page onto the table's columns; the object's PublicUrl is written to the
    /// PublicLink column.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Parameter[] SitePageToParameterArray(SitePage a)
    {
      ParameterArray paras = new ParameterArray();
      paras.Add(FeedHuiChuan.Material_SitePage.Id, a.Id);
      paras.Add(FeedHuiChuan.Material_SitePage.Name, a.Name);
      paras.Add(FeedHuiChuan.Material_SitePage.PublicLink, a.PublicUrl);
      paras.Add(FeedHuiChuan.Material_SitePage.Snapshot, a.Snapshot);
      paras.Add(FeedHuiChuan.Material_SitePage.IndustryDesc, a.IndustryDesc);
      return paras.ToArray();
    }

    /// <summary>
    /// 删除站点
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="ids"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SitePage_DeleteArrayEvent(Auth auth, params long[] ids)
    {
      // Any platform other than HuiChuan returns 0 without touching the database.
      if (auth.Plat != EPlatform.HuiChuan)
      {
        return 0;
      }
      // When ids is empty, no condition is added, so the delete is not narrowed by id.
      ParameterBuilder where = new ParameterBuilder();
      if (ids.Length > 0)
      {
        where.And(FeedHuiChuan.Material_SitePage.Id == ids.Select(m => new Value(m)).ToArray());
      }
      // Returns the number reported by ExecuteNonQuery for the delete.
      return FeedHuiChuan.Material_SitePage.Delete(GetDataHelper(auth), where).ExecuteNonQuery();
    }
    #endregion

    #region 推广视频
    /// <summary>
    /// 添加视频
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="infoArray"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int McVideo_AddArrayEvent(Auth auth, McVideo[] infoArray)
    {
      // One parameter row is built per video before the insert mode is chosen.
      List<Parameter[]> pArr = new List<Parameter[]>();
      foreach (var info in infoArray)
      {
        pArr.Add(McVideoToParameterArray(info));
      }
      // The auth's DataType picks the insert mode. InsertIgnore uses the ignore-style insert; any
      // other value uses a plain insert.
      if (auth.DataType == EDataType.InsertIgnore)
      {
        return FeedHuiChuan.Material_McVideo.InsertIgnore(GetDataHelper(auth), pArr.ToArray()).ExecuteNonQuery();
      }
      return FeedHuiChuan.Material_McVideo.Insert(GetDataHelper(auth), pArr.ToArray()).ExecuteNonQuery();
    }

    /// <summary>
    /// Maps one video onto the table's columns, including HcVideoId, which is the key the video
    /// delete filters on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Parameter[] McVideoToParameterArray(McVideo a)
    {
      ParameterArray paras = new ParameterArray();
      paras.Add(FeedHuiChuan.Material_McVideo.HcVideoId, a.HcVideoId);
      paras.Add(FeedHuiChuan.Material_McVideo.VideoName, a.VideoName);
      paras.Add(FeedHuiChuan.Material_McVideo.VideoUrl, a.VideoUrl);
      paras.Add(FeedHuiChuan.Material_McVideo.Duration, a.Duration);
      paras.Add(FeedHuiChuan.Material_McVideo.AuditState, a.AuditState);
      paras.Add(FeedHuiChuan.Material_McVideo.VideoFormat, a.VideoFromat);
      paras.Add(FeedHuiChuan.Material_McVideo.Width, a.Width);
      paras.Add(FeedHuiChuan.Material_McVideo.Height, a.Height);
      return paras.ToArray();
    }

    /// <summary>
    /// 删除视频
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="ids"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int McVideo_DeleteArrayEvent(Auth auth, params long[] ids)
    {
      if (auth.Plat != EPlatform.HuiChuan)
      {
        return 0;
      }
      ParameterBuilder where = new ParameterBuilder();
      if (ids.Length > 0)
      {
        where.And(FeedHuiChuan.Material_McVideo.HcVideoId == ids.Select(m => new Value(m)).ToArray());
      }
      // With ids given, the video MD5 rows for the same ids are deleted first. If that call
      // returns a negative number, the video rows are left alone. With no ids, the MD5 delete is
      // skipped and only the video table is touched.
      if (ids.Length == 0 || VideoMd5_DeleteArrayEvent(auth, ids) >= 0)
      {
        return FeedHuiChuan.Material_McVideo.Delete(GetDataHelper(auth), where).ExecuteNonQuery();
      }
      // -1 signals that the MD5 delete reported failure and the video delete did not run.
      return -1;
    }
    #endregion

    #region 推广定向
    /// <summary>
    /// 添加定向
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="infoArray"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int TargetingPackageType_AddArrayEvent(Auth auth, TargetingPackageType[] infoArray)
    {
      // pArr and pArrTarget stay in step: entry n of each comes from the same input package, and
      // both carry the same content MD5.
      List<Parameter[]> pArr = new List<Parameter[]>();
      List<Parameter[]> pArrTarget = new List<Parameter[]>();
      foreach (var info in infoArray)
      {
        // The converter fills pTarget through its out parameter and returns the package row, so
        // both lists get one entry per input.
        pArr.Add(TargetingPackageTypeToParameterArray(info, out Parameter[] pTarget));
        pArrTarget.Add(pTarget);
      }
      // Targeting content rows are inserted before the package rows. If that insert reports no
      // affected rows, the packages are not inserted and -1 is returned.
      if (FeedHuiChuan.Material_Targeting.Insert(GetDataHelper(auth), pArrTarget.ToArray()).ExecuteNonQuery() > 0)
      {
        return FeedHuiChuan.Material_TargetingPackage.Insert(GetDataHelper(auth), pArr.ToArray()).ExecuteNonQuery();
      }
      return -1;
    }

    /// <summary>
    /// Builds two rows from one package: the targeting content row, returned through pTarget, and
    /// the package row, returned directly. Both are linked by the MD5 of the serialized content.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Parameter[] TargetingPackageTypeToParameterArray(TargetingPackageType a, out Parameter[] pTarget)
    {
      // These two assignments write into the caller's Content object and must run before hashing,
      // so the objective type and optimization target are part of the MD5. A null source value
      // leaves the content field null.
      a.Content.ObjectiveType = a.ObjectiveType.HasValue ? (EObjectiveType)a.ObjectiveType.Value : default(EObjectiveType?);
      a.Content.OptTarget = a.OptTarget.HasValue ? (EOptTarget)a.OptTarget.Value : default(EOptTarget?);
      // The MD5 is taken over the JSON of the whole Content object. Packages whose content
      // serializes identically therefore share one key.
      string md5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(a.Content, ""));
      ParameterArray pTar = new ParameterArray();
      // The same md5 value is written here and into the package row below, which is how the two
      // tables are joined by key.
      pTar.Add(FeedHuiChuan.Material_Targeting.TargetMd5, md5);
      pTar.Add(FeedHuiChuan.Material_Targeting.Audiences, a.Content.Audiences);
      pTar.Add(FeedHuiChuan.Material_Targeting.ObjectiveType, a.Content.ObjectiveType);
      pTar.Add(FeedHuiChuan.Material_Targeting.OptTarget, a.Content.OptTarget);
      pTar.Add(FeedHuiChuan.Material_Targeting.AudienceTargeting, a.Content.AudienceTargeting);
      pTar.Add(FeedHuiChuan.Material_Targeting.AudiencesCount, a.Content.AudiencesCount);
      pTar.Add(FeedHuiChuan.Material_Targeting.AudiencesExceptCount, a.Content.AudiencesExceptCount);
      pTar.Add(FeedHuiChuan.Material_Targeting.AllRegion, a.Content.AllRegion);
      pTar.Add(FeedHuiChuan.Material_Targeting.RegionPeople, a.Content.RegionPeople);
      pTar.Add(FeedHuiChuan.Material_Targeting.Region, a.Content.Region);
      pTar.Add(FeedHuiChuan.Material_Targeting.Gender, a.Content.Gender);
      pTar.Add(FeedHuiChuan.Material_Targeting.Age, a.Content.Age);
      pTar.Add(FeedHuiChuan.Material_Targeting.Interest, a.Content.Interest);
      pTar.Add(FeedHuiChuan.Material_Targeting.Word, a.Content.Word);
      pTar.Add(FeedHuiChuan.Material_Targeting.Url, a.Content.Url);
      pTar.Add(FeedHuiChuan.Material_Targeting.App, a.Content.App);
      pTar.Add(FeedHuiChuan.Material_Targeting.Appcategory, a.Content.Appcategory);
      pTar.Add(FeedHuiChuan.Material_Targeting.NetworkEnv, a.Content.NetworkEnv);
      pTar.Add(FeedHuiChuan.Material_Targeting.IntelliTargeting, a.Content.IntelliTargeting);
      pTar.Add(FeedHuiChuan.Material_Targeting.Platform, a.Content.Platform);
      pTar.Add(FeedHuiChuan.Material_Targeting.ConvertFilter, a.Content.ConvertFilter);
      pTar.Add(FeedHuiChuan.Material_Targeting.AutoExpand, a.Content.AutoExpand);
      // The content row is handed out before the package row is built; the caller collects it into
      // the targeting insert.
      pTarget = pTar.ToArray();

      ParameterArray paras = new ParameterArray();
      // The package table stores only the content key plus the package's own id, name, group name,
      // coverage size and campaign count.
      paras.Add(FeedHuiChuan.Material_TargetingPackage.TargetMd5, md5);
      paras.Add(FeedHuiChuan.Material_TargetingPackage.PackageId, a.Id);
      paras.Add(FeedHuiChuan.Material_TargetingPackage.Name, a.Name);
      paras.Add(FeedHuiChuan.Material_TargetingPackage.TargetingGroupName, a.TargetingGroupName);
      paras.Add(FeedHuiChuan.Material_TargetingPackage.CoverageSize, a.CoverageSize);
      paras.Add(FeedHuiChuan.Material_TargetingPackage.CampaignNum, a.CampaignNum);

      return paras.ToArray();
    }

    /// <summary>
    /// 删除定向
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="md5s"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int TargetingPackageType_DeleteArrayEvent(Auth auth, params string[] md5s)
    {
      if (auth.Plat != EPlatform.HuiChuan)
      {
        return 0;
      }
      // The key list filters the targeting content table first, then the package table, with the
      // same MD5 values.
      ParameterBuilder where = new ParameterBuilder();
      if (md5s.Length > 0)
      {
        where.And(FeedHuiChuan.Material_Targeting.TargetMd5 == md5s.Select(m => new Value(m)).ToArray());
      }
      // Content rows are deleted first; the package delete runs only if this reports a
      // non-negative count, otherwise -1 is returned.
      if (FeedHuiChuan.Material_Targeting.Delete(GetDataHelper(auth), where).ExecuteNonQuery() >= 0)
      {
        where = new ParameterBuilder();
        // A fresh builder is needed because the package table uses its own TargetMd5 column; with
        // no MD5s given, neither delete is narrowed.
        if (md5s.Length > 0)
        {
          where.And(FeedHuiChuan.Material_TargetingPackage.TargetMd5 == md5s.Select(m => new Value(m)).ToArray());
        }
        return FeedHuiChuan.Material_TargetingPackage.Delete(GetDataHelper(auth), where).ExecuteNonQuery();
      }
      return -1;
    }
    #endregion

    #region 图片
    /// <summary>
    /// 添加图片
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="infoArray"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int UploadImage_AddArrayEvent(Auth auth, UploadImage[] infoArray)
    {
      // One row per image is built and inserted in one batch, with no platform check.
      List<Parameter[]> pArr = new List<Parameter[]>();
      foreach (var info in infoArray)
      {
        pArr.Add(UploadImageToParameterArray(info));
      }
      return FeedHuiChuan.Material_UploadImage.Insert(GetDataHelper(auth), pArr.ToArray()).ExecuteNonQuery();
    }

    /// <summary>
    /// Maps one uploaded image's id, source URL, name, dimensions, size and HuiChuan URL onto the
    /// table's columns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Parameter[] UploadImageToParameterArray(UploadImage a)
    {
      ParameterArray paras = new ParameterArray();
      paras.Add(FeedHuiChuan.Material_UploadImage.Id, a.Id);
      paras.Add(FeedHuiChuan.Material_UploadImage.SrcImageUrl, a.SrcImageUrl);
      paras.Add(FeedHuiChuan.Material_UploadImage.Name, a.Name);
      paras.Add(FeedHuiChuan.Material_UploadImage.Width, a.Width);
      paras.Add(FeedHuiChuan.Material_UploadImage.Height, a.Height);
      paras.Add(FeedHuiChuan.Material_UploadImage.Size, a.Size);
      paras.Add(FeedHuiChuan.Material_UploadImage.HcImageUrl, a.HcImageUrl);
      return paras.ToArray();
    }

    /// <summary>
    /// 删除图片
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="ids"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int UploadImage_DeleteArrayEvent(Auth auth, params long[] ids)
    {
      if (auth.Plat != EPlatform.HuiChuan)
      {
        return 0;
      }
      ParameterBuilder where = new ParameterBuilder();
      if (ids.Length > 0)
      {
        where.And(FeedHuiChuan.Material_UploadImage.Id == ids.Select(m => new Value(m)).ToArray());
      }
      // With ids given, the image MD5 rows with the same ids are deleted first (exact-match mode).
      // A negative result skips the image delete and returns -1. With no ids, only the image table
      // delete runs.
      if (ids.Length == 0 || ImageMd5_DeleteArrayEvent(auth, ids) >= 0)
      {
        return FeedHuiChuan.Material_UploadImage.Delete(GetDataHelper(auth), where).ExecuteNonQuery();
      }
      return -1;
    }

    #region 图片Md5
    /// <summary>
    /// 添加
    /// </summary>
    /// <param name="infoArray"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ImageMd5_AddArrayEvent(Auth auth, ImageMd5Info[] infoArray)
    {
      // Each MD5 record becomes one row of id, MD5 and extension, inserted as one batch.
      List<Parameter[]> pArr = new List<Parameter[]>();
      foreach (var info in infoArray)
      {
        pArr.Add(ImageMd5ToParameterArray(info));
      }
      return FeedHuiChuan.ImagesMd5.Insert(GetDataHelper(auth), pArr.ToArray()).ExecuteNonQuery();
    }

    /// <summary>
    /// Maps one image MD5 record onto the table's Id, MD5 and Extension columns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private Parameter[] ImageMd5ToParameterArray(ImageMd5Info a)
    {
      ParameterArray paras = new ParameterArray();
      paras.Add(FeedHuiChuan.ImagesMd5.Id, a.Id);
      paras.Add(FeedHuiChuan.ImagesMd5.MD5, a.Md5);
      paras.Add(FeedHuiChuan.ImagesMd5.Extension, a.Extension);
      return paras.ToArray();
    }

    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="ids"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ImageMd5_DeleteArrayEvent(Auth auth, long[] ids, bool isEqual = true)
    {
      if (auth.Plat != EPlatform.HuiChuan)
      {
        return 0;
      }
      ParameterBuilder where = new ParameterBuilder();
      // isEqual picks between the == and != comparison against the id list, so false targets rows
      // outside the list. With no ids, isEqual has no effect.
      if (ids.Length > 0)
      {
        where.And(isEqual ? FeedHuiChuan.ImagesMd5.Id == ids.Select(m => new Value(m)).ToArray() : FeedHuiChuan.ImagesMd5.Id != ids.Select(m => new Value(m)).ToArray());
      }
      return FeedHuiChuan.ImagesMd5.Delete(GetDataHelper(auth), where).ExecuteNonQuery();
    }

    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="ids"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<ImageMd5Info> ImageMd5_ListArrayEvent(Auth auth, params long[] ids)
    {
      // Unlike the delete methods, this query runs for any platform. With no ids it is not
      // narrowed.
      ParameterBuilder where = new ParameterBuilder();
      if (ids.Length > 0)
      {
        where.And(FeedHuiChuan.ImagesMd5.Id == ids.Select(m => new Value(m)).ToArray());
      }
      // Only Id, MD5 and Extension are read; the two nulls pass no sort and no further option.
      List<DataRow> rows = FeedHuiChuan.ImagesMd5.Select(GetDataHelper(auth), new Column[]
        {
          FeedHuiChuan.ImagesMd5.Id,
          FeedHuiChuan.ImagesMd5.MD5,
          FeedHuiChuan.ImagesMd5.Extension,
        }, where, null, null).ExecuteDataRows();

      // A null result from ExecuteDataRows becomes an empty list, so callers never receive null.
      if (rows == null)
      {
        return new List<ImageMd5Info>();
      }

      List<ImageMd5Info> rt = new List<ImageMd5Info>();
      foreach (var row in rows)
      {
        rt.Add(new ImageMd5Info()
        {
          Id = MyConvert.ToLong(row[FeedHuiChuan.ImagesMd5.Id]),
          Md5 = row[FeedHuiChuan.ImagesMd5.MD5].ToString(),
          Extension = row[FeedHuiChuan.ImagesMd5.Extension].ToString(),
        });
      }
      return rt;
    }

    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="auth"></param>
    /// <param name="ids"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<ImageFileInfo> ImageMd5_DetailListArrayEvent(Auth auth, params object[] ids)
    {
      // Upload images are left-joined to the MD5 table so that one query returns each image's name
      // and size together with its MD5 and extension.
      JoinTable[] joinTables = new JoinTable[] {
          new JoinTable(FeedHuiChuan.Material_UploadImage, FeedHuiChuan.ImagesMd5, EJoin.Left)
      };
      ParameterBuilder where = new ParameterBuilder();
      if (ids.Length > 0)
      {
        // Only the first element's runtime type chooses the filter: string filters on MD5 and long
        // filters on id. Any other type, such as a boxed int (e.g. 5 rather than 5L), adds no
        // condition at all, so the query is not narrowed.
        if (ids[0].GetType() == typeof(string))
        {
          where.And(FeedHuiChuan.ImagesMd5.MD5 == ids.Select(m => new Value(m)).ToArray());
        }
        else if (ids[0].GetType() == typeof(long))
        {
          where.And(FeedHuiChuan.ImagesMd5.Id == ids.Select(m => new Value(m)).ToArray());
        }
      }
      // The id returned is the upload image id, and the rows are sorted on the MD5 table's id.
      List<DataRow> rows = FeedHuiChuan.Material_UploadImage.Select(GetDataHelper(auth), new Column[]
        {
          FeedHuiChuan.Material_UploadImage.Id,
          FeedHuiChuan.ImagesMd5.MD5,
          FeedHuiChuan.ImagesMd5.Extension,
          FeedHuiChuan.Material_UploadImage.Name,
          FeedHuiChuan.Material_UploadImage.Width,
          FeedHuiChuan.Material_UploadImage.Height,
        }, joinTables, where, new Sort(FeedHuiChuan.ImagesMd5.Id, false), null).ExecuteDataRows();

      if (rows == null)
      {
        return new List<ImageFileInfo>();
      }
      // The image folder is resolved once for all rows, always for HuiChuan, not from auth's
      // platform.
      string fileFolder = GetUserMaterialPath_Event(EPlatform.HuiChuan, EForderType.Image);
      List<ImageFileInfo> rt = new List<ImageFileInfo>();
      foreach (var row in rows)
      {
        // MD5 and extension are read first because they feed both the result fields and the file
        // name below.
        string md5 = row[FeedHuiChuan.ImagesMd5.MD5].ToString();
        string extension = row[FeedHuiChuan.ImagesMd5.Extension].ToString();
        // FullFile joins the folder with "md5.extension". For example, md5 "a1b2" and extension
        // "jpg" give "a1b2.jpg" inside the image folder.
        rt.Add(new ImageFileInfo()
        {
          Id = MyConvert.ToLong(row[FeedHuiChuan.Material_UploadImage.Id]),
          Md5 = md5,
          Extension = extension,
          Name = row[FeedHuiChuan.Material_UploadImage.Name].ToString(),
          Height = MyConvert.ToInt(row[FeedHuiChuan.Material_UploadImage.Height]),
          Width = MyConvert.ToInt(row[FeedHuiChuan.Material_UploadImage.Width]),
          FullFile = Path.Combine(fileFolder, md5 + "." + extension),
        });
      }
      return rt;
    }
    #endregion

    #region 视频Md5
    /// <summary>
    /// 添加
    /// </summary>
    /// <param name="infoArray"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int VideoMd5_AddArrayEvent(Auth auth, VideoMd5Info[] infoArray)
    {
      // Each video MD5 record becomes one row, all inserted in a single batch.
      List<Parameter[]> pArr = new List<Parameter[]>();
      foreach (var info in infoArray)
      {
        pArr.Add(VideoMd5ToParameterArray(info));
      }
      return FeedHuiChuan.VideosMd5.Insert(GetDataHelper(auth), pArr.ToArray()).ExecuteNonQuery();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Parameter[] VideoMd5ToParameterArray(VideoMd5Info a)
    {
      ParameterArray paras = new ParameterArray();
      // The record's Id is stored in HcVideoId, matching the video id that the video delete passes
      // to the video MD5 delete.
      paras.Add(FeedHuiChuan.VideosMd5.HcVideoId, a.Id);
      paras.Add(FeedHuiChuan.VideosMd5.MD5, a.Md5);
      paras.Add(FeedHuiChuan.VideosMd5.Extension, a.Extension);
      return paras.ToArray();
    }
    #endregion
    #endregion
  }
}
