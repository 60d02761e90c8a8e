// Names ModuleSelectAccountBatch calls and no part holds, written from its calls.
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    // EEditItemType (ModuleSelectAccountBatch's edit-type box): Single is its one-account key (Type 0, 单账号).
    public enum EEditItemType
    {
        Single = 0
    }

    // EEditItemType.Single.GetName<EEditItemType>() (the box's key for a value): the member's name.
    internal static class EnumNameExtensions
    {
        internal static string GetName<T>(this Enum aValue) => Enum.GetName(typeof(T), aValue);
    }
}
