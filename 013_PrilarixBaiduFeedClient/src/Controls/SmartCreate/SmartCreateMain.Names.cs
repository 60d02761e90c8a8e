namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    using log4net;

    public partial class SmartCreateMain
    {
        /// <summary>
        /// The page's text lookup (Config.Text(CText.X)): the texts stand in the client's hidden
        /// string table, so each answers "#" and its key; nothing is decoded.
        /// </summary>
        private static class Config
        {
            internal static string Text(CText aKey) => "#" + aKey;
        }

        /// <summary>The keys of the texts this page shows or logs.</summary>
        private enum CText
        {
            LoadPageFailedText,
            noSelAccountText,
            PlanHasNotNodataText,
            UnitHasNotNodataText,
            AdCreativeHasNotNodataText,
            SeNonDataText,
            NodataText,
            SmartCreate_TextBlockNext,
            SmartCreate_ChoosePublishFailText,
            PlanReelectionFailText,
            accountChooseFailText
        }

        /// <summary>The page's log (Logger.Log): the client's logger (Client.Log).</summary>
        private static class Logger
        {
            internal static ILog Log => Prilarix.Baidu.Feed.Client.Log.Default;
        }
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    using System.Collections.Generic;

    public partial class SmartCreateMain
    {
        /// <summary>
        /// The drawer's accounts (SetValue): kept as the page's account list and handed to the
        /// rule section (SetAccounts).
        /// </summary>
        public void SetAccids(Dictionary<long, string> accids)
        {
            DicAccounts = accids;
            SetAccounts(accids);
        }

        /// <summary>The accounts a saved draft records: the rule section's chosen ones.</summary>
        public List<long> GetAccids()
        {
            return GetAccounts();
        }
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    public partial class SmartCreateMain
    {
        /// <summary>The plan's shop type as the platform names it (PlanEdit.EshopType).</summary>
        private enum EshopTypeEenmu
        {
            store
        }

        /// <summary>The group's bid type as the platform names it (SmartCreatePreviewItemModel.Bidtype).</summary>
        private enum EbidtypeEenmu
        {
            maximize,
            minimize,
            Fixed
        }
    }
}
