namespace Prilarix.Data.V3.Huichuan
{
   using System.Runtime.CompilerServices;
   using Prilarix.Common;
   using Prilarix.Data;
   using QuaveNor;
   using QuaveNor.Feed.Lanmenia;
   using QuaveNor.Feed.Lanmenia.Model;

   public partial class DataMethods
   {
       /// <summary>
       /// 删除创意编辑时间戳
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public int DeleteIdeaEditEvent(Auth auth, params long[] datas)
       {
           WhereBuilder w = null;
           int ret = 0;
           // An empty array, including a call with no arguments, means "all creatives" rather than
           // "none"; a null array is not handled and throws on Length.
           if (datas.Length > 0)
           {
               // Each editor table is filtered by the same id list and the row counts are summed,
               // so ret is the total of rows removed across all tables, not a count of creatives.
               // Example: ids {5, 9} with 2 rows in one table and 1 in another give 3.
               w = SEMIdeaEditor.IdeaId == datas;
               // Each table is deleted with its own statement; if one fails with an exception, the
               // tables before it stay deleted, since no transaction is opened here.
               ret += SEMIdeaEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorHunterEditor.IdeaId == datas;
               ret += SEMSeniorHunterEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMTagAbstractEditor.IdeaId == datas;
               ret += SEMTagAbstractEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorSubChainEditor.IdeaId == datas;
               ret += SEMSeniorSubChainEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorAndroidDetailEditor.IdeaId == datas;
               ret += SEMSeniorAndroidDetailEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorImgLinkEditor.IdeaId == datas;
               ret += SEMSeniorImgLinkEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorGoldenzoneEditor.IdeaId == datas;
               ret += SEMSeniorGoldenzoneEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSenitorLabeltextEditor.IdeaId == datas;
               ret += SEMSenitorLabeltextEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorPopularBoothEditor.IdeaId == datas;
               ret += SEMSeniorPopularBoothEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorPTMixedEditor.IdeaId == datas;
               ret += SEMSeniorPTMixedEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorNebulaBannerEditor.IdeaId == datas;
               ret += SEMSeniorNebulaBannerEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorWindowEditor.IdeaId == datas;
               ret += SEMSeniorWindowEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorIndustrySeniorEditor.IdeaId == datas;
               ret += SEMSeniorIndustrySeniorEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorProductDetailsEditor.IdeaId == datas;
               ret += SEMSeniorProductDetailsEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorPanoramaEditor.IdeaId == datas;
               ret += SEMSeniorPanoramaEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorGoodsHologramEditor.IdeaId == datas;
               ret += SEMSeniorGoodsHologramEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorAtlasEditor.IdeaId == datas;
               ret += SEMSeniorAtlasEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorTitleAtlasEditor.IdeaId == datas;
               ret += SEMSeniorTitleAtlasEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorNavigationSupremeEditor.IdeaId == datas;
               ret += SEMSeniorNavigationSupremeEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorArticleDetailsEditor.IdeaId == datas;
               ret += SEMSeniorArticleDetailsEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorCardEditor.IdeaId == datas;
               ret += SEMSeniorCardEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorCardSubChainEditor.IdeaId == datas;
               ret += SEMSeniorCardSubChainEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorHotspotEditor.IdeaId == datas;
               ret += SEMSeniorHotspotEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorServerBookEditor.IdeaId == datas;
               ret += SEMSeniorServerBookEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorSupremeEditor.IdeaId == datas;
               ret += SEMSeniorSupremeEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorIosDetailEditor.IdeaId == datas;
               ret += SEMSeniorIosDetailEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorIosAppEditor.IdeaId == datas;
               ret += SEMSeniorIosAppEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = SEMSeniorAndroidEditor.IdeaId == datas;
               // A new editor table has to be added in both branches, or it is either left out of
               // targeted clearing or left out of clearing all.
               ret += SEMSeniorAndroidEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
           }
           else
           {
               // Here w is still null, so each Delete gets no condition and clears every row of
               // its table for all creatives; a maintainer must not assign w before this branch,
               // or the "clear all" path would narrow to one filter.
               ret += SEMIdeaEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorHunterEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMTagAbstractEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorSubChainEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorAndroidDetailEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorImgLinkEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorGoldenzoneEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSenitorLabeltextEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorPopularBoothEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorPTMixedEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorNebulaBannerEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorWindowEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorIndustrySeniorEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorProductDetailsEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorPanoramaEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorGoodsHologramEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorAtlasEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorTitleAtlasEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorNavigationSupremeEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorArticleDetailsEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorCardEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorCardSubChainEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorHotspotEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorServerBookEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorSupremeEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorIosDetailEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorIosAppEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += SEMSeniorAndroidEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));

           }
           // Zero means no row matched in any table; it is not an error.
           return ret;
       }

       #region 保存

       /// <summary>
       /// 创意公共字段保存
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters IdeaCommomSave(IdeaInfo info, out ParameterArray parameter)
       {
           // Content is replaced on the caller's object, so after this call info.Content is never
           // null for the caller either; the later reads of Content fields depend on it.
           if (info.Content == null)
           {
               info.Content = new IdeaContent();
           }

           // The out list holds the index row fields, while the returned list holds the full
           // creative row; the two target different tables and are filled independently.
           parameter = new ParameterArray();
           parameter.Add(IdeaList.PlanId, info.PlanId);
           parameter.Add(IdeaList.GroupId, info.GroupId);
           parameter.Add(IdeaList.IdeaId, info.IdeaId);
           parameter.Add(IdeaList.Title, info.Content.Title);
           // The index row stores an empty description here even when Content.Description has
           // text; the full description goes only into the returned list.
           parameter.Add(IdeaList.Description, string.Empty);
           // In this older shape Style is stored as the template id; the newer shape uses
           // CreativeTemplateId instead.
           parameter.Add(IdeaList.TemplateId, info.Style);

           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(Idea.IdeaId, info.IdeaId);
           ideaparam.Add(Idea.Style, info.Style);
           ideaparam.Add(Idea.ShowMode, info.ShowMode);
           ideaparam.Add(Idea.Content, info.Content);
           ideaparam.Add(Idea.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(Idea.RefuseReason, info.RefuseReason);
           ideaparam.Add(Idea.Pause, info.Paused);
           ideaparam.Add(Idea.VideoId, info.VideoId);
           ideaparam.Add(Idea.Wildcards, info.Wildcards);
           ideaparam.Add(Idea.AttachCreative, info.AttachCreative);
           // A creative with no state is saved as Editing, so a new record never gets a null
           // state.
           ideaparam.Add(Idea.State, info.State ?? EIdeaStatus.Editing);
           ideaparam.Add(Idea.InvalidReasonList, info.InvalidReasonList);
           // A label array that is null, empty, or whose first entry is an empty string is stored
           // as null. Example: {""} and {"", "a"} both become null, while {"a", ""} is kept as is.
           ideaparam.Add(Idea.Label, info.Label == null || info.Label.Length == 0 || info.Label[0] == string.Empty ? null : info.Label);
           ideaparam.Add(Idea.Industry, info.Industry);
           ideaparam.Add(Idea.LogoId, info.LogoId);
           ideaparam.Add(Idea.SubTitle, info.Content.HalfTitle);
           ideaparam.Add(Idea.Description, info.Content.Description);
           ideaparam.Add(Idea.Source, info.Content.Source);
           // When b1_img is set it takes priority over Pic1Img as the first image; Pic1Img is used
           // only as the fallback.
           if (info.Content.b1_img == null)
           {
               ideaparam.Add(Idea.Pic1Img, info.Content.Pic1Img);
           }
           else
           {
               ideaparam.Add(Idea.Pic1Img, info.Content.b1_img);
           }
           ideaparam.Add(Idea.Pic2Img, info.Content.Pic2Img);
           ideaparam.Add(Idea.Pic3Img, info.Content.Pic3Img);

           return ideaparam;
       }

       /// <summary>
       /// 投放数据公共字段保存
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters IdeaPublicEditCommomSave(IdeaInfo info, out ParameterArray parameter)
       {
           // This method reads no Content fields, so unlike the other common save it needs no
           // Content null guard. The two lists carry the same seven values under the edit-record
           // and published column sets.
           parameter = new ParameterArray();
           parameter.Add(IdeaPubEdit.PlanId, info.PlanId);
           parameter.Add(IdeaPubEdit.ShowMode, info.ShowMode);
           parameter.Add(IdeaPubEdit.ClickMonitorUrl, info.ClickMonitorUrl);
           // The label is passed through unchanged here, without the empty-entry normalization
           // used in the common creative save.
           parameter.Add(IdeaPubEdit.Label, info.Label);
           parameter.Add(IdeaPubEdit.Industry, info.Industry);
           parameter.Add(IdeaPubEdit.LogoId, info.LogoId);
           parameter.Add(IdeaPubEdit.CommonSource, info.CommonSource);

           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(IdeaPub.PlanId, info.PlanId);
           ideaparam.Add(IdeaPub.ShowMode, info.ShowMode);
           ideaparam.Add(IdeaPub.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(IdeaPub.Label, info.Label);
           ideaparam.Add(IdeaPub.Industry, info.Industry);
           ideaparam.Add(IdeaPub.LogoId, info.LogoId);
           ideaparam.Add(IdeaPub.CommonSource, info.CommonSource);
           return ideaparam;
       }

       /// <summary>
       /// 解构2.0后创意公共字段保存
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters newCommomSave(IdeaInfo info, out ParameterArray parameter)
       {
           // This is the same Content guard as in the older common save and it also changes the
           // caller's object.
           if (info.Content == null)
           {
               info.Content = new IdeaContent();
           }
           parameter = new ParameterArray();
           parameter.Add(IdeaList.PlanId, info.PlanId);
           parameter.Add(IdeaList.GroupId, info.GroupId);
           parameter.Add(IdeaList.IdeaId, info.IdeaId);
           parameter.Add(IdeaList.Title, info.Content.Title);
           // Unlike the older shape, the index row takes the real description text from Desctext.
           parameter.Add(IdeaList.Description, info.Content.Desctext);
           parameter.Add(IdeaList.TemplateId, info.CreativeTemplateId);

           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(SEMIdea.IdeaId, info.IdeaId);
           ideaparam.Add(SEMIdea.Style, info.Style);
           ideaparam.Add(SEMIdea.ShowMode, info.ShowMode);
           ideaparam.Add(SEMIdea.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(SEMIdea.RefuseReason, info.RefuseReason);
           ideaparam.Add(SEMIdea.Pause, info.Paused);
           ideaparam.Add(SEMIdea.State, info.State ?? EIdeaStatus.Editing);
           ideaparam.Add(SEMIdea.Desctext, info.Content.Desctext);
           ideaparam.Add(SEMIdea.Showurl, info.Content.ShowUrl);
           ideaparam.Add(SEMIdea.Targeturl, info.Content.TargetUrl);
           // The repeat tag is derived from the title alone, so two creatives with the same title
           // get the same tag. With Content defaulted above, a missing title still reaches
           // GetRepeatTag as a null Title.
           ideaparam.Add(SEMIdea.Repeat, MyMD5.GetRepeatTag(info.Content.Title));
           return ideaparam;
       }

       /// <summary>
       /// 大图保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaBigPicParameter(IdeaInfo info)
       {
           // The per-format builders read info.Content without a null check, so the caller must
           // make sure Content is set first, for example by running one of the common saves before
           // them.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(IdeaBigPicEditor.IdeaId, info.IdeaId);
           ideaparam.Add(IdeaBigPicEditor.Style, info.Style);
           ideaparam.Add(IdeaBigPicEditor.ShowMode, info.ShowMode);
           ideaparam.Add(IdeaBigPicEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           // This column is named InvalidReasonList but is filled from RefuseReason;
           // info.InvalidReasonList is not used by the per-format builders.
           ideaparam.Add(IdeaBigPicEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(IdeaBigPicEditor.Pause, info.Paused);
           ideaparam.Add(IdeaBigPicEditor.Wildcards, info.Wildcards);
           // A missing state defaults to Editing here, the same as in the common saves.
           ideaparam.Add(IdeaBigPicEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(IdeaBigPicEditor.Label, info.Label);
           ideaparam.Add(IdeaBigPicEditor.Industry, info.Industry);
           ideaparam.Add(IdeaBigPicEditor.LogoId, info.LogoId);
           ideaparam.Add(IdeaBigPicEditor.Title, info.Content.Title);
           ideaparam.Add(IdeaBigPicEditor.Source, info.Content.Source);
           ideaparam.Add(IdeaBigPicEditor.Pic1Img, info.Content.Pic1Img);
           return ideaparam;
       }

       /// <summary>
       /// 小图保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaSmallPicParameter(IdeaInfo info)
       {
           // The small image builder writes the same field set as the big image one; only the
           // target editor table differs.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(IdeaSmallPicEditor.IdeaId, info.IdeaId);
           ideaparam.Add(IdeaSmallPicEditor.Style, info.Style);
           ideaparam.Add(IdeaSmallPicEditor.ShowMode, info.ShowMode);
           ideaparam.Add(IdeaSmallPicEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(IdeaSmallPicEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(IdeaSmallPicEditor.Pause, info.Paused);
           ideaparam.Add(IdeaSmallPicEditor.Wildcards, info.Wildcards);
           ideaparam.Add(IdeaSmallPicEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(IdeaSmallPicEditor.Label, info.Label);
           ideaparam.Add(IdeaSmallPicEditor.Industry, info.Industry);
           ideaparam.Add(IdeaSmallPicEditor.LogoId, info.LogoId);
           ideaparam.Add(IdeaSmallPicEditor.Title, info.Content.Title);
           ideaparam.Add(IdeaSmallPicEditor.Source, info.Content.Source);
           ideaparam.Add(IdeaSmallPicEditor.Pic1Img, info.Content.Pic1Img);
           return ideaparam;
       }


       /// <summary>
       /// 贴片保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaVerPicParameter(IdeaInfo info)
       {
           // The vertical image builder also uses the single-image field set, with Pic1Img as its
           // only picture.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(IdeaVerPicEditor.IdeaId, info.IdeaId);
           ideaparam.Add(IdeaVerPicEditor.Style, info.Style);
           ideaparam.Add(IdeaVerPicEditor.ShowMode, info.ShowMode);
           ideaparam.Add(IdeaVerPicEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(IdeaVerPicEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(IdeaVerPicEditor.Pause, info.Paused);
           ideaparam.Add(IdeaVerPicEditor.Wildcards, info.Wildcards);
           ideaparam.Add(IdeaVerPicEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(IdeaVerPicEditor.Label, info.Label);
           ideaparam.Add(IdeaVerPicEditor.Industry, info.Industry);
           ideaparam.Add(IdeaVerPicEditor.LogoId, info.LogoId);
           ideaparam.Add(IdeaVerPicEditor.Title, info.Content.Title);
           ideaparam.Add(IdeaVerPicEditor.Source, info.Content.Source);
           ideaparam.Add(IdeaVerPicEditor.Pic1Img, info.Content.Pic1Img);
           return ideaparam;
       }

       /// <summary>
       /// 三图保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaThreePicParameter(IdeaInfo info)
       {
           // This is the only picture format that stores all three images; Pic2Img and Pic3Img may
           // be null when the content lacks them.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(IdeaThreePicEditor.IdeaId, info.IdeaId);
           ideaparam.Add(IdeaThreePicEditor.Style, info.Style);
           ideaparam.Add(IdeaThreePicEditor.ShowMode, info.ShowMode);
           ideaparam.Add(IdeaThreePicEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(IdeaThreePicEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(IdeaThreePicEditor.Pause, info.Paused);
           ideaparam.Add(IdeaThreePicEditor.Wildcards, info.Wildcards);
           ideaparam.Add(IdeaThreePicEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(IdeaThreePicEditor.Label, info.Label);
           ideaparam.Add(IdeaThreePicEditor.Industry, info.Industry);
           ideaparam.Add(IdeaThreePicEditor.LogoId, info.LogoId);
           ideaparam.Add(IdeaThreePicEditor.Title, info.Content.Title);
           ideaparam.Add(IdeaThreePicEditor.Source, info.Content.Source);
           ideaparam.Add(IdeaThreePicEditor.Pic1Img, info.Content.Pic1Img);
           ideaparam.Add(IdeaThreePicEditor.Pic2Img, info.Content.Pic2Img);
           ideaparam.Add(IdeaThreePicEditor.Pic3Img, info.Content.Pic3Img);
           return ideaparam;
       }

       /// <summary>
       /// 视频保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaVerVideoParameter(IdeaInfo info)
       {
           // The video formats add VideoId and SubTitle, where SubTitle is filled from HalfTitle,
           // on top of the picture field set.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(IdeaVerVideoEditor.IdeaId, info.IdeaId);
           ideaparam.Add(IdeaVerVideoEditor.Style, info.Style);
           ideaparam.Add(IdeaVerVideoEditor.ShowMode, info.ShowMode);
           ideaparam.Add(IdeaVerVideoEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(IdeaVerVideoEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(IdeaVerVideoEditor.Pause, info.Paused);
           ideaparam.Add(IdeaVerVideoEditor.VideoId, info.VideoId);
           ideaparam.Add(IdeaVerVideoEditor.Wildcards, info.Wildcards);
           ideaparam.Add(IdeaVerVideoEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(IdeaVerVideoEditor.Label, info.Label);
           ideaparam.Add(IdeaVerVideoEditor.Industry, info.Industry);
           ideaparam.Add(IdeaVerVideoEditor.LogoId, info.LogoId);
           ideaparam.Add(IdeaVerVideoEditor.Title, info.Content.Title);
           ideaparam.Add(IdeaVerVideoEditor.SubTitle, info.Content.HalfTitle);
           ideaparam.Add(IdeaVerVideoEditor.Source, info.Content.Source);
           // Both picture columns of a video creative are filled from Pic1Img, so Pic2Img of the
           // content is ignored here.
           ideaparam.Add(IdeaVerVideoEditor.Pic1Img, info.Content.Pic1Img);
           ideaparam.Add(IdeaVerVideoEditor.Pic2Img, info.Content.Pic1Img);
           return ideaparam;
       }

       /// <summary>
       /// 顶展贴片保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaTopViewVerVideoParameter(IdeaInfo info)
       {
           // The top-view video builder matches the video one except for its image source.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(IdeaTopViewVerVideoEditor.IdeaId, info.IdeaId);
           ideaparam.Add(IdeaTopViewVerVideoEditor.Style, info.Style);
           ideaparam.Add(IdeaTopViewVerVideoEditor.ShowMode, info.ShowMode);
           ideaparam.Add(IdeaTopViewVerVideoEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(IdeaTopViewVerVideoEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(IdeaTopViewVerVideoEditor.Pause, info.Paused);
           ideaparam.Add(IdeaTopViewVerVideoEditor.VideoId, info.VideoId);
           ideaparam.Add(IdeaTopViewVerVideoEditor.Wildcards, info.Wildcards);
           ideaparam.Add(IdeaTopViewVerVideoEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(IdeaTopViewVerVideoEditor.Label, info.Label);
           ideaparam.Add(IdeaTopViewVerVideoEditor.Industry, info.Industry);
           ideaparam.Add(IdeaTopViewVerVideoEditor.LogoId, info.LogoId);
           ideaparam.Add(IdeaTopViewVerVideoEditor.Title, info.Content.Title);
           ideaparam.Add(IdeaTopViewVerVideoEditor.SubTitle, info.Content.HalfTitle);
           ideaparam.Add(IdeaTopViewVerVideoEditor.Source, info.Content.Source);
           // Here the image comes only from b1_img, with no fallback to Pic1Img, so a top-view
           // creative with only Pic1Img saves null images.
           ideaparam.Add(IdeaTopViewVerVideoEditor.B1_img, info.Content.b1_img);
           // Pic2Img repeats b1_img, mirroring how the video builder doubles Pic1Img.
           ideaparam.Add(IdeaTopViewVerVideoEditor.Pic2Img, info.Content.b1_img);
           return ideaparam;
       }
       #endregion
   }
}
