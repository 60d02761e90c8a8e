using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The text groups BIdea.CopyIdeas's log lines are looked up in.
    /// </summary>
    internal enum LangModule
    {
        DataClass,
        Noun,
    }

    /// <summary>
    /// Log texts of the creative copy (BIdea.CopyIdeas), read as LanguageHelper.Lang(module, key); the language
    /// files they came from are not in the sources, so the texts are written here plainly. A key with no
    /// text gives the key itself.
    /// </summary>
    internal static class LanguageHelper
    {
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            { LangModule.DataClass + ".InsertFail", "Failed to insert creative {0}." },
            { LangModule.DataClass + ".InsertPastFail", "Failed to add pasted creative {0} to the creative list." },
            { LangModule.Noun + ".InsertTagFail", "Failed to insert the creative's tag." },
            { LangModule.Noun + ".CopyIdeaFail", "Failed to copy creatives." },
        };

        public static string Lang(LangModule module, string key)
        {
            return Texts.TryGetValue(module + "." + key, out string text) ? text : key;
        }

        // LanguageHelper.StringReplace(text, value) (033 ComponentHighLights' search watermark): the text with its {0} set to the value.
        public static string StringReplace(string text, string value) => text.Replace("{0}", value);

        // LanguageHelper.AddNewProductItemFailed (033 BatchAddPublishItem's publish failure): a hidden text, the placeholder "#" and its key.
        public static string AddNewProductItemFailed => "#" + nameof(AddNewProductItemFailed);
    }
}
