/*
 * Exposes a fixed set of validation and error texts as static read-only string properties, each
 * fetched from the class's resource lookup when it is read. Every getter takes the value
 * EnumHelper.m3rt5wNHPKb returns for a fixed integer and passes it as the resource name to
 * ResourceManager.GetString. It passes RvdtFkO0GlJ as the culture argument, so both the key text
 * and the chosen culture come from members declared elsewhere in the class. No result is kept in a
 * field, so each read repeats the lookup and reflects the current value of RvdtFkO0GlJ. The
 * getters do no formatting or checking of their own and hand callers the stored text unchanged.
 */
namespace UtHml5yCOn7V4y3Qur {
    using EnumHelper = uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class o3WgSETaaRsottuXkm {
        
        /// <summary>
        /// Returns the text stored under the key that EnumHelper.m3rt5wNHPKb yields for 89730. It
        /// is the first of 72 properties, and the integer argument rises by 16 from each property
        /// to the next in declaration order, so the second property uses 89730 + 16 = 89746.
        /// </summary>
        internal static string ActiveCompanyIdMustBeSet {
            // NoInlining stops the JIT from copying this lookup into the calling method. The
            // getter stays a separate call, visible as its own frame in stack traces and
            // profilers; the same attribute sits on every getter in the class.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                // The integer argument is the only thing that differs between getters. The second
                // argument is the same shared member everywhere, so switching it changes the
                // language of every message at once rather than one property at a time.
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89730), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is a separate resource entry from ActiveCompanyIdMustBeSet (89746 against 89730),
        /// so editing one text in the resources leaves the other unchanged even though the names
        /// are close.
        /// </summary>
        internal static string ActiveCompanyMustBeSet {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89746), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the third active-company message, at 89762. Callers pick among the three by
        /// property name, and each reads its own key.
        /// </summary>
        internal static string ActiveCompanyRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89762), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This uses argument 89778, which follows the 16-step sequence: 89762 + 16. A property
        /// added between two existing ones would not fit that sequence without changing the
        /// arguments after it.
        /// </summary>
        internal static string AddRequest {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89778), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The 100 in the name is not enforced here. The getter only supplies text, so any
        /// comparison of values against 100 belongs to the code that reports this message.
        /// </summary>
        internal static string AllValueLOwerThanOrEqual100 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89794), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the zero-bound counterpart of the property above, read from its own key at
        /// 89810. Nothing here ties the text to an actual bound of zero.
        /// </summary>
        internal static string AllValueLOwerThanOrEqual0 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89810), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This pairs with AllValueLOwerThanOrEqual0; the two bounds meet at zero. Because the
        /// entries are independent (89810 and 89826), a value of exactly 0 is accepted or rejected
        /// by the caller's check, not by these properties.
        /// </summary>
        internal static string AllValueGreaterThanOrEqual0 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89826), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the third fixed-number variant, with 15 in the name. As with 100 and 0, the
        /// getter does not know or apply the number.
        /// </summary>
        internal static string AllValueLOwerThanOrEqual15 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89842), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Unlike the fixed-number variants, no bound appears in the name. If the stored text
        /// refers to a minimum, this getter does not substitute a value and returns the string
        /// exactly as stored.
        /// </summary>
        internal static string AllValueGreaterThanOrEqualMinimum {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89858), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This mirrors AllValueGreaterThanOrEqualMinimum for the upper bound and is read from its
        /// own key at 89874. No maximum value is filled in here.
        /// </summary>
        internal static string AllValueLOwerThanOrEqualMaximum {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89874), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is a general message at 89890 that sits after the bounded "AllValue" texts and is
        /// looked up the same way.
        /// </summary>
        internal static string AllValuesMustBeSet {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89890), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// ApiKeyNotMatch and ApiKeyRequired are separate entries (89906 and 89922). They let a
        /// caller report a mismatched key and a missing key differently, but no key is compared in
        /// this class.
        /// </summary>
        internal static string ApiKeyNotMatch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89906), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the missing-key message. Reading it performs only a resource lookup and touches
        /// no key value.
        /// </summary>
        internal static string ApiKeyRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89922), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is a general null-argument message at 89938. It is text only; nothing here throws
        /// or checks an argument.
        /// </summary>
        internal static string ArgumentCannotBeNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89938), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This opens a group of three BoxId messages (89954, 89970, 89986): already exists, null
        /// or empty, and exceeds maximum length. The DealId and JobNumber groups below repeat the
        /// same pattern.
        /// </summary>
        internal static string BoxIdAlreadyExists {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89954), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This covers both the null and the empty case in one text, so a caller reporting either
        /// condition receives the same string.
        /// </summary>
        internal static string BoxIdCannotBeNullOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89970), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The maximum length is not defined in this class. If the stored text mentions a number,
        /// it is fixed in the resource data and can drift from the limit a caller enforces.
        /// </summary>
        internal static string BoxIdCannotExceedMaximumLength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(89986), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the DealId counterpart of BoxIdAlreadyExists, at 90002. It starts the second
        /// three-message group.
        /// </summary>
        internal static string DealIdAlreadyExists {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90002), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This pairs with DealIdAlreadyExists and is read from key 90018. Null and empty share
        /// this one text.
        /// </summary>
        internal static string DealIdCannotBeNullOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90018), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This closes the DealId group at 90034. As with BoxId, the length limit lives outside
        /// this class.
        /// </summary>
        internal static string DealIdCannotExceedMaximumLength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90034), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is a separate entry from BoxIdAlreadyExists (90050 against 89954). A caller can
        /// tell a duplicate within one deal apart from a general clash, provided it reads the right
        /// property.
        /// </summary>
        internal static string DuplicateBoxIdForDeal {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90050), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This starts four email messages at 90066 through 90114. The null-or-empty case here is
        /// separate from EmailRequired, so a caller can report the two conditions differently.
        /// </summary>
        internal static string EmailCannotBeNillOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90066), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The five-character minimum named here is not checked in this class. It exists only in
        /// the name and in whatever the stored text says.
        /// </summary>
        internal static string EmailMustBeFiveOrMoreCharacterLong {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90082), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// No pattern is defined or applied here. The property only returns the text that reports a
        /// failed match.
        /// </summary>
        internal static string EmailMustBeValidAsPerRegex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90098), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the last email message at 90114 and a distinct entry from
        /// EmailCannotBeNillOrEmpty at 90066.
        /// </summary>
        internal static string EmailRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90114), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// FletBoxingJsonRequired and FletBoxingJsonRequired1 read different keys (90130 and
        /// 90162). Despite the shared stem, their texts can differ, so swapping one for the other
        /// can change what users see.
        /// </summary>
        internal static string FletBoxingJsonRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90130), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is declared between the two FletBoxingJsonRequired properties and takes 90146 from
        /// its position. The arguments follow declaration order, not alphabetical order of the
        /// names.
        /// </summary>
        internal static string CannotUpdateDifferentDeal {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90146), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the second FletBoxingJsonRequired entry, two steps after the first: 90130 + 32 =
        /// 90162.
        /// </summary>
        internal static string FletBoxingJsonRequired1 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90162), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Fletbxing_IdRequired (90178) and FletBoxingJsonIdMustBeSet (90194) are two independent
        /// id messages. Neither getter falls back to the other when its own entry is missing.
        /// </summary>
        internal static string Fletbxing_IdRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90178), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is read from key 90194. It is the second of the two id-related Flet texts.
        /// </summary>
        internal static string FletBoxingJsonIdMustBeSet {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90194), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is a null message for Flet at 90210. It is independent of ArgumentCannotBeNull at
        /// 89938.
        /// </summary>
        internal static string FletCannotBeNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90210), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The 7KB limit appears only in the name and the stored text. No size is measured here, so
        /// a caller enforcing another limit would report a mismatched message.
        /// </summary>
        internal static string FletCannotBeExceed7KBInSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90226), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This begins three file-required messages at 90242, 90258 and 90274, one per file kind
        /// named. Each has its own entry.
        /// </summary>
        internal static string I3dvFileRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90242), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the middle entry of the three, read from 90258.
        /// </summary>
        internal static string I3mvFileRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90258), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the last of the three at 90274. A further file kind would need its own property
        /// and key.
        /// </summary>
        internal static string I3xzFileRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90274), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is a generic id message at 90290. It is separate from the BoxId, DealId and Flet id
        /// texts above.
        /// </summary>
        internal static string IdRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90290), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This single entry covers both a wrong email and a wrong password, so a caller using it
        /// does not reveal which of the two failed.
        /// </summary>
        internal static string InvalidEmailOrPassword {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90306), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This starts the JobNumber group at 90322, following the same three-message pattern as
        /// BoxId and DealId.
        /// </summary>
        internal static string JobNumberAlreadyUsed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90322), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This covers both null and empty job numbers in one text, read from 90338.
        /// </summary>
        internal static string JobNumberCannotBeNullOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90338), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This closes the JobNumber group at 90354. The maximum length is defined outside this
        /// class.
        /// </summary>
        internal static string JobNumberCannotExceedMaximumLength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90354), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is fetched by exactly the same path as the messages. The getter neither parses nor
        /// checks the returned text, so callers receive it as stored.
        /// </summary>
        internal static string QuaveNorWikiUrl {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                // QuaveNorWikiUrl is read through the same culture argument as the messages, so a
                // localized resource set can return a different value for it.
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90370), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This starts two length messages, at 90386 and 90402. The first reports a missing length
        /// and the second a length that is not above zero.
        /// </summary>
        internal static string LengthRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90386), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is a zero check specific to length. It is separate from the general MoreThanZero
        /// message at 90594.
        /// </summary>
        internal static string LengthMoreThanZero {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90402), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is read from key 90418. It is a single text for the array-length case, and nothing
        /// here inspects any array.
        /// </summary>
        internal static string LOrWArrayLengthMustBeSet {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90418), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This starts the Material group, which runs from 90434 to 90578. It holds null-or-empty
        /// and maximum-length pairs for the id, the price code and the production volume, plus
        /// further entries.
        /// </summary>
        internal static string MaterialIdCannotBeNullOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90434), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the length-limit text for MaterialId. The limit itself is not stored in this
        /// class.
        /// </summary>
        internal static string MaterialIdCannotExceedMaximumLength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90450), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is read from key 90466. Whether a material belongs to the current company is
        /// decided by the caller, not here.
        /// </summary>
        internal static string MaterialNotDefinedInCurrentCompany {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90466), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This opens the price-code pair at 90482 and 90498, following the same null-or-empty then
        /// maximum-length order as MaterialId.
        /// </summary>
        internal static string MaterialPriceCodeCannotBeNullOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90482), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This closes the price-code pair. The maximum length is not defined here.
        /// </summary>
        internal static string MaterialPriceCodeCannotExceedMaximumLength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90498), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This starts four production-volume messages, at 90514 through 90562.
        /// </summary>
        internal static string MaterialProductionVolumeCannotBeNullOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90514), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the length-limit text for production volume, read from 90530.
        /// </summary>
        internal static string MaterialProductionVolumeCannotExceedMaximumLength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90530), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is read from key 90546. Any set of allowed values belongs to the caller's check.
        /// </summary>
        internal static string MaterialProductionVolumeDefinedValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90546), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is a length message specific to production volume. It is separate from the general
        /// length messages at 90386 and 90402.
        /// </summary>
        internal static string MaterialProductionVolumeLength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90562), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This ends the Material group at 90578. It reports a missing material, separately from
        /// the id texts.
        /// </summary>
        internal static string MaterialRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90578), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// MoreThanZero, MoreThanZeroOrNull, MoreThanZeroCharacter and MoreThanZeroOrNull1 each
        /// read their own key (90594 to 90642). The two "OrNull" entries are distinct even though
        /// their names differ only by the suffix.
        /// </summary>
        internal static string MoreThanZero {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90594), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the first "OrNull" variant at 90610. It is for values where null is allowed.
        /// </summary>
        internal static string MoreThanZeroOrNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90610), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is read from key 90626 and sits between the two "OrNull" entries in declaration
        /// order.
        /// </summary>
        internal static string MoreThanZeroCharacter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90626), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the second "OrNull" entry, two steps after the first: 90610 + 32 = 90642.
        /// </summary>
        internal static string MoreThanZeroOrNull1 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90642), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// MustBePositive (90658) and MustBePositiveOrNull (90690) let a caller phrase a rule with
        /// or without allowing null. Choosing the matching property is up to the caller.
        /// </summary>
        internal static string MustBePositive {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90658), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This starts three alpha-or-numeric variants at 90674, 90706 and 90722: plain, allowing
        /// null, and allowing empty.
        /// </summary>
        internal static string MustBeAlphaOrNumeric {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90674), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the nullable counterpart of MustBePositive, read from 90690.
        /// </summary>
        internal static string MustBePositiveOrNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90690), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This allows null, while MustBeAlphaOrNumericOrEmpty allows empty. They are separate
        /// keys, so the two cases can be worded differently.
        /// </summary>
        internal static string MustBeAlphaOrNumericOrNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90706), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the last alpha-or-numeric variant at 90722.
        /// </summary>
        internal static string MustBeAlphaOrNumericOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90722), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// These float and string format messages run from 90738 to 90770. Each covers a different
        /// character-count case and has its own entry.
        /// </summary>
        internal static string MustBeAFloatMoreThanZeroCharacter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90738), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the float counterpart with zero characters, read from 90754.
        /// </summary>
        internal static string MustBeAFloatWithZeroCharacter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90754), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the string counterpart, read from 90770.
        /// </summary>
        internal static string MustBeAStringWithZeroCharacter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90770), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// MustBeAWholeNumber, MustBeANumber and MustBeInteger (90786, 90802, 90818) are three
        /// separate texts. The type rule each one reports is enforced wherever the property is
        /// read.
        /// </summary>
        internal static string MustBeAWholeNumber {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90786), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the general number message, in the middle of the three at 90802.
        /// </summary>
        internal static string MustBeANumber {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90802), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the last of the three numeric-type messages, at 90818.
        /// </summary>
        internal static string MustBeInteger {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90818), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// NameCannotBeNullOrEmpty and NameCannotBeNullOrEmpty1 read different keys (90834 and
        /// 90850), so the same condition can carry two different stored texts.
        /// </summary>
        internal static string NameCannotBeNullOrEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90834), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the second name entry, one step after the first: 90834 + 16 = 90850.
        /// </summary>
        internal static string NameCannotBeNullOrEmpty1 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90850), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the last property, and its argument 90866 equals 89730 plus 71 steps of 16. The
        /// limit in the name is not applied here; any value the text refers to is returned
        /// unsubstituted.
        /// </summary>
        internal static string NameCannotBeMoreThanPmax_name_cch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return ResourceManager.GetString(EnumHelper.m3rt5wNHPKb(90866), RvdtFkO0GlJ);
            }
        }
    }
}
