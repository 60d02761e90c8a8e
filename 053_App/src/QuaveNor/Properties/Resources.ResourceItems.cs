namespace QuaveNor.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources
    {
        /// <summary>
        /// Each property does a fresh lookup on every read and caches nothing here, so a change to
        /// RvdtFkO0GlJ or to the resource set shows up on the next access.
        /// </summary>
        internal static string Resource01
        {
            // NoInlining keeps the JIT from folding this getter into its callers, so every read
            // goes through its own call to the getter. The same attribute sits on each property in
            // this class.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The key is not written as a literal. StringDecryptor.Decrypt turns the integer
                // into the name passed to ResourceManager.GetString. RvdtFkO0GlJ is passed as the
                // culture argument. If it is null, ResourceManager uses the current thread's UI
                // culture. If a culture lacks the entry, lookup falls back through parent cultures
                // to the neutral resources. GetString returns null when no culture holds the key,
                // so callers may see null. It throws MissingManifestResourceException when no
                // usable resource set can be found at all.
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107040), Resources.RvdtFkO0GlJ);
            }
        }

        /// <summary>
        /// The integer arguments rise by 16 from one property to the next. Resource01 passes
        /// 107040, Resource02 passes 107056, and Resource25 passes 107040 + 24 × 16 = 107424. No
        /// two properties share an argument, so each property maps to a distinct key.
        /// </summary>
        internal static string Resource02
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Changing this integer changes which stored entry the property returns, even
                // though the property name stays the same.
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107056), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource03
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107072), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource04
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107088), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource05
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107104), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource06
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107120), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource07
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107136), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource08
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107152), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource09
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107168), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource10
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107184), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource11
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107200), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource12
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107216), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource13
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107232), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource14
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107248), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource15
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107264), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource16
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107280), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource17
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107296), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource18
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107312), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource19
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107328), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource20
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107344), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource21
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107360), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource22
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107376), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource23
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107392), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource24
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107408), Resources.RvdtFkO0GlJ);
            }
        }

        internal static string Resource25
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This is the highest argument in the sequence. Any property added after it needs
                // its own integer that StringDecryptor.Decrypt maps to an existing resource key;
                // otherwise GetString returns null for it.
                return ResourceManager.GetString(global::QuaveNor.StringDecryptor.Decrypt(107424), Resources.RvdtFkO0GlJ);
            }
        }
    }
}
