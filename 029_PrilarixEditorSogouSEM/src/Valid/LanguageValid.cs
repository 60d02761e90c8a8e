// The sensitive-word check that BCrownList's edits call before a row is written (LanguageValid.IsAllowPopup,
// IfSensitiveValid, with BCrownListEditor.UpdateSensitiveColumns as the write-back), which no part held: a
// plain stand-in, as the platform's sensitive-word list is not part of these sources. The popup is off
// (IsAllowPopup false, a choice), and a check run finds no word, so nothing is written back.
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Valid
{
    public static class LanguageValid
    {
        public static bool IsAllowPopup => false;

        public static void IfSensitiveValid(object aModel, Action<Dictionary<string, object>, long> aUpdate)
        {
        }
    }
}
