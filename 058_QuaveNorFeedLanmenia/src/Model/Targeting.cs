/*
 * Models a targeting setup as a JSON-serializable object with enum and string settings, id and
 * keyword arrays, and an array of AudienceType entries. Newtonsoft's serializer skips the package
 * id, the Md5 string and the two derived counts, both when writing and when reading. The counts
 * are computed again from Audiences on every read and are never stored. Copy builds a new
 * Targeting that carries fresh arrays for App, Appcategory, Interest, Region, Word and Audiences.
 */
using QuaveNor.Feed.Lanmenia.Model;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class Targeting
    {
        public long Count { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string PlanName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public EObjectiveType? ObjectiveType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public EOptTarget? OptTarget { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Left out of JSON by JsonIgnore, but Copy still carries it over.
        /// </summary>
        [JsonIgnore]
        public long? TargetingPackageId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Also excluded from JSON, and Copy keeps it unchanged.
        /// </summary>
        [JsonIgnore]
        public string TargetMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Each entry's Mode drives the counts below: Mode 1 is counted by AudiencesCount and Mode
        /// 2 by AudiencesExceptCount.
        /// </summary>
        public AudienceType[] Audiences { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Counts the audiences whose Mode is 1. A null Audiences array gives 0, so the value is
        /// never null despite the int? type. For Modes [1, 2, 1, null] the result is 2.
        /// </summary>
        [JsonIgnore]
        public int? AudiencesCount
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Each read scans the whole array again with Array.FindAll, which allocates a new
                // result array, and a null element in Audiences would throw inside the lambda.
                if (Audiences == null)
                    return 0;
                return Array.FindAll(Audiences, (i) => i.Mode == 1).Length;
            }
        }

        /// <summary>
        /// Uses the same scan as AudiencesCount but matches Mode 2, so Modes [1, 2, 1, null] give
        /// 1. Entries with a null Mode, or any value other than 1 or 2, fall into neither count.
        /// </summary>
        [JsonIgnore]
        public int? AudiencesExceptCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (Audiences == null)
                    return 0;
                return Array.FindAll(Audiences, (i) => i.Mode == 2).Length;
            }
        }

        public EAudienceTargeting? AudienceTargeting { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public ERegionType? AllRegion { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string RegionPeople { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int[] Region { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public EGender? Gender { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Age { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int[] Interest { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string[] Word { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string[] Url { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string[] App { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public long[] Appcategory { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string NetworkEnv { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public EIntelliTargeting? IntelliTargeting { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string Platform { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public EConvertFilter? ConvertFilter { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public EAutoExpand? AutoExpand { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int? AutoTargeting { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Builds a new Targeting. Enums, nullable numbers and strings are assigned directly, which
        /// is enough because strings are immutable and the others are value types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Targeting Copy()
        {
            // The ?. operator keeps a null array null, and ToArray gives the copy its own App,
            // Appcategory, Interest, Region and Word arrays, so changing an element there leaves
            // the source alone. Audiences are rebuilt as new AudienceType objects from only their
            // Audience and Mode values. A null entry in Audiences would throw during the Select.
            return new Targeting()
            {
                PlanName = this.PlanName,
                Age = this.Age,
                AllRegion = this.AllRegion,
                App = this.App?.ToArray(),
                Appcategory = this.Appcategory?.ToArray(),
                Audiences = this.Audiences?.Select(i => new AudienceType() { Audience = i.Audience, Mode = i.Mode }).ToArray(),
                AudienceTargeting = this.AudienceTargeting,
                AutoExpand = this.AutoExpand,
                ConvertFilter = this.ConvertFilter,
                Gender = this.Gender,
                IntelliTargeting = this.IntelliTargeting,
                Interest = this.Interest?.ToArray(),
                NetworkEnv = this.NetworkEnv,
                ObjectiveType = this.ObjectiveType,
                OptTarget = this.OptTarget,
                Platform = this.Platform,
                Region = this.Region?.ToArray(),
                RegionPeople = this.RegionPeople,
                TargetingPackageId = this.TargetingPackageId,
                TargetMd5 = this.TargetMd5,
                Url = this.Url,
                Word = this.Word?.ToArray(),
                AutoTargeting = this.AutoTargeting,
            };
        }
    }
}
