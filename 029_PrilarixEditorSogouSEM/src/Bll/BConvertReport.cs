/*
 * Reports whether editing is allowed for a set of accounts: CanEdit asks IsConv about each account
 * id in turn and returns true at the first account whose auth record has an open data link.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public class BConvertReport
    {
        public static bool CanEdit(List<long> aAccId)
        {
            try
            {
                if(aAccId==null||aAccId.Count==0)
                {
                    return false;
                }
                for (int i = 0; i < aAccId.Count; i++)
                {
                    var b = IsConv(aAccId[i]);
                    if(b)
                    {
                        return b;
                    }
                }
                return false;
            }
            catch(Exception ex)
            {
                Logger.Error("BConvertReport.CanEdit:", ex);
                // A failure during the check is logged and answered with true, not false.
                return true;
            }
        }

        public static bool IsConv(long aId)
        {
            return TrackReport.IsOpenDataLink(AuthHelper.GetAuth(aId));
        }
    }
}
