#pragma warning disable
namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class StringResources {
        
        /// <summary>
        /// ResourceText01 reads the entry for literal 85364. Because of NoInlining, the JIT must
        /// keep this as a real call instead of folding it into callers, so it shows as its own
        /// frame in stack traces; every accessor in this file carries the same attribute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText01() {
            // Two steps, inner first: GetKey maps 85364 to a key, then GetString looks that key up
            // with svmCwirmleg. Nothing is cached, validated or trimmed, so the caller gets
            // exactly what GetString returns.
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85364), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText02 jumps to 57150 instead of following 85364. Method numbers and literals
        /// are unrelated, so reordering or renaming methods changes nothing, while editing a
        /// literal silently points the accessor at another entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText02() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(57150), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText03 resumes at 85382, which is 18 above ResourceText01's 85364; up to here
        /// odd methods use 85xxx values and even ones 57xxx values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText03() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85382), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText04 uses 57168, 18 above ResourceText02's 57150; it is the second and last
        /// 57xxx literal in the file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText04() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(57168), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText05 uses 85400; from here through ResourceText08 each literal is 18 above the
        /// one before: 85400, 85418, 85436, 85454.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText05() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85400), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText06 passes 85418 to GetKey, continuing the step of 18 from ResourceText05.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText06() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85418), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText07 passes 85436, again 18 above its predecessor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText07() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85436), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText08 passes 85454, closing the first run of 85xxx literals; the run picks up
        /// again at ResourceText27.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText08() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85454), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText09 drops to 60018, opening a run of 60xxx literals that lasts through
        /// ResourceText21.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText09() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60018), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText10 uses 60058, 40 above 60018; it is the first gap in this run that is not
        /// 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText10() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60058), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText11 uses 60112, 54 above ResourceText10's 60058.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText11() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60112), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText12 uses 60130, back to a step of 18 after 60112.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText12() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60130), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText13 uses 60166, 36 above 60130, twice the usual step.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText13() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60166), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText14 uses 60184; from here to ResourceText20 the literals rise by exactly 18
        /// each: 60184, 60202, 60220, 60238, 60256, 60274, 60292.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText14() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60184), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText15 passes 60202, 18 above ResourceText14.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText15() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60202), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText16 passes 60220; like every accessor here, it takes no arguments, so a
        /// caller cannot choose the lookup object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText16() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60220), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText17 passes 60238, continuing the step of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText17() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60238), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText18 passes 60256 to GetKey and returns GetString's result directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText18() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60256), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText19 passes 60274, 18 above ResourceText18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText19() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60274), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText20 passes 60292, the last of the unbroken steps of 18 in the 60xxx run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText20() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60292), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText21 uses 60328, 36 above 60292, and is the final 60xxx literal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText21() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(60328), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText22 jumps to 61402, opening the 61xxx literals that continue, with
        /// interruptions, through ResourceText52.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText22() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61402), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText23 uses 61438, 36 above 61402.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText23() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61438), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText24 uses 61456; ResourceText24 to ResourceText26 step by 18: 61456, 61474,
        /// 61492.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText24() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61456), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText25 passes 61474 and, like the others, is static, so it needs no
        /// StringResources instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText25() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61474), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText26 passes 61492; the 61xxx sequence pauses here and resumes at 61510 in
        /// ResourceText29.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText26() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61492), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText27 goes back to 85472, 18 above ResourceText08's 85454, so the 85xxx
        /// literals keep rising through the file even though other ranges sit between them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText27() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85472), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText28 uses 85490, the next 85xxx value after 85472.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText28() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85490), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText29 uses 61510, exactly 18 above ResourceText26's 61492, so the 61xxx
        /// sequence picks up where it left off.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText29() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61510), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText30 passes 61528, 18 above 61510.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText30() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61528), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText31 passes 61546, continuing the 61xxx steps of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText31() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61546), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText32 passes 61564; the next 61xxx value, in ResourceText35, is 40 higher.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText32() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61564), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText33 switches back to 85508, 18 above ResourceText28's 85490.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText33() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85508), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText34 uses 85526; the 85xxx sequence then pauses until ResourceText67.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText34() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85526), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText35 uses 61604, 40 above ResourceText32's 61564; from here to ResourceText52
        /// every step is 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText35() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61604), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText36 passes 61622, 18 above 61604.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText36() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61622), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText37 passes 61640 to GetKey; its result depends on svmCwirmleg at call time,
        /// not when the class loads.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText37() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61640), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText38 passes 61658, continuing the step of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText38() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61658), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText39 passes 61676, 18 above ResourceText38.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText39() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61676), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText40 passes 61694; internal keeps this and every accessor here visible only
        /// inside the assembly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText40() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61694), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText41 passes 61712, 18 above 61694.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText41() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61712), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText42 passes 61730, continuing the run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText42() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61730), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText43 passes 61748; each call performs a fresh GetKey and GetString pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText43() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61748), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText44 passes 61766, 18 above ResourceText43.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText44() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61766), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText45 passes 61784, continuing the step of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText45() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61784), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText46 passes 61802; no literal is repeated anywhere in the file, so no two
        /// accessors share a key argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText46() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61802), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText47 passes 61820, 18 above 61802.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText47() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61820), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText48 passes 61838, continuing the run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText48() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61838), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText49 passes 61856 and returns the looked-up string unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText49() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61856), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText50 passes 61874, 18 above ResourceText49.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText50() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61874), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText51 passes 61892, continuing the step of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText51() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61892), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText52 passes 61910, the highest 61xxx literal; the next accessor jumps 162 to
        /// 62072.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText52() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(61910), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText53 uses 62072, opening a run in which ResourceText53 to ResourceText66 step
        /// by 18, from 62072 up to 62306.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText53() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62072), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText54 passes 62090, 18 above 62072.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText54() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62090), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText55 passes 62108, continuing the step of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText55() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62108), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText56 passes 62126; like the others, it adds no fallback of its own around
        /// GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText56() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62126), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText57 passes 62144, 18 above ResourceText56.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText57() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62144), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText58 passes 62162, continuing the run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText58() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62162), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText59 passes 62180, 18 above 62162.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText59() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62180), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText60 passes 62198; NoInlining keeps this body a separate callable method, as
        /// with its neighbours.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText60() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62198), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText61 passes 62216, continuing the step of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText61() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62216), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText62 passes 62234, 18 above ResourceText61.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText62() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62234), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText63 passes 62252, continuing the run.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText63() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62252), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText64 passes 62270, 18 above 62252.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText64() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62270), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText65 passes 62288, continuing the step of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText65() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62288), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText66 passes 62306; the 62xxx sequence pauses for three 85xxx accessors, then
        /// resumes at 62324.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText66() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62306), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText67 returns to 85544, 18 above ResourceText34's 85526, the third group of
        /// 85xxx literals.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText67() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85544), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText68 passes 85562, 18 above 85544.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText68() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85562), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText69 passes 85580, the highest literal in the file and the last 85xxx value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText69() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(85580), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText70 uses 62324, 18 above ResourceText66's 62306, so the 62xxx sequence
        /// continues without a gap.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText70() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62324), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText71 passes 62342, 18 above 62324.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText71() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62342), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText72 passes 62360, continuing the step of 18.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText72() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62360), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText73 passes 62378, 18 above ResourceText72.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText73() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62378), App.Resources.StringResources.svmCwirmleg);
        }
        
        /// <summary>
        /// ResourceText74 passes 62396, the last accessor; a new one would follow the same
        /// single-line shape, with its own literal given to GetKey and svmCwirmleg given to
        /// GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText74() {
            return global::App.Resources.StringResources.StringManager.GetString(ResourceKeys.KeyMapper.GetKey(62396), App.Resources.StringResources.svmCwirmleg);
        }
    }
}
