namespace App.Resources2
{
    using ResourceKeys;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using Startup;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
    internal partial class ResourceStrings
    {
        private static ResourceManager resourceManager;
        private static System.Globalization.CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ResourceStrings()
        {
            StartupHook.Initialize();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("tOHXSQPMAdjv69p0yM.NjliaiqvkvGYiaX2As", typeof(App.Resources2.ResourceStrings).Assembly);
                }
                return resourceManager;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText012() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x142ea), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText024() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x142f4), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText034() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14308), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText044() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1431c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText053() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14330), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText06() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14344), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText07() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14358), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText083() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1436c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText09() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14380), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText103() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14394), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText113() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x143a8), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText12() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x143bc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText133() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x143d0), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText144() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x143e4), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText154() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x143f8), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText162() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1440c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText172() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14420), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText183() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14434), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText194() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14448), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText202() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1445c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText21() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14470), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText222() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14484), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText232() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14498), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText24() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x144ac), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText253() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x144c0), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText26() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x144d4), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText274() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x144e8), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText28() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x144fc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText29() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14510), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText302() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14524), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText312() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14538), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText323() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1454c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText334() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14560), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText343() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14574), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText352() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14588), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText364() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1459c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText37() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x145b0), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText38() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x145c4), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText394() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x145d8), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText40() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x145ec), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText413() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14600), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText42() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14614), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText43() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14628), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText443() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1463c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText45() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14650), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText463() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14664), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText473() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14678), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText48() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1468c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText492() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x146a0), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText503() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x146b4), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText513() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x146c8), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText52() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x146dc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText532() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x146f0), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText543() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14704), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText553() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14718), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText563() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1472c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText572() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14740), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText58() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14754), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText592() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14768), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText604() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1477c), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText614() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14790), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText62() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x147a4), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText633() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x147b8), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText64() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x147cc), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText653() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x147e0), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText662() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x147f4), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText67() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x14808), resourceCulture);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText682() => 
            ResourceManager.GetString(KeyMap.nC18NYGeWuj(0x1481c), resourceCulture);
    }
}
