using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using ResourceIds;

namespace App.Localization
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class LocalizedStrings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LocalizedStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool flag = global::App.Localization.LocalizedStrings.resourceMan == null;
                if (flag)
                {
                    global::App.Localization.LocalizedStrings.resourceMan = new global::System.Resources.ResourceManager("CbtSyMbTN6le4oiRbU.EfxQ463HNNGRDIXgMZ", typeof(global::App.Localization.LocalizedStrings).Assembly);
                }
                return global::App.Localization.LocalizedStrings.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return global::App.Localization.LocalizedStrings.resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                global::App.Localization.LocalizedStrings.resourceCulture = value;
            }
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText001()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(57986), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText002()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58000), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText003()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58014), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText004()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58040), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText005()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58066), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText006()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58092), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText007()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58118), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText008()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58142), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText009()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58166), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText010()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58190), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText011()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58214), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText012()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58238), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText013()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58264), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText014()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58290), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText015()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58316), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText016()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58342), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText017()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58368), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText018()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58394), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText019()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58420), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText020()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58446), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText021()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58472), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText022()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58496), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText023()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58522), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText024()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58548), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText025()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58574), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText026()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58600), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText027()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58626), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText028()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58652), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText029()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58678), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText030()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58702), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText031()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58726), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText032()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58752), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText033()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58778), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText034()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58804), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText035()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(49064), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText036()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58830), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText037()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58854), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText038()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58878), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText039()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58902), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText040()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58926), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText041()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58952), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText042()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(58978), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText043()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59004), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText044()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59030), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText045()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59056), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText046()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59082), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText047()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59106), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText048()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(50134), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText049()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59130), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText050()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59154), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText051()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59178), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText052()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59202), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText053()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59226), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText054()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59250), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText055()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59274), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText056()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59298), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText057()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59322), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText058()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(50356), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText059()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59346), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText060()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59370), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText061()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59394), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText062()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59418), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText063()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59442), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText064()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59466), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText065()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(51058), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText066()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59490), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText067()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59514), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText068()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59538), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText069()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59562), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText070()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59586), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText071()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59610), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText072()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59634), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText073()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59658), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText074()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59682), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText075()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59706), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText076()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59730), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText077()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59754), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText078()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59778), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText079()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59802), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText080()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59826), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText081()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59850), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText082()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59874), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText083()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59898), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText084()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59922), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText085()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59946), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText086()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(51324), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText087()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59970), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText088()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(59994), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText089()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60018), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText090()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60042), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText091()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60066), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText092()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60090), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText093()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60114), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText094()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60138), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText095()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60162), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText096()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60186), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText097()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60210), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText098()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60234), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText099()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60258), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText100()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60282), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText101()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60306), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText102()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60330), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText103()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60354), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText104()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60378), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText105()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60402), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText106()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60426), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText107()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60450), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText108()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60474), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText109()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60498), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText110()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60522), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText111()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60546), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText112()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60570), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText113()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60594), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText114()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60618), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText115()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60642), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText116()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60666), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText117()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60690), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText118()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60714), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText119()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60738), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText120()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60762), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText121()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60786), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText122()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60810), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText123()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60834), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText124()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60858), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText125()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60882), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText126()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60906), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText127()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60930), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText128()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60954), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText129()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(60978), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText130()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61002), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText131()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61026), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText132()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61050), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText133()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61074), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText134()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61098), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText135()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61122), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText136()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61146), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText137()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61170), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText138()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61194), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText139()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61218), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText140()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61242), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText141()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61266), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText142()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61290), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText143()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61314), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText144()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61338), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText145()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61362), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText146()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61386), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText147()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61400), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText148()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61424), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText149()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61450), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText150()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61476), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText151()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61502), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText152()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61528), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText153()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61554), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText154()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61580), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText155()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61606), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText156()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61634), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText157()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61658), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText158()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61684), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText159()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61710), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText160()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61736), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText161()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61760), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText162()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61786), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText163()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61812), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText164()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61838), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText165()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61862), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText166()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61886), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText167()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61910), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText168()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61934), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText169()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61958), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText170()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(61984), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText171()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62008), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText172()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62032), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText173()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62056), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText174()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62080), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText175()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62104), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText176()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62128), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText177()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62152), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText178()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62176), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText179()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62200), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText180()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62224), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText181()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62248), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText182()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62272), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText183()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62296), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText184()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62320), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText185()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62344), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText186()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62368), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText187()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62392), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText188()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62416), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText189()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62440), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText190()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62464), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText191()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62488), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText192()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62512), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText193()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62536), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText194()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62560), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText195()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62584), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText196()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62608), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText197()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62632), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText198()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62656), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText199()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62680), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText200()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62704), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText201()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62728), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText202()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62752), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText203()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62778), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText204()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62802), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText205()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62826), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText206()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62850), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText207()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62874), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText208()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62898), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText209()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62922), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText210()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62946), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText211()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62970), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText212()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(62994), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText213()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63018), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText214()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63042), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText215()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63066), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText216()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63090), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText217()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63114), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText218()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63138), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText219()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63162), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText220()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63186), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText221()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63210), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText222()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63234), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText223()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63258), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText224()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63282), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText225()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63306), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText226()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63330), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText227()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63354), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText228()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63378), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText229()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63402), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText230()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63426), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText231()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63450), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText232()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63474), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText233()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63498), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText234()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63522), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText235()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63546), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText236()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63570), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText237()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63594), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText238()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63618), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText239()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63642), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText240()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63666), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText241()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63690), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText242()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63714), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText243()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63738), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText244()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63762), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText245()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63786), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText246()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63810), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText247()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63834), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText248()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63858), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText249()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63882), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText250()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63906), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText251()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63930), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText252()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63954), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText253()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(63978), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText254()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64002), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText255()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64026), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText256()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64050), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText257()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64074), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText258()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64098), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText259()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64122), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText260()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64146), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText261()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64170), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText262()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64194), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText263()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64218), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText264()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64240), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText265()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64264), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText266()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64288), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText267()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64312), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText268()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64336), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText269()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64360), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText270()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64384), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText271()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64408), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText272()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64432), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText273()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64456), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText274()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64480), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText275()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64504), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText276()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64528), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText277()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64552), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText278()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64576), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText279()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64600), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText280()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64624), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText281()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64648), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText282()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64672), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText283()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64696), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText284()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64720), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText285()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64744), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText286()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64770), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText287()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64796), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText288()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64822), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText289()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64848), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText290()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64874), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText291()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64900), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText292()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64926), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText293()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64952), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText294()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(64978), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText295()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65004), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText296()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65030), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText297()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65056), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText298()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65082), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText299()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65108), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText300()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65134), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText301()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65160), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText302()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65186), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText303()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65212), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText304()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65238), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText305()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65264), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText306()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65290), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText307()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65316), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText308()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65340), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText309()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65364), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText310()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65388), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText311()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65412), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText312()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65436), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText313()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65460), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText314()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65484), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText315()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65508), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText316()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65532), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText317()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65556), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText318()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65580), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText319()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65604), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText320()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65628), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText321()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65652), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText322()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65676), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText323()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65700), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText324()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65724), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText325()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65748), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText326()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65772), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText327()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65796), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText328()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65820), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText329()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65844), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText330()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65868), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText331()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65892), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText332()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65918), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText333()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65938), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText334()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65962), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText335()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(65986), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText336()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66010), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText337()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66034), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText338()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66058), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText339()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66082), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText340()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66106), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText341()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66130), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText342()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66154), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText343()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66178), global::App.Localization.LocalizedStrings.resourceCulture);
        }

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText344()
        {
            return global::App.Localization.LocalizedStrings.ResourceManager.GetString(IdConverter.Resolve(66202), global::App.Localization.LocalizedStrings.resourceCulture);
        }
    }
}
