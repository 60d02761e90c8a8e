/*
 * Adds an extension that turns an enum member's name or value into that member of T.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.SEM.Model;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public static class test
    {
        /// <summary>
        /// Checks the input against T's defined members, then parses its text. For a member B = 2,
        /// both "B" and 2 give B, while undefined input gives default(T).
        /// </summary>
        public static T ToEnum<T>(this object enumNameOrValue) where T : struct, Enum
        {
            if (enumNameOrValue == null)
            {
                throw new ArgumentNullException("enumName", "The enumName cannot be null");
            }

            if (Enum.IsDefined(typeof(T), enumNameOrValue))
            {
                Enum.TryParse(enumNameOrValue.ToString(), out T result);
                return result;

            }
             
            return default(T);
        }

    }
}
