namespace App.Resources {
    internal partial class StringResources {

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString012() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53742), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString02() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53760), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString03() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53778), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString04() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53796), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString052() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53814), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString062() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53832), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString07() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85112), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString08() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85130), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString09() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53850), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString102() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53868), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString112() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53886), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString12() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53904), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString13() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53922), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString14() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53940), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString15() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53958), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString162() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53976), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString17() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(53994), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString18() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54012), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString192() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54030), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString20() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54048), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString21() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54066), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString22() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54084), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString23() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54102), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString24() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54120), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString25() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54138), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString26() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54156), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString27() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54174), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString28() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85148), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString29() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85166), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString30() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85184), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString31() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85202), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString32() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85220), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString33() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85238), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString34() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85256), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString35() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85274), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString36() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85292), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString37() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85310), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString38() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54192), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString39() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54206), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString40() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(71834), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString41() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(54810), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString42() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56210), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString43() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56376), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString44() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56394), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString45() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56412), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString46() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56430), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString47() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85328), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString48() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56572), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString49() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56590), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString50() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56608), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString51() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56626), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString52() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56644), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString53() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(72032), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString54() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56662), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString55() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56680), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString56() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56698), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString57() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56716), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString58() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56734), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString59() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56752), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString60() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56770), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString61() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56806), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString62() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56824), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString63() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56842), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString64() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56860), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString65() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56878), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString66() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56896), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString67() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56914), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString68() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56932), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString69() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56950), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString70() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56968), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString71() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(56986), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString72() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(57114), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString73() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(85346), svmCwirmleg);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString74() {
            return StringManager.GetString( ResourceKeys.KeyMapper.GetKey(57132), svmCwirmleg);
        }
    }
}
