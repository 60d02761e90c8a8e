/*
 * Declares an internal, read-only contract for one row of account statistics: identifying values
 * (platform, device, account id, date) followed by a long run of counters. Only Device, AccountId
 * and Cost are properties. Every other member is a parameterless method marked SpecialName, so
 * implementers must supply methods for them and callers read them with parentheses. Nothing here
 * can be set, so each implementation decides where its values come from.
 */
using System;
namespace AccountReporting
{
    using QuaveNor;
    /// <summary>
    /// Because the interface is internal, only its own assembly (or friend assemblies) can
    /// implement or consume it, so a change to a member reaches only implementers there.
    /// </summary>
    internal interface IAccountStat
    {
        /// <summary>
        /// Platform is a method, not a property. Its type lives in Prilarix.Common, which is not
        /// imported here, so the full name is written out.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        Prilarix.Common.EPlatform Platform();
        /// <summary>
        /// Device is typed as EDevice here, while the keyword row exposes Device as a plain int, so
        /// values cannot move between the two without a conversion.
        /// </summary>
        EDevice Device { get; }
        /// <summary>
        /// AccountId is a 64-bit long, so ids beyond the int range can be represented.
        /// </summary>
        long AccountId { get; }
        /// <summary>
        /// SpecialName sets a metadata flag that tools may treat specially, but in C# Date is still
        /// an ordinary method. Turning it into a property would break every implementer and caller.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        DateTime Date();
        [System.Runtime.CompilerServices.SpecialName]
        int Impressions();
        [System.Runtime.CompilerServices.SpecialName]
        int Clicks();
        /// <summary>
        /// Cost is the only double in this interface. Every counter below, Revenue included, is an
        /// int, so fractional amounts are kept only here.
        /// </summary>
        double Cost { get; }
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
        /// Revenue shares the int type of the counters, so it is capped at int.MaxValue
        /// (2,147,483,647). A larger total cannot be returned through this member.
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
        /// Timeouts closes the list. A counter added anywhere in it must be implemented by every
        /// implementing class, since none of the shown members has a default body.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        int Timeouts();
    }
}
