/*
 * Holds advertising report metrics and merges them into running totals. HcReportBase keeps one
 * date, a set of long counters, a double cost, an average play time and two type strings. Its Add
 * method folds another record into this one in place. HcReportAccount and HcReportPlan each attach
 * one HcReportBase to account or plan identifiers.
 */
using System;

namespace QuaveNor.Models
{
    public class HcReportBase
    {
		/// <summary>
		/// Add never touches date, so a merged record keeps the date of the instance Add is called
		/// on.
		/// </summary>
		public System.DateTime date { get; set; }
		public long display { get; set; }
		public long click { get; set; }
		public double cost { get; set; }
		public long conv { get; set; }
		public long deepconv { get; set; }
		public long downloadstarted { get; set; }
		public long downloadfinish { get; set; }
		public long active { get; set; }
		public long register { get; set; }
		public long ecgapp { get; set; }
		public long appbuy { get; set; }
		public long endstay { get; set; }
		public long form { get; set; }
		public long pccount { get; set; }
		public long downloadclick { get; set; }
		public long watccount { get; set; }
		public long atwlcount { get; set; }
		public long gtccount { get; set; }
		public long webbuy { get; set; }
		public long wrcount { get; set; }
		public long consult { get; set; }
		public long otherconv { get; set; }
		public long acsuccess { get; set; }
		public long validplay { get; set; }
		public long view { get; set; }
		public long search { get; set; }
		public long phoneclick { get; set; }
		public long formclick { get; set; }
		public long totalplay { get; set; }
		public long vaildplay { get; set; }
		public long play25 { get; set; }
		public long play50 { get; set; }
		public long play75 { get; set; }
		public long play90 { get; set; }
		public long play100 { get; set; }
		public long avgplaytime { get; set; }
		public string convtype { get; set; }
		public string deepconvtype { get; set; }

		/// <summary>
		/// Every counter and the cost start at zero and the type strings start empty rather than
		/// null, so a new instance can be used directly as an accumulator for Add.
		/// </summary>
		public HcReportBase()
		{
			this.convtype = "";
			this.deepconvtype = "";
		}

		/// <summary>
		/// Sums each counter and the cost of data into this instance and leaves data unchanged. The
		/// average uses long division and truncates, so 3 plays averaging 10 merged with 1 play
		/// averaging 20 gives (30+20)/4 = 12. When neither side has plays, the average is left as
		/// it was.
		/// </summary>
		public void Add(HcReportBase data)
		{
			this.display += data.display;
			this.click += data.click;
			this.cost += data.cost;
			this.conv += data.conv;
			this.deepconv += data.deepconv;
			this.downloadstarted += data.downloadstarted;
			this.downloadfinish += data.downloadfinish;
			this.active += data.active;
			this.register += data.register;
			this.ecgapp += data.ecgapp;
			this.appbuy += data.appbuy;
			this.endstay += data.endstay;
			this.form += data.form;
			this.pccount += data.pccount;
			this.downloadclick += data.downloadclick;
			this.watccount += data.watccount;
			this.atwlcount += data.atwlcount;
			this.gtccount += data.gtccount;
			this.webbuy += data.webbuy;
			this.wrcount += data.wrcount;
			this.consult += data.consult;
			this.otherconv += data.otherconv;
			this.acsuccess += data.acsuccess;
			this.validplay += data.validplay;
			this.view += data.view;
			this.search += data.search;
			this.phoneclick += data.phoneclick;
			this.formclick += data.formclick;
			this.totalplay += data.totalplay;
			this.vaildplay += data.vaildplay;
			this.play25 += data.play25;
			this.play50 += data.play50;
			this.play75 += data.play75;
			this.play90 += data.play90;
			this.play100 += data.play100;
			// avgplaytime is an average per play, so the two averages are weighted by their plays;
			// totalplay above already holds both records' plays.
			if (this.totalplay != 0)
				this.avgplaytime = (this.avgplaytime * (this.totalplay - data.totalplay) + data.avgplaytime * data.totalplay) / this.totalplay;
			// The type strings are replaced rather than combined, so after several Add calls they
			// hold the last merged record's values.
			this.convtype = data.convtype;
			this.deepconvtype = data.deepconvtype;
		}


	}

	/// <summary>
	/// Links a platform id and account id to their metrics; baseinfo is not created here and stays
	/// null until it is assigned.
	/// </summary>
	public class HcReportAccount
	{
		public int platid { get; set; }
		public long accountid { get; set; }
		public HcReportBase baseinfo { get; set; }

	}

	/// <summary>
	/// Links an account id, plan id and plan name to their metrics; as with the account, baseinfo
	/// starts null.
	/// </summary>
	public class HcReportPlan
	{
		public long accountid { get; set; }
		public long planid { get; set; }
		public string planname { get; set; }
		public HcReportBase baseinfo { get; set; }
	}

}
