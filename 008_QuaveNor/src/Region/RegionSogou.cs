/*
 * Exposes a set of region entries of this partial class as read-only properties, each returning
 * one readonly RegionItem field. Readonly fields can be set only during construction, so every
 * property returns the same value for the object's lifetime. No lookup happens on access.
 */
namespace QuaveNor.Region
{
    public partial class RegionSogou : BasicRegion, IRegion
    {
        /// <summary>
        /// Each field backs exactly one property below. qtTwXinBei is declared first here, but its
        /// property is listed near the end.
        /// </summary>
        private readonly QuaveNor.Model.RegionItem qtTwXinBei;
        private readonly QuaveNor.Model.RegionItem gzQiTa;
        private readonly QuaveNor.Model.RegionItem gsQiTa;
        private readonly QuaveNor.Model.RegionItem gxQiTa;
        private readonly QuaveNor.Model.RegionItem hbQiTa;
        /// <summary>
        /// hnQiTa1 and hnQiTa2 are separate fields with separate properties, as are hbQiTa and
        /// hbQiTa1 and sxQiTa and sxQiTa1. Changing one member of a pair must not touch the other.
        /// </summary>
        private readonly QuaveNor.Model.RegionItem hnQiTa1;
        private readonly QuaveNor.Model.RegionItem hljQiTa;
        private readonly QuaveNor.Model.RegionItem hbQiTa1;
        private readonly QuaveNor.Model.RegionItem hnQiTa2;
        private readonly QuaveNor.Model.RegionItem jlQiTa;
        private readonly QuaveNor.Model.RegionItem jsQiTa;
        private readonly QuaveNor.Model.RegionItem jxQiTa;
        private readonly QuaveNor.Model.RegionItem lnQiTa;
        private readonly QuaveNor.Model.RegionItem nmgQiTa;
        private readonly QuaveNor.Model.RegionItem nxQiTa;
        private readonly QuaveNor.Model.RegionItem qhQiTa;
        private readonly QuaveNor.Model.RegionItem sdQiTa;
        private readonly QuaveNor.Model.RegionItem sxQiTa;
        private readonly QuaveNor.Model.RegionItem sxQiTa1;
        private readonly QuaveNor.Model.RegionItem scQiTa;
        private readonly QuaveNor.Model.RegionItem xcQiTa;
        private readonly QuaveNor.Model.RegionItem xjQiTa;
        private readonly QuaveNor.Model.RegionItem ynQiTa;
        private readonly QuaveNor.Model.RegionItem zjQiTa;
        private readonly QuaveNor.Model.RegionItem zqQiTa;
        private readonly QuaveNor.Model.RegionItem xjKunYu;
        private readonly QuaveNor.Model.RegionItem xjHuYangHe;
        /// <summary>
        /// These are getters only, with no setter and no null check, so a field left unassigned
        /// during construction is returned as its default value.
        /// </summary>
        public QuaveNor.Model.RegionItem GZ_QiTa { get => gzQiTa; }
        public QuaveNor.Model.RegionItem GS_QiTa { get => gsQiTa; }
        public QuaveNor.Model.RegionItem GX_QiTa { get => gxQiTa; }
        public QuaveNor.Model.RegionItem HB_QiTa { get => hbQiTa; }
        public QuaveNor.Model.RegionItem HN_QiTa1 { get => hnQiTa1; }
        public QuaveNor.Model.RegionItem HLJ_QiTa { get => hljQiTa; }
        public QuaveNor.Model.RegionItem HB_QiTa1 { get => hbQiTa1; }
        public QuaveNor.Model.RegionItem HN_QiTa2 { get => hnQiTa2; }
        public QuaveNor.Model.RegionItem JL_QiTa { get => jlQiTa; }
        public QuaveNor.Model.RegionItem JS_QiTa { get => jsQiTa; }
        public QuaveNor.Model.RegionItem JX_QiTa { get => jxQiTa; }
        public QuaveNor.Model.RegionItem LN_QiTa { get => lnQiTa; }
        public QuaveNor.Model.RegionItem NMG_QiTa { get => nmgQiTa; }
        public QuaveNor.Model.RegionItem NX_QiTa { get => nxQiTa; }
        public QuaveNor.Model.RegionItem QH_QiTa { get => qhQiTa; }
        public QuaveNor.Model.RegionItem SD_QiTa { get => sdQiTa; }
        public QuaveNor.Model.RegionItem SX_QiTa { get => sxQiTa; }
        public QuaveNor.Model.RegionItem SX_QiTa1 { get => sxQiTa1; }
        public QuaveNor.Model.RegionItem SC_QiTa { get => scQiTa; }
        public QuaveNor.Model.RegionItem XC_QiTa { get => xcQiTa; }
        public QuaveNor.Model.RegionItem XJ_QiTa { get => xjQiTa; }
        public QuaveNor.Model.RegionItem YN_QiTa { get => ynQiTa; }
        public QuaveNor.Model.RegionItem ZJ_QiTa { get => zjQiTa; }
        public QuaveNor.Model.RegionItem ZQ_QiTa { get => zqQiTa; }
        /// <summary>
        /// Property names use upper-case prefixes with underscores while fields use camel case. The
        /// link between each property and its field is the get body, not the name, so check that
        /// body when adding or renaming an entry.
        /// </summary>
        public QuaveNor.Model.RegionItem QT_TW_XinBei { get => qtTwXinBei; }
        public QuaveNor.Model.RegionItem XJ_KunYu { get => xjKunYu; }
        public QuaveNor.Model.RegionItem XJ_HuYangHe { get => xjHuYangHe; }
    }
}
