namespace App.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class LocalizedStrings {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage01() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58420), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage02() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58440), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage03() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58460), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage04() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58480), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage05() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58500), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage06() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58520), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage07() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58540), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage08() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58558), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage09() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58576), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage10() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58596), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage11() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58616), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage12() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58636), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage13() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58654), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage14() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58672), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage15() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58690), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage16() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58708), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage17() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58726), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage18() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58744), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessage19() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(58762), resourceCulture);
        }
    }
}
