#pragma warning disable 1591

namespace App.Resources {
    internal partial class LocalizedStrings {
        
        internal static string LocalizedText46210() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46210), resourceCulture);
        }
        
        internal static string LocalizedText46230() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46230), resourceCulture);
        }
        
        internal static string LocalizedText46252() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46252), resourceCulture);
        }
        
        internal static string LocalizedText46272() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46272), resourceCulture);
        }
        
        internal static string LocalizedText46292() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46292), resourceCulture);
        }
        
        internal static string LocalizedText46312() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46312), resourceCulture);
        }
        
        internal static string LocalizedText46332() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46332), resourceCulture);
        }
        
        internal static string LocalizedText46352() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46352), resourceCulture);
        }
        
        internal static string LocalizedText46372() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46372), resourceCulture);
        }
        
        internal static string LocalizedText46388() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46388), resourceCulture);
        }
        
        internal static string LocalizedText46406() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46406), resourceCulture);
        }
        
        internal static string LocalizedText46422() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46422), resourceCulture);
        }
        
        internal static string LocalizedText46440() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46440), resourceCulture);
        }
        
        internal static string LocalizedText46458() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46458), resourceCulture);
        }
        
        internal static string LocalizedText46476() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46476), resourceCulture);
        }
        
        internal static string LocalizedText46494() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46494), resourceCulture);
        }
        
        internal static string LocalizedText46512() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46512), resourceCulture);
        }
        
        internal static string LocalizedText46530() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46530), resourceCulture);
        }
        
        internal static string LocalizedText46548() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46548), resourceCulture);
        }
        
        internal static string LocalizedText46568() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46568), resourceCulture);
        }
        
        internal static string LocalizedText46590() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46590), resourceCulture);
        }
        
        internal static string LocalizedText46610() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46610), resourceCulture);
        }
        
        internal static string LocalizedText46630() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46630), resourceCulture);
        }
        
        internal static string LocalizedText46650() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46650), resourceCulture);
        }
        
        internal static string LocalizedText46670() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46670), resourceCulture);
        }
        
        internal static string LocalizedText46688() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46688), resourceCulture);
        }
        
        internal static string LocalizedText46706() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46706), resourceCulture);
        }
        
        internal static string LocalizedText46722() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46722), resourceCulture);
        }
        
        internal static string LocalizedText46742() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46742), resourceCulture);
        }
        
        internal static string LocalizedText46760() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46760), resourceCulture);
        }
        
        internal static string LocalizedText46778() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46778), resourceCulture);
        }
        
        internal static string LocalizedText46796() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46796), resourceCulture);
        }
        
        internal static string LocalizedText46814() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46814), resourceCulture);
        }
        
        internal static string LocalizedText46832() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46832), resourceCulture);
        }
        
        internal static string LocalizedText46850() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46850), resourceCulture);
        }
        
        internal static string LocalizedText46870() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46870), resourceCulture);
        }
        
        internal static string LocalizedText46890() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46890), resourceCulture);
        }
        
        internal static string LocalizedText46910() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46910), resourceCulture);
        }
        
        internal static string LocalizedText46932() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46932), resourceCulture);
        }
        
        internal static string LocalizedText46954() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46954), resourceCulture);
        }
        
        internal static string LocalizedText46974() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46974), resourceCulture);
        }
        
        internal static string LocalizedText46994() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(46994), resourceCulture);
        }
        
        internal static string LocalizedText47014() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47014), resourceCulture);
        }
        
        internal static string LocalizedText47034() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47034), resourceCulture);
        }
        
        internal static string LocalizedText47054() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47054), resourceCulture);
        }
        
        internal static string LocalizedText47070() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47070), resourceCulture);
        }
        
        internal static string LocalizedText47092() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47092), resourceCulture);
        }
        
        internal static string LocalizedText47114() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47114), resourceCulture);
        }
        
        internal static string LocalizedText47136() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47136), resourceCulture);
        }
        
        internal static string LocalizedText47158() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47158), resourceCulture);
        }
        
        internal static string LocalizedText47180() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47180), resourceCulture);
        }
        
        internal static string LocalizedText47202() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47202), resourceCulture);
        }
        
        internal static string LocalizedText47224() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47224), resourceCulture);
        }
        
        internal static string LocalizedText47246() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47246), resourceCulture);
        }
        
        internal static string LocalizedText47268() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47268), resourceCulture);
        }
        
        internal static string LocalizedText47290() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47290), resourceCulture);
        }
        
        internal static string LocalizedText47312() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47312), resourceCulture);
        }
        
        internal static string LocalizedText47334() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47334), resourceCulture);
        }
        
        internal static string LocalizedText47356() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47356), resourceCulture);
        }
        
        internal static string LocalizedText47378() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47378), resourceCulture);
        }
        
        internal static string LocalizedText47400() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47400), resourceCulture);
        }
        
        internal static string LocalizedText47422() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47422), resourceCulture);
        }
        
        internal static string LocalizedText47444() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47444), resourceCulture);
        }
        
        internal static string LocalizedText47462() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47462), resourceCulture);
        }
        
        internal static string LocalizedText47480() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47480), resourceCulture);
        }
        
        internal static string LocalizedText47502() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47502), resourceCulture);
        }
        
        internal static string LocalizedText47524() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47524), resourceCulture);
        }
        
        internal static string LocalizedText47546() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47546), resourceCulture);
        }
        
        internal static string LocalizedText47568() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47568), resourceCulture);
        }
        
        internal static string LocalizedText47590() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47590), resourceCulture);
        }
        
        internal static string LocalizedText47612() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47612), resourceCulture);
        }
        
        internal static string LocalizedText47634() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(47634), resourceCulture);
        }
    }
}
