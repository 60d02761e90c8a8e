/*
 * Provides parameterless static accessors, each returning one localized string. Every accessor
 * turns a fixed integer into a resource key with ResourceIds.IdConverter.GetKey, then asks Manager
 * for that key's string under resourceCulture. Manager and resourceCulture are static state shared
 * by every accessor. No accessor keeps its result, so each call repeats both the key conversion
 * and the lookup, and it uses whatever resourceCulture holds at that moment. The accessors do not
 * depend on one another and can be called in any order.
 */
using System.CodeDom.Compiler ;

namespace App.Resources {
	internal partial class LocalizedStrings {
	
		/// <summary>
		/// The integer sequence starts here at 101722. Each following accessor passes a value
		/// exactly 16 higher than the one above it, so the arguments rise with declaration order,
		/// not with the digits in the method names.
		/// </summary>
		internal static string ResourceString017() => Manager.GetString(ResourceIds.IdConverter.GetKey(101722), resourceCulture);
		/// <summary>
		/// 101738 is 101722 + 16, the second step of the sequence. This method differs from its
		/// neighbours only in that argument, so editing the number changes which key is requested
		/// while the manager and culture stay the same.
		/// </summary>
		internal static string ResourceString02() => Manager.GetString(ResourceIds.IdConverter.GetKey(101738), resourceCulture);
		/// <summary>
		/// resourceCulture is read on every call rather than captured once. If that field changes
		/// between two calls, the same accessor asks Manager for the same key under a different
		/// culture.
		/// </summary>
		internal static string ResourceString03() => Manager.GetString(ResourceIds.IdConverter.GetKey(101754), resourceCulture);
		internal static string ResourceString04() => Manager.GetString(ResourceIds.IdConverter.GetKey(101770), resourceCulture);
		internal static string ResourceString052() => Manager.GetString(ResourceIds.IdConverter.GetKey(101786), resourceCulture);
		internal static string ResourceString065() => Manager.GetString(ResourceIds.IdConverter.GetKey(101802), resourceCulture);
		internal static string ResourceString07() => Manager.GetString(ResourceIds.IdConverter.GetKey(101818), resourceCulture);
		internal static string ResourceString083() => Manager.GetString(ResourceIds.IdConverter.GetKey(101834), resourceCulture);
		internal static string ResourceString09() => Manager.GetString(ResourceIds.IdConverter.GetKey(101850), resourceCulture);
		/// <summary>
		/// Two calls are made each time this method runs: GetKey for 101866, then
		/// Manager.GetString. A caller that needs the string repeatedly, for example inside a loop,
		/// can store the returned value instead of calling again.
		/// </summary>
		internal static string ResourceString102() => Manager.GetString(ResourceIds.IdConverter.GetKey(101866), resourceCulture);
		internal static string ResourceString112() => Manager.GetString(ResourceIds.IdConverter.GetKey(101882), resourceCulture);
		internal static string ResourceString122() => Manager.GetString(ResourceIds.IdConverter.GetKey(101898), resourceCulture);
		internal static string ResourceString133() => Manager.GetString(ResourceIds.IdConverter.GetKey(101914), resourceCulture);
		internal static string ResourceString143() => Manager.GetString(ResourceIds.IdConverter.GetKey(101930), resourceCulture);
		internal static string ResourceString153() => Manager.GetString(ResourceIds.IdConverter.GetKey(101946), resourceCulture);
		internal static string ResourceString162() => Manager.GetString(ResourceIds.IdConverter.GetKey(101962), resourceCulture);
		internal static string ResourceString172() => Manager.GetString(ResourceIds.IdConverter.GetKey(101978), resourceCulture);
		internal static string ResourceString182() => Manager.GetString(ResourceIds.IdConverter.GetKey(101994), resourceCulture);
		/// <summary>
		/// 102010 = 101722 + 18 × 16, which makes this the nineteenth accessor in declaration
		/// order. The tidy step lets the expected argument for any position be checked: position n
		/// (counting from zero) should pass 101722 + 16n.
		/// </summary>
		internal static string ResourceString192() => Manager.GetString(ResourceIds.IdConverter.GetKey(102010), resourceCulture);
		internal static string ResourceString20() => Manager.GetString(ResourceIds.IdConverter.GetKey(102026), resourceCulture);
		internal static string ResourceString21() => Manager.GetString(ResourceIds.IdConverter.GetKey(102042), resourceCulture);
		internal static string ResourceString22() => Manager.GetString(ResourceIds.IdConverter.GetKey(102058), resourceCulture);
		internal static string ResourceString23() => Manager.GetString(ResourceIds.IdConverter.GetKey(102074), resourceCulture);
		internal static string ResourceString243() => Manager.GetString(ResourceIds.IdConverter.GetKey(102090), resourceCulture);
		internal static string ResourceString25() => Manager.GetString(ResourceIds.IdConverter.GetKey(102106), resourceCulture);
		internal static string ResourceString262() => Manager.GetString(ResourceIds.IdConverter.GetKey(102122), resourceCulture);
		/// <summary>
		/// 102138 = 101722 + 26 × 16, position 26. Because nothing here checks for repeats, giving
		/// two accessors the same argument would make both request the key GetKey produces for it.
		/// </summary>
		internal static string ResourceString273() => Manager.GetString(ResourceIds.IdConverter.GetKey(102138), resourceCulture);
		internal static string ResourceString28() => Manager.GetString(ResourceIds.IdConverter.GetKey(102154), resourceCulture);
		internal static string ResourceString292() => Manager.GetString(ResourceIds.IdConverter.GetKey(102170), resourceCulture);
		internal static string ResourceString30() => Manager.GetString(ResourceIds.IdConverter.GetKey(102186), resourceCulture);
		internal static string ResourceString312() => Manager.GetString(ResourceIds.IdConverter.GetKey(102202), resourceCulture);
		internal static string ResourceString322() => Manager.GetString(ResourceIds.IdConverter.GetKey(102218), resourceCulture);
		internal static string ResourceString332() => Manager.GetString(ResourceIds.IdConverter.GetKey(102234), resourceCulture);
		internal static string ResourceString343() => Manager.GetString(ResourceIds.IdConverter.GetKey(102250), resourceCulture);
		/// <summary>
		/// 102266 = 101722 + 34 × 16. This falls near the middle of the sequence, which still holds
		/// the step of 16 at this point.
		/// </summary>
		internal static string ResourceString35() => Manager.GetString(ResourceIds.IdConverter.GetKey(102266), resourceCulture);
		internal static string ResourceString36() => Manager.GetString(ResourceIds.IdConverter.GetKey(102282), resourceCulture);
		internal static string ResourceString373() => Manager.GetString(ResourceIds.IdConverter.GetKey(102298), resourceCulture);
		internal static string ResourceString383() => Manager.GetString(ResourceIds.IdConverter.GetKey(102314), resourceCulture);
		internal static string ResourceString393() => Manager.GetString(ResourceIds.IdConverter.GetKey(102330), resourceCulture);
		internal static string ResourceString40() => Manager.GetString(ResourceIds.IdConverter.GetKey(102346), resourceCulture);
		internal static string ResourceString41() => Manager.GetString(ResourceIds.IdConverter.GetKey(102362), resourceCulture);
		internal static string ResourceString42() => Manager.GetString(ResourceIds.IdConverter.GetKey(102378), resourceCulture);
		internal static string ResourceString43() => Manager.GetString(ResourceIds.IdConverter.GetKey(102394), resourceCulture);
		/// <summary>
		/// 102410 = 101722 + 43 × 16. The name carries an extra trailing digit, but the argument
		/// follows the same declaration-order step as the plain-named methods around it.
		/// </summary>
		internal static string ResourceString442() => Manager.GetString(ResourceIds.IdConverter.GetKey(102410), resourceCulture);
		internal static string ResourceString45() => Manager.GetString(ResourceIds.IdConverter.GetKey(102426), resourceCulture);
		internal static string ResourceString46() => Manager.GetString(ResourceIds.IdConverter.GetKey(102442), resourceCulture);
		internal static string ResourceString47() => Manager.GetString(ResourceIds.IdConverter.GetKey(102458), resourceCulture);
		internal static string ResourceString483() => Manager.GetString(ResourceIds.IdConverter.GetKey(102474), resourceCulture);
		internal static string ResourceString493() => Manager.GetString(ResourceIds.IdConverter.GetKey(102490), resourceCulture);
		internal static string ResourceString50() => Manager.GetString(ResourceIds.IdConverter.GetKey(102506), resourceCulture);
		internal static string ResourceString51() => Manager.GetString(ResourceIds.IdConverter.GetKey(102522), resourceCulture);
		internal static string ResourceString522() => Manager.GetString(ResourceIds.IdConverter.GetKey(102538), resourceCulture);
		/// <summary>
		/// The missing space after the arrow is only formatting. This accessor behaves exactly like
		/// the others and passes 102554, which is 101722 + 52 × 16.
		/// </summary>
		internal static string ResourceString532() =>Manager.GetString(ResourceIds.IdConverter.GetKey(102554), resourceCulture);
		internal static string ResourceString54() => Manager.GetString(ResourceIds.IdConverter.GetKey(102570), resourceCulture);
		internal static string ResourceString552() => Manager.GetString(ResourceIds.IdConverter.GetKey(102586), resourceCulture);
		internal static string ResourceString562() => Manager.GetString(ResourceIds.IdConverter.GetKey(102602), resourceCulture);
		internal static string ResourceString572() => Manager.GetString(ResourceIds.IdConverter.GetKey(102618), resourceCulture);
		internal static string ResourceString582() => Manager.GetString(ResourceIds.IdConverter.GetKey(102634), resourceCulture);
		internal static string ResourceString592() => Manager.GetString(ResourceIds.IdConverter.GetKey(102650), resourceCulture);
		/// <summary>
		/// 102666 = 101722 + 59 × 16, position 59. Whatever Manager.GetString returns for the
		/// converted key is passed straight back to the caller without any check or substitution.
		/// </summary>
		internal static string ResourceString602() => Manager.GetString(ResourceIds.IdConverter.GetKey(102666), resourceCulture);
		internal static string ResourceString61() => Manager.GetString(ResourceIds.IdConverter.GetKey(102682), resourceCulture);
		internal static string ResourceString622() => Manager.GetString(ResourceIds.IdConverter.GetKey(102698), resourceCulture);
		internal static string ResourceString63() => Manager.GetString(ResourceIds.IdConverter.GetKey(102714), resourceCulture);
		internal static string ResourceString64() => Manager.GetString(ResourceIds.IdConverter.GetKey(102730), resourceCulture);
		internal static string ResourceString652() => Manager.GetString(ResourceIds.IdConverter.GetKey(102746), resourceCulture);
		/// <summary>
		/// 102762 = 101722 + 65 × 16. The string is fetched each time this method is called, not
		/// when the class loads.
		/// </summary>
		internal static string ResourceString663() => Manager.GetString(ResourceIds.IdConverter.GetKey(102762), resourceCulture);
		internal static string ResourceString673() => Manager.GetString(ResourceIds.IdConverter.GetKey(102778), resourceCulture);
		internal static string ResourceString68() => Manager.GetString(ResourceIds.IdConverter.GetKey(102794), resourceCulture);
		internal static string ResourceString693() => Manager.GetString(ResourceIds.IdConverter.GetKey(102810), resourceCulture);
		internal static string ResourceString703() => Manager.GetString(ResourceIds.IdConverter.GetKey(102826), resourceCulture);
		internal static string ResourceString712() => Manager.GetString(ResourceIds.IdConverter.GetKey(102842), resourceCulture);
		internal static string ResourceString722() => Manager.GetString(ResourceIds.IdConverter.GetKey(102858), resourceCulture);
		/// <summary>
		/// This is the last of 73 accessors, positions 0 to 72. It passes 102874 = 101722 + 72 ×
		/// 16, the highest argument in the sequence. An accessor added after it and following the
		/// same step would pass 102890.
		/// </summary>
		internal static string ResourceString732() => Manager.GetString(ResourceIds.IdConverter.GetKey(102874), resourceCulture);
	}
}
