// UrlEditManager: SeniorEditor/ModuleURLEdit hands its URL edit to it and no file of 033 holds it. Written
// from that caller, as 030's UrlEditManager does the same work: each selected account's edit (the Bll
// UrlEdit that the screen gives) runs in turn, then the screen refreshes on the dispatcher. The two forms
// are the caller's two selections (account -> ids, or the grid's selected model).
using System;
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.HuiChuan.Client.Manager
{
    public class UrlEditManager
    {
        public static void UrlEdit(Prilarix.Common.Progress aProgress, Dictionary<long, List<long>> aSelected, URLEditModel aModel, Action<Prilarix.Common.Progress, long, List<long>, URLEditModel> aEditAction, Action aRefresh)
        {
            try
            {
                if (aSelected != null)
                {
                    foreach (KeyValuePair<long, List<long>> account in aSelected)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            break;
                        aEditAction?.Invoke(aProgress, account.Key, account.Value, aModel);
                    }
                }
                Refresh(aRefresh);
            }
            catch (Exception ex)
            {
                Log.Error("UrlEdit", ex);
            }
        }

        public static void UrlEdit(Prilarix.Common.Progress aProgress, GetExSelectedModel aSelected, URLEditModel aModel, Action<Prilarix.Common.Progress, long, GetExSelectedModel, URLEditModel> aEditAction, Action aRefresh)
        {
            try
            {
                if (aSelected?.mIndexs != null)
                {
                    foreach (var account in aSelected.mIndexs)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            break;
                        aEditAction?.Invoke(aProgress, account.Index.ID, aSelected, aModel);
                    }
                }
                Refresh(aRefresh);
            }
            catch (Exception ex)
            {
                Log.Error("UrlEdit", ex);
            }
        }

        private static void Refresh(Action aRefresh)
        {
            if (aRefresh != null)
                InvokeHelper.Invoke(aRefresh);
        }
    }
}
