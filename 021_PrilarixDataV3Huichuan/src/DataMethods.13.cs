using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// Inlining is disabled, so this method always keeps its own stack frame. Each table is
        /// deleted by its own statement, in the order listed, and the per-table counts are added
        /// up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteComponentEvent(Auth auth, params long[] datas)
        {
            // When no identifiers are given, every delete gets a null filter, which clears that
            // component table completely. Otherwise the ids are wrapped as Value items and
            // compared as one set; for example, ids 5 and 7 give a ComponentID == {5, 7} filter on
            // each table. The statements run one after another, and ResolveAuth is called again
            // for each one. If any statement throws, the tables already processed stay deleted
            // here and no total is returned. Repeated ids only repeat set members, so they do not
            // inflate the count. Passing an explicit null array, rather than no arguments, fails
            // on datas.Length before anything is deleted. The leading 0 only anchors the sum. The
            // result counts rows across all tables and is not the number of distinct components.
            return 0
                   + ComponentLongLabel.Delete(datas.Length == 0 ? null : ComponentLongLabel.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentShortLabel.Delete(datas.Length == 0 ? null : ComponentShortLabel.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentStructDescription.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentLongChain.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentShortChain.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentShortlabelchain.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentHotGuide.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentLongLabelChain.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentGoodsCard.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentGoodsContentDetails.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentGoodsWindow.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentGoodsHologram.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentServiceBooking.Delete(datas.Length == 0 ? null : ComponentStructDescription.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentAndroidApp.Delete(datas.Length == 0 ? null : ComponentAndroidApp.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentAndroidAppDetail.Delete(datas.Length == 0 ? null : ComponentAndroidAppDetail.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentIosApp.Delete(datas.Length == 0 ? null : ComponentIosApp.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentIosAppDetail.Delete(datas.Length == 0 ? null : ComponentIosAppDetail.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentPhone.Delete(datas.Length == 0 ? null : ComponentPhone.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth))
                   + ComponentForm.Delete(datas.Length == 0 ? null : ComponentForm.ComponentID == datas.Select(s => (Value)s).ToArray())
                       .ExecuteNonQuery(ResolveAuth(auth));
        }
    }
}
