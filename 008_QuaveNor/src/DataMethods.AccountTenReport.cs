/*
 * Loads video material records joined with their MD5 records and turns them into file-info objects
 * with local file paths, and writes account and account-report rows. The video lookup builds an
 * optional filter from the supplied ids and selects a fixed set of columns sorted by source. It
 * then resolves the Toutiao video material folder once and combines each row's MD5 and extensions
 * into a full file path and a thumbnail path. Account insertion maps one model to an ordered
 * parameter array through Create, while report insertion builds one parameter array per report and
 * submits them all in a single insert. Every database call passes the caller's auth through
 * ToDataAuth.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// sKeyType chooses the column the ids are matched against. Passing no ids at all leaves
        /// the filter empty, so every row the auth can see is returned.
        /// </summary>
        public List<Toutiao.Model.VideoFileInfo> VideoTtMd5_DetailListArrayEvent(Auth auth, QuaveNor.Toutiao.BrilaViaKeyType sKeyType, params object[] ids)
        {
            // Pairs each Material_Video row with a VideosMd5 row so the MD5 and extension columns
            // can be read next to the video columns.
            var join = new JoinTable[] { new JoinTable(FeedToutiao.Material_Video, FeedToutiao.VideosMd5) };
            // Stays empty when ids is empty or holds a type the branches below do not handle, and
            // an empty filter selects every joined row.
            ParameterBuilder where = new ParameterBuilder();
            if (ids.Length > 0)
            {
                // The filter depends only on the runtime type of the first id, so every id must
                // share that type; a long selects by Md5 or Id, a string by Md5 or MaterialId, and
                // any other type leaves the query unfiltered.
                if (ids[0].GetType() == typeof(Int64))
                {
                    // With long ids the MD5 column is compared against numeric values here.
                    if (sKeyType == Toutiao.BrilaViaKeyType.Md5)
                    {
                        where.And(FeedToutiao.VideosMd5.MD5 == ids.Select(k => Value.New(k)).ToArray());
                    }
                    else
                    {
                        where.And(FeedToutiao.Material_Video.Id == ids.Select(k => Value.New(k)).ToArray());
                    }
                }
                else if (ids[0].GetType() == typeof(String))
                {
                    // Unlike the long branch, a non-Md5 key here filters on VideosMd5.MaterialId
                    // instead of Material_Video.Id.
                    if (sKeyType == Toutiao.BrilaViaKeyType.Md5)
                    {
                        where.And(FeedToutiao.VideosMd5.MD5 == ids.Select(k => Value.New(k)).ToArray());
                    }
                    else
                    {
                        where.And(FeedToutiao.VideosMd5.MaterialId == ids.Select(k => Value.New(k)).ToArray());
                    }
                }
            }
            // Rows come back ordered by Source, and the result list keeps that order.
            var dataList = FeedToutiao.Material_Video.Select(ToDataAuth(auth), new Column[]
            {
                FeedToutiao.Material_Video.MaterialId,
                FeedToutiao.Material_Video.Id,
                FeedToutiao.VideosMd5.MD5,
                FeedToutiao.VideosMd5.Extension,
                FeedToutiao.VideosMd5.CoverExtension,
                FeedToutiao.Material_Video.Filename,
                FeedToutiao.Material_Video.Duration,
                FeedToutiao.Material_Video.Width,
                FeedToutiao.Material_Video.Height,
                FeedToutiao.Material_Video.Format,
                FeedToutiao.Material_Video.BitRate,
                FeedToutiao.Material_Video.CreateTime,
                FeedToutiao.Material_Video.Source,
                FeedToutiao.Material_Video.Size
            }, join, where, new Sort(FeedToutiao.Material_Video.Source)).ExecuteDataRows();
            // An empty list rather than null lets callers iterate without a check, and it skips
            // the folder lookup when nothing matched.
            if (dataList == null || dataList.Count <= 0)
            {
                return new List<Toutiao.Model.VideoFileInfo>();
            }
            // Resolved once before the loop and shared by every item, so all returned paths sit in
            // the same folder.
            var path = GetUserMaterialPath_Event(EPlatform.Toutiao, EForderType.Video);
            List<Toutiao.Model.VideoFileInfo> result = new List<Toutiao.Model.VideoFileInfo>();
            foreach (var item in dataList)
            {
                // MD5 and both extensions are read once because they feed several fields,
                // including the two paths.
                var md5 = item[FeedToutiao.VideosMd5.MD5].ToString();
                var ext = item[FeedToutiao.VideosMd5.Extension].ToString();
                var iExt = item[FeedToutiao.VideosMd5.CoverExtension].ToString();
                // FullFile drops the dot when the extension is empty, but ThumbnailImagePath
                // always adds one. For example, MD5 "abc" with extension "mp4" gives path/abc.mp4,
                // and with an empty extension it gives path/abc. An empty cover extension still
                // gives path/abc. with a trailing dot. Id is kept as a string even when the filter
                // used long ids.
                result.Add(new Toutiao.Model.VideoFileInfo()
                {
                    MaterialId = MyConvert.ToLong(item[FeedToutiao.Material_Video.MaterialId]),
                    Id = item[FeedToutiao.Material_Video.Id].ToString(),
                    Md5 = md5,
                    Extension = ext,
                    CoverExtension = iExt,
                    Duration = MyConvert.ToInt(item[FeedToutiao.Material_Video.Duration]),
                    Name = item[FeedToutiao.Material_Video.Filename].ToString(),
                    FullFile = Path.Combine(path, md5 + (string.IsNullOrEmpty(ext) ? "" : "." + ext)),
                    ThumbnailImagePath = Path.Combine(path, md5 + "." + iExt),
                    Width = MyConvert.ToInt(item[FeedToutiao.Material_Video.Width]),
                    Height = MyConvert.ToInt(item[FeedToutiao.Material_Video.Height]),
                    Size = MyConvert.ToLong(item[FeedToutiao.Material_Video.Size])
                });
            }
            return result;
        }

        /// <summary>
        /// Returns the row count reported by ExecuteNonQuery for a single account insert.
        /// </summary>
        public int AccountInfo_AddEvent(Auth auth, Model.AccountTenInfo data)
        {
            return Feed.Account.Insert(ToDataAuth(auth), Create(data)).ExecuteNonQuery();
        }
        /// <summary>
        /// Each model property is bound to one Feed.Account column, and the model's Company goes
        /// into CompanyName. A new account column needs its own Add line here, or the insert will
        /// not write it.
        /// </summary>
        Parameter[] Create(Model.AccountTenInfo a)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(Feed.Account.PlatId, a.PlatId);
            parameterArray.Add(Feed.Account.AccountId, a.AccountId);
            parameterArray.Add(Feed.Account.AccountName, a.AccountName);
            parameterArray.Add(Feed.Account.CompanyName, a.Company);
            parameterArray.Add(Feed.Account.Status, a.Status);
            parameterArray.Add(Feed.Account.Balance, a.Balance);
            parameterArray.Add(Feed.Account.Budget, a.Budget);
            parameterArray.Add(Feed.Account.BudgetMode, a.BudgetMode);
            parameterArray.Add(Feed.Account.RejectMessage, a.RejectMessage);
            parameterArray.Add(Feed.Account.CorporationLicence, a.CorporationLicence);
            parameterArray.Add(Feed.Account.CertificationImageId, a.CertificationImageId);
            parameterArray.Add(Feed.Account.CertificationImage, a.CertificationImage);
            parameterArray.Add(Feed.Account.IdentityNumber, a.IdentityNumber);
            parameterArray.Add(Feed.Account.IndividualQualification, a.IndividualQualification);
            parameterArray.Add(Feed.Account.CorporateImageName, a.CorporateImageName);
            parameterArray.Add(Feed.Account.CorporateImageLogo, a.CorporateImageLogo);
            parameterArray.Add(Feed.Account.SystemIndustryId, a.SystemIndustryId);
            parameterArray.Add(Feed.Account.CustomizedIndustry, a.CustomizedIndustry);
            parameterArray.Add(Feed.Account.Website, a.Website);
            parameterArray.Add(Feed.Account.Websites, a.Websites);
            parameterArray.Add(Feed.Account.IndustryQualificationImageIdList, a.IndustryQualificationImageIdList);
            parameterArray.Add(Feed.Account.IndustryQualificationImage, a.IndustryQualificationImage);
            parameterArray.Add(Feed.Account.AdQualificationImageIdList, a.AdQualificationImageIdList);
            parameterArray.Add(Feed.Account.AdQualificationImage, a.AdQualificationImage);
            parameterArray.Add(Feed.Account.ContactPerson, a.ContactPerson);
            parameterArray.Add(Feed.Account.Email, a.Email);
            parameterArray.Add(Feed.Account.ContactPersonTelephone, a.ContactPersonTelephone);
            parameterArray.Add(Feed.Account.ContactPersonMobile, a.ContactPersonMobile);
            parameterArray.Add(Feed.Account.WechatSpec, a.WechatSpec);
            return parameterArray.ToArray();
        }

        /// <summary>
        /// Builds one parameter array per report, in input order, and sends them all through one
        /// Insert call. The return value is that call's affected row count.
        /// </summary>
        public int AccountReport_AddArrayEvent(Auth auth, Model.AccountTenReport[] infoArray)
        {
            var list = new List<Parameter[]>();
            foreach (var c in infoArray)
            {
                list.Add(GetAccountTenReportParameters(c));
            }
            return Feed.AccountReport.Insert(ToDataAuth(auth), list.ToArray()).ExecuteNonQuery();
        }

    }
}
