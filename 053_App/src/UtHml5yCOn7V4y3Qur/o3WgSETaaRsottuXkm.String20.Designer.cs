namespace UtHml5yCOn7V4y3Qur {
    internal partial class o3WgSETaaRsottuXkm {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_01() {
            return ResourceManager.GetString("9wwb9gTgSZH", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_02() {
            return ResourceManager.GetString("Inxkp25jFxiMN5bp8u", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_03() {
            return ResourceManager.GetString("vulsr2TD9", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_04() {
            return ResourceManager.GetString("7KC8y1OSb8aI", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_05() {
            return ResourceManager.GetString("G2y2qJlvKaV0bL", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_06() {
            return ResourceManager.GetString("ZjZekEqfH6", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_07() {
            return ResourceManager.GetString("GZVA1AaQcs3dmc2sDZ", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_08() {
            return ResourceManager.GetString("fCeeSsu1ipKCDvEE3", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_09() {
            return ResourceManager.GetString("ZUL8Y3gn9LijD5uam", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_10() {
            return ResourceManager.GetString("Qn50kYF90YK", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_11() {
            return ResourceManager.GetString("boQjEaFuA", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_12() {
            return ResourceManager.GetString("RW7v20CI", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_13() {
            return ResourceManager.GetString("n1GGKL11Z", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_14() {
            return ResourceManager.GetString("TsBj0GuT", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_15() {
            return ResourceManager.GetString("pVDrBGPlG", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_16() {
            return ResourceManager.GetString("LAC4BPCWc", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_17() {
            return ResourceManager.GetString("XYlSBfcnQ", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_18() {
            return ResourceManager.GetString("6jMLBzlWh", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_19() {
            return ResourceManager.GetString("mRyQxAAF", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_20() {
            return ResourceManager.GetString("xTruu0sWB", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_21() {
            return ResourceManager.GetString("QKXPnJTm", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_22() {
            return ResourceManager.GetString("Y23sZ2RaD6", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_23() {
            return ResourceManager.GetString("T86FJPZasjsz8NVnoT", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_24() {
            return ResourceManager.GetString("yqZK6K23PjX3z6Dbmz", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_25() {
            return ResourceManager.GetString("6jP9GmbyCHW", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_26() {
            return ResourceManager.GetString("rr7nhCkD9", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_27() {
            return ResourceManager.GetString("2Vz00pXjyq", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_28() {
            return ResourceManager.GetString("2Vz00pXjyqbn0", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_29() {
            return ResourceManager.GetString("yyZ2kWlGPyV03LPGJz", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_30() {
            return ResourceManager.GetString("Ty7SiCK3Saj4N3uy4t", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_31() {
            return ResourceManager.GetString("Ig3q1fK6SjD6u3r6Xz", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_32() {
            return ResourceManager.GetString("GFpYGnJ3f", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_33() {
            return ResourceManager.GetString("mxkZ0pm5YK", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_34() {
            return ResourceManager.GetString("KmTPyjGxrVh2U", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_35() {
            return ResourceManager.GetString("pXZExKsGEl2ly", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_36() {
            return ResourceManager.GetString("kt7AkaJsq4", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_37() {
            return ResourceManager.GetString("rZkx6ve5LQk5K2XGdL", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_38() {
            return ResourceManager.GetString("q9lpW3TUK", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_39() {
            return ResourceManager.GetString("INGQE1XUeMFnD2", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_40() {
            return ResourceManager.GetString("V1XTHy9GUfdq3", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_41() {
            return ResourceManager.GetString("Deq6fqRK4vLA0Q9ax1", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_42() {
            return ResourceManager.GetString("FWzkG9Vg", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_43() {
            return ResourceManager.GetString("FWzkG9Vgp", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_44() {
            return ResourceManager.GetString("Wf8AGERm", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_45() {
            return ResourceManager.GetString("m6pmtKsTaa7", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_46() {
            return ResourceManager.GetString("VDMIRB2UR11kYIeSE", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_47() {
            return ResourceManager.GetString("O2nlBa9H3FSH4DIDt5", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_48() {
            return ResourceManager.GetString("KhENYlpAUzSAt8L9PG", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_49() {
            return ResourceManager.GetString("CLrpSHWRAblsLZV3iV", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_50() {
            return ResourceManager.GetString("CPDDY58uLVSF", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_51() {
            return ResourceManager.GetString("I3eDumDKOcFxy5GWn2", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_52() {
            return ResourceManager.GetString("o77Ki5UzKQ1U", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_53() {
            return ResourceManager.GetString("8UeRNgwhE", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_54() {
            return ResourceManager.GetString("eW8TN3xL", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_55() {
            return ResourceManager.GetString("Zkgf5PGuUj4", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_56() {
            return ResourceManager.GetString("3RDpEYEXa", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_57() {
            return ResourceManager.GetString("WJPk9ohS4Y0", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_58() {
            return ResourceManager.GetString("O2SZGSghtDL", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_59() {
            return ResourceManager.GetString("lC6bTW8BwvcW", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_60() {
            return ResourceManager.GetString("a5kMlnOXM", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_61() {
            return ResourceManager.GetString("bZxH4XwSr", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_62() {
            return ResourceManager.GetString("cRZSxnYJIIvNL1Q", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_63() {
            return ResourceManager.GetString("R5E4V4gt1hR1c3Anp", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_64() {
            return ResourceManager.GetString("fKJ3i3GYmssh", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_65() {
            return ResourceManager.GetString("bE64sLgVISu8DvQ", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_66() {
            return ResourceManager.GetString("lXzZj0q5S50A", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_67() {
            return ResourceManager.GetString("xkIkV2gI", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_68() {
            return ResourceManager.GetString("IeDoiDStOP6do36iLP", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_69() {
            return ResourceManager.GetString("SHAUGud4B5CJRH8Wm5", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_70() {
            return ResourceManager.GetString("Gb4Tnt5icnt5tzCOE5", RvdtFkO0GlJ);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_71() {
            return ResourceManager.GetString("HemEnczZTcnajiRk2", RvdtFkO0GlJ);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string String20_72() {
            return ResourceManager.GetString("CkXyIq36NQ0Cs33eB", RvdtFkO0GlJ);
        }
    }
}
