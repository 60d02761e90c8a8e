// Names FastAdd.InitiateRequests (the publish) and FastAdd.CreateIdea (its steps) call and no part holds, written from their calls.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;

namespace Prilarix.HuiChuan.Client.Controls
{
    // KeyValueBll.GetKeyValues(accountId) (FastAdd.InitiateRequests, once per account): the wildcards CreateIdea matches against the word
    // in a title's angle brackets, Value the word and Key what goes into the idea's Wildcards; in HuiChuan a wildcard is
    // a plan's name (IdeaControl's title edit), so the account's plans (PlanBll.GetIdsByAccId).
    internal static class KeyValueBll
    {
        internal static List<KeyValueItem> GetKeyValues(long accountId) => PlanBll.GetIdsByAccId(accountId);
    }

    // PKM506dwcF (FastAdd.CreateIdea's CreateIdea): a row's show-mode and pause texts as the idea takes them.
    internal static partial class PKM506dwcF
    {
        // The show mode's text (EShowMode's attached text or name; "精准", as FastAdd.ItemClicks reads it, is Accuracy) as its
        // number; an empty or unknown text sends none.
        internal static int? ConvertShowMode(string aShowMode)
        {
            if (string.IsNullOrEmpty(aShowMode)) return null;
            if (aShowMode == "精准") return (int)EShowMode.Accuracy;
            foreach (EShowMode mode in Enum.GetValues(typeof(EShowMode)))
            {
                if (aShowMode == Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(mode) || aShowMode == mode.ToString()) return (int)mode;
            }
            return null;
        }

        // The idea's pause text: "暂停" (the grid and import) or "true" (FastAdd.EditDialogs's switch edit) pauses it.
        internal static bool? GetPause(string aIdeaPause) => aIdeaPause == "暂停" || aIdeaPause == "true";
    }

    internal static class EIdeaStyleFastAdd
    {
        // EIdeaStyle.ConvertToInt() (FastAdd.CreateIdea's procedural components): the component style code of a picture or video
        // style, as EProceduralStyle numbers them. Pic1080 and Screen (portrait pictures) and Video30 (sent as .CreateIdea sends
        // Video) show no code: the portrait picture and the horizontal video are a choice.
        internal static int ConvertToInt(this EIdeaStyle aStyle)
        {
            switch (aStyle)
            {
                case EIdeaStyle.Video:
                case EIdeaStyle.Video30:
                    return (int)EProceduralStyle.HorVideo;
                case EIdeaStyle.Pic1080:
                case EIdeaStyle.Screen:
                    return (int)EProceduralStyle.VerticPic;
                default:
                    return (int)EProceduralStyle.BigPic;
            }
        }
    }
}
