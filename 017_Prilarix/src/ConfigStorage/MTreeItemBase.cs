/*
 * Stores string lists as JSON values under the Control section of ControlConfig.ini in the
 * configured directory, and looks up WPF resources and styles from the running application. The
 * read and write helpers resolve the file path first, which creates the directory on demand, and
 * log any failure instead of throwing, so callers get the default value or nothing happens.
 */
namespace ConfigStorage
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal class ConfigFileStore
    {
        internal static string GetConfigFilePath()
        {
            if (!Directory.Exists(Prilarix.Control.Config.ConfigFileDirectory))
            {
                Directory.CreateDirectory(Prilarix.Control.Config.ConfigFileDirectory);
            }

            return Path.Combine(Prilarix.Control.Config.ConfigFileDirectory, "ControlConfig.ini");
        }
        internal static List<string> ReadStringList(string key, List<string> defaultValue = null)
        {
            try
            {
                string filePath = ConfigFileStore.GetConfigFilePath();
                if (string.IsNullOrEmpty(filePath)) return defaultValue;

                Prilarix.Common.IniFileHelper iniFile = new Prilarix.Common.IniFileHelper(filePath);
                if (iniFile == null) return defaultValue;

                // An absent key and an empty stored value both fall back to defaultValue, which is
                // null when the caller omits it.
                string json = iniFile.ReadString("Control", key, string.Empty);
                if (string.IsNullOrEmpty(json)) return defaultValue;

                return Prilarix.Common.MyJson.Deserialize<List<string>>(json);
            }
            catch (Exception ex)
            {
                // Any failure, such as malformed JSON or an unreadable file, is logged and turned
                // into defaultValue.
                Logging.Diagnostics2.AppLog.Error("Control ConfigFileStore ReadStringList:", ex);
                return defaultValue;
            }
        }
        internal static void WriteStringList(string key, List<string> values)
        {
            try
            {
                string filePath = ConfigFileStore.GetConfigFilePath();
                if (string.IsNullOrEmpty(filePath)) return;

                Prilarix.Common.IniFileHelper iniFile = new Prilarix.Common.IniFileHelper(filePath);
                if (iniFile == null) return;

                // The whole list is stored as one JSON string, which ReadStringList with the same
                // key parses back.
                string json = Prilarix.Common.MyJson.SerializeObject(values, "");
                iniFile.WriteString("Control", key, json);
            }
            catch (Exception ex)
            {
                Logging.Diagnostics2.AppLog.Error("Control ConfigFileStore WriteStringList:", ex);
            }
        }
    }
}

namespace ResourceLookup
{
    using System;

    internal class ResourceFinder
    {
        /// <summary>
        /// Returns default(T) when the key is missing or the resource has another type, for example
        /// null for a class or 0 for int.
        /// </summary>
        internal static T FindResource<T>(string key)
        {
            T result;
            object resource = System.Windows.Application.Current.TryFindResource(key);
            if (resource is T)
            {
                result = (T)resource;
                return result;
            }
            return default(T);
        }//end func
        internal static System.Windows.Style FindStyleByType(System.Type type)
        {
            // Looks up the implicit style keyed by the type, and the as cast gives null for a
            // missing or non-Style resource.
            return System.Windows.Application.Current.TryFindResource(type) as System.Windows.Style;
        }
        internal static System.Windows.Style FindStyleByKey(string key)
        {
            return System.Windows.Application.Current.TryFindResource(key) as System.Windows.Style;
        }
        internal static System.Windows.Style LoadStyleFromDictionary(string source, string key)
        {
            // Loads a new dictionary from the relative URI on every call. A missing key gives
            // null, and a non-Style value makes the cast throw.
            return (System.Windows.Style)new System.Windows.ResourceDictionary() { Source = new Uri(source, UriKind.Relative) }[key];
        }
    }//end class
}//end ns
