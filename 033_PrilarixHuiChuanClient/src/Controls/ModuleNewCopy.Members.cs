// Members that ModuleNewCopy's pieces (.xaml.cs, .Readers, .UploadModes, .ValidNames, .Publish) name and no piece declares: the names of
// its row set, accounts, readers and pre-loaded lookups point at the fields the main piece holds; Upload's worker
// hands on to the publish (.Publish); the group copy adds the group on the target account and stores it locally.
using System;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleNewCopy
    {
        // CopyRows (.UploadModes, .ValidNames, .Publish): the copy rows, the set InitControl fills and the grid shows.
        HashSet<NewCopyDataItem> CopyRows => AllDataItem;

        // TargetAccount: the target account (its database, uploads, white list); SourceAccount: the source account.
        long TargetAccount => TargetAccountId;
        long SourceAccount => SourceAccountId;

        // SourceGroupReader (.ValidNames ValidGroupName): the source groups' reader (GroupEditor rows).
        DataReader SourceGroupReader => DataReaderGroup;

        // The per-plan pre-loads GetIdeaUploadModes (.UploadModes) reads: logo, tag (industry, label), common source text.
        Dictionary<long, IdeaLogoModel> PlanLogos => Pre_Logo;
        Dictionary<long, IdeaTagItem> PlanTags => Pre_Tag;
        Dictionary<long, string> PlanTitles => Pre_Title;

        // T2(key): the worker's name, a hidden text (placeholder, as the client's hidden-string lookups answer).
        static string T2(string key) => "#" + key;

        // The sample rows' hidden texts (placeholders).
        const string default_No_1 = "#default_No_1";
        const string default_1_3_1_path_2 = "#default_1_3_1_path_2";
        const string default_1_3_1_path_3 = "#default_1_3_1_path_3";

        // Upload (.Readers) runs this on a pool thread: the publish of the selected rows (.Publish).
        void UploadWorker() => PublishButtonClick();

        /// <summary>
        /// CopyAccountGroup(group) (.Publish PublishButtonClick): adds the group on the target account (HuiChuan API) and
        /// stores the returned group in the target's local database, as the client's other group copies do
        /// (EasyCopyHelper, FastAdd). A failed add gives the API's first fail message.
        /// </summary>
        Result<ModuleAccountCopyItem> CopyAccountGroup(GroupEdit group)
        {
            var result = new Result<ModuleAccountCopyItem>();
            try
            {
                var ret = QuaveNor.Feed.Lanmenia.Group.Add(TargetAccount, group);
                if (ret == null || ret.Status != EStatus.Success || ret.Datas == null || ret.Datas.Length == 0)
                {
                    return result.Fail(ret != null && ret.Fails != null && ret.Fails.Length > 0 ? ret.Fails[0].Message : ret?.Message);
                }
                BGroupEditor.Insert(TargetAccount, ret.Datas[0]);
                return result.Success(new ModuleAccountCopyItem
                {
                    AccountId = SourceAccountId,
                    GroupIds = new List<long> { group.GroupId ?? 0 },
                    TarAccountId = TargetAccountId,
                });
            }
            catch (Exception ex)
            {
                Log.Logger.Error("ModuleNewCopy.CopyAccountGroup", ex);
                return result.Fail(ex.Message);
            }
        }
    }

    public partial class ModuleSchedule
    {
        // ModuleNewCopy.UploadModes's end date for a plan with none: the open-ended date ModuleSchedule writes (_UnlimitDate).
        internal static DateTime EndDefDateTime => _UnlimitDate;
    }

    /// <summary>
    /// The material ids ModuleNewCopy's sample rows carry. The values are a choice (nothing shows them): 1 to 6 in
    /// the order the rows name them.
    /// </summary>
    public enum ENewCopyMaterialId
    {
        Group = 1,
        Plan = 2,
        Idea = 3,
        Convert = 4,
        Desc = 5,
        HorizontalCover = 6,
    }
}
