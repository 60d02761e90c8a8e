namespace App.Resources2 {
    internal partial class ResourceStrings {
        
        internal static string GetResourceString01() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104848), YVS3T07Tinn);
        }
        
        internal static string GetResourceString02() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104864), YVS3T07Tinn);
        }
        
        internal static string GetResourceString034() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104880), YVS3T07Tinn);
        }
        
        internal static string GetResourceString04() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104896), YVS3T07Tinn);
        }
        
        internal static string GetResourceString053() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104912), YVS3T07Tinn);
        }
        
        internal static string GetResourceString064() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104928), YVS3T07Tinn);
        }
        
        internal static string GetResourceString074() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104944), YVS3T07Tinn);
        }
        
        internal static string GetResourceString082() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104960), YVS3T07Tinn);
        }
        
        internal static string GetResourceString093() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104976), YVS3T07Tinn);
        }
        
        internal static string GetResourceString103() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(104992), YVS3T07Tinn);
        }
        
        internal static string GetResourceString113() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105008), YVS3T07Tinn);
        }
        
        internal static string GetResourceString124() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105024), YVS3T07Tinn);
        }
        
        internal static string GetResourceString13() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105040), YVS3T07Tinn);
        }
        
        internal static string GetResourceString143() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105056), YVS3T07Tinn);
        }
        
        internal static string GetResourceString154() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105072), YVS3T07Tinn);
        }
        
        internal static string GetResourceString164() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105088), YVS3T07Tinn);
        }
        
        internal static string GetResourceString173() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105104), YVS3T07Tinn);
        }
        
        internal static string GetResourceString18() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105120), YVS3T07Tinn);
        }
        
        internal static string GetResourceString193() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105136), YVS3T07Tinn);
        }
        
        internal static string GetResourceString202() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105152), YVS3T07Tinn);
        }
        
        internal static string GetResourceString21() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105168), YVS3T07Tinn);
        }
        
        internal static string GetResourceString222() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105184), YVS3T07Tinn);
        }
        
        internal static string GetResourceString233() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105200), YVS3T07Tinn);
        }
        
        internal static string GetResourceString244() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105216), YVS3T07Tinn);
        }
        
        internal static string GetResourceString25() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105232), YVS3T07Tinn);
        }
        
        internal static string GetResourceString264() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105248), YVS3T07Tinn);
        }
        
        internal static string GetResourceString27() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105264), YVS3T07Tinn);
        }
        
        internal static string GetResourceString282() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105280), YVS3T07Tinn);
        }
        
        internal static string GetResourceString29() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105296), YVS3T07Tinn);
        }
        
        internal static string GetResourceString304() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105312), YVS3T07Tinn);
        }
        
        internal static string GetResourceString31() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105328), YVS3T07Tinn);
        }
        
        internal static string GetResourceString322() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105344), YVS3T07Tinn);
        }
        
        internal static string GetResourceString333() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105360), YVS3T07Tinn);
        }
        
        internal static string GetResourceString342() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105376), YVS3T07Tinn);
        }
        
        internal static string GetResourceString354() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105392), YVS3T07Tinn);
        }
        
        internal static string GetResourceString363() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105408), YVS3T07Tinn);
        }
        
        internal static string GetResourceString373() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105424), YVS3T07Tinn);
        }
        
        internal static string GetResourceString384() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105440), YVS3T07Tinn);
        }
        
        internal static string GetResourceString39() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105456), YVS3T07Tinn);
        }
        
        internal static string GetResourceString40() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105472), YVS3T07Tinn);
        }
        
        internal static string GetResourceString41() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105488), YVS3T07Tinn);
        }
        
        internal static string GetResourceString422() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105504), YVS3T07Tinn);
        }
        
        internal static string GetResourceString43() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105520), YVS3T07Tinn);
        }
        
        internal static string GetResourceString444() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105536), YVS3T07Tinn);
        }
        
        internal static string GetResourceString453() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105552), YVS3T07Tinn);
        }
        
        internal static string GetResourceString464() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105568), YVS3T07Tinn);
        }
        
        internal static string GetResourceString474() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105584), YVS3T07Tinn);
        }
        
        internal static string GetResourceString482() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105600), YVS3T07Tinn);
        }
        
        internal static string GetResourceString492() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105616), YVS3T07Tinn);
        }
        
        internal static string GetResourceString502() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105632), YVS3T07Tinn);
        }
        
        internal static string GetResourceString51() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105648), YVS3T07Tinn);
        }
        
        internal static string GetResourceString523() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105664), YVS3T07Tinn);
        }
        
        internal static string GetResourceString533() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105680), YVS3T07Tinn);
        }
        
        internal static string GetResourceString542() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105696), YVS3T07Tinn);
        }
        
        internal static string GetResourceString55() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105712), YVS3T07Tinn);
        }
        
        internal static string GetResourceString562() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105728), YVS3T07Tinn);
        }
        
        internal static string GetResourceString572() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105744), YVS3T07Tinn);
        }
        
        internal static string GetResourceString583() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105760), YVS3T07Tinn);
        }
        
        internal static string GetResourceString592() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105776), YVS3T07Tinn);
        }
        
        internal static string GetResourceString602() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105792), YVS3T07Tinn);
        }
        
        internal static string GetResourceString614() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105808), YVS3T07Tinn);
        }
        
        internal static string GetResourceString624() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105824), YVS3T07Tinn);
        }
        
        internal static string GetResourceString63() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105840), YVS3T07Tinn);
        }
        
        internal static string GetResourceString643() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105856), YVS3T07Tinn);
        }
        
        internal static string GetResourceString65() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105872), YVS3T07Tinn);
        }
        
        internal static string GetResourceString663() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105888), YVS3T07Tinn);
        }
        
        internal static string GetResourceString673() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105904), YVS3T07Tinn);
        }
        
        internal static string GetResourceString684() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105920), YVS3T07Tinn);
        }
        
        internal static string GetResourceString692() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105936), YVS3T07Tinn);
        }
        
        internal static string GetResourceString704() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105952), YVS3T07Tinn);
        }
        
        internal static string GetResourceString71() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105968), YVS3T07Tinn);
        }
        
        internal static string GetResourceString72() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(105984), YVS3T07Tinn);
        }
        
        internal static string GetResourceString73() {
            return k9WYNS4O93g.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(106000), YVS3T07Tinn);
        }
    }
}
