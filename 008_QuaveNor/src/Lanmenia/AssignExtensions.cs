// ToAssign: written from its callers in BasicAdapterHuichuan, which turn the numbers of the platform's
// answer (audienceTargeting, allRegion, gender...) into the model's enums.
using System;

namespace QuaveNor.Lanmenia
{
    internal static class AssignExtensions
    {
        /// <summary>
        /// The enum member with this number (a number the enum does not name is kept as it is).
        /// </summary>
        internal static T ToAssign<T>(this int value) where T : struct
        {
            return (T)System.Enum.ToObject(typeof(T), value);
        }
    }
}
