/*
 * A popup that builds a multi-level selection list of accounts, their groups and their plans, then
 * turns the chosen item of its third list into content values with text fields and local media
 * files. SetValue fills listData and hands it to MyJwUnionBox. GetValue takes the key of the first
 * list's selection as groupid and the key of the third list's selection as ideaid, queries the
 * matching rows and maps each one to a ModuleIdeaContentValue. ResultFilter returns the result of
 * GetValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using HcDb = Prilarix.Data.V3.HuiChuan;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleIdeaSelect : UserControlPopup, IResultFilter<List<ModuleIdeaContentValue>>
    {
        /// <summary>
        /// Holds account, group and plan entries for the selection box; SetValue only appends to
        /// it, so a second call adds entries after those already present.
        /// </summary>
        private List<KeyValueUnionItem> listData = new List<KeyValueUnionItem>();
        /// <summary>
        /// GetValue adds one entry per row to this list without clearing it, then returns it.
        /// </summary>
        private List<ModuleIdeaContentValue> value = new List<ModuleIdeaContentValue>();
        private ModuleIdeaContentValue data = new ModuleIdeaContentValue();
        public EObjectiveType ObjectiveType { get; set; } = EObjectiveType.一般场景;
        public EOptTarget OptTarget { get; set; } = EOptTarget.Api;

        /// <summary>
        /// Fills the selection box at once; the parameterless constructor leaves it empty until
        /// SetValue is called.
        /// </summary>
        public ModuleIdeaSelect(Dictionary<long, string> accDic, EObjectiveType objType, EOptTarget eOpt)
        {
            InitializeComponent();
            SetValue(accDic, objType, eOpt);
        }
        public ModuleIdeaSelect()
        {
            InitializeComponent();
        }

        #region IResultFilter 成员
        public Result<List<ModuleIdeaContentValue>> Result { get; private set; } = new Result<List<ModuleIdeaContentValue>>();
        public Result<List<ModuleIdeaContentValue>> GetValue()
        {
            // This key is passed as groupid to the query and to both file lookups, and later
            // becomes the video's AccountId.
            var groupid = MyConvert.ToLong((JwUnionBoxList_0.SelectedItem as JwUnionBoxItem)?.Key);
            // Fails both when nothing is selected in the third list and when the selection is not
            // a JwUnionBoxItem.
            if (!(JwUnionBoxList_2.SelectedItem is JwUnionBoxItem itemi))
            {
                return Result.Fail("请选择原创");
            }
            var ideaid = MyConvert.ToLong(itemi?.Key);
            var dr = BIdea.SelectList(groupid, ideaid, HcDb.IdeaList.PlanId, HcDb.IdeaList.Title, HcDb.IdeaList.IdeaId, HcDb.Idea.Industry, HcDb.Idea.Pic1Img, HcDb.Idea.Pic2Img, HcDb.Idea.Pic3Img, HcDb.Idea.Source, HcDb.Idea.SubTitle, HcDb.Idea.VideoId, HcDb.Idea.Wildcards,
                HcDb.Idea.AttachCreative, HcDb.Idea.ClickMonitorUrl, HcDb.Idea.ExposureMonitorUrl, HcDb.Idea.Description, HcDb.Idea.Label, HcDb.Idea.LogoId, HcDb.Idea.Pause, HcDb.Idea.Style, HcDb.Idea.Wildcards, HcDb.Idea.SubTitle);
            // An empty or null query result ends the call with a failure before any rows are
            // mapped.
            if (dr is null || dr.Count <= 0)
            {
                return Result.Fail("未读取到原创素材");
            }
            foreach (var item in dr.Read())
            {
                data = new ModuleIdeaContentValue();
                data.Title = item[HcDb.IdeaList.Title].ToString();
                data.WordPackageId = MyConvert.ToNullableLong(item[HcDb.Idea.Wildcards]);

                //视频标题存在，首位显示视频封面
                var uri = BIdea.GetVideoFileItem(groupid, MyConvert.ToLong((string)item[HcDb.Idea.VideoId]));
                var readImgUrl = BIdea.GetImageFileItem(groupid, item[HcDb.Idea.Pic1Img].ToString());
                if (uri != null && uri.Url != null)
                {
                    data.VideoName = uri.Name;
                    data.VideoUri = uri.Url;
                    data.VideoUri.AccountId = groupid;
                    data.VideoUri.Plat = EPlatform.Xiaolu;
                    data.Image1 = uri.ThumbnailImagePath;
                    // A picture is used only if its lookup returns an item and the file exists
                    // locally; otherwise its slot keeps the previous value.
                    if (readImgUrl != null && File.Exists(readImgUrl.FileFullFile))
                    {
                        data.Image2Name = readImgUrl.FileHcName;
                        data.Image2 = readImgUrl.FileFullFile;
                    }
                }
                else if (readImgUrl != null && File.Exists(readImgUrl.FileFullFile))
                {
                    data.Image1Name = readImgUrl.FileHcName;
                    data.Image1 = readImgUrl.FileFullFile;
                }
                readImgUrl = BIdea.GetImageFileItem(groupid, item[HcDb.Idea.Pic2Img].ToString());
                if (readImgUrl != null && File.Exists(readImgUrl.FileFullFile))
                {
                    data.Image2Name = readImgUrl.FileHcName;
                    data.Image2 = readImgUrl.FileFullFile;
                }
                readImgUrl = BIdea.GetImageFileItem(groupid, item[HcDb.Idea.Pic3Img].ToString());
                if (readImgUrl != null && File.Exists(readImgUrl.FileFullFile))
                {
                    data.Image3Name = readImgUrl.FileHcName;
                    data.Image3 = readImgUrl.FileFullFile;
                }

                // The stored style is a number that is cast directly to EIdeaStyle.
                data.Style = (EIdeaStyle)(int)item[HcDb.Idea.Style];
                data.Source = item[HcDb.Idea.Source].ToString();
                data.Description = item[HcDb.Idea.Description].ToString();
                data.HalfTitle= item[HcDb.Idea.SubTitle].ToString();

                value.Add(data);
            }
            return Result.Success(value);
        }

        public void SetValue(Dictionary<long, string> accDic, EObjectiveType objType, EOptTarget eOpt)
        {
            ObjectiveType = objType;
            OptTarget = eOpt;
            // Accounts come first in the list, followed by each account's groups and then its
            // plans.
            listData.AddRange(accDic.Select(item => new KeyValueUnionItem(item.Key, item.Value)));
            foreach (var item in accDic)
            {
                // Groups are filtered by the objective type, and are added only when the query
                // returns rows.
                var drGroup = BGroup.SelectNotNullGroup(item.Key, objType, HcDb.GroupList.GroupId, HcDb.GroupList.GroupName);
                if (drGroup.Count > 0)
                {
                    var list = SelectManager.SelectGroup1(item.Key, drGroup, OptTarget);
                    listData.AddRange(list);
                }
                // Plans are filtered by both objective type and target, and are likewise added
                // only when rows exist.
                var drPlan = BPlan.SelectList(item.Key, objType, eOpt, HcDb.PlanList.GroupId, HcDb.PlanList.PlanId, HcDb.PlanList.PlanName, HcDb.Group.DeliveryMode);
                if (drPlan.Count > 0)
                {
                    var list = SelectManager.SelectPlan(item.Key, drPlan);
                    listData.AddRange(list);
                }
            }
            // The box is bound only after every account has been processed, so it receives the
            // complete list.
            MyJwUnionBox.SetDataSource(listData);
        }

        public void SetValue(List<ModuleIdeaContentValue> datas)
        {
        }
        #endregion

        #region override
        /// <summary>
        /// The popup's result check runs GetValue, so any failure message from it is returned to
        /// the popup.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        #endregion
    }

}
