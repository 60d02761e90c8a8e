namespace a8Cj0DvH9F9syEV9mi {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Res {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Res() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("a8Cj0DvH9F9syEV9mi.lm6nkyIausm59exdWK", typeof(Res).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string LocalizedString01() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44384), resourceCulture);
        }
        
        internal static string LocalizedString02() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44398), resourceCulture);
        }
        
        internal static string LocalizedString03() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44412), resourceCulture);
        }
        
        internal static string LocalizedString04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44426), resourceCulture);
        }
        
        internal static string LocalizedString05() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44440), resourceCulture);
        }
        
        internal static string LocalizedString06() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44448), resourceCulture);
        }
        
        internal static string LocalizedString07() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44460), resourceCulture);
        }
        
        internal static string LocalizedString08() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44474), resourceCulture);
        }
        
        internal static string LocalizedString09() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44488), resourceCulture);
        }
        
        internal static string LocalizedString10() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44500), resourceCulture);
        }
        
        internal static string LocalizedString11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44512), resourceCulture);
        }
        
        internal static string LocalizedString12() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44526), resourceCulture);
        }
        
        internal static string LocalizedString13() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44540), resourceCulture);
        }
        
        internal static string LocalizedString14() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44554), resourceCulture);
        }
        
        internal static string LocalizedString15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44568), resourceCulture);
        }
        
        internal static string LocalizedString16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44582), resourceCulture);
        }
        
        internal static string LocalizedString17() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44596), resourceCulture);
        }
        
        internal static string LocalizedString18() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44610), resourceCulture);
        }
        
        internal static string LocalizedString19() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44624), resourceCulture);
        }
        
        internal static string LocalizedString20() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44638), resourceCulture);
        }
        
        internal static string LocalizedString21() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44652), resourceCulture);
        }
        
        internal static string LocalizedString22() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44666), resourceCulture);
        }
        
        internal static string LocalizedString23() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44680), resourceCulture);
        }
        
        internal static string LocalizedString24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44694), resourceCulture);
        }
        
        internal static string LocalizedString25() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44708), resourceCulture);
        }
        
        internal static string LocalizedString26() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44722), resourceCulture);
        }
        
        internal static string LocalizedString27() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44736), resourceCulture);
        }
        
        internal static string LocalizedString28() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44750), resourceCulture);
        }
        
        internal static string LocalizedString29() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44764), resourceCulture);
        }
        
        internal static string LocalizedString30() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44778), resourceCulture);
        }
        
        internal static string LocalizedString31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44792), resourceCulture);
        }
        
        internal static string LocalizedString32() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44806), resourceCulture);
        }
        
        internal static string LocalizedString33() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44820), resourceCulture);
        }
        
        internal static string LocalizedString34() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44834), resourceCulture);
        }
        
        internal static string LocalizedString35() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44848), resourceCulture);
        }
        
        internal static string LocalizedString36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44862), resourceCulture);
        }
        
        internal static string LocalizedString37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44876), resourceCulture);
        }
        
        internal static string LocalizedString38() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44890), resourceCulture);
        }
        
        internal static string LocalizedString39() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44904), resourceCulture);
        }
        
        internal static string LocalizedString40() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44918), resourceCulture);
        }
        
        internal static string LocalizedString41() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44932), resourceCulture);
        }
        
        internal static string LocalizedString42() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44952), resourceCulture);
        }
        
        internal static string LocalizedString43() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44972), resourceCulture);
        }
        
        internal static string LocalizedString44() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(44992), resourceCulture);
        }
        
        internal static string LocalizedString45() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45012), resourceCulture);
        }
        
        internal static string LocalizedString46() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45032), resourceCulture);
        }
        
        internal static string LocalizedString47() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45052), resourceCulture);
        }
        
        internal static string LocalizedString48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45072), resourceCulture);
        }
        
        internal static string LocalizedString49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45092), resourceCulture);
        }
        
        internal static string LocalizedString50() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45112), resourceCulture);
        }
        
        internal static string LocalizedString51() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45132), resourceCulture);
        }
        
        internal static string LocalizedString52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45152), resourceCulture);
        }
        
        internal static string LocalizedString53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45172), resourceCulture);
        }
        
        internal static string LocalizedString54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45192), resourceCulture);
        }
        
        internal static string LocalizedString55() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45212), resourceCulture);
        }
        
        internal static string LocalizedString56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45232), resourceCulture);
        }
        
        internal static string LocalizedString57() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45252), resourceCulture);
        }
        
        internal static string LocalizedString58() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45272), resourceCulture);
        }
        
        internal static string LocalizedString59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45292), resourceCulture);
        }
        
        internal static string LocalizedString60() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45312), resourceCulture);
        }
        
        internal static string LocalizedString61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45332), resourceCulture);
        }
        
        internal static string LocalizedString62() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45352), resourceCulture);
        }
        
        internal static string LocalizedString63() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45372), resourceCulture);
        }
        
        internal static string LocalizedString64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45392), resourceCulture);
        }
        
        internal static string LocalizedString65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45412), resourceCulture);
        }
        
        internal static string LocalizedString66() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45432), resourceCulture);
        }
        
        internal static string LocalizedString67() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45454), resourceCulture);
        }
        
        internal static string LocalizedString68() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45474), resourceCulture);
        }
        
        internal static string LocalizedString69() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(45494), resourceCulture);
        }
    }
}
