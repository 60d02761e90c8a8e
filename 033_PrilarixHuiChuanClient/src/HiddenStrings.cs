// Hidden-string lookup of the HuiChuan client (GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU, in the
// form of 053/src/HiddenStrings): the texts are kept in a table out of a reader's sight that is not
// part of these sources, so each lookup answers "#" and the number it was given; nothing is decoded.
namespace GHNq0XPexM8iHBgsEQ
{
    internal static class hBqFLmVfI5TebCC8nI
    {
        internal static string RCI7UiLdhuU(int aId) => "#" + aId;
    }
}

// More hidden-string lookups of the HuiChuan client under the names its screens and ControlHelper
// pieces call (StringTable.Get, StringTable.Source.Get, ResourceText.Get, EncryptedStrings.Get, EncodedStrings.Get,
// StringPool.Get, ResourceStrings.Get, StringStore.Instance.Get, ControlHelper.GetDesStr). Like the
// one above, each answers "#" and the number it was given; nothing is decoded. They stand in the
// callers' namespace because the global namespaces StringTable and ResourceText would hide a class
// of that name.
namespace Prilarix.HuiChuan.Client
{
    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;

        // StringTable.Source.Get, the form the global namespace's lookup class is called by.
        internal static class Source
        {
            internal static string Get(int aId) => "#" + aId;
        }
    }

    internal static class ResourceText
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal sealed class EncryptedStrings
    {
        internal static string Get(int aId) => "#" + aId;

        // EncryptedStrings.Instance.Get, the instance form some screens call.
        internal static readonly Instances Instance = new Instances();

        internal sealed class Instances
        {
            internal string Get(int aId) => "#" + aId;
        }
    }

    internal static class EncodedStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class StringPool
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class ResourceStrings
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal sealed class StringStore
    {
        internal static readonly StringStore Instance = new StringStore();

        internal string Get(int aId) => "#" + aId;
    }

    public partial class ControlHelper
    {
        internal static string GetDesStr(int aId) => "#" + aId;

        // The lookup the ControlHelper pieces' style builders call (Translate(728)).
        internal static string Translate(int aId) => "#" + aId;
    }

    // The lookups the screens call under still other names (JwLanguageHelper.GetLanguage,
    // MultiLangManager.Get, LanguageChange.Get, Lan.Get, Lan.xEncode, CommonHelper.GetMessages, LC.Get, GText.rCa): each answers
    // "#" and the number or key it was given, as those above; nothing is decoded.
    internal static class JwLanguageHelper
    {
        internal static string GetLanguage(int aId) => "#" + aId;

        internal static string GetText(int aId) => "#" + aId;
    }

    internal static class MultiLangManager
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class LanguageChange
    {
        internal static string Get(string aKey) => "#" + aKey;
    }

    internal static class Lan
    {
        internal static string Get(long aId) => "#" + aId;

        internal static string xEncode(string aKey) => "#" + aKey;
    }

    internal static partial class CommonHelper
    {
        internal static string GetMessages(int aId) => "#" + aId;
    }

    internal static class LC
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class GText
    {
        internal static string rCa(string aKey) => "#" + aKey;
    }
}

// The lookup 033 Diagnostics/LoggerHost takes its logger name from (MhYPFrlx2Ic2NcHTe9.StringTable.JfuoPi6Kjc):
// a hidden-string lookup like the ones above, answering "#" and the number; nothing is decoded.
namespace MhYPFrlx2Ic2NcHTe9
{
    internal static class StringTable
    {
        internal static string JfuoPi6Kjc(int aId) => "#" + aId;
    }
}

// S.R: the lookup 033 ComponentFormItem takes its texts from, in its own namespace; it answers "#" and
// the number, as those above.
namespace Prilarix.HuiChuan.Client.Controls.Component
{
    internal static class S
    {
        internal static string R(int aId) => "#" + aId;
    }
}

// LABewY84aNiXMsVuujUe.aubqo9krZdG: the lookup 033 BatchTreeHelper takes its log texts from; it answers
// "#" and the number, as those above.
namespace Prilarix.HuiChuan.Client
{
    internal static class LABewY84aNiXMsVuujUe
    {
        internal static string aubqo9krZdG(int aId) => "#" + aId;
    }
}

// ResourceHelper.GetLanguage (033 PlanEditor/Region): the control library's resource helper under the form the
// HuiChuan screens call it; a hidden lookup like the ones above, answering "#" and the number.
namespace Prilarix.Control
{
    public partial class ResourceHelper
    {
        public static string GetLanguage(int aId) => "#" + aId;
    }
}

// Prilarix.CrazyForWebDog.Animal.Dog.ZcDqW5MFQkU6BqcILl2(n).GJWfY62i2NGkO5yw7ty (BaseReportIdeaDayItem): the same
// hidden-string lookup in the form of an entry whose text is read; it answers "#" and the number; nothing is decoded.
namespace Prilarix.CrazyForWebDog.Animal
{
    internal sealed class Dog
    {
        internal string GJWfY62i2NGkO5yw7ty;

        internal static Dog ZcDqW5MFQkU6BqcILl2(int aId) => new Dog { GJWfY62i2NGkO5yw7ty = "#" + aId };
    }
}

namespace Prilarix.HuiChuan.Client
{
    // AppStrings.StringPool.Get (HcMaterialHelper): the same lookup under that name.
    internal static class AppStrings
    {
        internal static class StringPool
        {
            internal static string Get(int aId) => "#" + aId;
        }
    }
}
