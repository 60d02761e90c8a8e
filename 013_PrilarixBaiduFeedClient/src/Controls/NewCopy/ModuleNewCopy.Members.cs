using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    /// <summary>
    /// The hidden fields of ModuleNewCopy that its pieces use and no piece declares, under the names the
    /// pieces use, with the types their uses give.
    /// </summary>
    public partial class ModuleNewCopy
    {
        // The full set of copy rows, visible or folded.
        private HashSet<NewCopyDataItem> CaPHmbhemxv;
        // Source and target account ids (SetAccount).
        private long EutHmGouDBZ;
        private long A8dHmwG9c2y;
        // The source plans (SetPlans).
        private List<long> BBrHm2jkhu1;
        private DataReader iQ3HmB1Lyap;
        private DataReader XBOHmKDcOIN;
        private DataReader XMsHm5o2dCq;
        private Dictionary<long, IdeaTitleModel> jcCHmqWteUg;
        private Dictionary<long, IdeaLogoModel> cPlHmNupl3a;
        private Result<HashSet<NewCopyDataItem>> hsvHm8wT1Oj;
        // Re-entrancy guard of DataGridHeader_CheckBox_Checked.
        private bool GJHHmVegugi;
        // The rows LoadNewCopyItems adds, and the full list it keeps them in.
        private ObservableCollectionHelper<NewCopyDataItem> tSource = new ObservableCollectionHelper<NewCopyDataItem>();
        private HashSet<NewCopyDataItem> view_new_copy_findAll = new HashSet<NewCopyDataItem>();

        private sealed partial class zr
        {
            internal ModuleNewCopy dgb;
            internal ObservableCollectionHelper<NewCopyDataItem> tSource;
        }

        private void ExpandedChanged(NewCopyDataItem dataItem) => UpdateExpandedItems(dataItem);
    }
}

namespace SSKpYEpdHiRQBoi8Wt
{
    /// <summary>
    /// The start call the pieces' closure classes make first; it has nothing to start here.
    /// </summary>
    internal static class GSInWWoWKdyPJjwPlP
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EXymwMPzQsuMF() { }
    }
}
