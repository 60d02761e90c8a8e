namespace Prilarix.Editor.SogouSEM.Model;

using System.Collections.Generic;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;

public class GetExSelectedModel
{
    public List<SearchIndex> mIndexs { get; set; }

    /// <summary>
    /// 选中的
    /// </summary>
    public List<SelectedIndex<long>> GetSelected { get; set; }
    public List<AccItem> Accs { get; set; }
    public Dictionary<long, List<long>> GetDic { get; set; }
    public ExGridDataCondition Condition { get; set; }

    /// <summary>
    /// 是否是不包括选中的
    /// </summary>
    public bool IsExceptSelected { get; set; } = false;
    /// <summary>
    /// 是否是账户下全部
    /// </summary>
    public bool IsAcccountSelected { get; set; } = false;

    /// <summary> The selection mode the Bll edits pass on with a row (029 BPlan.WordEdit): all but the selected. </summary>
    public bool GetExMode => IsExceptSelected;

    /// <summary>
    /// Only the selection list and the except flag are taken over; the other members keep their
    /// current values. The list is assigned by reference, so both models then share one list. A
    /// null source leaves this model unchanged.
    /// </summary>
    public void Copy(GetExSelectedModel aSource)
    {
        if (aSource == null)
            return;
        // Later edits to the list through either model show up in both.
        GetSelected = aSource.GetSelected;
        IsExceptSelected = aSource.IsExceptSelected;
    }
}
