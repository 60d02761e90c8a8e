// Hidden-string lookup of the KuaiShou client (IdeaItem, AdvProgramIdeaGridItem, BaseReport items,
// Tasks/BackgroundTaskQueue): the texts are kept in a table out of a reader's sight that is not part of
// these sources, so each lookup answers "#" and the number it was given; nothing is decoded here.
// Beside it, the client's log holder under its obfuscated name (BackgroundTaskQueue), on Program.logger.
using System;

namespace y8ST8YDFKSLl91VoN8
{
    internal static class jw0JgGA2LnprOLcM1J
    {
        internal static string Lx3FCRFh33(int aId) => "#" + aId;
    }
}

namespace Pnm1i8LPjC4JakAmOJ.XJJhoOMLEvD5LNIxV8
{
    internal static class RTkKoA3b7K
    {
        internal static void Error(string message, Exception ex)
        {
            Prilarix.KuaiShou.Client.Program.logger.Error(message, ex);
        }
    }
}

// The obfuscator's start call that AdvProgramIdeaGridItem's constructor makes before it sets its key
// (its hidden table is absent here, so there is nothing to prepare).
namespace UqG1YlfnVmIv5tBxUS
{
    internal static class w1kU9NF5VviwbhBlY2
    {
        internal static void NoBCJqsz9SX29() { }
    }
}

// The obfuscator's namespace that ModuleBudget and ModuleDeviceBrand import and use nothing from; it holds
// no type of its own in these sources, so an empty holder keeps the import resolvable.
namespace YKJS1600118711166
{
    internal static class NamespaceHolder
    {
    }
}

// The client's StringTable.Get, StringResources.Get and _.Lx3FCRFh33 lookups (report rows, filter and organisation
// helpers): the same hidden table, absent here, so each answers "#" and its number; nothing is decoded.
// They stand in the client's namespace, so they are found before the global namespaces of those names.
namespace Prilarix.KuaiShou.Client
{
    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;
    }

    internal static class StringResources
    {
        internal static string Get(int aId) => "#" + aId;
    }

    // Media's and Target's lookup under the name they call.
    internal static class _
    {
        internal static string Lx3FCRFh33(int aId) => "#" + aId;
    }

    // The batch-add screens' lookup under the name they call.
    internal static class _Ui18nStrs
    {
        internal static string Lx3FCRFh33(int aId) => "#" + aId;
    }

    // ModuleCopyPlan's lookup under the name it calls.
    internal static class Ux
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

// PlanControl's hidden texts, looked up as <number>.Description(): the same hidden table, absent here, so
// each answers "#" and its number; nothing is decoded.
namespace Prilarix.KuaiShou.Client.Controls
{
    internal static class HiddenDescription
    {
        internal static string Description(this int aId) => "#" + aId;
    }
}
