/*
 * Declares an internal, read-only contract for one row of keyword statistics: plan, group and
 * keyword ids, the keyword text and a date, followed by counters. Device, the ids, Keyword and
 * Cost are properties. All remaining members, including Date and CostPerClick, are parameterless
 * methods marked SpecialName. Unlike the account row, it has no Platform member and types Device
 * as int.
 */
using System;
namespace KeywordReporting
{
    using QuaveNor;
    internal interface IKeywordStat
    {
        /// <summary>
        /// Device is a raw int rather than the EDevice type used by the account row, so any mapping
        /// between the two falls to the caller.
        /// </summary>
        int Device { get; }
        /// <summary>
        /// PlanId, GroupId and KeywordId are each a 64-bit long.
        /// </summary>
        long PlanId { get; }
        long GroupId { get; }
        long KeywordId { get; }
        /// <summary>
        /// Keyword is a string, and nothing in the contract forbids null or empty text; an
        /// implementation decides whether either can occur.
        /// </summary>
        string Keyword { get; }
        [System.Runtime.CompilerServices.SpecialName]
        DateTime Date();
        [System.Runtime.CompilerServices.SpecialName]
        int Impressions();
        [System.Runtime.CompilerServices.SpecialName]
        int Clicks();
        double Cost { get; }
        /// <summary>
        /// CostPerClick is its own method rather than being derived here from Cost and Clicks, so
        /// the implementation chooses its value. If it divides, Cost 12.0 over Clicks 4 gives 3.0,
        /// while zero clicks needs separate handling.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        double CostPerClick();
        [System.Runtime.CompilerServices.SpecialName]
        int Conversions();
        [System.Runtime.CompilerServices.SpecialName]
        int ViewThroughs();
        [System.Runtime.CompilerServices.SpecialName]
        int QualityScore();
        [System.Runtime.CompilerServices.SpecialName]
        int AdRank();
        [System.Runtime.CompilerServices.SpecialName]
        int MatchType();
        [System.Runtime.CompilerServices.SpecialName]
        int Position();
        [System.Runtime.CompilerServices.SpecialName]
        int Rank();
        [System.Runtime.CompilerServices.SpecialName]
        int MaxBid();
        [System.Runtime.CompilerServices.SpecialName]
        int MinBid();
        [System.Runtime.CompilerServices.SpecialName]
        int Visits();
        [System.Runtime.CompilerServices.SpecialName]
        int Sales();
        [System.Runtime.CompilerServices.SpecialName]
        int Bounces();
        /// <summary>
        /// Revenue is an int like the counters around it; only Cost and CostPerClick are doubles in
        /// this interface.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        int Revenue();
        [System.Runtime.CompilerServices.SpecialName]
        int Orders();
        [System.Runtime.CompilerServices.SpecialName]
        int Returns();
        [System.Runtime.CompilerServices.SpecialName]
        int Leads();
        [System.Runtime.CompilerServices.SpecialName]
        int Signups();
        [System.Runtime.CompilerServices.SpecialName]
        int Calls();
        [System.Runtime.CompilerServices.SpecialName]
        int Downloads();
        [System.Runtime.CompilerServices.SpecialName]
        int Shares();
        [System.Runtime.CompilerServices.SpecialName]
        int Likes();
        [System.Runtime.CompilerServices.SpecialName]
        int Comments();
        [System.Runtime.CompilerServices.SpecialName]
        int Follows();
        [System.Runtime.CompilerServices.SpecialName]
        int Subscriptions();
        [System.Runtime.CompilerServices.SpecialName]
        int Refunds();
        [System.Runtime.CompilerServices.SpecialName]
        int Cancellations();
        [System.Runtime.CompilerServices.SpecialName]
        int Installs();
        [System.Runtime.CompilerServices.SpecialName]
        int Uninstalls();
        [System.Runtime.CompilerServices.SpecialName]
        int Registrations();
        [System.Runtime.CompilerServices.SpecialName]
        int Trials();
        [System.Runtime.CompilerServices.SpecialName]
        int Upgrades();
        [System.Runtime.CompilerServices.SpecialName]
        int Downgrades();
        [System.Runtime.CompilerServices.SpecialName]
        int Pauses();
        [System.Runtime.CompilerServices.SpecialName]
        int Resumes();
        [System.Runtime.CompilerServices.SpecialName]
        int Reach();
        [System.Runtime.CompilerServices.SpecialName]
        int Frequency();
        [System.Runtime.CompilerServices.SpecialName]
        int Engagements();
        [System.Runtime.CompilerServices.SpecialName]
        int Interactions();
        [System.Runtime.CompilerServices.SpecialName]
        int Views();
        [System.Runtime.CompilerServices.SpecialName]
        int Plays();
        [System.Runtime.CompilerServices.SpecialName]
        int Completions();
        [System.Runtime.CompilerServices.SpecialName]
        int Searches();
        [System.Runtime.CompilerServices.SpecialName]
        int Queries();
        [System.Runtime.CompilerServices.SpecialName]
        int Matches();
        [System.Runtime.CompilerServices.SpecialName]
        int Hits();
        [System.Runtime.CompilerServices.SpecialName]
        int Misses();
        [System.Runtime.CompilerServices.SpecialName]
        int Errors();
        [System.Runtime.CompilerServices.SpecialName]
        int Warnings();
        [System.Runtime.CompilerServices.SpecialName]
        int Retries();
        /// <summary>
        /// Timeouts is the last member. Anything added to this list must be supplied by every
        /// implementer, since none of the shown members has a default body.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        int Timeouts();
    }
}
