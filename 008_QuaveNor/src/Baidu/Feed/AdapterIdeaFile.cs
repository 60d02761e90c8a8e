/*
 * Builds an IdeaBfInfo creative record from one row of string values described by a
 * BaiduFeedIdeaIndex. Each read-only property hands one index field to a conversion helper from
 * the base class, and ToModel copies those results into the model. PlanId is not read from the
 * row, so the caller sets it before calling ToModel.
 */
using System;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    using Material = QuaveNor.Baidu.Feed.Model.Material;
    public class AdapterIdeaFile : BasicAdapterFileBaiduFeed<BaiduFeedIdeaIndex>, global::QuaveNor.Interface.ISDKModel<IdeaBfInfo>
    {
        public AdapterIdeaFile(string[] values, BaiduFeedIdeaIndex index) : base(values, index)
        {

        }

        /// <summary>
        /// Stays 0 unless assigned, because no row field feeds it.
        /// </summary>
        public long PlanId { get; set; }

        public long IdeaId
        {
            get
            {
                return ToLong(Index.CreativeId);
            }
        }

        public long GroupId
        {
            get
            {
                return ToLong(Index.AdgroupId);
            }
        }

        public int? Materialstyle
        {
            get
            {
                return ToNullableInt(Index.Materialstyle);
            }
        }

        public string IdeaName
        {
            get
            {
                return TotValue(Index.CreativeName);
            }
        }

        public bool? Pause
        {
            get
            {
                return ToBool(Index.IsOfflined);
            }
        }

        public Material Material
        {
            get
            {
                return ToMaterial(Index.Materials);
            }
        }

        public int? Status
        {
            get
            {
                return ToNullableInt(Index.OpStatus);
            }
        }

        /// <summary>
        /// Every property getter converts afresh on each read, so Material is converted three times
        /// here; IdeaType is 1 only when a material with non-null Elements is produced, otherwise
        /// 0.
        /// </summary>
        public IdeaBfInfo ToModel()
        {
            var result = new IdeaBfInfo()
            {
                IdeaId = IdeaId,
                IdeaName = IdeaName,
                Pause = Pause,
                Status = Status,
                Material = Material,
                GroupId = GroupId,
                PlanId = PlanId,
                IdeaType = Material == null || Material.Elements == null ? 0 : 1,
                Materialstyle = Materialstyle == null ? null : Materialstyle.Value
            };

            return result;
        }
    }
}
