/*
 * Edits one feed creative in a popup, loading it into either an ordinary editor module or a
 * procedural editor module and writing the edits back. SetValue takes the first creative of the
 * first selection. It records the account and the creative in fields, fills the brand,
 * monitor-link and ULK boxes, and makes one editor visible depending on whether ShowMt is set.
 * GetValue, reached through ResultFilter, checks the inputs and uploads local images through
 * ModularAssistant.IsUpward. It then writes the values back onto the same creative object and
 * returns it wrapped as a one-item selection list. SetValue must run before GetValue, because
 * GetValue dereferences editIdea, and Setftypes must run before SetValue to change what the
 * editors receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using Prilarix.Baidu.Feed.Client.Common;
using QuaveNor.Ellanix;
using Prilarix.Baidu.Feed.Bll;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor;
using System.Windows.Markup;
using Prilarix.Baidu.Feed.Client.Controls.Idea;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
// The feed SDK's picture and video models and calls stand in QuaveNor.Baidu.Feed (008).
using PictureInfo = QuaveNor.Baidu.Feed.Model.PictureInfo;
using VideoFileInfo = QuaveNor.Baidu.Feed.Model.VideoFileInfo;
// StringHelper is in Prilarix.Control and the client's Common: IsHttpHeader is the client's.
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
// The idea types under the screen's name (warp: the custom creative).
using EnumIdeaType = Prilarix.Baidu.Feed.Client.Enum.EIdeaType;

namespace Prilarix.Baidu.Feed.Client.Controls.Idea
{
    /// <summary>
    /// IdeaEditControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
        /// <summary>
        /// The default list has one entry, which SetValue relies on because it reads ftypeList[0];
        /// an empty list passed to Setftypes would make that read throw.
        /// </summary>
        public IdeaEditControl()
        {
            InitializeComponent();
            ftypeList = new List<string> { "信息流创意" };
        }

        /// <summary>
        /// Returns the same validated result as GetValue, so a failure there also fails the popup's
        /// result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// The list reference is handed on as-is to the procedural module in SetValue, so the
        /// caller and both modules share one list.
        /// </summary>
        public void Setftypes(List<string> ftypes)
        {
            ftypeList = ftypes;
        }


        /// <summary>
        /// Set from the selection in SetValue; every upload, video lookup and library call in
        /// GetValue and EditModelTramsfer runs against this account.
        /// </summary>
        long accountId;
        /// <summary>
        /// The creative being edited. GetValue changes this object in place and returns it, except
        /// in the procedural branch, where the module's result replaces it.
        /// </summary>
        IdeaEdit editIdea;

        /// <summary>
        /// 造选中结点
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {
            // Empty input, an empty key list or a creative without Material leaves the control and
            // its fields unchanged; only the first selection and its first creative are ever used.
            if (data == null || data.Count == 0)
            {
                return;
            }

            SelectedIndex<IdeaEdit> thisIndex = data[0];
            if (thisIndex.keys == null || thisIndex.keys.Count == 0)
            {
                return;
            }
            accountId = thisIndex.accId;
            IdeaEdit i = thisIndex.keys[0];
            if (i == null || i.Material == null)
            {
                return;
            }

            // Runs before editIdea is assigned and, as a side effect, shows or hides the jump-link
            // groups. GroupId must have a value here, since .Value is read directly.
            bool isUnified = IsUnification(new List<long> { i.GroupId.Value });

            editIdea = i;
            int v = i.IdeaType;
            JwGroupBox_IdeaType.SetSelectedByKey(v);
            ModuleBrand.SetImageSource(accountId, i.Material.Brand, i.Material.UserPortrait);
            ModuleBrand.SetAccountId(new List<long> { accountId });

            // A creative without an IdeaId looks up subject and delivery with id 0.
            ModuleEditIdea.SetSubject(Prilarix.Baidu.Feed.Bll.BPlan.GetSubjectByIdeaId(accountId, i.IdeaId.GetValueOrDefault()));
            ModuleEditIdea.SetDelivery(Prilarix.Baidu.Feed.Bll.BGroup.GetDeliveryByIdeaId(accountId, i.IdeaId.GetValueOrDefault()));
            ModuleEditIdea.SetAccount(accountId);
            // The first ftype is parsed as an int with fallback 0 and checked together with the
            // creative's IdeaType; the resulting flags, the material style text and both video
            // texts configure the ordinary editor.
            var typeIsBools = MaterialStyleHelper.IsFtypes(new[] { MyConvert.ToInt(ftypeList[0], 0) }, MyConvert.ToInt(data[0].keys[0].IdeaType, 0));

            ModuleEditIdea.SetTest(typeIsBools, data[0].keys[0].Materialstyle.ToString(), ftypeList, i.Material.VideoText1, i.Material.VideoText2);

            ModuleEditProcedural.SetAccount(accountId);

            JwComboBox_clickMonitorUrl.Text = i.Material.MonitorUrl;

            // Both procedural fields receive the same list reference as ftypeList, so later
            // changes through Setftypes after this point are not seen by them unless the same list
            // is mutated.
            ModuleEditProcedural.IdeaList_Content.frypes = ftypeList;
            ModuleEditProcedural.gettyoes = ftypeList;
            JwComboBox_displayMonitorUrl.Text = i.Material.ExposureUrl;

            JwTextBox_ULink.Text = i.Material.UlkUrl;
            JwTextBox_UlkScheme.Text = i.Material.UlkScheme;


            // With unified links the jump-link box stays hidden and unfilled, so the required-link
            // check in GetValue is skipped for it.
            if (!isUnified)
            {
                JwTextBox_Url.Text = i.Material.Url;
            }

            // A non-null ShowMt marks a procedural creative. GetValue repeats the same test, so
            // the visible module here is the one whose values are read back.
            if (i.ShowMt != null)
            {
                v = 1;
                ModuleEditIdea.Visibility = Visibility.Collapsed;
                ModuleEditProcedural.Visibility = Visibility.Visible;
                ModuleEditProcedural.SetAccount(accountId);
                ModuleEditProcedural.SetValue(i);
            }
            else
            {
                ModuleEditIdea.Visibility = Visibility.Visible;
                ModuleEditProcedural.Visibility = Visibility.Collapsed;
                // The ordinary editor takes an IdeaContent, so the creative's material is
                // converted first, including resolving its video and image slots.
                IdeaContent s = EditModelTramsfer(i);
                ModuleEditIdea.SetValue(s);
            }
        }
        #region ResultFilter

        /// <summary>
        /// One Result instance is reused, and Fail and Success return it, so each call's outcome
        /// overwrites the previous one.
        /// </summary>
        public Result<List<SelectedIndex<IdeaEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<IdeaEdit>>>();

        public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            string brand = this.ModuleBrand.GetBrand();
            string userportrait = this.ModuleBrand.GetImage();
            // The portrait is uploaded to the drawing resource library only when the brand module
            // reports a change; otherwise its current value is kept unchanged.
            if (this.ModuleBrand.IsModified)
            {
                userportrait = ModularAssistant.IsUpward(accountId, userportrait, (int)ETypeAccountResourceLibrary.Draw);
            }
            string hyperlink = JwComboBox_clickMonitorUrl.Text;
            string exposurelink = JwComboBox_displayMonitorUrl.Text;


            string UlkUrl = JwTextBox_ULink.Text.Trim();
            string UlkScheme = JwTextBox_UlkScheme.Text.Trim();
            if ((!string.IsNullOrEmpty(UlkUrl) && string.IsNullOrEmpty(UlkScheme))
                || (string.IsNullOrEmpty(UlkUrl) && !string.IsNullOrEmpty(UlkScheme)))
            {
                return Result.Fail("Ulk链接与ulkScheme 不能为空");
            }

            if (string.IsNullOrEmpty(UlkUrl))
            {
                UlkUrl = null;
            }
            else if (!UlkUrl.StartsWith("https://"))
            {
                return Result.Fail("UlkUrl 必须以 https:// 开头");
            }

            if (string.IsNullOrEmpty(UlkScheme))
            {
                UlkScheme = null;
            }
            bool? isDepend = null;
            // As in SetValue, a creative without ShowMt is edited through ModuleEditIdea. A
            // procedural creative goes through ModuleEditProcedural in the else branch.
            if (editIdea.ShowMt == null)
            {
                Result<IdeaContent> I = this.ModuleEditIdea.GetValue();
                if (I.State != ResultState.Success)
                {
                    return this.Result.Fail(I.Fails);
                }
                IdeaContent data = I.Data;


                // For full-image and video styles, Image3 carries the horizontal cover rather than
                // a picture. A ready URL replaces the cover and drops HorizontalCoverId when it
                // differs from data.HorizontalCover. A local path is uploaded, and only a
                // non-blank upload result replaces the cover and clears both ids.
                if (editIdea.Materialstyle == (int)EnumMaterialstyle.fullImage
                    || editIdea.Materialstyle == (int)EnumMaterialstyle.video)
                {
                    editIdea.Material.VideoText1 = data.VideoText1;
                    editIdea.Material.VideoText2 = data.VideoText2;
                    editIdea.Material.HorizontalCover = data.HorizontalCover;

                    if (editIdea.Materialstyle == (int)EnumMaterialstyle.fullImage
                    || editIdea.Materialstyle == (int)EnumMaterialstyle.video)
                    {
                        if (!string.IsNullOrEmpty(data.Image3Url))
                        {
                            if (data.Image3Url != data.HorizontalCover)
                            {
                                editIdea.Material.HorizontalCoverId = null;
                            }
                            editIdea.Material.HorizontalCover = data.Image3Url;
                        }
                        else if (!string.IsNullOrEmpty(data.Image3Path))
                        {
                            string src1 = ModularAssistant.IsUpward(accountId, data.Image3Path, data.IdeaTypeInt);
                            if (!string.IsNullOrWhiteSpace(src1))
                            {
                                editIdea.Material.HorizontalCover = src1;
                                editIdea.Material.Posterid = null;
                                editIdea.Material.HorizontalCoverId = null;
                            }
                        }
                    }
                }


                // isDepend stays null outside the ModuleEditIdea branch. The jump-link check further down
                // treats null the same as false.
                isDepend = data.IsDepend;
                // A creative that does not depend on the account's own brand needs a brand of at
                // most 11 characters and a portrait; for example, a 12-character brand fails here
                // before anything else is written.
                if (!data.IsDepend)
                {
                    if (brand.Length > 11 || brand.Length < 0)
                    {
                        return this.Result.Fail("自建客户时，品牌最长不能超过11个字！");
                    }
                    else if (string.IsNullOrEmpty(userportrait))
                    {
                        return this.Result.Fail("头像不能为空");
                    }
                    data.Brand = brand;
                    data.UserPortrait = userportrait;
                    data.Url = hyperlink;
                }
                // Pictures are collected in slot order: Image1, Image2, then Image3 for other
                // styles. Each slot uses its URL if set, or else uploads its local path. An empty
                // upload result skips the slot, so with Image1Url set, Image2 empty and Image3Path
                // uploaded, two pictures result.
                List<PictureInfo> pictureInfo = new List<PictureInfo>();
                if (!string.IsNullOrEmpty(data.Image1Url))
                {
                    pictureInfo.Add(new PictureInfo { Image = data.Image1Url });
                }
                else if (!string.IsNullOrEmpty(data.Image1Path))
                {
                    string src = ModularAssistant.IsUpward(accountId, data.Image1Path, data.IdeaTypeInt);
                    if (!string.IsNullOrEmpty(src))
                    {
                        pictureInfo.Add(new PictureInfo { Image = src });
                    }
                }

                // The second image also becomes the material's poster, and Posterid is cleared so
                // the new image is used rather than an old id.
                if (!string.IsNullOrEmpty(data.Image2Url))
                {
                    if (!string.IsNullOrEmpty(data.Image2Url))
                    {
                        editIdea.Material.Posterid = null;
                        editIdea.Material.Poster = data.Image2Url;
                    }
                    pictureInfo.Add(new PictureInfo { Image = data.Image2Url });
                }
                else if (!string.IsNullOrEmpty(data.Image2Path))
                {
                    string src = ModularAssistant.IsUpward(accountId, data.Image2Path, data.IdeaTypeInt);
                    if (!string.IsNullOrEmpty(src))
                    {
                        editIdea.Material.Posterid = null;
                        editIdea.Material.Poster = src;
                        pictureInfo.Add(new PictureInfo { Image = src });
                    }
                }

                if (editIdea.Materialstyle != (int)EnumMaterialstyle.fullImage
                && editIdea.Materialstyle != (int)EnumMaterialstyle.video)
                {
                    if (!string.IsNullOrEmpty(data.Image3Url))
                    {
                        pictureInfo.Add(new PictureInfo { Image = data.Image3Url });
                    }
                    else if (!string.IsNullOrEmpty(data.Image3Path))
                    {
                        string src = ModularAssistant.IsUpward(accountId, data.Image3Path, data.IdeaTypeInt);
                        if (!string.IsNullOrEmpty(src))
                        {
                            pictureInfo.Add(new PictureInfo { Image = src });
                        }
                    }
                }

                // Videoid starts from the editor's value. A video URI overrides it with the id
                // found in the account's video library, and a URI not found there fails with the
                // creative's title in the message.
                editIdea.Material.Videoid = data.VideoID;
                if (!string.IsNullOrEmpty(data.VideoUri))
                {
                    KeyValueItem vu = ModularAssistant.RequestQueryVideoID(accountId, data.VideoUri);
                    if (vu == null)
                    {
                        return this.Result.Fail("" + data.IdeaTitle + "的视频未上传至视频素材库或是已经被删除，请重新上传视频以更新");
                    }
                    editIdea.Material.Videoid = MyConvert.ToLong(vu.Key);

                }
                // The whole picture array is replaced, so slots left empty in the editor are
                // removed from the material.
                editIdea.Material.Pictures = pictureInfo.ToArray();

                // Dependent creatives take brand, portrait and monitor link from the editor,
                // uploading the portrait. Others take them from the brand module and the
                // click-monitor box.
                if (data.IsDepend)
                {
                    editIdea.Material.Brand = data.Brand;
                    editIdea.Material.UserPortrait = ModularAssistant.IsUpward(accountId, data.UserPortrait, (int)ETypeAccountResourceLibrary.Draw);
                    editIdea.Material.MonitorUrl = data.Url;
                }
                else
                {
                    editIdea.Material.Brand = brand;
                    editIdea.Material.UserPortrait = userportrait;
                    editIdea.Material.MonitorUrl = hyperlink;
                }

                editIdea.Material.ExposureUrl = exposurelink;
                editIdea.IdeaName = data.Name;
                editIdea.Material.Title = data.IdeaTitle;
                editIdea.Material.Subtitle = data.HalfTitle;
            }
            else
            {
                // The procedural branch requires a brand of 1 to 11 characters and a portrait
                // before asking its module. The module's creative then replaces editIdea, and
                // brand, portrait and both monitor links are written onto that new object.
                if (brand.Length > 11 || brand.Length <= 0)
                {
                    return this.Result.Fail("自建客户时，品牌最长不能超过11个字！");
                }
                else if (string.IsNullOrEmpty(userportrait))
                {
                    return this.Result.Fail("头像不能为空");
                }
                Result<IdeaEdit> result = this.ModuleEditProcedural.GetValue();
                if (result.State != ResultState.Success)
                {
                    return this.Result.Fail(result.Fails);
                }
                editIdea = result.Data;
                editIdea.Material.Brand = brand;
                editIdea.Material.UserPortrait = userportrait;
                editIdea.Material.MonitorUrl = hyperlink;
                editIdea.Material.ExposureUrl = exposurelink;
            }

            // While the native-link group is shown, a native link is optional but must pass
            // IsHttpHeader if given. The jump link is also copied across here without being
            // checked.
            if (this.JwGroupBox_naUrl.Visibility == Visibility.Visible)
            {
                if (!string.IsNullOrEmpty(this.JwTextBox_naUrl.Text))
                {
                    if (!StringHelper.IsHttpHeader(this.JwTextBox_naUrl.Text))
                    {
                        return this.Result.Fail("原生链接填写错误，请重新填写！原生链接必须包含前缀 http:// 或者 https:// ");
                    }
                    editIdea.Material.NaUrl = this.JwTextBox_naUrl.Text;
                }
                editIdea.Material.Url = this.JwTextBox_Url.Text;
            }

            // isDepend is only true for a dependent ordinary creative; every other case needs a
            // non-empty jump link whenever its group is visible, which IsUnification leaves
            // visible unless links are unified.
            if (isDepend == null || !isDepend.Value)
            {
                if (this.JwGroupBox_Url.Visibility == Visibility.Visible)
                {
                    if (string.IsNullOrEmpty(this.JwTextBox_Url.Text))
                    {
                        return this.Result.Fail("跳转链接不能为空!");
                    }
                    editIdea.Material.Url = JwTextBox_Url.Text;
                }
            }

            // ULK values are applied last, so both branches, including the replaced procedural
            // creative, receive them.
            editIdea.Material.UlkUrl = UlkUrl;
            editIdea.Material.UlkScheme = UlkScheme;

            List<IdeaEdit> editResultJson = new List<IdeaEdit>()
            {
                editIdea
            };
            // The single creative is wrapped with the account id in the same list-of-selections
            // shape that SetValue reads.
            SelectedIndex<IdeaEdit> indexResultJson = new SelectedIndex<IdeaEdit>(9, accountId, editResultJson);
            List<SelectedIndex<IdeaEdit>> list = new List<SelectedIndex<IdeaEdit>>()
            {
                indexResultJson
            };
            return this.Result.Success(list);
        }
        #endregion

        /// <summary>
        /// Asks ModularAssistant whether the given groups use a unified access link, hiding the
        /// jump-link and display-link groups when they do. Any exception is logged and returns
        /// false, leaving the groups' visibility as it was.
        /// </summary>
        bool IsUnification(List<long> Ids)
        {
            try
            {
                bool unified = ModularAssistant.DeterminIsUnifeUnid(accountId, Ids);
                if (unified)
                {
                    JwGroupBox_Url.Visibility = Visibility.Collapsed;
                    JwGroupBox_DisplayUrl.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_Url.Visibility = Visibility.Visible;
                    JwGroupBox_DisplayUrl.Visibility = Visibility.Visible;
                }
                return unified;
            }
            catch (Exception t)
            {
                Globals.Log.Error("判断物料是否统一访问链接时错误", t);
                return false;
            }
        }

        /// <summary>
        /// Shared with the procedural module and read by SetValue; holds at least one entry unless
        /// Setftypes supplies an empty list.
        /// </summary>
        List<string> ftypeList;


        /// <summary>
        /// Maps the creative's material onto the editor's IdeaContent; Materialstyle must have a
        /// value. With no Pictures array only VideoID and Poster are carried over and no image slot
        /// is filled.
        /// </summary>
        IdeaContent EditModelTramsfer(IdeaEdit idea)
        {
            IdeaContent content = new IdeaContent
            {
                IdeaId = idea.IdeaId.GetValueOrDefault(),
                Brand = idea.Material.Brand,
                UserPortrait = idea.Material.UserPortrait,
                Url = idea.Material.MonitorUrl,
                IdeaTypeInt = MyConvert.ToInt(idea.Materialstyle.Value),
                Name = idea.IdeaName,
                IdeaTitle = idea.Material.Title,
                HalfTitle = idea.Material.Subtitle,
                VideoText1 = idea.Material.VideoText1,
                VideoText2 = idea.Material.VideoText2,
                HorizontalCover = idea.Material.HorizontalCover,
                HorizontalCoverId = idea.Material.HorizontalCoverId,
                Posterid = idea.Material.Posterid
            };
            idea.Material.NaUrl = idea.Material.NaUrl;
            if (idea.Material.Pictures != null)
            {
                // For a video creative, the id is first resolved from the video's name. If that
                // parses to 0 it falls back to the stored Videoid, and the library entry found
                // provides the thumbnail for Image1 and the file for VideoUri. Image1 is marked
                // visible even when no entry is returned, and the poster fills Image2.
                if (idea.Material.Videoid != null && idea.Material.Videoid != 0)
                {
                    string videoId = ModularAssistant.GetVideoIDByVideoName(accountId, idea.Material.VideoUrl);
                    if (MyConvert.ToLong(videoId) == 0)
                    {
                        videoId = "" + idea.Material.Videoid;
                    }
                    ReturnArray<VideoFileInfo> vvList = QuaveNor.Baidu.Feed.Video.VideoList(accountId, EGetMaterialColumnType.ID
                        , new List<object> { MyConvert.ToLong(videoId) });
                    string[] Poster = vvList.Datas.Select(a => a.ThumbnailImagePath).ToArray();
                    string[] FullFile = vvList.Datas.Select(a => a.FullFile).ToArray();
                    if (vvList.Datas.Length > 0)
                    {
                        content.Image1 = Poster[0];
                    }
                    if (vvList.Datas.Length > 0)
                    {
                        content.VideoUri = FullFile[0];
                    }

                    content.Image1Visiable = true;

                    content.Image2 = idea.Material.Poster;
                    content.Image2Url = idea.Material.Poster;
                    content.Image2Visiable = true;
                }
                else
                {
                    // Otherwise up to three pictures fill slots by index; for example, two
                    // pictures fill Image1 and Image2 and leave Image3 hidden.
                    if (idea.Material.Pictures.Length > 0)
                    {
                        content.Image1 = idea.Material.Pictures[0].Image;
                        content.Image1Url = idea.Material.Pictures[0].Image;
                        content.Image1Visiable = true;
                    }
                    if (idea.Material.Pictures.Length > 1)
                    {
                        content.Image2 = idea.Material.Pictures[1].Image;
                        content.Image2Url = idea.Material.Pictures[1].Image;
                        content.Image2Visiable = true;
                    }
                    if (idea.Material.Pictures.Length > 2)
                    {
                        content.Image3 = idea.Material.Pictures[2].Image;
                        content.Image3Url = idea.Material.Pictures[2].Image;
                        content.Image3Visiable = true;
                    }
                }
            }
            content.VideoID = idea.Material.Videoid;
            content.Poster = idea.Material.Poster;
            return content;
        }

    }
}
