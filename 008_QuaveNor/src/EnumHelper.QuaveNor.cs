namespace QuaveNor
{
    /// <summary>
    /// QuaveNor.EnumHelper as QuaveNor.DataMethods and the Lanmenia adapters (058) call it
    /// (EnumHelper.ToInt, QuaveNor.EnumHelper.Parse): the same helper as QuaveNor.Common.EnumHelper,
    /// whose members it takes over.
    /// </summary>
    public class EnumHelper : QuaveNor.Common.EnumHelper
    {
        /// <summary>
        /// The value as a binary text of the given width, left-padded with zeros (033 SmartCreate AddPlan writes its
        /// track-argument flags so, and reads position 0 as the highest bit); reversed when asked.
        /// </summary>
        public static string OctToBin(int value, int length, bool reverse)
        {
            string text = System.Convert.ToString(value, 2).PadLeft(length, '0');
            if (!reverse) return text;
            char[] chars = text.ToCharArray();
            System.Array.Reverse(chars);
            return new string(chars);
        }

        /// <summary>
        /// The member whose display text (AttachBinderData) is the given text, as 013 MFastAdd reads
        /// an imported cell; default(T) where none is.
        /// </summary>
        public static T ParesByDesc<T>(string desc) where T : struct, System.Enum
        {
            foreach (T item in System.Enum.GetValues(typeof(T)))
            {
                if (Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(item) == desc)
                    return item;
            }
            return default(T);
        }

        /// <summary>Each text as ParesByDesc(string) reads it; null gives null.</summary>
        public static T[] ParesByDesc<T>(string[] descs) where T : struct, System.Enum
        {
            return descs == null ? null : System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(descs, ParesByDesc<T>));
        }
    }
}
