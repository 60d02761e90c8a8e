// BatchAddManager fills the Lanmenia plan and group models (PlanBatchAddModel, MGroup) from the HuiChuan
// enums its line parser and PlanObjModel give: the HuiChuan value becomes the Lanmenia member of the same
// name; the promotion type becomes the object type it promotes (web: landing page, iOS/Android: the app).
using System;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    internal static class LanmeniaEnumConversions
    {
        internal static QuaveNor.Feed.Lanmenia.EDelivery ToLanmenia(this EPlanDelivery value) => ByName<QuaveNor.Feed.Lanmenia.EDelivery>(value);

        internal static QuaveNor.Feed.Lanmenia.EOptTarget ToLanmenia(this EPlanoptTarget value) => ByName<QuaveNor.Feed.Lanmenia.EOptTarget>(value);

        internal static QuaveNor.Feed.Lanmenia.EDeliveryMode ToLanmenia(this EPlanDeliveryMode value) => ByName<QuaveNor.Feed.Lanmenia.EDeliveryMode>(value);

        internal static EObjType ToObjType(this EPlanBatchAddType value)
        {
            switch (value)
            {
                case EPlanBatchAddType.Ios:
                    return EObjType.IOSApp;
                case EPlanBatchAddType.Android:
                    return EObjType.AndroidApp;
                default:
                    return EObjType.LandingPage;
            }
        }

        private static T ByName<T>(Enum value) where T : struct => Enum.TryParse(value.ToString(), out T result) ? result : default(T);
    }
}
