namespace wMOFqeK0KhAobouu4x {
    internal partial class Resources {
        
        internal static string LocalizedText015() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98930), resourceCulture);
        }
        
        internal static string LocalizedText025() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98946), resourceCulture);
        }
        
        internal static string LocalizedText036() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98962), resourceCulture);
        }
        
        internal static string LocalizedText043() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98978), resourceCulture);
        }
        
        internal static string LocalizedText058() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98994), resourceCulture);
        }
        
        internal static string LocalizedText063() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99010), resourceCulture);
        }
        
        internal static string LocalizedText073() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99026), resourceCulture);
        }
        
        internal static string LocalizedText086() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99042), resourceCulture);
        }
        
        internal static string LocalizedText095() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99058), resourceCulture);
        }
        
        internal static string LocalizedText103() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99074), resourceCulture);
        }
        
        internal static string LocalizedText11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99090), resourceCulture);
        }
        
        internal static string LocalizedText99106() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99106), resourceCulture);
        }
        
        internal static string LocalizedText133() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99122), resourceCulture);
        }
        
        internal static string LocalizedText145() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99138), resourceCulture);
        }
        
        internal static string LocalizedText15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99154), resourceCulture);
        }
        
        internal static string LocalizedText16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99170), resourceCulture);
        }
        
        internal static string LocalizedText176() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99186), resourceCulture);
        }
        
        internal static string LocalizedText99202() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99202), resourceCulture);
        }
        
        internal static string LocalizedText196() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99218), resourceCulture);
        }
        
        internal static string LocalizedText206() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99234), resourceCulture);
        }
        
        internal static string LocalizedText215() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99250), resourceCulture);
        }
        
        internal static string LocalizedText224() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99266), resourceCulture);
        }
        
        internal static string LocalizedText234() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99282), resourceCulture);
        }
        
        internal static string LocalizedText247() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99298), resourceCulture);
        }
        
        internal static string LocalizedText254() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99314), resourceCulture);
        }
        
        internal static string LocalizedText266() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99330), resourceCulture);
        }
        
        internal static string LocalizedText273() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99346), resourceCulture);
        }
        
        internal static string LocalizedText283() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99362), resourceCulture);
        }
        
        internal static string LocalizedText296() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99378), resourceCulture);
        }
        
        internal static string LocalizedText304() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99394), resourceCulture);
        }
        
        internal static string LocalizedText313() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99410), resourceCulture);
        }
        
        internal static string LocalizedText326() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99426), resourceCulture);
        }
        
        internal static string LocalizedText332() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99442), resourceCulture);
        }
        
        internal static string LocalizedText34() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99458), resourceCulture);
        }
        
        internal static string LocalizedText356() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99474), resourceCulture);
        }
        
        internal static string LocalizedText36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99490), resourceCulture);
        }
        
        internal static string LocalizedText37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99506), resourceCulture);
        }
        
        internal static string LocalizedText387() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99522), resourceCulture);
        }
        
        internal static string LocalizedText393() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99538), resourceCulture);
        }
        
        internal static string LocalizedText407() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99554), resourceCulture);
        }
        
        internal static string LocalizedText416() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99570), resourceCulture);
        }
        
        internal static string LocalizedText422() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99586), resourceCulture);
        }
        
        internal static string LocalizedText434() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99602), resourceCulture);
        }
        
        internal static string LocalizedText442() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99618), resourceCulture);
        }
        
        internal static string LocalizedText454() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99634), resourceCulture);
        }
        
        internal static string LocalizedText466() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99650), resourceCulture);
        }
        
        internal static string LocalizedText472() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99666), resourceCulture);
        }
        
        internal static string LocalizedText48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99682), resourceCulture);
        }
        
        internal static string LocalizedText494() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99698), resourceCulture);
        }
        
        internal static string LocalizedText503() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99714), resourceCulture);
        }
        
        internal static string LocalizedText513() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99730), resourceCulture);
        }
        
        internal static string LocalizedText524() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99746), resourceCulture);
        }
        
        internal static string LocalizedText535() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99762), resourceCulture);
        }
        
        internal static string LocalizedText544() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99778), resourceCulture);
        }
        
        internal static string LocalizedText557() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99794), resourceCulture);
        }
        
        internal static string LocalizedText562() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99810), resourceCulture);
        }
        
        internal static string LocalizedText575() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99826), resourceCulture);
        }
        
        internal static string LocalizedText587() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99842), resourceCulture);
        }
        
        internal static string LocalizedText595() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99858), resourceCulture);
        }
        
        internal static string LocalizedText99874() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99874), resourceCulture);
        }
        
        internal static string LocalizedText618() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99890), resourceCulture);
        }
        
        internal static string LocalizedText99906() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99906), resourceCulture);
        }
        
        internal static string LocalizedText636() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99922), resourceCulture);
        }
        
        internal static string LocalizedText647() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99938), resourceCulture);
        }
        
        internal static string LocalizedText65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99954), resourceCulture);
        }
        
        internal static string LocalizedText66() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99970), resourceCulture);
        }
        
        internal static string LocalizedText678() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99986), resourceCulture);
        }
        
        internal static string LocalizedText683() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(100002), resourceCulture);
        }
        
        internal static string LocalizedText696() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(100018), resourceCulture);
        }
        
        internal static string LocalizedText70() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(100034), resourceCulture);
        }
        
        internal static string LocalizedText714() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(100050), resourceCulture);
        }
        
        internal static string LocalizedText722() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(100066), resourceCulture);
        }
    }
}
