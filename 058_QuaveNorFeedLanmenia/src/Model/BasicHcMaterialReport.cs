/*
 * Report row keyed by plan id that extends BaseReport with plan and idea counts and a file name.
 * Add folds another row into this one in place, so rows can be merged into a running total by
 * calling Add on one accumulator for each row.
 */
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia.Utility;
using QuaveNor.Model;

namespace QuaveNor.Feed.Lanmenia.Model
{
	public class BasicHcMaterialReport : BaseReport
	{
		private long planId;

		private int planCount;

		private int ideaCount;

		private string fileName;

		public long PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				planId = value;
			}
		}

		public int PlanCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return planCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				planCount = value;
			}
		}

		public int IdeaCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ideaCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ideaCount = value;
			}
		}

		public string FileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fileName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fileName = value;
			}
		}

		/// <summary>
		/// Changes only this instance; data is read, not modified. PlanId and FileName are left as
		/// they are, so the accumulator keeps its own identity. A null data throws
		/// NullReferenceException on the first line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(BasicHcMaterialReport data)
		{
			// The counts and every metric below are summed. For example, IdeaCount 3 plus
			// data.IdeaCount 2 gives 5. AveragePlayTime is summed the same way as the others.
			PlanCount += data.PlanCount;
			IdeaCount += data.IdeaCount;
			base.Display += data.Display;
			base.Click += data.Click;
			base.Cost += data.Cost;
			base.Conv += data.Conv;
			base.DeepConv += data.DeepConv;
			base.DownloadStarted += data.DownloadStarted;
			base.DownloadFinish += data.DownloadFinish;
			base.Active += data.Active;
			base.Register += data.Register;
			base.EventCreditGrantApp += data.EventCreditGrantApp;
			base.AppBuy += data.AppBuy;
			base.EventNextDayStay += data.EventNextDayStay;
			base.View += data.View;
			base.Search += data.Search;
			base.Form += data.Form;
			base.PhoneCallCount += data.PhoneCallCount;
			base.DownloadClick += data.DownloadClick;
			base.WebAddToCartCount += data.WebAddToCartCount;
			base.AddToWishListCount += data.AddToWishListCount;
			base.GoToCheckCount += data.GoToCheckCount;
			base.WebBuy += data.WebBuy;
			base.WebRegisterCount += data.WebRegisterCount;
			base.Consult += data.Consult;
			base.OtherConv += data.OtherConv;
			base.AppCallSuccess += data.AppCallSuccess;
			base.PhoneClick += data.PhoneClick;
			base.FormClick += data.FormClick;
			base.TotalPlay += data.TotalPlay;
			base.ValidPlay += data.ValidPlay;
			base.Play25FeedBreak += data.Play25FeedBreak;
			base.Play50FeedBreak += data.Play50FeedBreak;
			base.Play75FeedBreak += data.Play75FeedBreak;
			base.Play90FeedBreak += data.Play90FeedBreak;
			base.Play100FeedBreak += data.Play100FeedBreak;
			base.AveragePlayTime += data.AveragePlayTime;
			// The two type fields are overwritten, not summed, so after several Add calls they
			// hold the values of the last row added.
			base.ConvType = data.ConvType;
			base.DeepConvType = data.DeepConvType;
		}
	}
}
