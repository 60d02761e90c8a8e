/*
 * Turns idea and account models into parameter rows and writes them through the Feed and
 * FeedHuiChuan table objects. Each idea gives two rows: a short list row and a full detail row.
 * The list batch is inserted first, and the detail batch only if that insert reported affected
 * rows. Account inserts and updates share one parameter builder; the update passes true as its
 * flag and filters on AccountId. The builders replace null nested specs on the passed models with
 * empty instances, so the caller's objects are changed.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Common;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region 创意超市
        /// <summary>
        /// 创意信息批量入库
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArrayEvent(Auth auth, Model.IdeaTenInfo[] infoArray)
        {
            // Detail rows for the Idea table, kept in the same order as the list rows in pars.
            List<Parameter[]> list = new List<Parameter[]>();
            List<Parameter[]> pars = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Inner_RecordIdea returns the detail row and hands back the list row through its
                // out parameter, so both lists grow together, one entry per item.
                list.Add(Inner_RecordIdea(item, out var par));
                pars.Add(par);
            }
            // The IdeaList insert runs first; its affected-row count decides whether the detail
            // rows are written at all.
            var r = Feed.IdeaList.Insert(ToSqlHeader(auth), pars.ToArray()).ExecuteNonQuery();
            // A result above zero leads to the Idea insert, whose count is returned; zero or less
            // skips it and returns -1, so -1 means the detail rows were not attempted.
            if (r > 0)
                return Feed.Idea.Insert(ToSqlHeader(auth), list.ToArray()).ExecuteNonQuery();
            else
                return -1;
        }

        /// <summary>
        /// 创意记录入库
        /// </summary>
        /// <param name="a"></param>
        /// <param name="par"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] Inner_RecordIdea(Model.IdeaTenInfo a, out Parameter[] par)
        {
            // The list row holds only plan, idea id and name, with GroupId fixed at 0 for every
            // idea.
            par = new Parameter[]
            {
                            Feed.IdeaList.PlanId == a.PlanId,
                            Feed.IdeaList.GroupId == 0,
                            Feed.IdeaList.IdeaId == a.IdeaId,
                            Feed.IdeaList.Name == a.IdeaName
            };
            // Records whether the caller supplied LinkPageSpec, before the null check below
            // replaces a missing one.
            var isLinkPageSpec = false;
            var xpars = new ParameterArray();
            xpars.Add(Feed.Idea.IdeaId, a.IdeaId);
            // RepeatTag is computed from IdeaName with HashHelper.ToInt64Hash rather than read
            // from the model.
            xpars.Add(Feed.Idea.RepeatTag, HashHelper.ToInt64Hash(a.IdeaName));
            xpars.Add(Feed.Idea.IdeaId, a.IdeaId);

            xpars.Add(Feed.Idea.AdcreativeTemplateId, a.IdeaTemplateId);
            xpars.Add(Feed.Idea.AdcreativeElements, a.AdcreativeElements);
            xpars.Add(Feed.Idea.LinkPageType, a.LinkPageType);
            xpars.Add(Feed.Idea.LinkNameType, a.LinkNameType);
            // A missing LinkPageSpec is replaced with an empty instance on the model itself, so
            // the four page columns below can be read without null checks.
            if (a.LinkPageSpec == null)
                a.LinkPageSpec = new Model.LinkPageSpec();
            else
                isLinkPageSpec = true;
            xpars.Add(Feed.Idea.PageId, a.LinkPageSpec.PageId);
            xpars.Add(Feed.Idea.PageUrl, a.LinkPageSpec.PageUrl);
            xpars.Add(Feed.Idea.MiniProgramSpec, a.LinkPageSpec.MiniProgramSpec);
            xpars.Add(Feed.Idea.MiniGameSpec, a.LinkPageSpec.MiniGameSpec);

            xpars.Add(Feed.Idea.ConversionDataType, a.ConversionDataType);
            xpars.Add(Feed.Idea.ConversionTargetType, a.ConversionTargetType);
            xpars.Add(Feed.Idea.QqMiniGameTrackingQueryString, a.QqMiniGameTrackingQueryString);
            xpars.Add(Feed.Idea.DeepLinkUrl, a.DeepLinkUrl);
            xpars.Add(Feed.Idea.AndroidDeepLinkAppId, a.AndroidDeepLinkAppId);
            xpars.Add(Feed.Idea.IosDeepLinkAppId, a.IosDeepLinkAppId);
            xpars.Add(Feed.Idea.UniversalLinkUrl, a.UniversalLinkUrl);
            xpars.Add(Feed.Idea.SiteSet, a.SiteSet);
            xpars.Add(Feed.Idea.AutomaticSiteEnabled, a.AutomaticSiteEnabled);
            xpars.Add(Feed.Idea.PromotedObjectType, a.PromotedObjectType);
            xpars.Add(Feed.Idea.PromotedObjectId, a.PromotedObjectId);

            xpars.Add(Feed.Idea.ProfileId, a.ProfileId);
            xpars.Add(Feed.Idea.CreatedTime, a.CreatedTime);
            xpars.Add(Feed.Idea.LastModifiedTime, a.LastModifiedTime);
            // The same null-to-empty replacement is used for each nested spec below, letting every
            // column be added unconditionally.
            if (a.ShareContentSpec == null)
                a.ShareContentSpec = new Model.ShareContentSpecType();
            xpars.Add(Feed.Idea.ShareTitle, a.ShareContentSpec.ShareTitle);
            xpars.Add(Feed.Idea.ShareDescription, a.ShareContentSpec.ShareDescription);

            xpars.Add(Feed.Idea.PageType, a.PageType);
            if (a.PageSpec == null)
                a.PageSpec = new Model.PageSpecType();
            // The PageSpec values go into the same four page columns only when no LinkPageSpec
            // came in. For example, an idea with LinkPageSpec null and PageSpec set gets the empty
            // LinkPageSpec values first and then the PageSpec values for PageId, PageUrl,
            // MiniProgramSpec and MiniGameSpec.
            if (!isLinkPageSpec)
            {
                xpars.Add(Feed.Idea.PageId, a.PageSpec.PageId);
                xpars.Add(Feed.Idea.PageUrl, a.PageSpec.PageUrl);
                xpars.Add(Feed.Idea.MiniProgramSpec, a.PageSpec.MiniProgramSpec);
                xpars.Add(Feed.Idea.MiniGameSpec, a.PageSpec.MiniGameSpec);
            }
            if (a.DynamicAdcreativeSpec == null)
                a.DynamicAdcreativeSpec = new Model.DynamicAdcreativeSpecType();
            xpars.Add(Feed.Idea.ProductCatalogId, a.DynamicAdcreativeSpec.ProductCatalogId);
            // ProductMode is filled from ProductItemsQuantityMode; the column and property names
            // differ.
            xpars.Add(Feed.Idea.ProductMode, a.DynamicAdcreativeSpec.ProductItemsQuantityMode);
            xpars.Add(Feed.Idea.ProductSource, a.DynamicAdcreativeSpec.ProductSource);

            xpars.Add(Feed.Idea.IsDeleted, a.IsDeleted);
            xpars.Add(Feed.Idea.IsDynamicCreative, a.IsDynamicCreative);
            xpars.Add(Feed.Idea.MultiShareOptimizationEnabled, a.MultiShareOptimizationEnabled);
            xpars.Add(Feed.Idea.ComponentId, a.ComponentId);
            xpars.Add(Feed.Idea.OnlineEnabled, a.OnlineEnabled);

            if (a.RevisedAdcreativeSpec == null)
                a.RevisedAdcreativeSpec = new Model.RevisedAdcreativeSpec();
            xpars.Add(Feed.Idea.RevisedAdcreativeElements, a.RevisedAdcreativeSpec.RevisedAdcreativeElements);
            xpars.Add(Feed.Idea.RevisedPageSpec, a.RevisedAdcreativeSpec.RevisedPageSpec);

            xpars.Add(Feed.Idea.Category, a.Category);
            xpars.Add(Feed.Idea.Label, a.Label);
            xpars.Add(Feed.Idea.UnionMarketSwitch, a.UnionMarketSwitch);

            if (a.VideoEndPage == null)
                a.VideoEndPage = new Model.VideoEndPage();
            xpars.Add(Feed.Idea.EndPageId, a.VideoEndPage.EndPageId);
            xpars.Add(Feed.Idea.EndPageType, a.VideoEndPage.EndPageType);

            xpars.Add(Feed.Idea.FeedsVideoCommentSwitch, a.FeedsVideoCommentSwitch);
            xpars.Add(Feed.Idea.WebviewUrl, a.WebviewUrl);
            xpars.Add(Feed.Idea.SimpleCanvasSubType, a.SimpleCanvasSubType);

            xpars.Add(Feed.Idea.FloatingZone, a.FloatingZone);
            xpars.Add(Feed.Idea.MarketingPendantImageId, a.MarketingPendantImageId);

            // Only the detail row is returned; the list row leaves through par.
            return xpars.ToArray();
        }
        #endregion

        #region 汇川账户

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountInfo_AddEvent(Auth auth, Model.AccountHcInfo data)
        {
            // The insert uses the builder with its flag left at the default false.
            return FeedHuiChuan.Account.Insert(ToSqlHeader(auth), inner_method(data)).ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountInfo_UpdateEvent(Auth auth, Model.AccountHcInfo account)
        {
            // The builder is called with true, and the row is matched on AccountId.Value, so the
            // account passed in must carry an id.
            return FeedHuiChuan.Account.Update(ToSqlHeader(auth), inner_method(account, true), FeedHuiChuan.Account.AccountId == account.AccountId.Value).ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] inner_method(Model.AccountHcInfo a, bool isDefualtValue = false)
        {
            var xpars = new ParameterArray();
            // PlatId is written as the fixed value 8 for every account row, whatever the model
            // holds.
            xpars.Add(FeedHuiChuan.Account.PlatId, 8);
            // The flag from the caller goes to every Add call except PlatId, so insert and update
            // differ only in what ParameterArray does with it.
            xpars.Add(FeedHuiChuan.Account.AccountId, a.AccountId, isDefualtValue);
            xpars.Add(FeedHuiChuan.Account.UserId, a.UserId, isDefualtValue);
            // The AccountName column is filled from UserName.
            xpars.Add(FeedHuiChuan.Account.AccountName, a.UserName, isDefualtValue);
            xpars.Add(FeedHuiChuan.Account.Balance, a.Balance, isDefualtValue);
            xpars.Add(FeedHuiChuan.Account.CompanyName, a.CompanyName, isDefualtValue);
            xpars.Add(FeedHuiChuan.Account.SiteName, a.SiteName, isDefualtValue);
            xpars.Add(FeedHuiChuan.Account.Industry1, a.Industry1, isDefualtValue);
            xpars.Add(FeedHuiChuan.Account.Industry2, a.Industry2, isDefualtValue);
            xpars.Add(FeedHuiChuan.Account.Industry3, a.Industry3, isDefualtValue);
            xpars.Add(FeedHuiChuan.Account.FinanceState, a.FinanceState, isDefualtValue);
            // The Status column is filled from AuditState.
            xpars.Add(FeedHuiChuan.Account.Status, a.AuditState, isDefualtValue);

            // Budgets above 1000000 are overwritten with -1 on the model before being added. For
            // example, 2500000 becomes -1, while 1000000 and null pass through unchanged.
            if (a.Budget != null && a.Budget > 1000000) a.Budget = -1;
            xpars.Add(FeedHuiChuan.Account.Budget, a.Budget, isDefualtValue);
            return xpars.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountReport_AddArrayEvent(Auth auth, Model.AccountHcReport[] infoArray)
        {
            var list = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Each report gets its own parameter row, in the order of the input array.
                list.Add(GetAccountReportParameters(item));
            }
            // All report rows go into AccountReport in one Insert call, and its affected-row count
            // is returned.
            return FeedHuiChuan.AccountReport.Insert(ToSqlHeader(auth), list.ToArray()).ExecuteNonQuery();
        }
        #endregion
    }
}
