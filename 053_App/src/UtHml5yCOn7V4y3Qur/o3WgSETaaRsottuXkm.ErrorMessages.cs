/*
 * Exposes 72 message texts as static read-only properties. Each getter builds a lookup key by
 * passing its own integer literal to uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb. It then
 * hands that key, together with the shared value RvdtFkO0GlJ, to nwiud8NcDgN.GetString and returns
 * the result unchanged. No getter stores what it gets back, so every read repeats the whole lookup
 * and uses whatever RvdtFkO0GlJ holds at that moment. The literals are all distinct and, in
 * declaration order, rise by 16 from 82802 to 83938.
 */
namespace UtHml5yCOn7V4y3Qur {
    internal partial class o3WgSETaaRsottuXkm {
        
        /// <summary>
        /// Every getter here has the same body, and only the integer literal tells one from
        /// another. The returned text is therefore fixed by 82802, not by the property name:
        /// renaming the property leaves its message unchanged.
        /// </summary>
        internal static string AccountIdFormatEraInvalid {
            // NoInlining stops the JIT from copying this getter's body into the calling method.
            // Each access stays a real call, and the key computation and lookup run inside this
            // getter's own frame.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                // C# evaluates arguments left to right, so m3rt5wNHPKb(82802) runs before
                // RvdtFkO0GlJ is read, and GetString runs last. Nothing is cached, so if
                // RvdtFkO0GlJ changes between two reads, the same property can return different
                // text.
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82802), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// 82818 is exactly 16 above the previous key, and every later property keeps that spacing.
        /// In the current layout, the property at zero-based position k passes 82802 + 16k.
        /// </summary>
        internal static string AccountIdServerEraInvalid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                // The key is a literal, not something computed from the property's position.
                // Moving this declaration elsewhere in the file still passes 82818; the 16-step
                // pattern only describes the present order and nothing enforces it.
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82818), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Worked example of the position rule: this is the third property, so k = 2, and 82802 + 2
        /// × 16 = 82834, which is the literal passed below.
        /// </summary>
        internal static string AccountIdServerInvalid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82834), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The getter does not check the result of GetString. Whatever comes back for the key built
        /// from 82850, including null or an empty string, reaches the caller as it is.
        /// </summary>
        internal static string AccountIdServerNumberInvalid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                // There is no try/catch here, so any exception thrown while building the key or
                // inside GetString propagates straight out of the property access to the caller.
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82850), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The getter takes no arguments and returns the looked-up string without formatting it.
        /// Any combining of this text with runtime values has to happen in the calling code.
        /// </summary>
        internal static string InvalidAccountIdInMessage {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82866), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The property is static and has no setter. The text it yields can only change through its
        /// key literal 82882, the data GetString reads, or the value of RvdtFkO0GlJ.
        /// </summary>
        internal static string InternalError {
            // The attribute is written with global:: so that it resolves from the root namespace.
            // This holds even if UtHml5yCOn7V4y3Qur or an enclosing scope declares something named
            // System or MethodImplAttribute.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82882), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Each access runs a key computation and a GetString call. A caller that reads this text
        /// repeatedly, such as inside a loop, can keep the result in a local to pay for the lookup
        /// only once.
        /// </summary>
        internal static string DeserializeClassJsonFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82898), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// All 72 literals in this class differ, so no two properties share a key. If a getter is
        /// copied to add a new message and its literal is not changed, both properties will return
        /// whatever 82914 yields.
        /// </summary>
        internal static string MessageRejectedByRecipientList {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82914), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Being internal static, this property can be read from any code in the same assembly
        /// without creating an instance of o3WgSETaaRsottuXkm. Code outside the assembly cannot
        /// reach it.
        /// </summary>
        internal static string SerializeClassFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82930), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Position check: 82946 − 82802 = 144, and 144 / 16 = 9. This is the property at k = 9,
        /// the tenth declared.
        /// </summary>
        internal static string StructToRequestClassFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82946), RvdtFkO0GlJ);
            }
        }
        
        internal static string ConstructMessageFromNameFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82962), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The getter keeps no fields of its own. Concurrent reads from several threads each carry
        /// out an independent lookup, and nothing here is shared between them beyond RvdtFkO0GlJ.
        /// </summary>
        internal static string SerializeMessageIntoStructFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82978), RvdtFkO0GlJ);
            }
        }
        
        internal static string MessageDecodedToNull {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(82994), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the first of four properties whose keys sit exactly 208 (13 × 16) above those of
        /// the four declared first. 83010 − 82802 = 208, pairing it with AccountIdFormatEraInvalid.
        /// </summary>
        internal static string AccountIdFormatEraInvalidWithId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83010), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Same 208 offset: 82818 + 208 = 83026, which matches AccountIdServerEraInvalid. Each
        /// "WithId" property keeps the same relative order as its counterpart.
        /// </summary>
        internal static string AccountIdServerEraInvalidWithId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83026), RvdtFkO0GlJ);
            }
        }
        
        internal static string AccountIdServerInvalidWithId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83042), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// 83058 = 82850 + 208 closes the offset group of four. The next property resumes the plain
        /// sequence at 83058 + 16 = 83074.
        /// </summary>
        internal static string AccountIdServerNumberInvalidWithId {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83058), RvdtFkO0GlJ);
            }
        }
        
        internal static string UnexpectedLoginResponse {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83074), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The getter has no parameters, so it cannot include the account or session that the
        /// condition concerns. Such detail has to be attached by the caller, if at all.
        /// </summary>
        internal static string NoUserLoggedIn {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83090), RvdtFkO0GlJ);
            }
        }
        
        internal static string MessageNamespaceMismatch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83106), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The key literal is 83122 = 82802 + 16 × 20. This is the property at k = 20, the
        /// twenty-first declared.
        /// </summary>
        internal static string SessionAlreadyRegistered {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83122), RvdtFkO0GlJ);
            }
        }
        
        internal static string EncryptMessagePublicKeyMissing {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83138), RvdtFkO0GlJ);
            }
        }
        
        internal static string LengthCheckFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83154), RvdtFkO0GlJ);
            }
        }
        
        internal static string ChangeMessageDelegateFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83170), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This text is likely read while an error is being handled. Because the lookup can itself
        /// throw, code that reads it inside a catch block can raise a second exception that
        /// replaces the one being handled.
        /// </summary>
        internal static string EventResponseCallbackException {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83186), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This property and its three neighbours differ only in their literals 83186, 83202, 83218
        /// and 83234. Their texts come from four separate keys and cannot be told apart by anything
        /// else in this code.
        /// </summary>
        internal static string EventResponseFunctionException {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83202), RvdtFkO0GlJ);
            }
        }
        
        internal static string ServiceCallResponseCallbackException {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83218), RvdtFkO0GlJ);
            }
        }
        
        internal static string ServiceCallResponseFunctionException {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83234), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Worked example: this is k = 28, so 82802 + 28 × 16 = 82802 + 448 = 83250, matching the
        /// literal below.
        /// </summary>
        internal static string OutgoingBufferMaximumExceeded {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83250), RvdtFkO0GlJ);
            }
        }
        
        internal static string OutgoingBufferHeapExceeded {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83266), RvdtFkO0GlJ);
            }
        }
        
        internal static string UpdateServiceClientNotRegistered {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83282), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The return type is string, so the getter never yields an exception object. Callers that
        /// need one must wrap the text themselves.
        /// </summary>
        internal static string CallEventAmbiguous {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83298), RvdtFkO0GlJ);
            }
        }
        
        internal static string CallNativeFunctionAmbiguous {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83314), RvdtFkO0GlJ);
            }
        }
        
        internal static string CallServerFunctionAmbiguous {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83330), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Key 83346 = 82802 + 16 × 34. This is the thirty-fifth property in declaration order.
        /// </summary>
        internal static string EventNamespaceMismatch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83346), RvdtFkO0GlJ);
            }
        }
        
        internal static string InvokeLoadTemplateEventFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83362), RvdtFkO0GlJ);
            }
        }
        
        internal static string InvokeNativeEventFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83378), RvdtFkO0GlJ);
            }
        }
        
        internal static string InvokeServerEventFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83394), RvdtFkO0GlJ);
            }
        }
        
        internal static string InvokeLoadTemplateFunctionFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83410), RvdtFkO0GlJ);
            }
        }
        
        internal static string InvokeNativeFunctionFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83426), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Midway check: 83442 − 82802 = 640, and 640 / 16 = 40. The sequence is therefore unbroken
        /// through the forty-first property.
        /// </summary>
        internal static string InvokeServiceFunctionFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83442), RvdtFkO0GlJ);
            }
        }
        
        internal static string SendRequestFailed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83458), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one returns a fresh lookup result on each read. Callers
        /// comparing two reads by reference should not rely on getting the same string instance.
        /// </summary>
        internal static string EventClassInvalidPropertyCreate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83474), RvdtFkO0GlJ);
            }
        }
        
        internal static string GameObjectScopeNotTemplateKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83490), RvdtFkO0GlJ);
            }
        }
        
        internal static string GameObjectInvalidPropertyCreate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83506), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Key 83522 = 82802 + 16 × 45. Inserting a new property here with a new literal would not
        /// shift the keys of the properties after it, because each key is written out rather than
        /// counted.
        /// </summary>
        internal static string StructClassPrefixRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83522), RvdtFkO0GlJ);
            }
        }
        
        internal static string GameObjectRpcNotFunction {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83538), RvdtFkO0GlJ);
            }
        }
        
        internal static string StructMemberInvalidValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83554), RvdtFkO0GlJ);
            }
        }
        
        internal static string GameObjectClassPrefixRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83570), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Key 83586 sits 16 above the one before it and 16 below the one after it. The two
        /// neighbours use 83570 and 83602.
        /// </summary>
        internal static string ObjectClassPrefixRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83586), RvdtFkO0GlJ);
            }
        }
        
        internal static string RpcClassSuffixRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83602), RvdtFkO0GlJ);
            }
        }
        
        internal static string RpcClassPrefixExpected {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83618), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The literal 83634 = 82802 + 16 × 52. A change to this number alone is enough to make the
        /// property return a different message, with no other edit needed.
        /// </summary>
        internal static string EventClassInvalidDefaultValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83634), RvdtFkO0GlJ);
            }
        }
        
        internal static string StructClassInvalidDefaultValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83650), RvdtFkO0GlJ);
            }
        }
        
        internal static string GameObjectClassInvalidDefaultValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83666), RvdtFkO0GlJ);
            }
        }
        
        internal static string EventClassPrefixRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83682), RvdtFkO0GlJ);
            }
        }
        
        internal static string EventClassPrefixExpected {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83698), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Because the text is chosen at run time from RvdtFkO0GlJ and the key, the compiled code
        /// holds no copy of the message. Searching the source for the message wording will not find
        /// this property.
        /// </summary>
        internal static string StateClassInvalidDefaultValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83714), RvdtFkO0GlJ);
            }
        }
        
        internal static string EventFieldAutocastRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83730), RvdtFkO0GlJ);
            }
        }
        
        internal static string EventFunctionInvalidScope {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83746), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Key 83762 = 82802 + 16 × 60. This is the sixty-first property.
        /// </summary>
        internal static string RpcArgsTypeInvalid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83762), RvdtFkO0GlJ);
            }
        }
        
        internal static string EventClassSuffixRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83778), RvdtFkO0GlJ);
            }
        }
        
        internal static string RpcResponseTypeInvalid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83794), RvdtFkO0GlJ);
            }
        }
        
        internal static string EventFunctionInvalidReturnType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83810), RvdtFkO0GlJ);
            }
        }
        
        internal static string RpcScopeTypeInvalid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83826), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// The two properties declared here use keys 83842 and 83858, 16 apart. Swapping only their
        /// literals would swap the texts callers receive under these names.
        /// </summary>
        internal static string RpcFunctionHasDefault {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83842), RvdtFkO0GlJ);
            }
        }
        
        internal static string RpcFunctionEmptyDefaultExpected {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83858), RvdtFkO0GlJ);
            }
        }
        
        internal static string RpcResponseTypeNameInvalid {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83874), RvdtFkO0GlJ);
            }
        }
        
        internal static string RpcResponseTypeArray {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83890), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// Key 83906 = 82802 + 16 × 69. This is the seventieth of the 72 properties.
        /// </summary>
        internal static string ObjectPrivateFieldRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83906), RvdtFkO0GlJ);
            }
        }
        
        internal static string ObjectMidDefinitionMissing {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83922), RvdtFkO0GlJ);
            }
        }
        
        /// <summary>
        /// This is the last property: 83938 = 82802 + 71 × 16, giving k = 71. That confirms that
        /// all 72 keys follow the 16-step pattern without gaps or repeats.
        /// </summary>
        internal static string ProtoIndirectionPrefixRequired {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {
                return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(83938), RvdtFkO0GlJ);
            }
        }
    }
}
