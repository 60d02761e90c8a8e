namespace TDOPOKXQexNqsNdCELK {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class zYQf63XkMdcl4te7wf8 {
        
        internal static string Text01() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EAE0), M7BNFOkODyJ);
        }
        
        internal static string Text02() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EAF2), M7BNFOkODyJ);
        }
        
        internal static string Text03() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB04), M7BNFOkODyJ);
        }
        
        internal static string Text04() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB16), M7BNFOkODyJ);
        }
        
        internal static string Text05() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB28), M7BNFOkODyJ);
        }
        
        internal static string Text06() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB3C), M7BNFOkODyJ);
        }
        
        internal static string Text07() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB4E), M7BNFOkODyJ);
        }
        
        internal static string Text08() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB62), M7BNFOkODyJ);
        }
        
        internal static string Text09() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB74), M7BNFOkODyJ);
        }
        
        internal static string Text10() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB88), M7BNFOkODyJ);
        }
        
        internal static string Text11() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EB9A), M7BNFOkODyJ);
        }
        
        internal static string Text12() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EBAE), M7BNFOkODyJ);
        }
        
        internal static string Text13() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EBC0), M7BNFOkODyJ);
        }
        
        internal static string Text14() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EBD4), M7BNFOkODyJ);
        }
        
        internal static string Text15() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EBE6), M7BNFOkODyJ);
        }
        
        internal static string Text16() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EBF8), M7BNFOkODyJ);
        }
        
        internal static string Text17() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EC0C), M7BNFOkODyJ);
        }
        
        internal static string Text18() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EC1E), M7BNFOkODyJ);
        }
        
        internal static string Text19() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EC32), M7BNFOkODyJ);
        }
        
        internal static string Text20() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EC44), M7BNFOkODyJ);
        }
        
        internal static string Text21() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EC58), M7BNFOkODyJ);
        }
        
        internal static string Text22() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EC6A), M7BNFOkODyJ);
        }
        
        internal static string Text23() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EC7E), M7BNFOkODyJ);
        }
        
        internal static string Text24() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EC90), M7BNFOkODyJ);
        }
        
        internal static string Text25() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ECA4), M7BNFOkODyJ);
        }
        
        internal static string Text26() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ECB6), M7BNFOkODyJ);
        }
        
        internal static string Text27() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ECCA), M7BNFOkODyJ);
        }
        
        internal static string Text28() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ECDC), M7BNFOkODyJ);
        }
        
        internal static string Text29() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ECEE), M7BNFOkODyJ);
        }
        
        internal static string Text30() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED00), M7BNFOkODyJ);
        }
        
        internal static string Text31() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED12), M7BNFOkODyJ);
        }
        
        internal static string Text32() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED24), M7BNFOkODyJ);
        }
        
        internal static string Text33() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED36), M7BNFOkODyJ);
        }
        
        internal static string Text34() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED48), M7BNFOkODyJ);
        }
        
        internal static string Text35() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED5A), M7BNFOkODyJ);
        }
        
        internal static string Text36() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED6C), M7BNFOkODyJ);
        }
        
        internal static string Text37() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED7E), M7BNFOkODyJ);
        }
        
        internal static string Text38() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3ED90), M7BNFOkODyJ);
        }
        
        internal static string Text39() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EDA2), M7BNFOkODyJ);
        }
        
        internal static string Text40() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EDB4), M7BNFOkODyJ);
        }
        
        internal static string Text41() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EDC2), M7BNFOkODyJ);
        }
        
        internal static string Text42() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EDD6), M7BNFOkODyJ);
        }
        
        internal static string Text43() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EDEA), M7BNFOkODyJ);
        }
        
        internal static string Text44() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EDFE), M7BNFOkODyJ);
        }
        
        internal static string Text45() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EE12), M7BNFOkODyJ);
        }
        
        internal static string Text46() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EE26), M7BNFOkODyJ);
        }
        
        internal static string Text47() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EE38), M7BNFOkODyJ);
        }
        
        internal static string Text48() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EE4A), M7BNFOkODyJ);
        }
        
        internal static string Text49() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EE5C), M7BNFOkODyJ);
        }
        
        internal static string Text50() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EE6E), M7BNFOkODyJ);
        }
        
        internal static string Text51() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EE80), M7BNFOkODyJ);
        }
        
        internal static string Text52() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EE92), M7BNFOkODyJ);
        }
        
        internal static string Text53() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EEA4), M7BNFOkODyJ);
        }
        
        internal static string Text54() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EEB6), M7BNFOkODyJ);
        }
        
        internal static string Text55() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EEC8), M7BNFOkODyJ);
        }
        
        internal static string Text56() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EEDA), M7BNFOkODyJ);
        }
        
        internal static string Text57() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EEEC), M7BNFOkODyJ);
        }
        
        internal static string Text58() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EEFE), M7BNFOkODyJ);
        }
        
        internal static string Text59() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EF10), M7BNFOkODyJ);
        }
        
        internal static string Text60() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EF22), M7BNFOkODyJ);
        }
        
        internal static string Text61() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EF34), M7BNFOkODyJ);
        }
        
        internal static string Text62() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EF46), M7BNFOkODyJ);
        }
        
        internal static string Text63() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EF58), M7BNFOkODyJ);
        }
        
        internal static string Text64() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EF6A), M7BNFOkODyJ);
        }
        
        internal static string Text65() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EF7C), M7BNFOkODyJ);
        }
        
        internal static string Text66() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EF8E), M7BNFOkODyJ);
        }
        
        internal static string Text67() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EFA0), M7BNFOkODyJ);
        }
        
        internal static string Text68() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EFB2), M7BNFOkODyJ);
        }
        
        internal static string Text69() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EFC4), M7BNFOkODyJ);
        }
        
        internal static string Text70() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EFD6), M7BNFOkODyJ);
        }
        
        internal static string Text71() {
            return IeEb2A8HRxH.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(0x3EFE8), M7BNFOkODyJ);
        }
    }
}
