/*
 * Holds one record of nullable counts and amounts, each reachable through a paired get/set method
 * or, for five values (click, Cost, ClickThroughRate, CostPerClick, CostPerMille), through a C#
 * property. Every accessor only reads or writes its own backing field. Nothing here computes,
 * checks or links one value to another, so a rate stays whatever a caller last stored.
 * Whole-number tallies use long? and fractional amounts use double?, with null meaning no value
 * has been stored. Accessors can be called in any order.
 */
using System.Runtime.CompilerServices;

namespace App.Numerics
{
	internal partial class MeasurementRecord
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this call into its caller, so each access stays a
		/// real call that shows up in stack traces and profilers. SpecialName sets the metadata
		/// flag that accessor methods normally carry. No property declaration joins this pair, so
		/// C# callers still write GetImpressions() and SetImpressions(x) as plain methods. The same
		/// two attributes sit on every Get/Set method below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetImpressions()
		{
			// Returns null when impressions was never set or was last set to null. Arithmetic on
			// the result is lifted, so 100 + GetImpressions() yields null rather than 100 while
			// the field is null.
			return this.impressions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetImpressions(long? value)
		{
			// Stores the value exactly as given: negative counts are accepted, and passing null
			// clears a previously stored count.
			this.impressions = value;
		}

		/// <summary>
		/// Conversions follows the same pattern as impressions, with no link between the two
		/// counts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetConversions()
		{
			return this.conversions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetConversions(long? value)
		{
			this.conversions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetViews()
		{
			return this.views;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetViews(long? value)
		{
			this.views = value;
		}

		/// <summary>
		/// Revenue is double?, so it can hold fractions and also NaN or infinity if a caller passes
		/// them. Lifted comparisons such as GetRevenue() &gt; 0 are false for both null and NaN.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetRevenue()
		{
			return this.revenue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRevenue(double? value)
		{
			this.revenue = value;
		}

		/// <summary>
		/// Clicks is reached through a property named click (record.click = 5) rather than a method
		/// pair. Its accessors carry NoInlining but not SpecialName.
		/// </summary>
		public long? click
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.clicks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.clicks = value;
			}
		}

		/// <summary>
		/// Installs is a long? count like the others; a null here is kept distinct from a stored 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetInstalls()
		{
			return this.installs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetInstalls(long? value)
		{
			this.installs = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetReach()
		{
			return this.reach;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetReach(long? value)
		{
			this.reach = value;
		}

		/// <summary>
		/// Budget and Cost are held in separate fields, so setting one never changes the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetBudget()
		{
			return this.budget;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetBudget(double? value)
		{
			this.budget = value;
		}

		/// <summary>
		/// Cost is a property over the field cost2, so it is read as record.Cost rather than
		/// through a method call.
		/// </summary>
		public double? Cost
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.cost2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.cost2 = value;
			}
		}

		/// <summary>
		/// Bid is returned as last stored, with no comparison against Budget or Cost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetBid()
		{
			return this.bid;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetBid(double? value)
		{
			this.bid = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetMargin()
		{
			return this.margin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetMargin(double? value)
		{
			this.margin = value;
		}

		/// <summary>
		/// Profit is not derived from Revenue and Cost: storing revenue 80.0 and cost 50.0 leaves
		/// profit null until 30.0 is set explicitly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetProfit()
		{
			return this.profit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetProfit(double? value)
		{
			this.profit = value;
		}

		/// <summary>
		/// ClickThroughRate is stored, not derived. With 1000 impressions and 20 clicks it holds
		/// 0.02 only if a caller computes 20 / 1000.0 and assigns it, and later changes to click
		/// leave it unchanged.
		/// </summary>
		public double? ClickThroughRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.clickThroughRate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.clickThroughRate = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetQuality()
		{
			return this.quality;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetQuality(double? value)
		{
			this.quality = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetRelevance()
		{
			return this.relevance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRelevance(double? value)
		{
			this.relevance = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetFrequency()
		{
			return this.frequency;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetFrequency(double? value)
		{
			this.frequency = value;
		}

		/// <summary>
		/// CostPerClick keeps whatever it is handed. No division happens here, so a zero or null
		/// click count cannot raise an error in this getter or setter.
		/// </summary>
		public double? CostPerClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.costPerClick;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.costPerClick = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetEngagement()
		{
			return this.engagement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetEngagement(double? value)
		{
			this.engagement = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetDelivery()
		{
			return this.delivery;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetDelivery(double? value)
		{
			this.delivery = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetCompletion()
		{
			return this.completion;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetCompletion(double? value)
		{
			this.completion = value;
		}

		/// <summary>
		/// CostPerMille is also a stored rate. For example, Cost 50.0 over 10,000 impressions gives
		/// 50.0 / 10000 * 1000 = 5.0 only if a caller computes and assigns it.
		/// </summary>
		public double? CostPerMille
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.costPerMille;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.costPerMille = value;
			}
		}

		/// <summary>
		/// Viewability has no range enforced, so values outside 0 to 1 are returned as stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetViewability()
		{
			return this.viewability;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetViewability(double? value)
		{
			this.viewability = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetRetention()
		{
			return this.retention;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRetention(double? value)
		{
			this.retention = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetThroughput()
		{
			return this.throughput;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetThroughput(double? value)
		{
			this.throughput = value;
		}

		/// <summary>
		/// Sessions and the counters after it use long?, so counts up to 9,223,372,036,854,775,807
		/// fit, and null still marks an unrecorded value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetSessions()
		{
			return this.sessions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetSessions(long? value)
		{
			this.sessions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetRefunds()
		{
			return this.refunds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRefunds(long? value)
		{
			this.refunds = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetSignups()
		{
			return this.signups;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetSignups(long? value)
		{
			this.signups = value;
		}

		/// <summary>
		/// Rating carries no scale in this class; the setter keeps any double, including negatives.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetRating()
		{
			return this.rating;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRating(double? value)
		{
			this.rating = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetDownloads()
		{
			return this.downloads;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetDownloads(long? value)
		{
			this.downloads = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetVisits()
		{
			return this.visits;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetVisits(long? value)
		{
			this.visits = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetLeads()
		{
			return this.leads;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetLeads(long? value)
		{
			this.leads = value;
		}

		/// <summary>
		/// Payout and Revenue are separate fields, so updating one leaves the other as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetPayout()
		{
			return this.payout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetPayout(double? value)
		{
			this.payout = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetShares()
		{
			return this.shares;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetShares(long? value)
		{
			this.shares = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetLikes()
		{
			return this.likes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetLikes(long? value)
		{
			this.likes = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetComments()
		{
			return this.comments;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetComments(long? value)
		{
			this.comments = value;
		}

		/// <summary>
		/// Weight is returned unchanged, and nothing in these accessors normalizes it against other
		/// records.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetWeight()
		{
			return this.weight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetWeight(double? value)
		{
			this.weight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetRequests()
		{
			return this.requests;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRequests(long? value)
		{
			this.requests = value;
		}

		/// <summary>
		/// Errors and Requests are independent fields, so an error count larger than the request
		/// count is stored as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetErrors()
		{
			return this.errors;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetErrors(long? value)
		{
			this.errors = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetBounces()
		{
			return this.bounces;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetBounces(long? value)
		{
			this.bounces = value;
		}

		/// <summary>
		/// Duration carries no unit here; whatever unit a caller stores is what the getter returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetDuration()
		{
			return this.duration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetDuration(double? value)
		{
			this.duration = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetPageViews()
		{
			return this.pageViews;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetPageViews(long? value)
		{
			this.pageViews = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetOpens()
		{
			return this.opens;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetOpens(long? value)
		{
			this.opens = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetHits()
		{
			return this.hits;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetHits(long? value)
		{
			this.hits = value;
		}

		/// <summary>
		/// Score, like Quality and Relevance, is a plain stored double? with no bounds applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public double? GetScore()
		{
			return this.score;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetScore(double? value)
		{
			this.score = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetMentions()
		{
			return this.mentions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetMentions(long? value)
		{
			this.mentions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetDeals()
		{
			return this.deals;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetDeals(long? value)
		{
			this.deals = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public long? GetTickets()
		{
			// Returns tickets as long?, which is null until a value has been assigned to the
			// field.
			return this.tickets;
		}
	}
}
