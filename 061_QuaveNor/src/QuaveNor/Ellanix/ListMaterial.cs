/*
 * Passes a batch of MaterialName records to the assignable ListMaterialEvent handler and returns
 * its integer result, or 0 when the batch is null or empty or no handler is set.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    public class ListMaterial
    {
        public static Func<MaterialName[], int> ListMaterialEvent = null;

        [System.Runtime.CompilerServices.MethodImpl(
    System.Runtime.CompilerServices.MethodImplOptions.NoInlining
)]
        public static int List(params MaterialName[] datas)
        {
            int result = 0;
            if (datas == null || datas.Length == 0)
            {
                return result;
            }
            // With no handler assigned, the null-conditional call yields null and the coalesce
            // turns it into 0.
            result = ListMaterialEvent?.Invoke(datas) ?? 0;
            return result;
        }
    }

    public class MaterialName
    {
        public string MD5 { get; set; }

        public string Material_Name { get; set; }

        public int Plat { get; set; }
    }

}
