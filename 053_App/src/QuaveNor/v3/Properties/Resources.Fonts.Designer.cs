namespace QuaveNor.v3.Properties {
    internal partial class Resources {

        /// <summary>
        ///   查找类似 Bold 的本地化字符串。
        /// </summary>
        internal static string Bold {
            get {
                return ResourceManager.GetString("I4Ht2uNEF7L", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///   查找类似 Bold italic 的本地化字符串。
        /// </summary>
        internal static string BoldItalic {
            get {
                return ResourceManager.GetString("rxWt272okcA", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///   查找类似 Italic 的本地化字符串。
        /// </summary>
        internal static string Italic {
            get {
                return ResourceManager.GetString("pxdt2IQFDM6", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///   查找类似 Normal 的本地化字符串。
        /// </summary>
        internal static string Normal {
            get {
                return ResourceManager.GetString("wxMt21euUvW", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Font did not load. 的本地化字符串。
        /// </summary>
        internal static string FontDidNotLoad {
            get {
                return ResourceManager.GetString("Agft2ohdclR", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Agency FB,Agency FB Bold 的本地化字符串。
        /// </summary>
        internal static string AgencyFB {
            get {
                return ResourceManager.GetString("zlXt28QlmfB", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Algerian 的本地化字符串。
        /// </summary>
        internal static string Algerian {
            get {
                return ResourceManager.GetString("DM9t2eemkxt", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Arial,Arial Bold 的本地化字符串。
        /// </summary>
        internal static string Arial {
            get {
                return ResourceManager.GetString("ysjt2lYkRal", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Arial Narrow,Arial Narrow Bold 的本地化字符串。
        /// </summary>
        internal static string ArialNarrow {
            get {
                return ResourceManager.GetString("um2t2vAgS4e", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Arial Rounded MT Bold 的本地化字符串。
        /// </summary>
        internal static string ArialRoundedMTBold {
            get {
                return ResourceManager.GetString("Ge3t29HYH3I", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Baskerville Old Face 的本地化字符串。
        /// </summary>
        internal static string BaskervilleOldFace {
            get {
                return ResourceManager.GetString("nSut2hHtZJo", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Bauhaus 93 的本地化字符串。
        /// </summary>
        internal static string Bauhaus93 {
            get {
                return ResourceManager.GetString("vQlt2joKxWU", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Bell MT,Bell MT Bold 的本地化字符串。
        /// </summary>
        internal static string BellMT {
            get {
                return ResourceManager.GetString("x5bt2qvxISv", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Berlin Sans FB,Berlin Sans FB Bold 的本地化字符串。
        /// </summary>
        internal static string BerlinSansFB {
            get {
                return ResourceManager.GetString("eeHt2TwLpsk", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Bernard MT Condensed 的本地化字符串。
        /// </summary>
        internal static string BernardMTCondensed {
            get {
                return ResourceManager.GetString("fP1t2WBW0Jr", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Bodoni MT 的本地化字符串。
        /// </summary>
        internal static string BodoniMT {
            get {
                return ResourceManager.GetString("xeMt2cKAlYH", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Book Antiqua,Book Antiqua Bold 的本地化字符串。
        /// </summary>
        internal static string BookAntiqua {
            get {
                return ResourceManager.GetString("avot2faCjaJ", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Bookman Old Style,Bookman Old Style Bold 的本地化字符串。
        /// </summary>
        internal static string BookmanOldStyle {
            get {
                return ResourceManager.GetString("q1lt2rF7TQT", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Bradley Hand ITC 的本地化字符串。
        /// </summary>
        internal static string BradleyHandITC {
            get {
                return ResourceManager.GetString("W2et2OOo4dO", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Broadway 的本地化字符串。
        /// </summary>
        internal static string Broadway {
            get {
                return ResourceManager.GetString("wj9t2nvKsSm", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Browallia New 的本地化字符串。
        /// </summary>
        internal static string BrowalliaNew {
            get {
                return ResourceManager.GetString("rQst2RxWTW3", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 BrowalliaUPC 的本地化字符串。
        /// </summary>
        internal static string BrowalliaUPC {
            get {
                return ResourceManager.GetString("cyIt2wgwGrn", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Brush Script MT 的本地化字符串。
        /// </summary>
        internal static string BrushScriptMT {
            get {
                return ResourceManager.GetString("tAxt2CmwyEp", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Calibri,Calibri Bold 的本地化字符串。
        /// </summary>
        internal static string Calibri {
            get {
                return ResourceManager.GetString("uAMt2JTSQ8J", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Californian FB 的本地化字符串。
        /// </summary>
        internal static string CalifornianFB {
            get {
                return ResourceManager.GetString("qW2t2S7UGvJ", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Calisto MT 的本地化字符串。
        /// </summary>
        internal static string CalistoMT {
            get {
                return ResourceManager.GetString("JKvt2yfeZ85", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Cambria,Cambria Bold 的本地化字符串。
        /// </summary>
        internal static string Cambria {
            get {
                return ResourceManager.GetString("sV9t2ss1qaS", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Candara 的本地化字符串。
        /// </summary>
        internal static string Candara {
            get {
                return ResourceManager.GetString("VYUt2PCPQh7", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Centaur 的本地化字符串。
        /// </summary>
        internal static string Centaur {
            get {
                return ResourceManager.GetString("xnBt26u7bDl", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Century 的本地化字符串。
        /// </summary>
        internal static string Century {
            get {
                return ResourceManager.GetString("hfBt2zeJFH5", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Century Gothic 的本地化字符串。
        /// </summary>
        internal static string CenturyGothic {
            get {
                return ResourceManager.GetString("nBbtoMh8UGr", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Century Schoolbook 的本地化字符串。
        /// </summary>
        internal static string CenturySchoolbook {
            get {
                return ResourceManager.GetString("KdytouHDeEx", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 colorPlate 的本地化字符串。
        /// </summary>
        internal static string ColorPlate {
            get {
                return ResourceManager.GetString("Vf9to7fjqvk", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Comic Sans MS 的本地化字符串。
        /// </summary>
        internal static string ComicSansMS {
            get {
                return ResourceManager.GetString("RXytoIP0FAT", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Consolas 的本地化字符串。
        /// </summary>
        internal static string Consolas {
            get {
                return ResourceManager.GetString("PMHto1sCLY6", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Constantia 的本地化字符串。
        /// </summary>
        internal static string Constantia {
            get {
                return ResourceManager.GetString("jWQtoojWdRw", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Cooper Black 的本地化字符串。
        /// </summary>
        internal static string CooperBlack {
            get {
                return ResourceManager.GetString("PByto88ZShD", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Copperplate Gothic Bold 的本地化字符串。
        /// </summary>
        internal static string CopperplateGothicBold {
            get {
                return ResourceManager.GetString("sLftoeROrpg", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Copperplate Gothic Light 的本地化字符串。
        /// </summary>
        internal static string CopperplateGothicLight {
            get {
                return ResourceManager.GetString("yZDtoliKWrb", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Corbel 的本地化字符串。
        /// </summary>
        internal static string Corbel {
            get {
                return ResourceManager.GetString("XWttovrTgWU", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Cordia New 的本地化字符串。
        /// </summary>
        internal static string CordiaNew {
            get {
                return ResourceManager.GetString("Hpyto9wBrdO", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 CordiaUPC 的本地化字符串。
        /// </summary>
        internal static string CordiaUPC {
            get {
                return ResourceManager.GetString("OwgtohemCx1", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Courier New 的本地化字符串。
        /// </summary>
        internal static string CourierNew {
            get {
                return ResourceManager.GetString("hu9toj6YBhY", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 curling 的本地化字符串。
        /// </summary>
        internal static string Curling {
            get {
                return ResourceManager.GetString("PqCtoqCwbnS", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 David 的本地化字符串。
        /// </summary>
        internal static string David {
            get {
                return ResourceManager.GetString("OQRtoTAOrYg", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Didot,Didot Bold 的本地化字符串。
        /// </summary>
        internal static string Didot {
            get {
                return ResourceManager.GetString("wNCtoWs42VP", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 DilleniaUPC 的本地化字符串。
        /// </summary>
        internal static string DilleniaUPC {
            get {
                return ResourceManager.GetString("dmAtocuTnSf", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 DokChampa 的本地化字符串。
        /// </summary>
        internal static string DokChampa {
            get {
                return ResourceManager.GetString("Bg0tofCM5Qo", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Dotum 的本地化字符串。
        /// </summary>
        internal static string Dotum {
            get {
                return ResourceManager.GetString("frMtorISEBn", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Dotum Che 的本地化字符串。
        /// </summary>
        internal static string Dotum_Che {
            get {
                return ResourceManager.GetString("u5LtoOoLZ2O", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 DotumChe 的本地化字符串。
        /// </summary>
        internal static string DotumChe {
            get {
                return ResourceManager.GetString("wqqtonDBSUE", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Dutch 801 Bold Extended BT 的本地化字符串。
        /// </summary>
        internal static string Dutch801BoldExtendedBT {
            get {
                return ResourceManager.GetString("DArtoRrpZQK", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Dutch 801 Heavy BT 的本地化字符串。
        /// </summary>
        internal static string Dutch801HeavyBT {
            get {
                return ResourceManager.GetString("AG4towHmLqV", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Dutch 801 Roman BT 的本地化字符串。
        /// </summary>
        internal static string Dutch801RomanBT {
            get {
                return ResourceManager.GetString("kmHtoC3IjNt", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Edwardian Script ITC 的本地化字符串。
        /// </summary>
        internal static string EdwardianScriptITC {
            get {
                return ResourceManager.GetString("Ob8toJEOLC0", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Embassy BT 的本地化字符串。
        /// </summary>
        internal static string EmbassyBT {
            get {
                return ResourceManager.GetString("Gx6toSBl97h", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Engravers MT 的本地化字符串。
        /// </summary>
        internal static string EngraversMT {
            get {
                return ResourceManager.GetString("FdAtoyqbhFW", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Eras Bold ITC,Eras ITC 的本地化字符串。
        /// </summary>
        internal static string ErasITC {
            get {
                return ResourceManager.GetString("gtwtosJ35w7", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Estrangelo Edessa 的本地化字符串。
        /// </summary>
        internal static string EstrangeloEdessa {
            get {
                return ResourceManager.GetString("C0otoPJ5VeC", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 EucrosiaUPC 的本地化字符串。
        /// </summary>
        internal static string EucrosiaUPC {
            get {
                return ResourceManager.GetString("S7qto6t4gKD", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Eurostile BT 的本地化字符串。
        /// </summary>
        internal static string EurostileBT {
            get {
                return ResourceManager.GetString("EqitozekBLR", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 FangSong 的本地化字符串。
        /// </summary>
        internal static string FangSong {
            get {
                return ResourceManager.GetString("I0wtBMb3Vom", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Felix Titling 的本地化字符串。
        /// </summary>
        internal static string FelixTitling {
            get {
                return ResourceManager.GetString("tM9tBubeJwC", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Footlight MT Light 的本地化字符串。
        /// </summary>
        internal static string FootlightMTLight {
            get {
                return ResourceManager.GetString("gWdtB75hn8d", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Forte 的本地化字符串。
        /// </summary>
        internal static string Forte {
            get {
                return ResourceManager.GetString("ORatBI78Zrr", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Franklin Gothic Medium,Franklin Gothic Medium Bold 的本地化字符串。
        /// </summary>
        internal static string FranklinGothicMedium {
            get {
                return ResourceManager.GetString("l1otB1Rgbnf", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Franklin Gothic Medium Cond 的本地化字符串。
        /// </summary>
        internal static string FranklinGothicMediumCond {
            get {
                return ResourceManager.GetString("fr5tBofWgke", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 FrankRuehl 的本地化字符串。
        /// </summary>
        internal static string FrankRuehl {
            get {
                return ResourceManager.GetString("Rk9tB8WDDwX", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 FreesiaUPC 的本地化字符串。
        /// </summary>
        internal static string FreesiaUPC {
            get {
                return ResourceManager.GetString("qBYtBe70gIf", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 French Script MT 的本地化字符串。
        /// </summary>
        internal static string FrenchScriptMT {
            get {
                return ResourceManager.GetString("vh8tBlmWdFv", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Gabriola 的本地化字符串。
        /// </summary>
        internal static string Gabriola {
            get {
                return ResourceManager.GetString("eaytBvEjMvw", RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        ///    类似 Gautami 的本地化字符串。
        /// </summary>
        internal static string Gautami {
            get {
                return ResourceManager.GetString("OBftB9pH0F9", RvdtFkO0GlJ);
            }
        }
    }
}
