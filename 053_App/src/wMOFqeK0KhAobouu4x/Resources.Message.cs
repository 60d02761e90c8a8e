/*
 * Provides parameterless static methods, each returning one string looked up in the class's
 * ResourceManager under a fixed key, using the class-level resourceCulture. The methods keep no
 * state of their own. The only inputs they share are ResourceManager and resourceCulture, both
 * members of the partial Resources class, so what a call returns depends on what those two hold at
 * that moment. The methods do not call one another and need no call order, and each returns the
 * looked-up text without changing it.
 */
namespace wMOFqeK0KhAobouu4x {
    internal partial class Resources {

        /// <summary>
        /// The key is two literals joined with +, which the compiler folds into one constant, so
        /// the lookup uses a single unbroken key with nothing inserted at the join; editing either
        /// half changes which entry is read.
        /// </summary>
        internal static string Text0501() {
            return ResourceManager.GetString("{6602F552-D6F4-F905-7E86-2F9D--A0DE"+
                    "18A82448}", resourceCulture);
        }
        
        /// <summary>
        /// This key is split at a different point from its neighbours, but the same compile-time
        /// joining applies: the entry read is whatever is stored under the exact concatenated text,
        /// character for character.
        /// </summary>
        internal static string Message022() {
            return ResourceManager.GetString("{419E78AE-E8DE-8667-SA5D-8E1F--"+"858}", resourceCulture);
        }
        
        /// <summary>
        /// Each call does a fresh lookup and nothing is cached, so if resourceCulture changes
        /// between two calls, the second call can return the text for the new culture.
        /// </summary>
        internal static string Message033() {
            return ResourceManager.GetString("{D186C54F-85DF-B8EC-3AEC-C5D2--A1BE"+
                    "24024B37}", resourceCulture);
        }
        
        /// <summary>
        /// The method name has no link to the key it reads, so to find or edit this text a
        /// maintainer must search the resource data for the exact joined key, not for the method
        /// name.
        /// </summary>
        internal static string Message043() {
            return ResourceManager.GetString("{14B39AE2-EC97-AAB4-34DB-FA62--A6BD"+
                    "225C10D6}", resourceCulture);
        }
        
        /// <summary>
        /// With the standard ResourceManager, GetString returns null instead of throwing when no
        /// entry for the key exists in the culture or any of its fallbacks, so callers should be
        /// ready for a null result.
        /// </summary>
        internal static string Message05() {
            return ResourceManager.GetString("{DF8A168D-755A-CEDA-A905-B4E1--8CEC"+
                    "1BB28344}", resourceCulture);
        }
        
        /// <summary>
        /// When resourceCulture is null, the standard GetString overload uses the calling thread's
        /// current UI culture, so this method then follows whatever culture that thread has set.
        /// </summary>
        internal static string Message063() {
            return ResourceManager.GetString("{7A7FC43E-5BFE-4D13-BBB2-8013--ED0B"+
                    "7E8D2A1F}", resourceCulture);
        }
        
        /// <summary>
        /// Renaming this method does not change which string is fetched; only the key literal does.
        /// Both halves of the key must be kept together when editing.
        /// </summary>
        internal static string Message072() {
            return ResourceManager.GetString("{A08D65CF-BEFC-4A21-B048-E34F--BEE7"+
                    "03F19FCD}", resourceCulture);
        }
        
        /// <summary>
        /// Being static and internal, this method needs no Resources instance and can be called
        /// from any code in the same assembly.
        /// </summary>
        internal static string Message083() {
            return ResourceManager.GetString("{39119E75-5C59-BC08-9FE4-DC46--D0FA"+
                    "ED234A49}", resourceCulture);
        }
        
        internal static string Message093() {
            return ResourceManager.GetString("{39CED375-2FE1-4BB9-809D-4286--F5E1"+
                    "F8C8F0D9}", resourceCulture);
        }
        
        internal static string Message103() {
            return ResourceManager.GetString("{A07953C9-CBA4-48D8-A495-170B--6588"+
                    "CD89E062}", resourceCulture);
        }
        
        internal static string Message112() {
            return ResourceManager.GetString("{66A7517E-5B82-C62D-3B2E-F692--8940"+
                    "A8326255}", resourceCulture);
        }
        
        /// <summary>
        /// The string comes back exactly as stored, so any placeholders in it are returned
        /// unfilled; substituting values is left to the caller.
        /// </summary>
        internal static string Message12() {
            return ResourceManager.GetString("{94240A34-7B5B-0F68-487E-23C1--01F7"+
                    "C4847AE6}", resourceCulture);
        }
        
        internal static string Message13() {
            return ResourceManager.GetString("{812BDE95-5516-C730-367D-438A--6142"+
                    "E9357310}", resourceCulture);
        }
        
        internal static string Message142() {
            return ResourceManager.GetString("{9A32D2B9-D3C3-C8F7-CE3E-2A91--9D5C"+
                    "98F80781}", resourceCulture);
        }
        
        internal static string Message15() {
            return ResourceManager.GetString("{AD3E9B9D-81D9-4E70-F595-33F5--63F6"+
                    "A121D48E}", resourceCulture);
        }
        
        internal static string Message162() {
            return ResourceManager.GetString("{4241D361-30B2-54C7-5D9B-F0A7--8C3D"+
                    "8A77C785}", resourceCulture);
        }
        
        internal static string Message172() {
            return ResourceManager.GetString("{564AC7F3-FE64-A551-2D92-C1B9--1CFE"+
                    "DB2586DC}", resourceCulture);
        }
        
        internal static string Message183() {
            return ResourceManager.GetString("{FDC9DA48-E218-B0A9-EEE0-B701--5084"+
                    "7B3EF03C}", resourceCulture);
        }
        
        internal static string Message192() {
            return ResourceManager.GetString("{30E9D3DA-F62F-65B0-9D1C-4F2F--45FC"+
                    "2E12843C}", resourceCulture);
        }
        
        /// <summary>
        /// Example: if resourceCulture names a specific culture that has no entry for this key but
        /// the neutral resources do, the standard lookup walks the fallback chain and returns the
        /// neutral text.
        /// </summary>
        internal static string Message20() {
            return ResourceManager.GetString("{85B15DD9-CF54-6A16-E9C3-2297--BEC7"+
                    "201D135D}", resourceCulture);
        }
        
        internal static string Message213() {
            return ResourceManager.GetString("{FB1E5041-0FDE-2631-69F6-8B40--63A5"+
                    "C3452D55}", resourceCulture);
        }
        
        internal static string Message22() {
            return ResourceManager.GetString("{80A84637-3667-D2D9-51B2-8E18--E9F2"+
                    "A336E21D}", resourceCulture);
        }
        
        internal static string Message232() {
            return ResourceManager.GetString("{5E98C345-A404-A02C-88DE-F2F6--92AA"+
                    "C174C571}", resourceCulture);
        }
        
        internal static string Text0524() {
            return ResourceManager.GetString("{2E0D7130-2508-0BD7-2221-D1FA--147C"+
                    "0DCB64C5}", resourceCulture);
        }
        
        /// <summary>
        /// The key is a literal, not a value computed at run time, so the result cannot vary with
        /// any argument; only resourceCulture and the resources behind ResourceManager can change
        /// it.
        /// </summary>
        internal static string Message25() {
            return ResourceManager.GetString("{E0F96AA5-A1F1-0A60-360F-3C1E--F20E"+
                    "82AEEEB8}", resourceCulture);
        }
        
        internal static string Text0526() {
            return ResourceManager.GetString("{653240E9-4102-F8D4-E5AA-1110--C38B"+
                    "B0C9DA2D}", resourceCulture);
        }
        
        internal static string Message273() {
            return ResourceManager.GetString("{19C46211-3788-72EB-AFC3-665F--EC98"+
                    "49F050B9}", resourceCulture);
        }
        
        internal static string Message28() {
            return ResourceManager.GetString("{C8F051B9-94D2-B265-6C26-AFD2--6724"+
                    "1FEC91F5}", resourceCulture);
        }
        
        internal static string Text0529() {
            return ResourceManager.GetString("{56B7B27C-36A7-7CD9-0BDA-2571--9A9B"+
                    "DA284794}", resourceCulture);
        }
        
        internal static string Message303() {
            return ResourceManager.GetString("{28137CFD-8BED-88F0-CE40-5972--F8AE"+
                    "5E236C61}", resourceCulture);
        }
        
        internal static string Message312() {
            return ResourceManager.GetString("{BF3C08AB-D9D3-11A1-F05B-7F01--B867"+
                    "E3D96365}", resourceCulture);
        }
        
        internal static string Message32() {
            return ResourceManager.GetString("{1649D2B0-FA78-676B-4E97-13C7--ADC4"+
                    "2C42B226}", resourceCulture);
        }
        
        internal static string Message333() {
            return ResourceManager.GetString("{CFC77DBF-FF00-4FF8-F26B-BDBE--F09C"+
                    "34B7you5}", resourceCulture);
        }
        
        internal static string Text0534() {
            return ResourceManager.GetString("{0A51EDFD-272A-88AC-1A37-4C1B--64BA"+
                    "9BB43EF9}", resourceCulture);
        }
        
        internal static string Message352() {
            return ResourceManager.GetString("{C3AA3CE8-C142-2824-0AEA-ABE0--C20C"+
                    "11FFBFCF}", resourceCulture);
        }
        
        internal static string Message36() {
            return ResourceManager.GetString("{A59B9DE1-4002-F4CA-8C32-D2B9--28CC"+
                    "3B92B0F2}", resourceCulture);
        }
        
        /// <summary>
        /// Concatenation example: the halves ending "--5D86" and starting "32A69A60}" join into one
        /// key ending "--5D8632A69A60}", and that whole string is the name looked up.
        /// </summary>
        internal static string Message372() {
            return ResourceManager.GetString("{A9E75ABD-5325-DC41-D4DF-C0C3--5D86"+
                    "32A69A60}", resourceCulture);
        }
        
        internal static string Text0538() {
            return ResourceManager.GetString("{B63EDE9B-03EF-1B96-0661-53E0--21AB"+
                    "AF580B63}", resourceCulture);
        }
        
        internal static string Message39() {
            return ResourceManager.GetString("{32BAB6C2-75E6-EC35-548D-0329--A1BB"+
                    "CD94D1F4}", resourceCulture);
        }
        
        internal static string Message403() {
            return ResourceManager.GetString("{58E3A048-FF6F-1A96-E907-7631--8CF5"+
                    "68341B65}", resourceCulture);
        }
        
        internal static string Message41() {
            return ResourceManager.GetString("{B44BFF6E-3D5D-24E3-67FA-A1BD--987A"+
                    "8521E35E}", resourceCulture);
        }
        
        /// <summary>
        /// Text0542 through Text0545 are four adjacent methods that each read their own key, so
        /// they are independent of one another and none falls back to another when its entry is
        /// missing.
        /// </summary>
        internal static string Text0542() {
            return ResourceManager.GetString("{94E49A03-DBF1-C0E9-1BDF-D7F6--E077"+
                    "2EF95902}", resourceCulture);
        }
        
        internal static string Text0543() {
            return ResourceManager.GetString("{303F88A9-814F-8C3B-F913-12C2--7981"+
                    "F0A1D204}", resourceCulture);
        }
        
        internal static string Text0544() {
            return ResourceManager.GetString("{AA8C0D9B-D102-1DAA-4DE9-2890--BBD3"+
                    "2CE14C6F}", resourceCulture);
        }
        
        internal static string Text0545() {
            return ResourceManager.GetString("{BAD4580F-30D8-DCD0-E77A-1552--0AFE"+
                    "A962A22B}", resourceCulture);
        }
        
        internal static string Message463() {
            return ResourceManager.GetString("{08D8CACE-D2C5-4699-0165-47F8--FC7C"+
                    "1D9308FE}", resourceCulture);
        }
        
        internal static string Message472() {
            return ResourceManager.GetString("{6FC0E344-7E28-AB71-49FD-A85F--97B1"+
                    "F7FFE158}", resourceCulture);
        }
        
        internal static string Message483() {
            return ResourceManager.GetString("{3EC9ACAB-8D19-B8A3-F5CF-03BB--FCAB"+
                    "7E94CABF}", resourceCulture);
        }
        
        internal static string Message492() {
            return ResourceManager.GetString("{44127B26-B2A6-05BB-1126-C07F--CCE3"+
                    "B67CCD2B}", resourceCulture);
        }
        
        internal static string Message503() {
            return ResourceManager.GetString("{162AEB4A-965E-DBB9-4ECC-A087--9D94"+
                    "E6B83B8B}", resourceCulture);
        }
        
        internal static string Text0551() {
            return ResourceManager.GetString("{9F6B50D1-31C1-8BF0-F35E-E325--19B9"+
                    "FAE92CBA}", resourceCulture);
        }
        
        internal static string Message522() {
            return ResourceManager.GetString("{CC4CF0F3-3FBA-D074-4B71-C315--294B"+
                    "0C7880FE}", resourceCulture);
        }
        
        internal static string Message533() {
            return ResourceManager.GetString("{59992E21-E507-DDE6-98F9-A534--351D"+
                    "56684C57}", resourceCulture);
        }
        
        /// <summary>
        /// Because the method takes no parameters, callers cannot choose a culture per call; the
        /// only way to get this text in another language is to change the shared resourceCulture
        /// first.
        /// </summary>
        internal static string Message54() {
            return ResourceManager.GetString("{E68FBD2D-AC13-0830-C4A6-B7C6--C430"+
                    "D664B3D6}", resourceCulture);
        }
        
        internal static string Text0555() {
            return ResourceManager.GetString("{BB4F0CB7-2E95-7F94-B3B2-D8AB--8C86"+
                    "BF4FEEAA}", resourceCulture);
        }
        
        internal static string Message56() {
            return ResourceManager.GetString("{CF665F2B-C5A3-E383-E9F7-953A--7931"+
                    "C59A8B22}", resourceCulture);
        }
        
        internal static string Message57() {
            return ResourceManager.GetString("{CAF84703-4F12-3D0A-94E3-97FA--E802"+
                    "5FD8A90E}", resourceCulture);
        }
        
        /// <summary>
        /// This method reads the same shared culture as every other method here, so one assignment
        /// to resourceCulture switches the language of all these strings at once rather than one at
        /// a time.
        /// </summary>
        internal static string Message58() {
            return ResourceManager.GetString("{AD9C8B99-3995-1A7F-2C54-926F--169C"+
                    "91E2A130}", resourceCulture);
        }
        
        internal static string Message592() {
            return ResourceManager.GetString("{73143FA1-1292-E8B2-7853-1FD1--C4FC"+
                    "3E053DF3}", resourceCulture);
        }
        
        internal static string Message602() {
            return ResourceManager.GetString("{EE7C0473-EE8F-F68D-DFEF-67B1--ED12"+
                    "6296AA91}", resourceCulture);
        }
        
        /// <summary>
        /// No exception is caught here. If the standard ResourceManager cannot find any usable
        /// resource set, including the neutral one, its failure passes straight to the caller of
        /// Message61.
        /// </summary>
        internal static string Message61() {
            return ResourceManager.GetString("{D4B02CE1-30C6-6E59-AA67-8774--6493"+
                    "B4CF6043}", resourceCulture);
        }
        
        internal static string Message62() {
            return ResourceManager.GetString("{25CE1A9E-2009-C6C1-5E73-789C--ED3B"+
                    "9CB8CFD7}", resourceCulture);
        }
        
        internal static string Message632() {
            return ResourceManager.GetString("{8615EF2D-E338-1E3D-1BEC-51E7--08E0"+
                    "72A49DCC}", resourceCulture);
        }
        
        internal static string Text0564() {
            return ResourceManager.GetString("{92C340C5-BDD5-A2D9-4F27-F4F9--A23B"+
                    "238C5A09}", resourceCulture);
        }
        
        internal static string Message652() {
            return ResourceManager.GetString("{28231E16-2BB7-CFE9-2531-B3C7--8C57"+
                    "9FBA17D6}", resourceCulture);
        }
        
        internal static string Message66() {
            return ResourceManager.GetString("{00FE09D3-5923-8F27-5A9F-E4E8--61A2"+
                    "72F93E72}", resourceCulture);
        }
        
        internal static string Message672() {
            return ResourceManager.GetString("{72EB3CF6-6F4A-E6A9-69F5-20E4--16F4"+
                    "CD40A3AA}", resourceCulture);
        }
        
        internal static string Message682() {
            return ResourceManager.GetString("{D259E256-E982-3C5D-4C37-3513--BE21"+
                    "3C2520F6}", resourceCulture);
        }
        
        internal static string Message69() {
            return ResourceManager.GetString("{1BF3C335-B3F4-9886-D72C-B98E--5E8E"+
                    "9BB281AA}", resourceCulture);
        }
        
        /// <summary>
        /// Like every other method in this class part, Text0570 returns the looked-up string as is,
        /// so trimming, escaping or null checks, where needed, belong to the caller.
        /// </summary>
        internal static string Text0570() {
            return ResourceManager.GetString("{BCF5971C-9C26-6BA3-A4FD-3016--41F8"+
                    "088B1380}", resourceCulture);
        }
        
        internal static string Message71() {
            return ResourceManager.GetString("{C9BA2B1A-6FAD-6404-DF5F-618B--F25C"+
                    "931EDD72}", resourceCulture);
        }
        
        /// <summary>
        /// Message722 is the last method here. A new method of this shape needs its own unique key,
        /// since two methods sharing a key and culture would always return the same text.
        /// </summary>
        internal static string Message722() {
            return ResourceManager.GetString("{5FEF5623-DF3F-8C1E-34C9-FA46--1030"+
                    "5E553915}", resourceCulture);
        }
    }
}
