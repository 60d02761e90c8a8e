namespace KyYwtLXZTWJZ3mGBxWS {
    internal partial class sfkG7TXJ1SepoVyb1Ur {
        
        /// <summary>
        /// Every accessor in this class has the same shape: an integer is passed to jQN5T3xqjFP,
        /// the result is used as the resource key for dQX9tHtGpw9.GetString, and Y4wYj7bevlI is
        /// passed as the culture argument. Change any one of these parts in all accessors together,
        /// or callers will get text from mismatched sources.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string jscYnsXGpKS() {
            // The integer arguments rise by 16 from one accessor to the next. This one uses
            // 235852, the next uses 235868 (235852 + 16), and the last uses 236972 (235852 + 70 *
            // 16), so there are 71 accessors in all. A new accessor that follows the pattern would
            // use 236988.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235852), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string P1fYnwSFJ0D() {
            // Uses the same lookup as the first accessor, shifted by one step of 16. Do not
            // renumber a single entry without checking whether another accessor already uses the
            // new number.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235868), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string lnSYnZEoJWj() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235884), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string jg7Ynp8vcFY() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235900), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string nGtYnWrACGU() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235916), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string U9oYnaFbCrN() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235932), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string O8tYnELFvym() {
            // Each method takes no parameters and has no state of its own, so calling it again
            // repeats the same lookup. Callers that need the text often can keep the returned
            // string.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235948), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Bs1Y90SqaN3() {
            // A GetString call that finds no entry for a key does not throw. It passes a null
            // reference back to the caller unchanged, because nothing here replaces it with a
            // default.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235964), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string OWJY9H1ZeLQ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235980), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string kGFY9FXuerZ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(235996), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string lv8Y99Rt59W() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236012), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string jNMY9bhfcjc() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236028), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string gddY95fqjm6() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236044), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string QhTY9G5Liai() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236060), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ULAY9AOIaeO() {
            // The key step stays at 16 through the whole list: 236076 here is 235852 + 14 * 16. A
            // gap or an uneven step would mean the sequence was broken.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236076), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ELrY9MCMpRU() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236092), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BNQY9qxufJN() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236108), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string gyTY9u39QfL() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236124), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string QSlY9CjgJrd() {
            // Declared internal static, so the text can be read from anywhere in the assembly
            // without creating an instance. Outside code cannot call it.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236140), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string gp0Y9Sv3ZNb() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236156), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string S3EY9IAgjt8() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236172), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string r4bY9me1C3m() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236188), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string h0RY9juQX5c() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236204), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GNhY9dOnQsJ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236220), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string AGlY9LeujW9() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236236), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FRgY92ym2oM() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236252), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string lyqY9t0F4ZH() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236268), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string RsPY9RudU28() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236284), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string jMCY9JxMwde() {
            // Each accessor returns whatever string the lookup gives for the current culture. No
            // formatting, trimming or placeholder substitution happens here, so any placeholders
            // are filled in by the caller.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236300), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string vlMY9VVKiU0() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236316), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JFAY94cNPhn() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236332), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YONY9s51fYt() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236348), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string TixY9wZ850w() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236364), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ndZY9ZYFKfG() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236380), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ts2Y9p1LY61() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236396), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string WcfY9WIO187() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236412), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string rrwY9aWGmBp() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236428), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string v3QY9EINoyJ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236444), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string EIgYY0Vl4MF() {
            // At 236460 (235852 + 38 * 16) the name pattern changes from a Y9 prefix to a YY
            // prefix. The key sequence itself keeps the same step.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236460), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string g93YYHrF81t() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236476), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string YagYYFEQn72() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236492), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string jqOYY9RRhOf() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236508), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string OosYYbiNGfQ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236524), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string eieYY59176d() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236540), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string v3gYYG0Og6y() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236556), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string sVjYYAh2Ld3() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236572), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string VnCYYMH1reF() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236588), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MQAYYqIH2hQ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236604), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Hy9YYuc8HBI() {
            // The class is partial. dQX9tHtGpw9, Y4wYj7bevlI and any other members used here may
            // be declared in another part, and every accessor depends on them in the same way.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236620), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HMfYYC3eHNw() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236636), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string fhlYYS9DBrt() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236652), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string RhdYYIQH75e() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236668), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string sxIYYmSo8ws() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236684), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string mt4YYj5M4Aj() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236700), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string esjYYdknSnT() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236716), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string D7aYYL8FNNK() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236732), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string VK0YY25G5cj() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236748), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string uFEYYtQDiZe() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236764), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string hhEYYRPKK1e() {
            // Order in the file does not affect behaviour. Only the integer passed to jQN5T3xqjFP
            // decides which entry is returned, so methods can be moved without changing results.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236780), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string VrdYYJJUUog() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236796), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string Rd3YYVODikL() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236812), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MrhYY4fHBaK() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236828), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string W5bYYsqPvlG() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236844), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NTyYYwnfLiB() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236860), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string vK3YYZ9bsdW() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236876), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JA9YYphpKx6() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236892), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string rNXYYWhtolV() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236908), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string fcZYYaYS9ul() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236924), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SeDYYE6acwQ() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236940), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string njhYb0UrLSn() {
            // At 236956 (235852 + 69 * 16) the name pattern changes again, to a Yb prefix, while
            // the step of 16 stays the same.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236956), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string eG3YbHfYUcA() {
            // Last accessor in the sequence: 236972 = 235852 + 70 * 16. A new accessor should
            // continue from here with 236988, not reuse a number from inside the range.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(236972), Y4wYj7bevlI);
        }
    }
}
