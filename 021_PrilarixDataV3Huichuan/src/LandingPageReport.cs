/*
 * Models a report table as a fixed set of Column objects on a subclass of Table, each exposed
 * through a public getter. The columns fall into a device column, four time columns (day, week,
 * month, year), three identifier columns, nineteen event columns, and one Cost column paired with
 * each event column. Nothing here builds, reads or writes rows: callers fetch the columns through
 * the getters and use them with whatever Table provides. Every accessor is marked NoInlining, so
 * each property read or write is compiled as a real method call, not folded into its caller by the
 * JIT.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan {
	/// <summary>
	/// Declares no constructor or methods of its own, so any behaviour beyond the column accessors
	/// comes from Table.
	/// </summary>
	public class LandingPageReport : Table {
		// Columns
		private readonly Column device;
		/// <summary>
		/// Like every accessor in this class, the getter returns the backing field unchanged. The
		/// attribute changes only how the JIT compiles the call, not the value returned.
		/// </summary>
		public Column Device { [MethodImpl(MethodImplOptions.NoInlining)] get { return device; } }
		private readonly Column day;
		public Column Day { [MethodImpl(MethodImplOptions.NoInlining)] get { return day; } }
		/// <summary>
		/// Unlike day, the week, month and year fields are not readonly and have private setters.
		/// Only code inside this class can replace them after construction; from outside, all three
		/// are read-only.
		/// </summary>
		private Column week;
		public Column Week { [MethodImpl(MethodImplOptions.NoInlining)] get { return week; } [MethodImpl(MethodImplOptions.NoInlining)] private set { week = value; } }
		private Column month;
		public Column Month { [MethodImpl(MethodImplOptions.NoInlining)] get { return month; } [MethodImpl(MethodImplOptions.NoInlining)] private set { month = value; } }
		private Column year;
		public Column Year { [MethodImpl(MethodImplOptions.NoInlining)] get { return year; } [MethodImpl(MethodImplOptions.NoInlining)] private set { year = value; } }
		/// <summary>
		/// The keyword, idea and searchword identifier columns are readonly like device and day.
		/// Together those five are the only columns that cannot be reassigned even from inside the
		/// class.
		/// </summary>
		private readonly Column keywordId;
		public Column KeywordId { [MethodImpl(MethodImplOptions.NoInlining)] get { return keywordId; } }
		private readonly Column ideaId;
		public Column IdeaId { [MethodImpl(MethodImplOptions.NoInlining)] get { return ideaId; } }
		private readonly Column searchword;
		public Column Searchword { [MethodImpl(MethodImplOptions.NoInlining)] get { return searchword; } }
		/// <summary>
		/// From here on, each event column is a mutable field with a private setter and has a
		/// matching Cost column further down with the same stem. For example, ClickWx pairs with
		/// ClickWxCost and Submit with SubmitCost. Adding an event column without its Cost partner
		/// breaks that one-to-one layout.
		/// </summary>
		private Column clickWx;
		public Column ClickWx { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickWx; } [MethodImpl(MethodImplOptions.NoInlining)] private set { clickWx = value; } }
		private Column clickBtnWx;
		public Column ClickBtnWx { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickBtnWx; } [MethodImpl(MethodImplOptions.NoInlining)] private set { clickBtnWx = value; } }
		private Column copyWx;
		public Column CopyWx { [MethodImpl(MethodImplOptions.NoInlining)] get { return copyWx; } [MethodImpl(MethodImplOptions.NoInlining)] private set { copyWx = value; } }
		private Column openWx;
		public Column OpenWx { [MethodImpl(MethodImplOptions.NoInlining)] get { return openWx; } [MethodImpl(MethodImplOptions.NoInlining)] private set { openWx = value; } }
		private Column scanWx;
		public Column ScanWx { [MethodImpl(MethodImplOptions.NoInlining)] get { return scanWx; } [MethodImpl(MethodImplOptions.NoInlining)] private set { scanWx = value; } }
		/// <summary>
		/// Submit through Activity drop the Wx suffix but follow the same field-plus-private-setter
		/// shape as the five Wx columns above.
		/// </summary>
		private Column submit;
		public Column Submit { [MethodImpl(MethodImplOptions.NoInlining)] get { return submit; } [MethodImpl(MethodImplOptions.NoInlining)] private set { submit = value; } }
		private Column phone;
		public Column Phone { [MethodImpl(MethodImplOptions.NoInlining)] get { return phone; } [MethodImpl(MethodImplOptions.NoInlining)] private set { phone = value; } }
		private Column download;
		public Column Download { [MethodImpl(MethodImplOptions.NoInlining)] get { return download; } [MethodImpl(MethodImplOptions.NoInlining)] private set { download = value; } }
		private Column register;
		public Column Register { [MethodImpl(MethodImplOptions.NoInlining)] get { return register; } [MethodImpl(MethodImplOptions.NoInlining)] private set { register = value; } }
		private Column login;
		public Column Login { [MethodImpl(MethodImplOptions.NoInlining)] get { return login; } [MethodImpl(MethodImplOptions.NoInlining)] private set { login = value; } }
		private Column dialogueZx;
		public Column DialogueZx { [MethodImpl(MethodImplOptions.NoInlining)] get { return dialogueZx; } [MethodImpl(MethodImplOptions.NoInlining)] private set { dialogueZx = value; } }
		private Column cart;
		public Column Cart { [MethodImpl(MethodImplOptions.NoInlining)] get { return cart; } [MethodImpl(MethodImplOptions.NoInlining)] private set { cart = value; } }
		/// <summary>
		/// The field named order is an ordinary identifier in C#, not a keyword, so it needs no @
		/// escape.
		/// </summary>
		private Column order;
		public Column Order { [MethodImpl(MethodImplOptions.NoInlining)] get { return order; } [MethodImpl(MethodImplOptions.NoInlining)] private set { order = value; } }
		private Column payment;
		public Column Payment { [MethodImpl(MethodImplOptions.NoInlining)] get { return payment; } [MethodImpl(MethodImplOptions.NoInlining)] private set { payment = value; } }
		private Column signup;
		public Column Signup { [MethodImpl(MethodImplOptions.NoInlining)] get { return signup; } [MethodImpl(MethodImplOptions.NoInlining)] private set { signup = value; } }
		private Column activity;
		public Column Activity { [MethodImpl(MethodImplOptions.NoInlining)] get { return activity; } [MethodImpl(MethodImplOptions.NoInlining)] private set { activity = value; } }
		/// <summary>
		/// TConv1 to TConv3 are numbered columns of the same shape. They count as three of the
		/// nineteen event columns, and each has its own Cost column.
		/// </summary>
		private Column tConv1;
		public Column TConv1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return tConv1; } [MethodImpl(MethodImplOptions.NoInlining)] private set { tConv1 = value; } }
		private Column tConv2;
		public Column TConv2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return tConv2; } [MethodImpl(MethodImplOptions.NoInlining)] private set { tConv2 = value; } }
		private Column tConv3;
		public Column TConv3 { [MethodImpl(MethodImplOptions.NoInlining)] get { return tConv3; } [MethodImpl(MethodImplOptions.NoInlining)] private set { tConv3 = value; } }
		/// <summary>
		/// The Cost columns run in the same order as the event columns, starting with ClickWxCost
		/// for ClickWx. The nth event column and the nth Cost column therefore share a stem, and
		/// there are nineteen of each.
		/// </summary>
		private Column clickWxCost;
		public Column ClickWxCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickWxCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { clickWxCost = value; } }
		private Column clickBtnWxCost;
		public Column ClickBtnWxCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return clickBtnWxCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { clickBtnWxCost = value; } }
		private Column copyWxCost;
		public Column CopyWxCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return copyWxCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { copyWxCost = value; } }
		private Column openWxCost;
		public Column OpenWxCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return openWxCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { openWxCost = value; } }
		private Column scanWxCost;
		public Column ScanWxCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return scanWxCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { scanWxCost = value; } }
		private Column submitCost;
		public Column SubmitCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return submitCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { submitCost = value; } }
		private Column phoneCost;
		public Column PhoneCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return phoneCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { phoneCost = value; } }
		private Column downloadCost;
		public Column DownloadCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return downloadCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { downloadCost = value; } }
		private Column registerCost;
		public Column RegisterCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return registerCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { registerCost = value; } }
		private Column loginCost;
		public Column LoginCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return loginCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { loginCost = value; } }
		private Column dialogueZxCost;
		public Column DialogueZxCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return dialogueZxCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { dialogueZxCost = value; } }
		private Column cartCost;
		public Column CartCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return cartCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { cartCost = value; } }
		private Column orderCost;
		public Column OrderCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return orderCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { orderCost = value; } }
		private Column paymentCost;
		public Column PaymentCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return paymentCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { paymentCost = value; } }
		private Column signupCost;
		public Column SignupCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return signupCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { signupCost = value; } }
		private Column activityCost;
		public Column ActivityCost { [MethodImpl(MethodImplOptions.NoInlining)] get { return activityCost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { activityCost = value; } }
		private Column tConv1Cost;
		public Column TConv1Cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return tConv1Cost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { tConv1Cost = value; } }
		private Column tConv2Cost;
		public Column TConv2Cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return tConv2Cost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { tConv2Cost = value; } }
		/// <summary>
		/// TConv3Cost matches TConv3 and is the last pair, closing the nineteen-to-nineteen mapping
		/// between event and Cost columns.
		/// </summary>
		private Column tConv3Cost;
		public Column TConv3Cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return tConv3Cost; } [MethodImpl(MethodImplOptions.NoInlining)] private set { tConv3Cost = value; } }
	}
}
