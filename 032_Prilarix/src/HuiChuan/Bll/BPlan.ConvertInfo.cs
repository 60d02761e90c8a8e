using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll;

// MergeConvertInfo, moved word for word from BPlan.EditorUpdates.cs (BPlan.Updaters calls it; .EditorUpdates stays out).
public partial class BPlan
{
    /// <summary>
    /// Copies values from b into a by chain index and returns a. a is changed in place, and on any
    /// exception a is returned as far as it was merged.
    /// </summary>
    private static PlanConvertInfoType MergeConvertInfo(PlanConvertInfoType a, PlanConvertInfoType b)
    {
        try
        {
            // With no chain on either side, a is returned untouched; a may be null here.
            if (b == null || b.ConvertChainTypes == null || b.ConvertChainTypes.Length == 0 ||
                a == null || a.ConvertChainTypes == null || a.ConvertChainTypes.Length == 0)
                return a;
            for (int i = 0; i < b.ConvertChainTypes.Length; i++)
            {
                // Entries of b past the end of a are ignored. Example: a with 2 entries and b with
                // 3 merges only indexes 0 and 1.
                if (a.ConvertChainTypes.Length <= i)
                    break;
                // a's StateDelivery and StatePrice flags decide which groups of fields may be
                // taken from b.
                if (a.StateDelivery)
                {
                    // A value is copied only when it is set and nonzero on both sides, so a zero
                    // or empty value in b never clears a.
                    if (a.ConvertChainTypes[i].RoiDeliveryType.HasValue &&
                        a.ConvertChainTypes[i].RoiDeliveryType != 0 &&
                        b.ConvertChainTypes[i].RoiDeliveryType.HasValue &&
                        b.ConvertChainTypes[i].RoiDeliveryType != 0)
                        a.ConvertChainTypes[i].RoiDeliveryType = b.ConvertChainTypes[i].RoiDeliveryType;
                    if (a.ConvertChainTypes[i].DeliveryType.HasValue &&
                        a.ConvertChainTypes[i].DeliveryType != 0 &&
                        b.ConvertChainTypes[i].DeliveryType.HasValue &&
                        b.ConvertChainTypes[i].DeliveryType != 0)
                        a.ConvertChainTypes[i].DeliveryType = b.ConvertChainTypes[i].DeliveryType;
                }
                if (a.StatePrice)
                {
                    if (a.ConvertChainTypes[i].RoiTarget.ToDouble() != 0
                        && b.ConvertChainTypes[i].RoiTarget.ToDouble() != 0)
                        a.ConvertChainTypes[i].RoiTarget = b.ConvertChainTypes[i].RoiTarget;
                    if (a.ConvertChainTypes[i].CvrRatio.ToDouble() != 0
                        && b.ConvertChainTypes[i].CvrRatio.ToDouble() != 0)
                        a.ConvertChainTypes[i].CvrRatio = b.ConvertChainTypes[i].CvrRatio;
                    if (a.ConvertChainTypes[i].TargetCpa.ToDouble() != 0
                        && b.ConvertChainTypes[i].TargetCpa.ToDouble() != 0)
                        a.ConvertChainTypes[i].TargetCpa = b.ConvertChainTypes[i].TargetCpa;
                }
            }
            return a;
        }
        catch (Exception ex)
        {
          
            AppLogger.Logger.Error("转化链", ex);
            return  a;
        }
    }
}
