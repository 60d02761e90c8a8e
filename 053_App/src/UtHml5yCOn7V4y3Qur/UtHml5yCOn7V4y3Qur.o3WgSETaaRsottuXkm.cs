namespace UtHml5yCOn7V4y3Qur {
    internal partial class o3WgSETaaRsottuXkm {
        
        /// <summary>
        /// Every accessor in this class has the same one-line body. It passes a fixed integer to
        /// m3rt5wNHPKb, then hands that result and RvdtFkO0GlJ to nwiud8NcDgN.GetString. NoInlining
        /// stops the JIT from copying these small bodies into their callers, so each accessor keeps
        /// its own frame in stack traces. New accessors should carry the same attribute so the set
        /// stays uniform.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string AdditionalNoticeText() {
            // The integers passed to m3rt5wNHPKb start here at 90882 and rise by exactly 16 per
            // accessor, in declaration order, up to 92018 in ConferenceError529. That gives (92018
            // - 90882) / 16 + 1 = 72 accessors with no gaps. A copied accessor whose integer is
            // left unchanged makes the same calls with the same arguments as the one it was copied
            // from, so both perform the identical lookup. Nothing is cached here: each call
            // repeats the whole lookup, so a caller that needs the text many times can keep the
            // returned string.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(90882), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [1] = Please input the following information carefully!
        ///Base class name : .
        ///Assembly  name       : serviceName.
        ///
        ///The following scenarios may need to change this parameter values:
        ///1) The GeneralCore class name in the current SDK is not GeneralCore;
        ///2) The current SDK is not the Basic version of TransportCarrier V3.
        ///
        ///Scenario 1, cause the current SDK contains other hosting containers, it is necessary to inherit some of the functions of hosting containers.
    ///Scenario 2, like the IP calling SDK, designed such a logic according to  [rest of string was truncated]&quot;;.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BaseClassSetupNotice() {
            // The summary above is cut short, and it only describes the text. Callers receive
            // whatever GetString returns at run time, so editing the summary changes nothing that
            // is displayed. The argument 90898 is 90882 + 16, the second step of the fixed
            // spacing.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(90898), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [1] = Install Microsoft Visual Studio 2020 version and above;
        ///[2] = Install .NET Framework 4.8 version and above.
        ///
        ///This SDK does not depend on any components, it supported by .NET Framework 3.5/4.0/4.8.
        ///Please be sure to using .NET Framework 4.8 to build SDK packages. Because the .NET 3.5 framework is installed in more and more systems now, and no downward compatibility is supported.
        ///The SDK will not support .NET 7/6/5/2.0/1.1/1.0, such as dependencies on Newtonsoft.Json and so on.
        ///
        ///[3] = After initializing the Visual Studio project, please select the Release mode. Be sur [rest of string was truncated]&quot;;.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildEnvironmentNotice() {
            // Every accessor passes the same RvdtFkO0GlJ as the second argument to GetString.
            // Within this class, lookups differ only in the integer given to m3rt5wNHPKb, here
            // 90914 = 90882 + 2 × 16.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(90914), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to generate Prilarix SDK - data/crossCarrierProvided.xml file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CrossCarrierFileGenerationFailed() {
            // The file path in the summary is only part of the message text. This accessor neither
            // creates nor reads that file; it only returns the looked-up string.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(90930), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height in pixels of the key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KeyHeightDescription() {
            // The keyboard group spans 90946 to 91042, which is (91042 - 90946) / 16 + 1 = 7
            // accessors. It runs from KeyHeightDescription through KeyboardUninitialized.
            // Reordering methods within the group does not change which text each returns, because
            // each integer is fixed in its own body rather than derived from position at run time.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(90946), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width in pixels of the key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KeyWidthDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(90962), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left offset of the upper-left corner of the key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KeyLeftDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(90978), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top offset of the upper-left corner of the key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KeyTopDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(90994), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns or sets tagged data for the key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KeyTagDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91010), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Returns the item that contains the specified point.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HitTestDescription() {
            // HitTestDescription sits inside the keyboard group, between KeyTagDescription (91010)
            // and KeyboardUninitialized (91042). It keeps the 16-step spacing with 91026.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91026), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The virtual keyboard is uninitialized.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string KeyboardUninitialized() {
            // This is an error message rather than a property description, but it goes through the
            // same lookup. A caller that shows it gets the same RvdtFkO0GlJ handling as every
            // other accessor here.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91042), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CancelCallDescription() {
            // The call-control group spans 91058 to 91218, which is (91218 - 91058) / 16 + 1 = 11
            // accessors. It runs from CancelCallDescription through CanSendDtmfDescription.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91058), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the value of this property is true, the call can be canceled therefore can return to waiting state by calling Cancel().
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CanCancelDescription() {
            // The summary text names Cancel(). That name lives only inside the looked-up string,
            // so renaming the member it refers to leaves this text unchanged.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91074), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResetCallDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91090), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hold on the call or resume hold.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HoldCallDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91106), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the value of this property is true, means the call is in holding mode.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string IsHeldDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91122), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the value of this property is true, means the call can be held on by calling Hold().
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CanHoldDescription() {
            // The summary text names Hold(). As with Cancel(), a rename of that member is not
            // reflected here, because the text comes from GetString and not from the member.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91138), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer the call, make a consultation before transfer or complete the current transfer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TransferCallDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91154), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of DialString is number to be transferred.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DialStringDescription() {
            // DialString appears only as a word inside the returned text. Nothing in this accessor
            // reads or checks a DialString value.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91170), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the value of this property is true, the call can be transferred with a consultation or transferred directly by calling Consultation().
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CanConsultationDescription() {
            // Consultation() is named inside the text only; the argument here is 91186.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91186), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value of ConsultationStatus indicate the current status of transfer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ConsultationStatusDescription() {
            // ConsultationStatus is likewise just a word in the looked-up text. It is not bound to
            // any member by this code.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91202), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whether the call can send DTMF within the current network and account configuration.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CanSendDtmfDescription() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91218), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined transfer codes sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UndefinedTransferCode() {
            // The transfer-code group spans 91234 to 91314, which is (91314 - 91234) / 16 + 1 = 6
            // accessors. It runs from UndefinedTransferCode through InvalidTransferCodeDate.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91234), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiply sondong sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MultipleSendings() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91250), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data missing from sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DataMissing() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91266), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad date in the file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BadDateInFile() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91282), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date more than the file sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DateExceedsFile() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91298), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not a valid date of the transfer code. Developers need to be set up transfer code sent according to specifications.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string InvalidTransferCodeDate() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91314), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Urgent Forwarding (1).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string UrgentForwarding1() {
            // The "(1)" is part of the looked-up text, and the method name repeats it. The integer
            // passed is 91330, which has no arithmetic link to 1.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91330), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number is wrong (2).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string WrongNumber2() {
            // The "(2)" here is also text, while the argument is 91346 = 91330 + 16. Callers that
            // match on the number have to parse it out of the returned string.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91346), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Media Channel Audio Update Failed (113).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError113() {
            // The 113 in the name and in the text is unrelated to the argument. This is the 31st
            // accessor, so it passes 90882 + 30 × 16 = 91362. The call, meeting and conference
            // errors are ordered by their displayed codes, but each lookup depends only on its own
            // fixed integer.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91362), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Media Channel Update Start Failed (127).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError127() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91378), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Media Channel Update End Failed (131).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError131() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91394), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Media Channel Transfer MotionJpeg Update End Failed (135).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError135() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91410), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Media Channel Update Start Failed (137).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError137() {
            // The summary matches CallError127 word for word apart from the code, yet this
            // accessor passes 91426 while CallError127 passes 91378. The two lookups are
            // independent, so changing one text leaves the other as it was.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91426), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Media Channel Update End Failed (141).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError141() {
            // This pairs with CallError131 in the same way. The summaries share wording, but the
            // arguments are 91442 and 91394, so each returns its own entry.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91442), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Access to Audio/Video Inputs Device Failed (151).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError151() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91458), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access to Audio/Video Outputs Device Failed (153).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError153() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91474), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Audio Play Failed (155).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError155() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91490), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Audio Record Failed (157).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError157() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91506), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Video Play Failed (159).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError159() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91522), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Video Record Failed (161).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError161() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91538), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Remote Party Media Channel Update Failed (171).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError171() {
            // The six remote-party accessors share one summary wording and differ only in the code
            // in parentheses: 171, 173, 181, 183, 221 and 231. Their arguments run from 91554 to
            // 91634 in steps of 16.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91554), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Remote Party Media Channel Update Failed (173).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError173() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91570), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Remote Party Media Channel Update Failed (181).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError181() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91586), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Remote Party Media Channel Update Failed (183).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError183() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91602), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Remote Party Media Channel Update Failed (221).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError221() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91618), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Remote Party Media Channel Update Failed (231).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallError231() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91634), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Media Channel Audio Update Failed (312).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError312() {
            // The meeting group spans 91650 to 91922, which is (91922 - 91650) / 16 + 1 = 18
            // accessors. It runs from MeetingError312 through MeetingError431.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91650), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Media Channel Update Start Failed (316).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError316() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91666), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Media Channel Update End Failed (317).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError317() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91682), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Media Channel Transfer MotionJpeg Update End Failed (325).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError325() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91698), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Media Channel Update Start Failed (328).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError328() {
            // This shares its summary wording with MeetingError316 but passes 91714 instead of
            // 91666. The same independence applies to MeetingError329 (91730) and MeetingError317
            // (91682).
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91714), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Media Channel Update End Failed (329).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError329() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91730), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Access to Audio/Video Inputs Device Failed (351).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError351() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91746), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access to Audio/Video Outputs Device Failed (353).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError353() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91762), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Audio Play Failed (355).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError355() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91778), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Video Play Failed (359).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError359() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91794), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Video Record Failed (361).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError361() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91810), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Remote Party Media Channel Update Failed (373).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError373() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91826), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Remote Party Media Channel Update Failed (373).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError373Second() {
            // This summary and code (373) match MeetingError373, but the argument is 91842 rather
            // than 91826. Callers can tell the two apart only by which accessor they call, not by
            // the code shown in the text. Removing either one changes which entry callers of that
            // name receive.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91842), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Remote Party Media Channel Update Failed (375).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError375() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91858), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Remote Party Media Channel Update Failed (385).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError385() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91874), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Remote Party Media Channel Update Failed (387).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError387() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91890), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Remote Party Media Channel Update Failed (421).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError421() {
            // As in the call group, the remote-party codes 421 and 431 follow a gap after 387 in
            // the displayed numbering. The arguments still step by 16, 91906 and then 91922,
            // because the displayed code plays no part in the lookup.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91906), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meeting Remote Party Media Channel Update Failed (431).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MeetingError431() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91922), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conference Media Channel Audio Update Failed (512).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ConferenceError512() {
            // The conference group spans 91938 to 92018, which is (92018 - 91938) / 16 + 1 = 6
            // accessors. It runs from ConferenceError512 through ConferenceError529.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91938), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conference Media Channel Update Start Failed (516).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ConferenceError516() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91954), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conference Media Channel Update End Failed (517).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ConferenceError517() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91970), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conference Media Channel Transfer MotionJpeg Update End Failed (525).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ConferenceError525() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(91986), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conference Media Channel Update Start Failed (528).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ConferenceError528() {
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(92002), RvdtFkO0GlJ);
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conference Media Channel Update End Failed (529).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ConferenceError529() {
            // This is the last accessor, with argument 92018 = 90882 + 71 × 16. Continuing the
            // same spacing would give 92034 for a following entry.
            return nwiud8NcDgN.GetString(uBWigRuBTyGv3D00LB.i3YMAYJG9r9fD2H9MX.m3rt5wNHPKb(92018), RvdtFkO0GlJ);
        }
    }
}
