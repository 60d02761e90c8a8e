/*
 * Holds one set of advertising report figures (a date, two type labels and many counters) as plain
 * read-write properties, and merges another set into it through Add. Each property only reads or
 * writes its private backing field with no checks, so negative values, nulls and inconsistent
 * figures are stored as given. Add is the only logic here. It sums each counter from the argument
 * into this instance and copies over the two type labels. It leaves Date and AveragePlayTime as
 * they were, so repeated calls fold many reports into one running total.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	/// An instance used as an accumulator starts with every counter at zero, null labels and a
	/// default Date until set. Calling Add with each source report in turn builds totals: for
	/// example, Click 0 + 12 + 5 = 17 after two calls.
	/// </summary>
	public class BaseReport
	{
		/// <summary>
		/// The backing fields are marked DebuggerBrowsable Never, so the debugger lists only the
		/// public properties instead of showing each value twice.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private DateTime date;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int display;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int click;

		/// <summary>
		/// Stored as a double and summed in Add, so totals of fractional amounts can carry
		/// floating-point rounding: 0.1 + 0.2 gives 0.30000000000000004.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private double cost;

		/// <summary>
		/// Add does not combine this as it does the counters; it overwrites it with the argument's
		/// value. After several merges it holds the label of the last report added, even when that
		/// label is null.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private string convType;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int conv;

		/// <summary>
		/// Add replaces this the same way as convType, so the last merged report wins.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private string deepConvType;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int deepConv;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int downloadStarted;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int downloadFinish;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int active;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int register;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int eventCreditGrantApp;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int appBuy;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int eventNextDayStay;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int view;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int search;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int form;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int phoneCallCount;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int downloadClick;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int webAddToCartCount;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int addToWishListCount;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int goToCheckCount;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int webBuy;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int webRegisterCount;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int consult;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int otherConv;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int appCallSuccess;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int phoneClick;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int formClick;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int totalPlay;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int validPlay;

		/// <summary>
		/// The five Play…FeedBreak counters are independent ints. Nothing here keeps them ordered
		/// or bounded by totalPlay, and Add sums each one separately.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int play25FeedBreak;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int play50FeedBreak;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int play75FeedBreak;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int play90FeedBreak;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int play100FeedBreak;

		/// <summary>
		/// This is the only long counter, so its sum in Add is done in 64 bits. The int counters
		/// wrap past 2,147,483,647 in the default unchecked context.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private long totalPlayTime;

		/// <summary>
		/// Add does not touch this, so it is not recomputed from merged totals. Merging
		/// TotalPlayTime 300 into 100 gives 400, but an AveragePlayTime of 50 stays 50.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private int averagePlayTime;

		/// <summary>
		/// A plain pass-through with no validation; it returns default(DateTime) until something
		/// assigns it.
		/// </summary>
		public DateTime Date {
			// Every accessor carries NoInlining, which stops the JIT from inlining it. Each
			// property read or write therefore stays a real method call, including the calls
			// inside Add.
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return date;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				date = value;
			}
		}

		public int Display {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return display;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				display = value;
			}
		}

		public int Click {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return click;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				click = value;
			}
		}

		public double Cost {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return cost;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				cost = value;
			}
		}

		public string ConvType {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return convType;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				convType = value;
			}
		}

		public int Conv {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return conv;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				conv = value;
			}
		}

		public string DeepConvType {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return deepConvType;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				deepConvType = value;
			}
		}

		public int DeepConv {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return deepConv;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				deepConv = value;
			}
		}

		public int DownloadStarted {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return downloadStarted;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				downloadStarted = value;
			}
		}

		public int DownloadFinish {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return downloadFinish;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				downloadFinish = value;
			}
		}

		public int Active {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return active;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				active = value;
			}
		}

		public int Register {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return register;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				register = value;
			}
		}

		public int EventCreditGrantApp {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return eventCreditGrantApp;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				eventCreditGrantApp = value;
			}
		}

		public int AppBuy {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return appBuy;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				appBuy = value;
			}
		}

		public int EventNextDayStay {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return eventNextDayStay;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				eventNextDayStay = value;
			}
		}

		public int View {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return view;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				view = value;
			}
		}

		public int Search {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return search;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				search = value;
			}
		}

		public int Form {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return form;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				form = value;
			}
		}

		public int PhoneCallCount {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return phoneCallCount;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				phoneCallCount = value;
			}
		}

		public int DownloadClick {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return downloadClick;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				downloadClick = value;
			}
		}

		public int WebAddToCartCount {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return webAddToCartCount;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				webAddToCartCount = value;
			}
		}

		public int AddToWishListCount {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return addToWishListCount;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				addToWishListCount = value;
			}
		}

		public int GoToCheckCount {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return goToCheckCount;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				goToCheckCount = value;
			}
		}

		public int WebBuy {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return webBuy;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				webBuy = value;
			}
		}

		public int WebRegisterCount {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return webRegisterCount;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				webRegisterCount = value;
			}
		}

		public int Consult {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return consult;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				consult = value;
			}
		}

		public int OtherConv {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return otherConv;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				otherConv = value;
			}
		}

		public int AppCallSuccess {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return appCallSuccess;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				appCallSuccess = value;
			}
		}

		public int PhoneClick {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return phoneClick;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				phoneClick = value;
			}
		}

		public int FormClick {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return formClick;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				formClick = value;
			}
		}

		public int TotalPlay {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return totalPlay;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				totalPlay = value;
			}
		}

		public int ValidPlay {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return validPlay;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				validPlay = value;
			}
		}

		public int Play25FeedBreak {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return play25FeedBreak;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				play25FeedBreak = value;
			}
		}

		public int Play50FeedBreak {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return play50FeedBreak;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				play50FeedBreak = value;
			}
		}

		public int Play75FeedBreak {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return play75FeedBreak;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				play75FeedBreak = value;
			}
		}

		public int Play90FeedBreak {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return play90FeedBreak;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				play90FeedBreak = value;
			}
		}

		public int Play100FeedBreak {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return play100FeedBreak;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				play100FeedBreak = value;
			}
		}

		public long TotalPlayTime {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return totalPlayTime;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				totalPlayTime = value;
			}
		}

		public int AveragePlayTime {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return averagePlayTime;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				averagePlayTime = value;
			}
		}

		/// <summary>
		/// Merges data into this instance in place, reading and writing through the properties, so
		/// each counter becomes its old value plus the argument's: Display 3 plus 4 gives 7. data
		/// must not be null, because the first statement reads data.Display and throws before any
		/// field changes. Passing this instance itself doubles every counter and leaves the labels
		/// unchanged.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public void Add (BaseReport data)
		{
			// The summed list covers every counter property except AveragePlayTime. A new counter
			// property must be added here too, or merges will drop its values.
			Display += data.Display;
			Click += data.Click;
			Cost += data.Cost;
			Conv += data.Conv;
			DeepConv += data.DeepConv;
			DownloadStarted += data.DownloadStarted;
			DownloadFinish += data.DownloadFinish;
			Active += data.Active;
			Register += data.Register;
			EventCreditGrantApp += data.EventCreditGrantApp;
			AppBuy += data.AppBuy;
			EventNextDayStay += data.EventNextDayStay;
			View += data.View;
			Search += data.Search;
			Form += data.Form;
			PhoneCallCount += data.PhoneCallCount;
			DownloadClick += data.DownloadClick;
			WebAddToCartCount += data.WebAddToCartCount;
			AddToWishListCount += data.AddToWishListCount;
			GoToCheckCount += data.GoToCheckCount;
			WebBuy += data.WebBuy;
			WebRegisterCount += data.WebRegisterCount;
			Consult += data.Consult;
			OtherConv += data.OtherConv;
			AppCallSuccess += data.AppCallSuccess;
			PhoneClick += data.PhoneClick;
			FormClick += data.FormClick;
			TotalPlay += data.TotalPlay;
			ValidPlay += data.ValidPlay;
			Play25FeedBreak += data.Play25FeedBreak;
			Play50FeedBreak += data.Play50FeedBreak;
			Play75FeedBreak += data.Play75FeedBreak;
			Play90FeedBreak += data.Play90FeedBreak;
			Play100FeedBreak += data.Play100FeedBreak;
			// TotalPlayTime is summed as a long, but AveragePlayTime is not derived from it here,
			// so any average after merging has to be computed elsewhere.
			TotalPlayTime += data.TotalPlayTime;
			// The labels are assigned after the sums, not combined, so a report whose ConvType is
			// null clears a label set by an earlier merge.
			ConvType = data.ConvType;
			DeepConvType = data.DeepConvType;
		}
	}
}
