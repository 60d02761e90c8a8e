/*
 * Lets the user pick plans from an account, group and plan tree and turns the ideas stored under
 * each picked plan into ModuleIdeaContentValue entries with local image and video paths. The
 * constructor stores the material mode and video type before it calls SetValue, because SetValue
 * passes the mode to the plan query that fills the tree. GetValue, also reached through
 * ResultFilter, walks the selected level-2 items and reads idea rows by account id and plan id. It
 * filters those rows by video type and resolves media through ImageListByImageId, VideoList and
 * VideoImagePath, each of which downloads the file once when the first local lookup finds nothing.
 * Entries collect in a field list that is returned as a success, or as a failure when the list is
 * empty.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using ComponentMaterials = global::QuaveNor.Model.ComponentMaterials;
using TextAbstractInfo = global::QuaveNor.Model.TextAbstractInfo;
using StructAbstractInfo = global::QuaveNor.Model.MStructabstractinfo;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using TouTiao = Prilarix.Data.V3.TouTiao;

    /// <summary>
    /// ModuleIdeaSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaSelect : UserControlPopup, Interface.IResultFilter<List<ModuleIdeaContentValue>>
    {
        /// <summary>
        /// Collects the entries built by GetValue. GetValue never clears it, so a second call keeps
        /// the earlier entries and appends the same ideas again.
        /// </summary>
        List<ModuleIdeaContentValue> _DicSelectedIdea = new List<ModuleIdeaContentValue>();
        /// <summary>
        /// Flat source for the tree, added in this order: account items with no parent, then for
        /// each account its groups (parent = account id) and its plans (parent = group id).
        /// GetValue relies on these parent keys to climb from a plan to its account.
        /// </summary>
        List<KeyValueUnionItem> _DicAccs = new List<KeyValueUnionItem>();
        /// <summary>
        /// Chooses the reading path in GetValue: null reads the idea columns, and any value reads
        /// the title-list and image-list columns. SetValue also passes it to the plan query, so it
        /// must be set before SetValue runs.
        /// </summary>
        public ECreativeMaterialMode? eCreativeMaterialMode { get; set; }
        /// <summary>
        /// Holds the last path returned by ImageListByImageId or VideoList, and each call
        /// overwrites it. VideoImagePath does not change it.
        /// </summary>
        public string _InagePath { get; set; }
        /// <summary>
        /// Optional filter on image mode: 竖版视频 keeps only 视频 and 视频组图 rows, 视频图片混加 keeps only 竖版视频
        /// rows, and null or any other value keeps every row.
        /// </summary>
        public EFlowVideoIdeaType? mUnionVideoType { get; set; }

        /// <summary>
        /// The two mode fields are assigned before SetValue, because SetValue reads
        /// eCreativeMaterialMode when it loads plans.
        /// </summary>
        public ModuleIdeaSelect(Dictionary<long, string> DicSelectedAccs, ELandingType landing, EMarketingPurpose _MarketingPurpose, ECampaignType _GroupType, ECreativeMaterialMode? creativeMaterialMode, EFlowVideoIdeaType? mUnionVideoType)
        {
            InitializeComponent();
            this.eCreativeMaterialMode = creativeMaterialMode;
            this.mUnionVideoType = mUnionVideoType;
            // These buttons select every item on tree level 1 or level 2. Level 2 is the level
            // GetValue reads.
            JwButton_All_1.Click += delegate { MyJwUnionBox.SetLevelSelected(1); };
            JwButton_All_2.Click += delegate { MyJwUnionBox.SetLevelSelected(2); };
            SetValue(DicSelectedAccs, landing, _MarketingPurpose, _GroupType);
        }

        public Models.Result<List<ModuleIdeaContentValue>> Result { get; private set; } = new Models.Result<List<ModuleIdeaContentValue>>();
        /// <summary>
        /// Builds the result on demand, so each call re-queries every selected plan.
        /// </summary>
        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }
        public Models.Result<List<ModuleIdeaContentValue>> GetValue()
        {
            // Columns for the null-mode path, read from the idea table.
            SqlColumn[] selectList = new SqlColumn[]
                {
                        TouTiao.PlanIdea.CreativeMaterialMode,
                        TouTiao.Idea.ComponentInfo,
                        TouTiao.Idea.Title,
                        TouTiao.Idea.CreativeWordIds,
                        TouTiao.Idea.DerivePosterCid,
                        TouTiao.Idea.ImageMode,
                        TouTiao.Idea.ImageId,
                        TouTiao.Idea.ImageIds,
                        TouTiao.Idea.Videoid,
                };
            //品宣
            SqlColumn[] selectListx = new SqlColumn[]
                {
                        TouTiao.PlanIdeaTitleList.Title,
                        TouTiao.PlanIdeaTitleList.CreativeWordIds,
                        TouTiao.PlanIdeaTitleList.DpaDictIds,
                        TouTiao.PlanIdea.CreativeMaterialMode,
                        TouTiao.PlanIdea.ComponentInfo,
                        TouTiao.PlanIdea.AbstractList,
                        TouTiao.PlanIdeaImageList.ImageId,
                        TouTiao.PlanIdeaImageList.ImageIds,
                        TouTiao.PlanIdeaImageList.ImageMode,
                        TouTiao.PlanIdeaImageList.TemplateIds,
                        TouTiao.PlanIdeaImageList.Videoid,
                };
            // Each selected level-2 item stands for a plan, and its Key is the plan id.
            foreach (var item in MyJwUnionBox.GetSelectedItems(2))
            {
                // The plan's Parent is a group key. Looking that group up and taking its Parent
                // gives the account id, which matches the parent keys set in SetValue.
                var item_1 = MyJwUnionBox.GetItemByKey(item.Parent);
                DataReader VS = new DataReader();
                // A null mode reads idea columns through selectList. Any non-null mode reads the
                // title-list and image-list columns through selectListx. The branch below uses
                // the same null test to choose the reading path.
                if (eCreativeMaterialMode == null)
                {
                    //自定义
                    VS = BIdea.SelectList(MyConvert.ToLong(item_1.Parent, 0), MyConvert.ToLong(item.Key, 0), selectList);
                }
                else
                {
                    //品牌
                    VS = BIdea.SelectList(MyConvert.ToLong(item_1.Parent, 0), MyConvert.ToLong(item.Key, 0), selectListx);
                }
                // A null or empty reader skips the plan without adding anything.
                if (VS != null && VS.Count > 0)
                {


                    foreach (DataReaderItem k in VS.Read())
                    {
                        ModuleIdeaContentValue p = new ModuleIdeaContentValue();
                        if (eCreativeMaterialMode != null)
                        {
                            //品牌
                            p.ImageMode = (EMaterialType1)MyConvert.ToInt(k[TouTiao.PlanIdeaImageList.ImageMode], 0);
                            // A row the filter rejects is dropped by continue before any other
                            // field is read. For example, with 竖版视频 set, a 大图 row adds no entry.
                            if (mUnionVideoType != null && mUnionVideoType == EFlowVideoIdeaType.竖版视频)
                            {
                                if (p.ImageMode != EMaterialType1.视频 && p.ImageMode != EMaterialType1.视频组图)
                                {
                                    continue;
                                }
                            }
                            else if (mUnionVideoType != null && mUnionVideoType == EFlowVideoIdeaType.视频图片混加)
                            {
                                if (p.ImageMode != EMaterialType1.竖版视频)
                                {
                                    continue;
                                }
                                
                            }
                            p.Title = k[TouTiao.PlanIdeaTitleList.Title].ToString();
                            // Both id lists are taken from the title-list columns as deserialized
                            // JSON arrays of numbers.
                            p.CreativeWordIds = MyJson.Deserialize<List<long>>(k[TouTiao.PlanIdeaTitleList.CreativeWordIds]);
                            p.DpaDictIds = MyJson.Deserialize<List<long>>(k[TouTiao.PlanIdeaTitleList.DpaDictIds]);
                            // Takes the ComponentId of the first component in the stored JSON
                            // list. If the list is null or empty, it becomes null. For example, a
                            // list of two components gives the first one's id.
                            p.ComponentId = MyJson.Deserialize<List<ComponentMaterials>>(k[TouTiao.PlanIdea.ComponentInfo]) == null || MyJson.Deserialize<List<ComponentMaterials>>(k[TouTiao.PlanIdea.ComponentInfo]).Count <= 0 ? new long?() : MyJson.Deserialize<List<ComponentMaterials>>(k[TouTiao.PlanIdea.ComponentInfo])[0].ComponentId;
                            p.AbstractMaterials = new List<AbstractMaterials>();
                            // The empty list made on the line above is always replaced by
                            // whatever this deserialize returns.
                            p.AbstractMaterials = MyJson.Deserialize<List<AbstractMaterials>>(k[TouTiao.PlanIdea.AbstractList]);

                            // Fills image fields by mode. Single-image modes take element 0 of
                            // ImageIds and resolve it for the account. Video modes resolve the
                            // video, its thumbnail and a cover image.
                            switch (p.ImageMode)
                            {
                                case EMaterialType1.大图:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.PlanIdeaImageList.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image1 = p.Image1Path;
                                    break;
                                case EMaterialType1.小图:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.PlanIdeaImageList.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image1 = p.Image1Path;
                                    break;
                                case EMaterialType1.竖版大图:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.PlanIdeaImageList.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image1 = p.Image1Path;
                                    break;
                                // 组图 reads elements 0, 1 and 2 of ImageIds, so the stored list
                                // needs at least three ids.
                                case EMaterialType1.组图:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.PlanIdeaImageList.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image2Id = MyJson.Deserialize<List<string>>(k[TouTiao.PlanIdeaImageList.ImageIds])[1].ToString();
                                    p.Image2Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image2Id });

                                    p.Image3Id = MyJson.Deserialize<List<string>>(k[TouTiao.PlanIdeaImageList.ImageIds])[2].ToString();
                                    p.Image3Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image3Id });
                                    p.Image1 = p.Image1Path;
                                    p.Image2 = p.Image2Path;
                                    p.Image3 = p.Image3Path;
                                    break;
                                case EMaterialType1.竖版视频:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.PlanIdeaImageList.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image1 = p.Image1Path;
                                    break;
                                case EMaterialType1.视频:
                                    // On this path the Videoid column is deserialized as a JSON
                                    // string before it is used as the video id.
                                    p.VideoId = MyJson.Deserialize<string>(k[TouTiao.PlanIdeaImageList.Videoid]).ToString();
                                    p.VideoUri = VideoList(MyConvert.ToLong(item_1.Parent, 0), p.VideoId);
                                    // Image1Path is the video's thumbnail, taken from the same
                                    // local video lookup that VideoList uses.
                                    p.Image1Path = VideoImagePath(MyConvert.ToLong(item_1.Parent, 0), p.VideoId);
                                    // The cover image comes from the image-list ImageId column.
                                    p.Image2Id = k[TouTiao.PlanIdeaImageList.ImageId].ToString();
                                    p.Image2Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image2Id });

                                    p.Image2 = p.Image2Path;
                                    p.Image1 = p.Image1Path;

                                    // Image1Id is set to the video id only after the image fields
                                    // are filled, so it ends up holding the video id rather than
                                    // an image id.
                                    p.Image1Id = p.VideoId;
                                    break;
                                case EMaterialType1.视频组图:
                                    p.VideoId = MyJson.Deserialize<string>(k[TouTiao.PlanIdeaImageList.Videoid]).ToString();
                                    p.VideoUri = VideoList(MyConvert.ToLong(item_1.Parent, 0), p.VideoId);
                                    p.Image1Path = VideoImagePath(MyConvert.ToLong(item_1.Parent, 0), p.VideoId);
                                    p.Image2Id = k[TouTiao.PlanIdeaImageList.ImageId].ToString();
                                    p.Image2Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image2Id });

                                    p.Image2 = p.Image2Path;
                                    p.Image1 = p.Image1Path;

                                    p.Image1Id = p.VideoId;
                                    break;
                                // Any other mode leaves every image and video field unset, but the
                                // entry is still added below.
                                default:
                                    break;
                            }

                            _DicSelectedIdea.Add(p);
                        }
                        else
                        {
                            // Null-mode path: the same filter and mode switch as above, but
                            // reading the idea-table columns.
                            p.ImageMode = (EMaterialType1)MyConvert.ToInt(k[TouTiao.Idea.ImageMode], 0);
                            if (mUnionVideoType != null && mUnionVideoType == EFlowVideoIdeaType.竖版视频)
                            {
                                if (p.ImageMode != EMaterialType1.视频 && p.ImageMode != EMaterialType1.视频组图)
                                {
                                    continue;
                                }
                            }
                            else if (mUnionVideoType != null && mUnionVideoType == EFlowVideoIdeaType.视频图片混加)
                            {
                                if (p.ImageMode != EMaterialType1.竖版视频)
                                {
                                    continue;
                                }
                            }
                            p.Title = k[TouTiao.Idea.Title].ToString();
                            p.CreativeWordIds = MyJson.Deserialize<List<long>>(k[TouTiao.Idea.CreativeWordIds]);
                            // DerivePosterCid is filled only on this path, and the brand path
                            // leaves it at its default.
                            p.DerivePosterCid = MyConvert.ToInt(k[TouTiao.Idea.DerivePosterCid], 0);

                            p.ComponentId = MyJson.Deserialize<List<ComponentMaterials>>(k[TouTiao.Idea.ComponentInfo]) == null || MyJson.Deserialize<List<ComponentMaterials>>(k[TouTiao.Idea.ComponentInfo]).Count <= 0 ? new long?() : MyJson.Deserialize<List<ComponentMaterials>>(k[TouTiao.Idea.ComponentInfo])[0].ComponentId;
                            // Abstract materials are built in order: one entry holding the text
                            // abstract, then one entry per struct abstract, each wrapping a single
                            // item. For example, two struct abstracts give three entries.
                            p.AbstractMaterials = new List<AbstractMaterials>();

                            TextAbstractInfo textAbstractInfos = MyJson.Deserialize<TextAbstractInfo>(k[TouTiao.Idea.TextAbstractInfo]);
                            p.AbstractMaterials.Add(new AbstractMaterials() { TextAbstractInfo = textAbstractInfos });
                            StructAbstractInfo[] structAbstractInfos = MyJson.Deserialize<StructAbstractInfo[]>(k[TouTiao.Idea.StructAbstractInfo]);
                            if (structAbstractInfos != null && structAbstractInfos.Length > 0)
                            {
                                foreach (StructAbstractInfo item1 in structAbstractInfos)
                                {
                                    p.AbstractMaterials.Add(new AbstractMaterials() { StructAbstractInfo = new() { item1 } });
                                }
                            }

                            switch (p.ImageMode)
                            {
                                case EMaterialType1.大图:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.Idea.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image1 = p.Image1Path;
                                    break;
                                case EMaterialType1.小图:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.Idea.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image1 = p.Image1Path;
                                    break;
                                case EMaterialType1.竖版大图:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.Idea.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image1 = p.Image1Path;
                                    break;
                                case EMaterialType1.组图:
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.Idea.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image2Id = MyJson.Deserialize<List<string>>(k[TouTiao.Idea.ImageIds])[1].ToString();
                                    p.Image2Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image2Id });

                                    p.Image3Id = MyJson.Deserialize<List<string>>(k[TouTiao.Idea.ImageIds])[2].ToString();
                                    p.Image3Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image3Id });
                                    p.Image1 = p.Image1Path;
                                    p.Image2 = p.Image2Path;
                                    p.Image3 = p.Image3Path;
                                    break;
                                case EMaterialType1.竖版视频:
                                    // When the ImageIds column deserializes to null, Image1Id
                                    // stays null instead of the indexer being reached. The lookup
                                    // then receives a one-element list containing null.
                                    p.Image1Id = MyJson.Deserialize<List<string>>(k[TouTiao.Idea.ImageIds])==null?null: MyJson.Deserialize<List<string>>(k[TouTiao.Idea.ImageIds])[0].ToString();
                                    p.Image1Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image1Id });

                                    p.Image1 = p.Image1Path;
                                    break;
                                case EMaterialType1.视频:
                                    // On this path the Videoid column is used as raw text, not
                                    // deserialized as JSON like the brand path.
                                    p.VideoId = k[TouTiao.Idea.Videoid].ToString();
                                    p.VideoUri = VideoList(MyConvert.ToLong(item_1.Parent, 0), p.VideoId);
                                    p.Image1Path = VideoImagePath(MyConvert.ToLong(item_1.Parent, 0), p.VideoId);
                                    p.Image2Id = k[TouTiao.Idea.ImageId].ToString();
                                    p.Image2Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image2Id });

                                    p.Image2 = p.Image2Path;
                                    p.Image1 = p.Image1Path;

                                    p.Image1Id = p.VideoId;
                                    break;
                                case EMaterialType1.视频组图:
                                    p.VideoId = k[TouTiao.Idea.Videoid].ToString();
                                    p.VideoUri = VideoList(MyConvert.ToLong(item_1.Parent, 0), p.VideoId);
                                    p.Image1Path = VideoImagePath(MyConvert.ToLong(item_1.Parent, 0), p.VideoId);
                                    p.Image2Id = k[TouTiao.Idea.ImageId].ToString();
                                    p.Image2Path = ImageListByImageId(MyConvert.ToLong(item_1.Parent, 0), new List<string>() { p.Image2Id });

                                    p.Image2 = p.Image2Path;
                                    p.Image1 = p.Image1Path;

                                    p.Image1Id = p.VideoId;
                                    break;
                                default:
                                    break;
                            }


                            _DicSelectedIdea.Add(p);
                        }
                    }
                }
            }

            // An empty list produces a failure result carrying this message. Otherwise the whole
            // accumulated list is returned as a success.
            if (_DicSelectedIdea == null || _DicSelectedIdea.Count <= 0)
            {
                return Result.Fail("选中计划不存在创意");
            }
            return Result.Success(_DicSelectedIdea);
        }

        public void SetValue(Dictionary<long, string> DicSelectedAccs, ELandingType landing, EMarketingPurpose _MarketingPurpose, ECampaignType _GroupType)
        {
            // Accounts enter the tree as root items keyed by account id.
            _DicAccs.AddRange(DicSelectedAccs.Select(a => new KeyValueUnionItem(a.Key, a.Value)));
            foreach (var accid in DicSelectedAccs)
            {
                // Groups are filtered by landing type, marketing purpose and campaign type. Each
                // group item takes the account id as its parent, and as it is built the current
                // account pair is also assigned to Tag.
                DataReader dic = BGroup.SelectList(accid.Key, landing, _MarketingPurpose, _GroupType, new[] { TouTiao.GroupList.GroupId, TouTiao.GroupList.GroupName });
                _DicAccs.AddRange(dic.Read().Select(a => new KeyValueUnionItem(a[TouTiao.GroupList.GroupId].ToString(), a[TouTiao.GroupList.GroupName].ToString(), accid.Key.ToString(), this.Tag = accid)));
                // Plans are filtered by the same purpose and landing type plus
                // eCreativeMaterialMode. Each plan item takes its GroupId as its parent.
                DataReader list = BPlan.SelectList(accid.Key, _MarketingPurpose, landing, eCreativeMaterialMode, new[] { TouTiao.PlanList.GroupId, TouTiao.PlanList.PlanId, TouTiao.PlanList.PlanName });
                _DicAccs.AddRange(list.Read().Select(a => new KeyValueUnionItem(a[TouTiao.PlanList.PlanId].ToString(), a[TouTiao.PlanList.PlanName].ToString(), a[TouTiao.PlanList.GroupId].ToString())));
            }
            // The tree is bound once, after every account's groups and plans are in the list.
            MyJwUnionBox.SetDataSource(_DicAccs);

        }


        public void SetValue(List<ModuleIdeaContentValue> item)
        {

        }

        /// <summary>
        /// Returns the full local path of the first file found for the ids, or null when the id
        /// list is null or nothing is found. When the first lookup is empty, only imageIds[0] is
        /// downloaded and the lookup is repeated once.
        /// </summary>
        public string ImageListByImageId(long accid, List<string> imageIds)
        {
            if (imageIds == null)
            {
                return null;
            }
            var file = File.ImageListByImageId(accid, imageIds);
            if (file.Datas == null || file.Datas.Length == 0)
            {
                File.DownloadImage(accid, imageIds[0]);
                file = File.ImageListByImageId(accid, imageIds);
                if (file.Datas == null || file.Datas.Length == 0)
                {
                    return null;
                }
            }
            _InagePath = file.Datas[0].FullFile;
            return _InagePath;
        }
        /// <summary>
        /// Same lookup, download and retry pattern as the image method, but for one video id. It
        /// returns the first file's full path and also stores it in _InagePath.
        /// </summary>
        public string VideoList(long accid, string videoIds)
        {
            if (videoIds == null)
            {
                return null;
            }
            var file = File.VideoList(accid, videoIds);
            if (file.Datas == null || file.Datas.Length == 0)
            {
                File.DownloadVideo(accid, videoIds);
                file = File.VideoList(accid, videoIds);
                if (file.Datas == null || file.Datas.Length == 0)
                {
                    return null;
                }
            }
            _InagePath = file.Datas[0].FullFile;
            return _InagePath;
        }

        /// <summary>
        /// Uses the same video lookup and download retry as VideoList. It returns the first file's
        /// thumbnail path, or null when the id is null or no file is found.
        /// </summary>
        public string VideoImagePath(long accid, string videoIds)
        {
            if (videoIds == null)
            {
                return null;
            }
            var file = File.VideoList(accid, videoIds);
            if (file.Datas == null || file.Datas.Length == 0)
            {
                File.DownloadVideo(accid, videoIds);
                file = File.VideoList(accid, videoIds);
                if (file.Datas == null || file.Datas.Length == 0)
                {
                    return null;
                }
            }
            return file.Datas[0].ThumbnailImagePath;
        }
    }
}
