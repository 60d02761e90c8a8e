/*
 * Exposes one row of string values from a 360 search export as an idea (creative) record, reading
 * each field through the column positions held in a QH360AllIndex. Each property converts its cell
 * every time it is read using the base class helpers, so nothing is cached. Status cells are
 * translated to numeric codes through the shared StatusManager. Fields the row has no column for
 * return null or a default. ToModel copies the mapped values into a plain IdeaInfo.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.QH360
{
    /// <summary>
    /// The generic base, closed over QH360AllIndex, supplies Index and the ToLong, TotValue and
    /// ToBool helpers that every mapped property below relies on.
    /// </summary>
    public class AdapterIdeaFile : BasicAdapterFileQH360<QH360AllIndex>, IIdeaInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterIdeaFile(string[] values, QH360AllIndex index) : base(values, index)
        {
        }

        /// <summary>
        /// The plan, group and idea ids are parsed from the campaign, unit and creative id columns
        /// on every access.
        /// </summary>
        public long? PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get => ToLong(Index.campaignId); }

        public long? GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get => ToLong(Index.unitId); }

        public long? IdeaId { [MethodImpl(MethodImplOptions.NoInlining)] get => ToLong(Index.creativeId); }

        public string Title { [MethodImpl(MethodImplOptions.NoInlining)] get => TotValue(Index.creativeTitle); }

        public string Description1 { [MethodImpl(MethodImplOptions.NoInlining)] get => TotValue(Index.creativeDescription1); }

        public string Description2 { [MethodImpl(MethodImplOptions.NoInlining)] get => TotValue(Index.creativeDescription2); }

        /// <summary>
        /// Pause is read from the creativeWord column and converted with ToBool.
        /// </summary>
        public bool? Pause { [MethodImpl(MethodImplOptions.NoInlining)] get => (ToBool(Index.creativeWord)); }


        public int? Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The raw PC status text is mapped to a code for this platform and material type.
                // A result of -1 is returned as null rather than as a code.
                var status = MyStatus.StatusManager.ToCode(QuaveNor.EPlatform._360搜索, EMaterialType.Idea, TotValue(Index.creativeStatus), EDevice.PC);
                if (status == -1)
                    return null;

                return status;
            }
        }

        public int? MobileStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This uses the separate mobile status column with EDevice.Mobile, so the PC and
                // mobile states are resolved independently.
                var status = MyStatus.StatusManager.ToCode(QuaveNor.EPlatform._360搜索, EMaterialType.Idea, TotValue(Index.creativeMobileStatus), EDevice.Mobile);
                if (status == -1)
                    return null;

                return status;
            }
        }

        public string PcDestinationUrl { [MethodImpl(MethodImplOptions.NoInlining)] get => TotValue(Index.DestUrl); }

        public string PcDisplayUrl { [MethodImpl(MethodImplOptions.NoInlining)] get => TotValue(Index.DisplayUrl); }

        public string MobileDestinationUrl { [MethodImpl(MethodImplOptions.NoInlining)] get => TotValue(Index.MobileDestUrl); }

        public string MobileDisplayUrl { [MethodImpl(MethodImplOptions.NoInlining)] get => TotValue(Index.MobileDisplayUrl); }



        /// <summary>
        /// 360没有创意截断字段，与Description1一致
        /// </summary>
        public string Description1Cut { [MethodImpl(MethodImplOptions.NoInlining)] get => TotValue(Index.creativeDescription1); }

        /// <summary>
        /// The row has no column for these members, so they return null, and Opt returns the
        /// default OptType value.
        /// </summary>
        public int[] Tabs => null;

        public string UpdateTime => null;

        public DateTime? AddTime => null;

        public string DeeplinkUrl => null;

        public int? DevicePreference => null;

        public long? IdeaTemplateId => null;

        public string MiniProgramUrl => null;

        public string NegativeReason => null;

        public OptType Opt => default(OptType);

        public string OptStatus => null;

        public PhoneLibRelation[] PhoneLibRelation => null;

        public AppLibRelation[] AppLibRelations => null;

        public ImageLibRelation[] ImageLibRelations => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdeaInfo ToModel()
        {
            // PlatId is fixed to the 360 search platform. Members left out here, such as Tabs or
            // AddTime, keep whatever IdeaInfo gives them by default. Both status getters run
            // during this call.
            return new IdeaInfo()
            {
                PlatId = (int)QuaveNor.EPlatform._360搜索,
                IdeaId = IdeaId,
                PlanId = PlanId,
                GroupId = GroupId,
                Title = Title,
                Description1 = Description1,
                Description1Cut = Description1Cut,
                Description2 = Description2,
                PcDestinationUrl = PcDestinationUrl,
                PcDisplayUrl = PcDisplayUrl,
                MobileDestinationUrl = MobileDestinationUrl,
                MobileDisplayUrl = MobileDisplayUrl,
                Pause = Pause,
                Status = Status,
                MobileStatus = MobileStatus,
            };
        }
    }
}
