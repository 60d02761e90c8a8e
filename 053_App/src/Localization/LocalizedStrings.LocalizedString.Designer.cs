namespace Localization {
    /// <summary>
    ///   用于查找本地化字符串等的强类型资源类。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
        
        internal static string LocalizedString01() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48002), resourceCulture);
        }
        
        internal static string LocalizedString02() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48022), resourceCulture);
        }
        
        internal static string LocalizedString03() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48042), resourceCulture);
        }
        
        internal static string LocalizedString04() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48062), resourceCulture);
        }
        
        internal static string LocalizedString05() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48082), resourceCulture);
        }
        
        internal static string LocalizedString06() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48102), resourceCulture);
        }
        
        internal static string LocalizedString07() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48122), resourceCulture);
        }
        
        internal static string LocalizedString08() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48142), resourceCulture);
        }
        
        internal static string LocalizedString09() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48162), resourceCulture);
        }
        
        internal static string LocalizedString10() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48182), resourceCulture);
        }
        
        internal static string LocalizedString11() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48200), resourceCulture);
        }
        
        internal static string LocalizedString12() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48220), resourceCulture);
        }
        
        internal static string LocalizedString13() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48240), resourceCulture);
        }
        
        internal static string LocalizedString14() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48260), resourceCulture);
        }
        
        internal static string LocalizedString15() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48280), resourceCulture);
        }
        
        internal static string LocalizedString16() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48300), resourceCulture);
        }
        
        internal static string LocalizedString17() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48320), resourceCulture);
        }
        
        internal static string LocalizedString18() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48340), resourceCulture);
        }
        
        internal static string LocalizedString19() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48360), resourceCulture);
        }
        
        internal static string LocalizedString20() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48380), resourceCulture);
        }
        
        internal static string LocalizedString21() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48400), resourceCulture);
        }
        
        internal static string LocalizedString22() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48420), resourceCulture);
        }
        
        internal static string LocalizedString23() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48440), resourceCulture);
        }
        
        internal static string LocalizedString24() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48460), resourceCulture);
        }
        
        internal static string LocalizedString25() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48480), resourceCulture);
        }
        
        internal static string LocalizedString26() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48500), resourceCulture);
        }
        
        internal static string LocalizedString27() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48520), resourceCulture);
        }
        
        internal static string LocalizedString28() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48540), resourceCulture);
        }
        
        internal static string LocalizedString29() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48560), resourceCulture);
        }
        
        internal static string LocalizedString30() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48580), resourceCulture);
        }
        
        internal static string LocalizedString31() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48600), resourceCulture);
        }
        
        internal static string LocalizedString32() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48620), resourceCulture);
        }
        
        internal static string LocalizedString33() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48640), resourceCulture);
        }
        
        internal static string LocalizedString34() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48660), resourceCulture);
        }
        
        internal static string LocalizedString35() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48680), resourceCulture);
        }
        
        internal static string LocalizedString36() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48700), resourceCulture);
        }
        
        internal static string LocalizedString37() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48720), resourceCulture);
        }
        
        internal static string LocalizedString38() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48740), resourceCulture);
        }
        
        internal static string LocalizedString39() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48760), resourceCulture);
        }
        
        internal static string LocalizedString40() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48778), resourceCulture);
        }
        
        internal static string LocalizedString41() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48796), resourceCulture);
        }
        
        internal static string LocalizedString42() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48816), resourceCulture);
        }
        
        internal static string LocalizedString43() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48836), resourceCulture);
        }
        
        internal static string LocalizedString44() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48856), resourceCulture);
        }
        
        internal static string LocalizedString45() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48874), resourceCulture);
        }
        
        internal static string LocalizedString46() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48894), resourceCulture);
        }
        
        internal static string LocalizedString47() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48914), resourceCulture);
        }
        
        internal static string LocalizedString48() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48934), resourceCulture);
        }
        
        internal static string LocalizedString49() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48954), resourceCulture);
        }
        
        internal static string LocalizedString50() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48974), resourceCulture);
        }
        
        internal static string LocalizedString51() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(48994), resourceCulture);
        }
        
        internal static string LocalizedString52() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49014), resourceCulture);
        }
        
        internal static string LocalizedString53() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49034), resourceCulture);
        }
        
        internal static string LocalizedString54() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49054), resourceCulture);
        }
        
        internal static string LocalizedString55() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49074), resourceCulture);
        }
        
        internal static string LocalizedString56() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49094), resourceCulture);
        }
        
        internal static string LocalizedString57() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49114), resourceCulture);
        }
        
        internal static string LocalizedString58() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49134), resourceCulture);
        }
        
        internal static string LocalizedString59() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49154), resourceCulture);
        }
        
        internal static string LocalizedString60() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49174), resourceCulture);
        }
        
        internal static string LocalizedString61() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49194), resourceCulture);
        }
        
        internal static string LocalizedString62() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49214), resourceCulture);
        }
        
        internal static string LocalizedString63() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49234), resourceCulture);
        }
        
        internal static string LocalizedString64() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49254), resourceCulture);
        }
        
        internal static string LocalizedString65() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49274), resourceCulture);
        }
        
        internal static string LocalizedString66() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49294), resourceCulture);
        }
        
        internal static string LocalizedString67() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49314), resourceCulture);
        }
        
        internal static string LocalizedString68() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49334), resourceCulture);
        }
        
        internal static string LocalizedString69() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49354), resourceCulture);
        }
        
        internal static string LocalizedString70() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49374), resourceCulture);
        }
        
        internal static string LocalizedString71() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49392), resourceCulture);
        }
        
        internal static string LocalizedString72() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49410), resourceCulture);
        }
        
        internal static string LocalizedString73() {
            return ResourceManager.GetString(KeyTables.EncodedTable.D0h14bKQ9VM(49430), resourceCulture);
        }
    }
}
