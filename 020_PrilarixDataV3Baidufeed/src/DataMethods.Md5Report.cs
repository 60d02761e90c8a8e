/*
 * Reads and writes Baidu feed image, MD5-relation and report rows through the query-builder
 * Command API, using one connection from GetConnection(auth) per query. The image lookups key
 * their results by URL and build each local file path from the user's Baidu image material folder
 * plus "md5.extension". The MD5 relation table pairs a source MD5 with a Baidu MD5, and a lookup
 * by either side returns the pair. The report methods turn each report model into a parameter set
 * through a helper and insert the sets in one batch. Plan reports first insert-or-ignore their
 * plan rows and insert the report rows only when that step reports success.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ImageFileInfoBase = QuaveNor.Baidu.Feed.Model.ImageFileInfo;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetDeletedImageParameters(ImageFileInfoBase info)
        {
            // Builds the insert parameters for a deleted-image row from an image info. Width and
            // height come from the image file at info.FullFile, so that path must point at the
            // stored file when this runs.
            var pas = new ParameterArray();
            pas.Add(BaiduFeed.MaterialDeletedImage.ImageUrl, info.Url);
            pas.Add(BaiduFeed.MaterialDeletedImage.MD5, info.Md5);
            pas.Add(BaiduFeed.MaterialDeletedImage.Extension, info.Extension);
            var size = QuaveNor.MaterialHelper.GetImageSize(info.FullFile);
            // The size is cast to int? to match the nullable Width and Height column values.
            pas.Add(BaiduFeed.MaterialDeletedImage.Width, (int?)size.Width);
            pas.Add(BaiduFeed.MaterialDeletedImage.Height, (int?)size.Height);
            return pas;
        }

        /// <summary>
        /// Looks up stored images by URL. It joins the MD5 rows to the image rows on ImageId,
        /// because the URL lives only in ImageManage. The result maps each URL to its MD5,
        /// extension and local file path. A null reader yields an empty dictionary rather than
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, ImageFileInfoBase> GetImageMd5ByUrlEvent(QuaveNor.Auth auth, params string[] urls)
        {
            Command q = BaiduFeed.ImageManageMd5.Select(BaiduFeed.ImageManageMd5.ImageId, BaiduFeed.ImageManageMd5.MD5, BaiduFeed.ImageManageMd5.Extension, BaiduFeed.ImageManage.Url);
            q.InnerJoin(BaiduFeed.ImageManage, new ColumnPair(BaiduFeed.ImageManageMd5.ImageId, BaiduFeed.ImageManage.ImageId));
            // With no URLs passed the query has no WHERE clause, so every joined image row is
            // returned.
            if (urls.Length > 0)
            {
                q.WhereBuilder = BaiduFeed.ImageManage.Url == urls;
            }

            var reader = q.ExecuteDataReader(GetConnection(auth));
            if (reader == null)
            {
                return new Dictionary<string, ImageFileInfoBase>();
            }
            // The material folder is resolved only after the reader check, so it is skipped when
            // the query returns no reader.
            var materialPath = GetUserMaterialPathEvent(Prilarix.Common.EPlatform.Baidu, QuaveNor.EForderType.Image);
            var dic = new Dictionary<string, ImageFileInfoBase>();
            foreach (var item in reader?.Read())
            {
                var md5 = (string)item[BaiduFeed.ImageManageMd5.MD5];
                var extension = (string)item[BaiduFeed.ImageManageMd5.Extension];
                var url = (string)item[BaiduFeed.ImageManage.Url];
                // For example, MD5 "ab12" with extension "jpg" gives FullFile =
                // materialPath/ab12.jpg.
                var file = new ImageFileInfoBase()
                {
                    Md5 = md5,
                    Extension = extension,
                    FullFile = System.IO.Path.Combine(materialPath, md5 + "." + extension),
                    Url = url,
                };
                // Assigning through the indexer lets a later row with the same URL overwrite an
                // earlier one instead of throwing.
                dic[url] = file;
            }
            return dic;
        }

        /// <summary>
        /// Same lookup as GetImageMd5ByUrlEvent, but over the deleted-image table. A null reader
        /// returns null here, not an empty dictionary, so callers must handle both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, ImageFileInfoBase> GetDeletedImageByUrlEvent(QuaveNor.Auth auth, params string[] urls)
        {
            Command q = BaiduFeed.MaterialDeletedImage.Select(BaiduFeed.MaterialDeletedImage.ImageUrl, BaiduFeed.MaterialDeletedImage.MD5, BaiduFeed.MaterialDeletedImage.Extension);
            if (urls.Length > 0)
            {
                q.WhereBuilder = BaiduFeed.MaterialDeletedImage.ImageUrl == urls;
            }
            var materialPath = GetUserMaterialPathEvent(Prilarix.Common.EPlatform.Baidu, QuaveNor.EForderType.Image);
            var reader = q.ExecuteDataReader(GetConnection(auth));
            if (reader == null)
            {
                return null;
            }
            // The null-conditional short-circuits the whole chain: if Read() is null, ToDictionary
            // is skipped and null is returned. A duplicate URL in the results makes ToDictionary
            // throw ArgumentException.
            return reader.Read()?.Select(a => new ImageFileInfoBase()
            {
                Md5 = (string)a[BaiduFeed.MaterialDeletedImage.MD5],
                Extension = (string)a[BaiduFeed.MaterialDeletedImage.Extension],
                FullFile = System.IO.Path.Combine(materialPath, $"{(string)a[BaiduFeed.MaterialDeletedImage.MD5]}.{(string)a[BaiduFeed.MaterialDeletedImage.Extension]}"),
                Url = (string)a[BaiduFeed.MaterialDeletedImage.ImageUrl],
            }).ToDictionary(a => a.Url);
        }

        /// <summary>
        /// Finds the MD5 relation row containing md5 on either side. The first matching row returns
        /// a two-element array [source, Baidu]. With no match it returns a one-element array
        /// holding the input. For example, "x" stored as a Baidu MD5 beside source "y" gives ["y",
        /// "x"], and an unknown "z" gives ["z"].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] GetMd5RelationEvent(QuaveNor.Auth auth, string md5)
        {
            Command q = BaiduFeed.VideosMd5Relation.Select(BaiduFeed.VideosMd5Relation.SourceMd5, BaiduFeed.VideosMd5Relation.BaiduMd5);
            // The single | joins the two column tests, so a row matches when md5 is in either
            // column.
            q.WhereBuilder = BaiduFeed.VideosMd5Relation.SourceMd5 == md5 | BaiduFeed.VideosMd5Relation.BaiduMd5 == md5;
            // The method returns inside the loop, so any later matching rows are ignored.
            foreach (var item in q.ExecuteDataReader(GetConnection(auth)).Read())
            {
                return new string[] { (string)item[BaiduFeed.VideosMd5Relation.SourceMd5], (string)item[BaiduFeed.VideosMd5Relation.BaiduMd5] };
            }
            return new string[] { md5 };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListMd5RelationEvent(QuaveNor.Auth auth, string smd5, string bmd5)
        {
            // Stores one source/Baidu MD5 pair. Here the == expressions supply column values for
            // the insert rather than filters. It returns the ExecuteNonQuery result.
            return BaiduFeed.VideosMd5Relation
                .Insert
                (
                    BaiduFeed.VideosMd5Relation.SourceMd5 == smd5,
                    BaiduFeed.VideosMd5Relation.BaiduMd5 == bmd5
                )
                .ExecuteNonQuery(GetConnection(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountReportEvent(QuaveNor.Auth auth, params QuaveNor.Model.AccountBfReport[] datas)
        {
            // Each report becomes one parameter set, and all of them go into a single multi-row
            // insert whose ExecuteNonQuery result is returned.
            var res = new List<Parameters>();
            foreach (var item in datas)
            {
                res.Add(GetAccountReportParameters(item));
            }
            return BaiduFeed.AccountReport.Insert(res.ToArray()).ExecuteNonQuery(GetConnection(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters GetAccountReportParameters(QuaveNor.Model.AccountBfReport report)
        {
            // Tools.GetDate splits the report date into the Day, Year, Month and Week columns
            // stored below.
            var d = Tools.GetDate(report.Date);
            var pas = new ParameterArray();
            // Every row gets the Baidu platform id and device 0, whatever the report holds.
            pas.Add(BaiduFeed.AccountReport.PlatId, (int)Prilarix.Common.EPlatform.Baidu);
            pas.Add(BaiduFeed.AccountReport.Device, 0);
            pas.Add(BaiduFeed.AccountReport.AccountId, report.AccountId);
            pas.Add(BaiduFeed.AccountReport.Day, d.Day);
            pas.Add(BaiduFeed.AccountReport.Year, d.Year);
            pas.Add(BaiduFeed.AccountReport.Month, d.Month);
            pas.Add(BaiduFeed.AccountReport.Week, d.Week);
            pas.Add(BaiduFeed.AccountReport.Display, report.Display);
            pas.Add(BaiduFeed.AccountReport.Click, report.Click);
            pas.Add(BaiduFeed.AccountReport.Cost, report.Cost);
            // The ratio columns are built with CalHelper.GetExcept from a numerator and a
            // denominator. The CTR numerator is Click × 100.0, and the .0d makes the product a
            // double. The CPM numerator is Cost × 1000, both over Display. So 5 clicks on 200
            // displays gives CTR 2.5, per hundred displays.
            pas.Add(BaiduFeed.AccountReport.CTR, CalHelper.GetExcept(report.Click * 100.0d, report.Display));
            pas.Add(BaiduFeed.AccountReport.CPC, CalHelper.GetExcept(report.Cost, report.Click));
            pas.Add(BaiduFeed.AccountReport.CPM, CalHelper.GetExcept(report.Cost * 1000, report.Display));

            pas.Add(BaiduFeed.AccountReport.AggrFormSubmitSuccess, report.AggrFormSubmitSuccess);
            // Each ...Cost column passes report.Cost over the count stored just before it. For
            // example, a cost of 300 with 6 form submits gives 50.
            pas.Add(BaiduFeed.AccountReport.FormSubmitCost, CalHelper.GetExcept(report.Cost, report.AggrFormSubmitSuccess));
            pas.Add(BaiduFeed.AccountReport.AggrOrderSubmitSuccess, report.AggrOrderSubmitSuccess);
            pas.Add(BaiduFeed.AccountReport.OrderSubmitCost, CalHelper.GetExcept(report.Cost, report.AggrOrderSubmitSuccess));
            pas.Add(BaiduFeed.AccountReport.AggrEffectiveConsults, report.AggrEffectiveConsults);
            pas.Add(BaiduFeed.AccountReport.EffectiveConsultCost, CalHelper.GetExcept(report.Cost, report.AggrEffectiveConsults));
            pas.Add(BaiduFeed.AccountReport.HighqualityConsults, report.HighQualityConsults);
            pas.Add(BaiduFeed.AccountReport.HighqualityConsultsCost, CalHelper.GetExcept(report.Cost, report.HighQualityConsults));

            // These click, page-view and conversion counts are stored without a derived cost
            // column.
            pas.Add(BaiduFeed.AccountReport.AggrFormClickSuccess, report.AggrFormClickSuccess);
            pas.Add(BaiduFeed.AccountReport.AggrReverseClicks, report.AggrReverseClicks);
            pas.Add(BaiduFeed.AccountReport.AggrConcultClicks, report.AggrConcultClicks);
            pas.Add(BaiduFeed.AccountReport.AggrPhoneClicks, report.AggrPhoneClicks);
            pas.Add(BaiduFeed.AccountReport.ActiveConversions, report.ActiveConversions);
            pas.Add(BaiduFeed.AccountReport.ActiveCost, CalHelper.GetExcept(report.Cost, report.ActiveConversions));
            pas.Add(BaiduFeed.AccountReport.AppRegisterConversions, report.AppRegisterConversions);
            pas.Add(BaiduFeed.AccountReport.AppRegisterCost, CalHelper.GetExcept(report.Cost, report.AppRegisterConversions));
            pas.Add(BaiduFeed.AccountReport.AppPayConversions, report.AppPayConversions);
            pas.Add(BaiduFeed.AccountReport.AppPayCost, CalHelper.GetExcept(report.Cost, report.AppPayConversions));
            pas.Add(BaiduFeed.AccountReport.AggrPageViews, report.AggrPageViews);
            pas.Add(BaiduFeed.AccountReport.AggrTongJiConversions, report.AggrTongJiConversions);
            pas.Add(BaiduFeed.AccountReport.EffectiveClient, report.EffectiveClient);
            pas.Add(BaiduFeed.AccountReport.EffectiveClientCost, CalHelper.GetExcept(report.Cost, report.EffectiveClient));
            pas.Add(BaiduFeed.AccountReport.WeiXinCopyConversions, report.WeixinCopyConversions);
            pas.Add(BaiduFeed.AccountReport.WeiXinCopyConversionsCost, CalHelper.GetExcept(report.Cost, report.WeixinCopyConversions));
            pas.Add(BaiduFeed.AccountReport.EcBuy, report.EcBuy);
            pas.Add(BaiduFeed.AccountReport.EcBuyCost, CalHelper.GetExcept(report.Cost, report.EcBuy));
            pas.Add(BaiduFeed.AccountReport.EcShoppingCart, report.EcShoppingCart);
            pas.Add(BaiduFeed.AccountReport.EcShoppingCartCost, CalHelper.GetExcept(report.Cost, report.EcShoppingCart));
            pas.Add(BaiduFeed.AccountReport.EcFavorite, report.EcFavorite);
            pas.Add(BaiduFeed.AccountReport.EcFavoriteCost, CalHelper.GetExcept(report.Cost, report.EcFavorite));
            pas.Add(BaiduFeed.AccountReport.EcPageArrival, report.EcPageArrival);
            pas.Add(BaiduFeed.AccountReport.EcPageArrivalCost, CalHelper.GetExcept(report.Cost, report.EcPageArrival));
            // ReserveDownloadConversions has no paired cost column.
            pas.Add(BaiduFeed.AccountReport.ReserveDownloadConversions, report.ReserveDownloadConversions);
            pas.Add(BaiduFeed.AccountReport.EcPaidSuccess, report.EcPaidSuccess);
            pas.Add(BaiduFeed.AccountReport.EcPaidSuccessCost, CalHelper.GetExcept(report.Cost, report.EcPaidSuccess));
            pas.Add(BaiduFeed.AccountReport.PhoneDialUpConversions, report.PhoneDialupConversions);
            pas.Add(BaiduFeed.AccountReport.PhoneDialUpConversionsCost, CalHelper.GetExcept(report.Cost, report.PhoneDialupConversions));
            pas.Add(BaiduFeed.AccountReport.Retentions, report.Retentions);
            pas.Add(BaiduFeed.AccountReport.RetentionsCost, CalHelper.GetExcept(report.Cost, report.Retentions));
            pas.Add(BaiduFeed.AccountReport.KeyBehavior, report.Keybehavior);
            pas.Add(BaiduFeed.AccountReport.KeyBehaviorCost, CalHelper.GetExcept(report.Cost, report.Keybehavior));

            // DeepOrderSubmitCost takes its denominator from OrderSubmit, the count stored on the
            // line above it.
            pas.Add(BaiduFeed.AccountReport.OrderSubmit, report.OrderSubmit);
            pas.Add(BaiduFeed.AccountReport.DeepOrderSubmitCost, CalHelper.GetExcept(report.Cost, report.OrderSubmit));
            pas.Add(BaiduFeed.AccountReport.AggrMiniProgramFormSubmit, report.AggrMiniProgramFormSubmit);
            pas.Add(BaiduFeed.AccountReport.AggrMiniProgramFormSubmitCost, CalHelper.GetExcept(report.Cost, report.AggrMiniProgramFormSubmit));
            pas.Add(BaiduFeed.AccountReport.MpOrderSuccess, report.MpOrderSuccess);
            pas.Add(BaiduFeed.AccountReport.MpOrderSuccessCost, CalHelper.GetExcept(report.Cost, report.MpOrderSuccess));
            pas.Add(BaiduFeed.AccountReport.MpCallButtonClicks, report.MpCallButtonClicks);
            pas.Add(BaiduFeed.AccountReport.MpCallButtonClicksCost, CalHelper.GetExcept(report.Cost, report.MpCallButtonClicks));
            pas.Add(BaiduFeed.AccountReport.MpEffectiveConsults, report.MpEffectiveConsults);
            pas.Add(BaiduFeed.AccountReport.MpEffectiveConsultsCost, CalHelper.GetExcept(report.Cost, report.MpEffectiveConsults));
            pas.Add(BaiduFeed.AccountReport.MpThreeConsults, report.MpThreeConsults);
            pas.Add(BaiduFeed.AccountReport.MpThreeConsultsCost, CalHelper.GetExcept(report.Cost, report.MpThreeConsults));
            pas.Add(BaiduFeed.AccountReport.AdvisoryClueCount, report.AdvisoryClueCount);
            pas.Add(BaiduFeed.AccountReport.AdvisoryClueCountCost, CalHelper.GetExcept(report.Cost, report.AdvisoryClueCount));
            pas.Add(BaiduFeed.AccountReport.DeepPageVisitConversions, report.DeepPageVisitConversions);
            pas.Add(BaiduFeed.AccountReport.DeepPageVisitConversionsCost, CalHelper.GetExcept(report.Cost, report.DeepPageVisitConversions));
            return pas;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReportEvent(QuaveNor.Auth auth, params QuaveNor.Model.PlanBfReport[] datas)
        {
            // Two parallel lists are built: one report row and one plan row per input item, both
            // produced by GetPlanListParameter.
            var reports = new List<Parameters>();
            var plans = new List<Parameters>();
            foreach (var item in datas)
            {
                // GetPlanListParameter returns the report parameters and hands back the plan
                // parameters through the out argument.
                reports.Add(GetPlanListParameter(item, out var pas));
                plans.Add(pas);
            }
            // InsertOrIgnore lets plans that are already stored pass without failing the batch.
            var number = BaiduFeed.PlanList.InsertOrIgnore(plans.ToArray()).ExecuteNonQuery(GetConnection(auth));
            // Zero counts as success because a batch of plans that all exist already inserts no
            // rows. Only a negative result skips the report insert, and the method then returns
            // -1.
            if (number >= 0)
            {
                return BaiduFeed.PlanReport.Insert(reports.ToArray()).ExecuteNonQuery(GetConnection(auth));
            }
            return -1;
        }
    }
}
