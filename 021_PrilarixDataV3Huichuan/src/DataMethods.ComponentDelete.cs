/*
 * Removes stored component records of many kinds for a set of component IDs and reports how many
 * rows went in total. A single method chains one delete statement per component table. Each
 * statement gets a condition built from the IDs, runs with the resolved credentials, and adds its
 * affected-row count to a running sum. C# evaluates the operands left to right, so the deletes run
 * one after another in the listed order.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// With this attribute the JIT never inlines the method, so it always keeps its own stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteComponentEvent(Auth auth, params long[] datas)
        {
            // The sum starts at 0 so that every table's term can begin with "+". For each table,
            // the long IDs are cast to Value, and the column is compared with that array through
            // QuaveNor's == operator to form the condition. When no IDs are passed, the condition
            // is null instead. ResolveAuth runs again for every statement rather than once.
            // Example: with datas {5, 9}, all 19 statements receive a condition against [5, 9]. If
            // the first statement removes 2 rows, the second removes 1 and the rest remove none,
            // the method returns 3. If any statement throws, the earlier deletes have already
            // executed and no total is returned.
            return 0
                   + HuiChuan.ComponentLongLabel.Delete(datas.Length == 0 ? null : HuiChuan.ComponentLongLabel.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentShortLabel.Delete(datas.Length == 0 ? null : HuiChuan.ComponentShortLabel.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentStructDescription.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentLongChain.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentShortChain.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentShortlabelchain.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentHotGuide.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentLongLabelChain.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentGoodsCard.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentGoodsContentDetails.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentGoodsWindow.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentGoodsHologram.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentServiceBooking.Delete(datas.Length == 0 ? null : HuiChuan.ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentAndroidApp.Delete(datas.Length == 0 ? null : HuiChuan.ComponentAndroidApp.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentAndroidAppDetail.Delete(datas.Length == 0 ? null : HuiChuan.ComponentAndroidAppDetail.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentIosApp.Delete(datas.Length == 0 ? null : HuiChuan.ComponentIosApp.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentIosAppDetail.Delete(datas.Length == 0 ? null : HuiChuan.ComponentIosAppDetail.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentPhone.Delete(datas.Length == 0 ? null : HuiChuan.ComponentPhone.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + HuiChuan.ComponentForm.Delete(datas.Length == 0 ? null : HuiChuan.ComponentForm.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth));
        }
    }
}
