/*
 * Declares a callback signature that takes an object array and returns nothing.
 */
namespace Prilarix.Data.V3
{
    public delegate void DbObjectReaderEvent(object[] dataReader);
}
