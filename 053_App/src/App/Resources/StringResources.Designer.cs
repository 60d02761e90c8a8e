namespace App.Resources {
    internal partial class StringResources {

        internal static string ResourceString01() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(82974), svmCwirmleg);
        }

        internal static string ResourceString02() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(82988), svmCwirmleg);
        }

        internal static string ResourceString03() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83002), svmCwirmleg);
        }

        internal static string ResourceString04() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83016), svmCwirmleg);
        }

        internal static string ResourceString05() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83030), svmCwirmleg);
        }

        internal static string ResourceString06() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83044), svmCwirmleg);
        }

        internal static string ResourceString07() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83058), svmCwirmleg);
        }

        internal static string ResourceString08() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(73834), svmCwirmleg);
        }

        internal static string ResourceString09() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(70880), svmCwirmleg);
        }

        internal static string ResourceString10() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45246), svmCwirmleg);
        }

        internal static string ResourceString11() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(70892), svmCwirmleg);
        }

        internal static string ResourceString12() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(70904), svmCwirmleg);
        }

        internal static string ResourceString13() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83072), svmCwirmleg);
        }

        internal static string ResourceString14() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83084), svmCwirmleg);
        }

        internal static string ResourceString15() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83096), svmCwirmleg);
        }

        internal static string ResourceString16() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45260), svmCwirmleg);
        }

        internal static string ResourceString17() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45274), svmCwirmleg);
        }

        internal static string ResourceString18() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45304), svmCwirmleg);
        }

        internal static string ResourceString19() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45318), svmCwirmleg);
        }

        internal static string ResourceString20() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45332), svmCwirmleg);
        }

        internal static string ResourceString21() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45346), svmCwirmleg);
        }

        internal static string ResourceString22() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45374), svmCwirmleg);
        }

        internal static string ResourceString23() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45388), svmCwirmleg);
        }

        internal static string ResourceString24() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45402), svmCwirmleg);
        }

        internal static string ResourceString25() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45416), svmCwirmleg);
        }

        internal static string ResourceString26() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45430), svmCwirmleg);
        }

        internal static string ResourceString27() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45444), svmCwirmleg);
        }

        internal static string ResourceString28() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45458), svmCwirmleg);
        }

        internal static string ResourceString29() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45472), svmCwirmleg);
        }

        internal static string ResourceString30() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45500), svmCwirmleg);
        }

        internal static string ResourceString31() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45514), svmCwirmleg);
        }

        internal static string ResourceString32() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45528), svmCwirmleg);
        }

        internal static string ResourceString33() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45542), svmCwirmleg);
        }

        internal static string ResourceString34() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45556), svmCwirmleg);
        }

        internal static string ResourceString35() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45792), svmCwirmleg);
        }

        internal static string ResourceString36() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45806), svmCwirmleg);
        }

        internal static string ResourceString37() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45820), svmCwirmleg);
        }

        internal static string ResourceString38() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45834), svmCwirmleg);
        }

        internal static string ResourceString39() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45848), svmCwirmleg);
        }

        internal static string ResourceString40() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45862), svmCwirmleg);
        }

        internal static string ResourceString41() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45876), svmCwirmleg);
        }

        internal static string ResourceString42() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45890), svmCwirmleg);
        }

        internal static string ResourceString43() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(45940), svmCwirmleg);
        }

        internal static string ResourceString44() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(46280), svmCwirmleg);
        }

        internal static string ResourceString45() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83108), svmCwirmleg);
        }

        internal static string ResourceString46() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83130), svmCwirmleg);
        }

        internal static string ResourceString47() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83152), svmCwirmleg);
        }

        internal static string ResourceString48() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83174), svmCwirmleg);
        }

        internal static string ResourceString49() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(46804), svmCwirmleg);
        }

        internal static string ResourceString50() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(46824), svmCwirmleg);
        }

        internal static string ResourceString51() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(46844), svmCwirmleg);
        }

        internal static string ResourceString52() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(46884), svmCwirmleg);
        }

        internal static string ResourceString53() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(46984), svmCwirmleg);
        }

        internal static string ResourceString54() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47004), svmCwirmleg);
        }

        internal static string ResourceString55() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47046), svmCwirmleg);
        }

        internal static string ResourceString56() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47106), svmCwirmleg);
        }

        internal static string ResourceString57() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83196), svmCwirmleg);
        }

        internal static string ResourceString58() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47610), svmCwirmleg);
        }

        internal static string ResourceString59() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83214), svmCwirmleg);
        }

        internal static string ResourceString60() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83232), svmCwirmleg);
        }

        internal static string ResourceString61() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83250), svmCwirmleg);
        }

        internal static string ResourceString62() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83268), svmCwirmleg);
        }

        internal static string ResourceString63() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83286), svmCwirmleg);
        }

        internal static string ResourceString64() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83304), svmCwirmleg);
        }

        internal static string ResourceString65() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47628), svmCwirmleg);
        }

        internal static string ResourceString66() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47708), svmCwirmleg);
        }

        internal static string ResourceString67() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47746), svmCwirmleg);
        }

        internal static string ResourceString68() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47784), svmCwirmleg);
        }

        internal static string ResourceString69() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47822), svmCwirmleg);
        }

        internal static string ResourceString70() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47860), svmCwirmleg);
        }

        internal static string ResourceString71() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(47898), svmCwirmleg);
        }

        internal static string ResourceString72() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(48038), svmCwirmleg);
        }

        internal static string ResourceString73() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(48094), svmCwirmleg);
        }

        internal static string ResourceString74() {
            return StringManager.GetString(global::ResourceKeys.KeyMapper.YprYuTnY0IZ(83322), svmCwirmleg);
        }
    }
}
