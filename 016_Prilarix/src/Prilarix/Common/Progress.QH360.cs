using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Common
{
    // The forms of the 008 QH360 download's steps: a chain of SetRange/SetProgress/
    // SetAttr on the step, SetCancel, SetEnd, a custom object handed from one step to the next,
    // and the current children of a group. Each hands on to what Progress already does.
    public partial class Progress
    {
        /// <summary>Closes the step: it counts as ended, so the chain does not wait on it.</summary>
        public void SetEnd()
        {
            End = true;
            SetComplete(ProgressState.Success);
        }

        /// <summary>The object a step hands to the next (kept in Data).</summary>
        public void SetCustomObject(object obj)
        {
            Data = obj;
        }

        public object GetCustomObject(string key)
        {
            return Data;
        }
    }

    public static class ProgressChainForms
    {
        /// <summary>The range of the step's value: its total.</summary>
        public static IProgress SetRange(this IProgress progress, double min, double max)
        {
            (progress as Progress)?.SetTotalValue(max);
            return progress;
        }

        public static IProgress SetProgress(this IProgress progress, double value, double total)
        {
            if (progress is Progress p)
            {
                p.SetTotalValue(total);
                p.SetValue(value);
            }
            return progress;
        }

        public static IProgress SetProgress(this IProgress progress, double value, double total, string text)
        {
            (progress as Progress)?.SetText(text);
            return progress.SetProgress(value, total);
        }

        /// <summary>An attribute of the step; the steps set "info", the step's text.</summary>
        public static IProgress SetAttr(this IProgress progress, string key, object value)
        {
            (progress as Progress)?.SetText(value?.ToString());
            return progress;
        }

        public static void SetCancel(this IProgress progress)
        {
            progress.Cancel();
        }

        /// <summary>The group's children of type T.</summary>
        public static IEnumerable<T> QueryChildCurrent<T>(this ProgressGroup group) where T : IProgress
        {
            return group.ToArray().OfType<T>();
        }
    }
}
