#pragma warning disable 1591

namespace QuaveNor.Properties {

    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96674() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96674), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96690() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96690), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96706() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96706), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96722() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96722), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96738() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96738), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96754() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96754), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96770() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96770), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96786() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96786), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96802() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96802), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96818() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96818), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96834() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96834), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96850() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96850), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96866() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96866), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96882() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96882), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96898() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96898), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96914() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96914), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96930() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96930), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96946() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96946), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96962() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96962), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96978() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96978), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text96994() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(96994), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97010() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97010), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97026() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97026), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97042() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97042), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97058() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97058), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97074() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97074), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97090() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97090), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97106() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97106), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97122() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97122), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97138() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97138), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97154() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97154), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97170() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97170), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97186() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97186), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97202() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97202), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97218() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97218), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97234() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97234), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97250() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97250), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97266() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97266), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97282() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97282), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97298() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97298), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97314() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97314), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97330() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97330), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97346() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97346), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97362() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97362), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97378() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97378), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97394() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97394), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97410() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97410), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97426() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97426), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97442() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97442), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97458() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97458), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97474() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97474), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97490() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97490), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97506() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97506), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97522() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97522), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97538() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97538), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97554() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97554), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97570() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97570), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97586() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97586), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97602() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97602), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97618() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97618), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97634() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97634), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97650() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97650), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97666() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97666), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97682() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97682), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97698() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97698), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97714() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97714), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97730() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97730), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97746() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97746), RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97762() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97762), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97778() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97778), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97794() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97794), RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Text97810() {
            return ResourceManager.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(97810), RvdtFkO0GlJ);
        }
    }
}
#pragma warning restore 1591
