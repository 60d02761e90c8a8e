/*
 * Holds a set of targeting settings: enum choices, region and age values, interest, keyword, app
 * and URL lists, and audience entries that each carry a mode. Two read-only counts split the
 * audience entries by mode value. A second string id lives in a private field that GetMD5String
 * writes and GetPid reads. Copy builds a new instance that rebuilds each audience entry,
 * duplicates most arrays and carries that private id across.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft;
using Prilarix.Common;
using QuaveNor.Lanmenia;

namespace QuaveNor.Model
{
    public class TargetingHc
    {
        public long Count { get; set; }

        public string Name { get; set; }

        public string PlanName { get; set; }

        public EObjectiveType? ObjectiveType { get; set; }

        /// <summary>
        /// 优化目标类型
        /// </summary>
        public EOptTarget? OptTarget { get; set; }

        /// <summary>
        /// Newtonsoft skips this property when serializing or deserializing, so the package id
        /// never appears in the JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public long? TargetingPackageId { get; set; }

        internal string GetPid()
        {
            return this.targetingPackageIdV1;
        }

        /// <summary>
        /// Despite its name this only stores the given value in targetingPackageIdV1, which GetPid
        /// later returns; nothing is computed here.
        /// </summary>
        internal void GetMD5String(string value)
        {
            this.targetingPackageIdV1 = value;
        }

        /// <summary>
        /// 用于全悦账户 
        /// </summary>
        private string targetingPackageIdV1;

        public AudienceTypeHc[] Audiences { get; set; }

        /// <summary>
        /// 已选择的人群数量
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int? AudiencesCount
        {
            get
            {
                // Counts entries whose Mode is 1 and returns 0 when Audiences is null. For modes
                // [1, 2, 1, null] the result is 2.
                return Audiences == null ? 0 : Array.FindAll(Audiences, _ => _.Mode == 1).Length;
            }
        }

        /// <summary>
        /// 排除人群数量
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int? AudiencesExceptCount
        {
            get
            {
                // Counts entries whose Mode is 2, with 0 for a null array. For modes [1, 2, 1,
                // null] the result is 1; entries with any other mode fall in neither count.
                return Audiences == null ? 0 : Array.FindAll(Audiences, _ => _.Mode == 2).Length;
            }
        }

        /// <summary>
        /// 定向方式 智能定向时使用
        /// </summary>
        public EAudienceTargeting? AudienceTargeting { get; set; }

        public ERegionType? AllRegion { get; set; }

        /// <summary>
        /// 展开地域，允许不同地域的消费者看到广告
        /// </summary>
        public string RegionPeople { get; set; }

        public int[] Region { get; set; }

        public EGender? Gender { get; set; }

        public string Age { get; set; }

        public int[] Interest { get; set; }

        public string[] Word { get; set; }

        public string[] Url { get; set; }

        public string[] App { get; set; }

        public long[] Appcategory { get; set; }

        public string NetworkEnv { get; set; }

        /// <summary>
        /// 智能定向类型
        /// </summary>
        public EIntelliTargeting? IntelliTargeting { get; set; }

        public string Platform { get; set; }

        /// <summary>
        /// 定投过滤
        /// </summary>
        public EConvertFilter? ConvertFilter { get; set; }

        /// <summary>
        /// 自动放量
        /// </summary>
        public EAutoExpand? AutoExpand { get; set; }

        /// <summary>
        /// 扩量
        /// </summary>
        public int AutoTargeting { get; set; }

        /// <summary>
        /// Returns a new instance whose audience list and most arrays are new objects. Changing
        /// their elements on the copy leaves this instance as it was.
        /// </summary>
        public TargetingHc Copy()
        {
            var audiences = new List<AudienceTypeHc>();
            if (Audiences != null)
            {
                foreach (var audience in this.Audiences)
                {
                    // Each entry is rebuilt field by field, the same as AudienceTypeHc.Copy, so
                    // the copy never shares entry objects with the source.
                    audiences.Add(new AudienceTypeHc()
                    {
                        Mode = audience.Mode,
                        Audience = audience.Audience,
                        AudienceName = audience.AudienceName
                    });
                }
            }
            else
            {
                // Sets the list to null so that the later audiences?.ToArray() keeps Audiences
                // null rather than turning it into an empty array.
                audiences = null;
            }
            return new TargetingHc()
            {
                PlanName = this.PlanName,
                Age = this.Age,
                AllRegion = this.AllRegion,
                App = this.App == null ? null : this.App.ToArray(),
                RegionPeople = this.RegionPeople,
                Appcategory = this.Appcategory == null ? null : this.Appcategory.ToArray(),
                Audiences = audiences?.ToArray(),
                AudienceTargeting = this.AudienceTargeting,
                AutoExpand = this.AutoExpand,
                AutoTargeting = this.AutoTargeting,
                ConvertFilter = this.ConvertFilter,
                Gender = this.Gender,
                Interest = this.Interest == null ? null : this.Interest.ToArray(),
                IntelliTargeting = this.IntelliTargeting,
                NetworkEnv = this.NetworkEnv,
                ObjectiveType = this.ObjectiveType,
                OptTarget = this.OptTarget,
                Platform = this.Platform,
                Region = this.Region == null ? null : this.Region.ToArray(),
                TargetingPackageId = this.TargetingPackageId == null ? null : this.TargetingPackageId,
                targetingPackageIdV1 = GetPid(),
                Url = this.Url,
                Word = this.Word == null ? null : this.Word.ToArray(),
            };
        }
    }

    /// <summary>
    /// One audience entry in TargetingHc.Audiences. Mode selects which count counts it: 1 for
    /// AudiencesCount and 2 for AudiencesExceptCount.
    /// </summary>
    public class AudienceTypeHc
    {
        public long? Audience { get; set; }

        private int? mode;
        public int? Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;

            }
        }

        public string AudienceName { get; set; }

        /// <summary>
        /// Copies the three values member by member, giving a separate object with the same
        /// Audience, Mode and AudienceName.
        /// </summary>
        public AudienceTypeHc Copy()
        {
            return new AudienceTypeHc()
            {
                Audience = this.Audience,
                Mode = this.Mode,
                AudienceName = this.AudienceName,
            };
        }
    }
}
