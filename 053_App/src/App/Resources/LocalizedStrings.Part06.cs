#pragma warning disable 1591

namespace App.Resources {
    
    
    // Этот класс был автоматически создан системой StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    internal partial class LocalizedStrings {
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Показывать окно с подтверждением об успешной отправке.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText013() {
            // The decoded number becomes the resource name. If no resource of that name exists for
            // resourceCulture, its parent cultures or the neutral resources, GetString returns
            // null instead of throwing, so callers that display the result should expect null.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94708), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Выберите страницы с описанием (если листы не помещаются):.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText026() {
            // When resourceCulture is null, GetString falls back to the current thread's
            // CurrentUICulture, so the same call can return different languages on threads whose
            // UI cultures differ.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94724), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Выберите поле для распознавания адреса получателя из введенного текста:.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText0310() {
            // If Decode ever yields null, GetString throws ArgumentNullException instead of
            // returning null, so a missing resource and a null name fail in different ways.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94740), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Шаблоны.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText0411() {
            // Decode and the lookup run again on every call and no copy is kept, so a caller that
            // needs the text many times, for example while filling a list, can keep the returned
            // string itself.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94756), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную добавьте один или несколько файлов из вложения.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText052() {
            // Going by the summary, this text starts with a lowercase word and reads as the tail
            // of a sentence. The method returns only this piece and joins it to nothing.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94772), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную или используйте распознавание из документа, например:.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText06() {
            // The summary ends with a colon after the words for "for example", so whatever follows
            // must come from the caller. This method returns the fragment alone.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94788), resourceCulture);
        }
        
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so each call runs as
        /// its own frame and shows up by name in stack traces and profilers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText077() {
            // With no summary, the returned text is known only from the resource data. This key
            // comes next after LocalizedText06's, in the same step of 16 used by every Decode
            // argument in this file.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94804), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную XXX: неверный тип значения опции.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText086() {
            // The summary text begins with XXX and holds no {0}-style format item, so passing the
            // result through string.Format would change nothing in it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94820), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную запускается при старте системы.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText09() {
            // ResourceManager supports concurrent GetString calls, so this method takes no lock of
            // its own and none is taken here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94836), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Показывать диалоговое окно создания шаблона с кнопкой.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText104() {
            // LocalizedText154 is the matching edit-dialog label, and it reads from a different
            // key, so the two texts are translated and changed separately.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94852), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную образец заголовка.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText11() {
            // The result is a plain string with no culture information attached, so a caller
            // cannot tell afterwards which culture's resources supplied it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94868), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную контакт.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText125() {
            // GetString returns the most specific match. A culture with its own entry for this key
            // wins over the neutral default even if other keys are untranslated in that culture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94884), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную SuppressSuccessConfirmationWindow.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText136() {
            // The summary shows an identifier-style name without spaces, yet it still goes through
            // the culture-aware lookup, so satellite resources could give it a different value for
            // each culture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94900), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Введите страницы с описанием (если они не помещаются):.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText144() {
            // This getter and LocalizedText026 have nearly the same summary text but decode
            // different numbers. They are separate resources, so editing one in the resource data
            // leaves the other unchanged.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94916), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Показывать диалоговое окно редактирования шаблона с кнопкой.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText154() {
            // This is the edit-dialog counterpart of LocalizedText104. The two differ only in the
            // number handed to Decode: 94932 here and 94852 there.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94932), resourceCulture);
        }
        
        /// <summary>
        /// SpecialNameAttribute sets the specialname flag in the method's metadata, which tools and
        /// compilers read as a sign that the name has special meaning. It does not change what the
        /// method returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText16() {
            // With no summary, the only fact shown about this text is its key number, 94948.
            // GetString returns null if that resource is absent.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94948), resourceCulture);
        }
        
        /// <summary>
        /// Each getter in this file carries this same pair of attributes. Neither affects the
        /// lookup; they only change how the runtime and tools treat the method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText17() {
            // The resource text comes back raw, because nothing between GetString and return
            // alters it. Any trimming, escaping or formatting has to happen in the caller.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94964), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Сохранённый шаблон {0} отправить в {1}.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText184() {
            // The summary shows format items {0} and {1}, and the method returns the pattern
            // unfilled. The caller must pass two arguments to string.Format, or the braces stay in
            // the output. Passing only one argument raises FormatException.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94980), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную если страниц нет, тему письма можно использовать для определения получателя    вложения автоматически переименовываются в документы.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText197() {
            // The summary runs two statements together with a stretch of spaces between them.
            // GetString returns the stored whitespace as it is, so any layout is up to the caller.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(94996), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Отменить.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText206() {
            // This getter and LocalizedText603 share the same summary text but decode different
            // numbers, 95012 and 95652. Callers pick one of the two by method, and the two entries
            // can be translated differently.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95012), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Не показывать ошибки отключения и проблем с сервером и использовать отметку факса, как у системы.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText215() {
            // The result is a long option label. GetString applies no length limit or wrapping, so
            // fitting the text into a control is left to the caller.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95028), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную ID.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText22() {
            // Even a short label like this goes through the full lookup on each call: first
            // Decode, then a resource search from resourceCulture up through its parents to the
            // neutral resources.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95044), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Отправить без использования шаблонов.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText234() {
            // The result depends on resourceCulture at the moment of the call, not on its value
            // when the class was first used, so the next call here sees any later change to that
            // member.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95060), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Удалить.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText243() {
            // If the named resource exists but holds an object that is not a string, GetString
            // throws InvalidOperationException instead of returning null.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95076), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную распознавание.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText253() {
            // GetString throws MissingManifestResourceException when it finds no usable resource
            // set, not even the neutral one. That exception is not caught here and reaches the
            // caller.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95092), resourceCulture);
        }
        
        /// <summary>
        /// Because of NoInlining, a caller that reads this text inside a loop pays for a real call
        /// and a fresh lookup on every pass. Calling it once before the loop avoids that cost.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText265() {
            // This getter and the ones after it, up to LocalizedText466, have no summary. Their
            // keys continue the rise in steps of 16, with 95108 here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95108), resourceCulture);
        }
        
        /// <summary>
        /// These attributes are metadata only. Removing them would not change the string returned,
        /// only how the JIT and tools handle the method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText275() {
            // Nothing here guards against a null result, so a caller that reads string members
            // such as Length directly on it gets NullReferenceException when the resource is
            // missing.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95124), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText287() {
            // This is a method, not a property, so each use needs parentheses, and data binding
            // that expects a property cannot bind to it by name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95140), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText292() {
            // Decode receives the literal 95156. Its result goes straight to GetString unchecked,
            // so whatever Decode returns decides which entry is read.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText305() {
            // When resourceCulture names a specific culture, the lookup tries that culture first,
            // then its neutral parent (a regional culture before its bare language), then the
            // invariant resources.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95172), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText313() {
            // The text comes only from resource data. The method has no fallback literal, so an
            // absent resource yields null, never a built-in default.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95188), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText324() {
            // Code that compares this text with user input cannot count on it staying the same,
            // because resourceCulture chooses which translation is returned.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95204), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText33() {
            // The key 95220 is the only thing that sets this getter apart from LocalizedText34
            // below, whose key is 95236.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95220), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText34() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95236), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText353() {
            // Each getter is internal, so only code in this assembly, or in an assembly granted
            // InternalsVisibleTo, can call it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95252), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95268), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText376() {
            // The getter is static and takes no parameters, so the culture cannot be chosen per
            // call. Switching language means changing resourceCulture or, when resourceCulture is
            // null, the thread's CurrentUICulture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95284), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText384() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95300), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText397() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95316), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText404() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95332), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText415() {
            // GetString returns an empty string for an entry that exists with no text. That result
            // differs from null, which means the entry was not found.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95348), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText426() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95364), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText434() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText447() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95396), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText456() {
            // Most of the lookup cost falls on the first call for each culture, when
            // ResourceManager loads that culture's resource set. Later calls for the same culture
            // reuse the loaded set.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95412), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText466() {
            // This is the last getter without a summary in this run. Getters with summaries resume
            // after it, starting at key 95444.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95428), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную добавить ещё вложения.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText476() {
            // The summary's lowercase start marks this text as a fragment, like LocalizedText052,
            // which also mentions attachments. The two read from separate keys, 95444 and 94772.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95444), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Распознать с помощью CloudOCR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText482() {
            // The summary puts the Latin-script name CloudOCR inside Russian text. The lookup
            // returns the whole entry unchanged, whatever script it uses.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95460), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Используйте CloudOCR для распознавания номера факса.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText496() {
            // The summaries give this getter the same subject as LocalizedText482, but each getter
            // has its own key, so rewording one leaves the other as it was.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95476), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Отправка факса.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText50() {
            // The lookup touches only the resource manager and resourceCulture, so this caption
            // can be fetched before any window exists.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95492), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную письмо из факса.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText515() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95508), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Параметры.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText525() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95524), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Пароль.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText53() {
            // Only the caption stored in the resources is returned; the method reads no user input
            // and holds no value of its own.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95540), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Основное письмо.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95556), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Введите ваш логин для доступа к аккаунту.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText555() {
            // This prompt is a separate entry from LocalizedText53's label. Any translated
            // resource set that lacks either entry falls back to the neutral text for that one
            // alone.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95572), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Шаблон черновика отправки.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText566() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95588), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Назначение.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText575() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95604), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Показывать окно с проверкой включенных документов.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText58() {
            // The summary describes an option about a document-check window. Similar show-window
            // wording appears in LocalizedText013, 104, 154 and 596, each with its own key.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95620), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Показывать вопрос на добавление в адресную книгу.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText596() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95636), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Отменить.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText603() {
            // This is the second getter whose summary reads as a cancel label, alongside
            // LocalizedText206. Whichever one the caller picks, GetString resolves it on its own.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95652), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Выберите шаблон для отправки.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95668), resourceCulture);
        }
        
        /// <summary>
        /// This getter and the next one have no summary, so these attributes are the only
        /// annotations they carry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText62() {
            // The key is 95684. A caller that needs this text in a culture other than
            // resourceCulture must call ResourceManager itself, because this method takes no
            // culture argument.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95684), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText632() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95700), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Вложение.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText646() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95716), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Использовать OCR при отправке.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95732), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Ошибка лицензии.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText66() {
            // The method only reads text. It runs no license check itself, and the result carries
            // no error state beyond being null when the entry is missing.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95748), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Не показывать добавить в адресную книгу, если номер факса распознан.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText673() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95764), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Это письмо - исходящий факс. 
        ///Убедитесь, что отправка соответствует указанному получателю.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText684() {
            // The summary shows two sentences on separate lines, so the stored text holds a line
            // break that GetString returns as it is. A single-line control may not show that
            // break.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95780), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Определить факс:, если распознавание с помощью первой страницы не помогло.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText697() {
            // The colon in the middle of the summary is part of one entry; the method returns the
            // text whole and does not split it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95796), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Письмо не содержит вложений, и будет отправлено как есть.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText70() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95812), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Под распознать понимается OCR и извлечение телефонного номера из текста..
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText715() {
            // Like every getter here, this one adds no punctuation or spacing of its own, so the
            // text appears exactly as stored for the resolved culture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95828), resourceCulture);
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Тема письма может использоваться для распознавания.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText723() {
            // This is the last getter in the file, and 95844 is the highest number passed to
            // Decode here. The keys rise by 16 from 94708 at the top.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(95844), resourceCulture);
        }
    }
}
