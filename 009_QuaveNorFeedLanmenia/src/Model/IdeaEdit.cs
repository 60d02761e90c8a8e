/*
 * IdeaEdit holds the editable fields of one creative: its ids, display style and mode, monitor
 * URLs, content, pause flag, media ids and material library relations. ToInfo turns it into an
 * IdeaInfo and Copy into a second IdeaEdit, each by assigning every stored property one by one.
 * The arrays are assigned by reference, so the result shares Label, Industry and
 * MaterialLibRelations with the source.
 */
using System;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia.Model
{
    [Serializable]
    public class IdeaEdit
    {
        public long? IdeaId { get; set; }


        public long PlanId { get; set; }


        public long GroupId { get; set; }


        public int? Style { get; set; }


        public int? ShowMode { get; set; }


        public string ClickMonitorUrl { get; set; }


        public string ExposureMonitorUrl { get; set; }


        public IdeaContent Content { get; set; }


        /// <summary>
        /// Content and IdeaContent are separate values; nothing here keeps them in step, and both
        /// methods pass each along unchanged.
        /// </summary>
        public string IdeaContent { get; set; }


        /// <summary>
        /// A null Paused reads as PauseStatus 0; writing PauseStatus 0, or any value but 1, stores
        /// false, so null cannot be written back through it.
        /// </summary>
        public bool? Paused { get; set; }

        // PauseStatus (033 FastAdd.ChangeFields's idea switch): the pause as a number on Paused, 1 paused and 0 running.
        [Newtonsoft.Json.JsonIgnore]
        public int PauseStatus { get => Paused == true ? 1 : 0; set => Paused = value == 1; }


        public long? VideoId { get; set; }


        public string Wildcards { get; set; }


        public object AttachCreative { get; set; }


        public int? Index { get; set; }


        public string[] Label { get; set; }


        public int[] Industry { get; set; }


        public long? LogoId { get; set; }


        public MaterialLibRelationVo[] MaterialLibRelations { get; set; }


        public string CommonSource { get; set; }

        /// <summary>
        /// Every stored property is set; PauseStatus is left out because it only mirrors Paused. A
        /// property added to the class must also be added here and in Copy, or it is dropped.
        /// </summary>
        public IdeaInfo ToInfo()
        {
            IdeaInfo info = new IdeaInfo
            {
                IdeaId = this.IdeaId,
                GroupId = this.GroupId,
                PlanId = this.PlanId,
                Style = this.Style,
                ShowMode = this.ShowMode,
                ClickMonitorUrl = this.ClickMonitorUrl,
                ExposureMonitorUrl = this.ExposureMonitorUrl,
                Content = this.Content,
                IdeaContent = this.IdeaContent,
                Paused = this.Paused,
                VideoId = this.VideoId,
                Wildcards = this.Wildcards,
                AttachCreative = this.AttachCreative,
                Index = this.Index,
                Label = this.Label,
                Industry = this.Industry,
                LogoId = this.LogoId,
                MaterialLibRelations = this.MaterialLibRelations,
                CommonSource = this.CommonSource
            };
            return info;
        }

        /// <summary>
        /// The copy is shallow: changing an element of the copy's Label array also changes the
        /// original's.
        /// </summary>
        public IdeaEdit Copy()
        {
            IdeaEdit newInfo = new IdeaEdit
            {
                IdeaId = this.IdeaId,
                GroupId = this.GroupId,
                PlanId = this.PlanId,
                Style = this.Style,
                ShowMode = this.ShowMode,
                ClickMonitorUrl = this.ClickMonitorUrl,
                ExposureMonitorUrl = this.ExposureMonitorUrl,
                Content = this.Content,
                IdeaContent = this.IdeaContent,
                Paused = this.Paused,
                VideoId = this.VideoId,
                Wildcards = this.Wildcards,
                AttachCreative = this.AttachCreative,
                Index = this.Index,
                Label = this.Label,
                Industry = this.Industry,
                LogoId = this.LogoId,
                MaterialLibRelations = this.MaterialLibRelations,
                CommonSource = this.CommonSource
            };
            return newInfo;
        }
    }
}
