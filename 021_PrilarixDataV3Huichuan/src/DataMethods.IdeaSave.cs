/*
 * Builds the database parameter sets for saving creative ("idea") records, and deletes the
 * per-template editor rows tied to a set of idea ids. DeleteIdeaEditEvent runs one Delete per
 * editor table, on a connection from GetConnection(auth) each time, and returns the sum of the
 * values ExecuteNonQuery gives back. The two common builders fill an out ParameterArray for
 * IdeaList columns and return a second array for the idea's detail table. The per-style builders
 * each return one array for a single editor table. The only shared state is the caller's IdeaInfo:
 * the common builders may replace a null Content, and the per-style builders read Content with no
 * null check, so it must already be set.
 */
namespace Prilarix.Data.V3.Huichuan
{
   using System.Runtime.CompilerServices;
   using Prilarix.Common;
   using Prilarix.Data;
   using QuaveNor;
   using QuaveNor.Feed.Lanmenia;
   using EIdeaStatus = QuaveNor.Feed.Lanmenia.EIdeaStatus;
   using QuaveNor.Feed.Lanmenia.Model;

   public partial class DataMethods
   {
       /// <summary>
       /// 删除创意编辑时间戳
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public int DeleteIdeaEditEvent(Auth auth, params long[] datas)
       {
           // Stays null on the empty-input path, where it is passed unchanged to every Delete
           // below.
           WhereBuilder w = null;
           // Running total over every table; for example, 1 row from SEMIdeaEditor plus 2 from
           // SEMSeniorCardEditor gives 3, if ExecuteNonQuery returns affected rows.
           int ret = 0;
           // A params array is never null when the caller lists values or none, so calling with no
           // ids gives Length 0 and takes the else branch. An explicit null argument throws here.
           if (datas.Length > 0)
           {
               // The column's == operator takes the whole id array and returns a WhereBuilder, so
               // one statement per table covers every id in datas. w is rebuilt for each table
               // because each condition is bound to that table's own IdeaId column.
               w = HuiChuan.SEMIdeaEditor.IdeaId == datas;
               // Each statement asks GetConnection(auth) for its connection and no transaction is
               // opened here. An exception from any table stops the method, and the deletes
               // already run stay done.
               ret += HuiChuan.SEMIdeaEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               // The 28 tables in this branch match the 28 in the else branch, in the same order.
               // A table added to one list must be added to the other, or that table's rows will
               // only be removed on one path.
               w = HuiChuan.SEMSeniorHunterEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorHunterEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMTagAbstractEditor.IdeaId == datas;
               ret += HuiChuan.SEMTagAbstractEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorSubChainEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorSubChainEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorAndroidDetailEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorImgLinkEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorGoldenzoneEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               // The table name SEMSenitorLabeltextEditor is spelled this way in the model and
               // must be used as it stands.
               w = HuiChuan.SEMSenitorLabeltextEditor.IdeaId == datas;
               ret += HuiChuan.SEMSenitorLabeltextEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorPopularBoothEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorPopularBoothEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorPTMixedEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorPTMixedEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorNebulaBannerEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorWindowEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorWindowEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorIndustrySeniorEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorProductDetailsEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorPanoramaEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorPanoramaEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorGoodsHologramEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorAtlasEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorAtlasEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorTitleAtlasEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorNavigationSupremeEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorArticleDetailsEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorCardEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorCardEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorCardSubChainEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorHotspotEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorHotspotEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorServerBookEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorServerBookEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorSupremeEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorSupremeEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorIosDetailEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorIosDetailEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               w = HuiChuan.SEMSeniorIosAppEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorIosAppEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               // Last of the per-table deletes. The ordering within the list only decides which
               // table runs first when an exception interrupts the sequence.
               w = HuiChuan.SEMSeniorAndroidEditor.IdeaId == datas;
               ret += HuiChuan.SEMSeniorAndroidEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
           }
           else
           {
               // With no ids, every Delete gets the null w. Which rows go then depends on how
               // Delete and ExecuteNonQuery treat a null condition.
               ret += HuiChuan.SEMIdeaEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorHunterEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMTagAbstractEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorSubChainEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorAndroidDetailEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorImgLinkEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorGoldenzoneEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSenitorLabeltextEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorPopularBoothEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorPTMixedEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorNebulaBannerEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorWindowEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorIndustrySeniorEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorProductDetailsEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorPanoramaEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorGoodsHologramEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorAtlasEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorTitleAtlasEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorNavigationSupremeEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorArticleDetailsEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorCardEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorCardSubChainEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorHotspotEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorServerBookEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorSupremeEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorIosDetailEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               ret += HuiChuan.SEMSeniorIosAppEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));
               // Mirrors the final delete of the id branch, so both paths touch the same set of
               // tables.
               ret += HuiChuan.SEMSeniorAndroidEditor.Delete(w).ExecuteNonQuery(GetConnection(auth));

           }
           // The sum counts rows across all tables together, so it cannot tell which table the
           // rows came from.
           return ret;
       }

       #region 保存

       /// <summary>
       /// 创意公共字段保存
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters IdeaCommomSave(IdeaInfo info, out ParameterArray parameter)
       {
           // Replaces a null Content on the caller's own object, so later readers of info.Content,
           // including the per-style builders, see this empty instance rather than null.
           if (info.Content == null)
           {
               info.Content = new IdeaContent();
           }

           // Out array for IdeaList columns, which the caller receives alongside the returned
           // detail-table array.
           parameter = new ParameterArray();
           parameter.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
           parameter.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
           parameter.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
           parameter.Add(HuiChuan.IdeaList.Title, info.Content.Title);
           // IdeaList.Description is always written as an empty string here, whatever the content
           // holds; newCommomSave fills it from Desctext instead.
           parameter.Add(HuiChuan.IdeaList.Description, string.Empty);
           // In this builder the list's TemplateId comes from Style, while newCommomSave uses
           // CreativeTemplateId.
           parameter.Add(HuiChuan.IdeaList.TemplateId, info.Style);

           // Detail-table array for HuiChuan.Idea, which is what the method returns.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(HuiChuan.Idea.IdeaId, info.IdeaId);
           ideaparam.Add(HuiChuan.Idea.Style, info.Style);
           ideaparam.Add(HuiChuan.Idea.ShowMode, info.ShowMode);
           // The whole IdeaContent object is passed as one value; how it is stored depends on the
           // parameter layer.
           ideaparam.Add(HuiChuan.Idea.Content, info.Content);
           ideaparam.Add(HuiChuan.Idea.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(HuiChuan.Idea.RefuseReason, info.RefuseReason);
           ideaparam.Add(HuiChuan.Idea.Pause, info.Paused);
           ideaparam.Add(HuiChuan.Idea.VideoId, info.VideoId);
           ideaparam.Add(HuiChuan.Idea.Wildcards, info.Wildcards);
           ideaparam.Add(HuiChuan.Idea.AttachCreative, info.AttachCreative);
           // A null State is saved as Editing, so a new idea with no status enters as being
           // edited.
           ideaparam.Add(HuiChuan.Idea.State, info.State ?? EIdeaStatus.Editing);
           ideaparam.Add(HuiChuan.Idea.InvalidReasonList, info.InvalidReasonList);
           // Only the first element is checked: null, a zero-length array, or a first element
           // equal to string.Empty all become null. For example {"", "x"} is saved as null, while
           // {"a", ""} is saved as given.
           ideaparam.Add(HuiChuan.Idea.Label, info.Label == null || info.Label.Length == 0 || info.Label[0] == string.Empty ? null : info.Label);
           ideaparam.Add(HuiChuan.Idea.Industry, info.Industry);
           ideaparam.Add(HuiChuan.Idea.LogoId, info.LogoId);
           ideaparam.Add(HuiChuan.Idea.SubTitle, info.Content.HalfTitle);
           ideaparam.Add(HuiChuan.Idea.Description, info.Content.Description);
           ideaparam.Add(HuiChuan.Idea.Source, info.Content.Source);
           // b1_img takes priority for Pic1Img whenever it is set, even if Pic1Img also has a
           // value; only a null b1_img falls back to Pic1Img.
           if (info.Content.b1_img == null)
           {
               ideaparam.Add(HuiChuan.Idea.Pic1Img, info.Content.Pic1Img);
           }
           else
           {
               ideaparam.Add(HuiChuan.Idea.Pic1Img, info.Content.b1_img);
           }
           // The second and third images are copied as they are, with no fallback.
           ideaparam.Add(HuiChuan.Idea.Pic2Img, info.Content.Pic2Img);
           ideaparam.Add(HuiChuan.Idea.Pic3Img, info.Content.Pic3Img);

           return ideaparam;
       }

       /// <summary>
       /// 投放数据公共字段保存
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters IdeaPublicEditCommomSave(IdeaInfo info, out ParameterArray parameter)
       {
           // Out array keyed by IdeaPubEdit columns. Neither array carries an idea id, so the rows
           // are identified by PlanId and whatever the caller adds.
           parameter = new ParameterArray();
           parameter.Add(HuiChuan.IdeaPubEdit.PlanId, info.PlanId);
           parameter.Add(HuiChuan.IdeaPubEdit.ShowMode, info.ShowMode);
           parameter.Add(HuiChuan.IdeaPubEdit.ClickMonitorUrl, info.ClickMonitorUrl);
           // Label is passed without the null or empty normalisation that IdeaCommomSave applies.
           parameter.Add(HuiChuan.IdeaPubEdit.Label, info.Label);
           parameter.Add(HuiChuan.IdeaPubEdit.Industry, info.Industry);
           parameter.Add(HuiChuan.IdeaPubEdit.LogoId, info.LogoId);
           parameter.Add(HuiChuan.IdeaPubEdit.CommonSource, info.CommonSource);

           // Second array with the same seven values keyed by IdeaPub columns. This builder never
           // reads Content, so a null Content is fine here.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(HuiChuan.IdeaPub.PlanId, info.PlanId);
           ideaparam.Add(HuiChuan.IdeaPub.ShowMode, info.ShowMode);
           ideaparam.Add(HuiChuan.IdeaPub.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(HuiChuan.IdeaPub.Label, info.Label);
           ideaparam.Add(HuiChuan.IdeaPub.Industry, info.Industry);
           ideaparam.Add(HuiChuan.IdeaPub.LogoId, info.LogoId);
           ideaparam.Add(HuiChuan.IdeaPub.CommonSource, info.CommonSource);
           return ideaparam;
       }

       /// <summary>
       /// 解构2.0后创意公共字段保存
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters newCommomSave(IdeaInfo info, out ParameterArray parameter)
       {
           // Same null Content replacement as IdeaCommomSave, with the same effect on the caller's
           // object.
           if (info.Content == null)
           {
               info.Content = new IdeaContent();
           }
           // IdeaList columns again, but filled from the newer content fields.
           parameter = new ParameterArray();
           parameter.Add(HuiChuan.IdeaList.PlanId, info.PlanId);
           parameter.Add(HuiChuan.IdeaList.GroupId, info.GroupId);
           parameter.Add(HuiChuan.IdeaList.IdeaId, info.IdeaId);
           parameter.Add(HuiChuan.IdeaList.Title, info.Content.Title);
           // Description comes from Content.Desctext, which is also written to SEMIdea below,
           // keeping the list and detail rows in step.
           parameter.Add(HuiChuan.IdeaList.Description, info.Content.Desctext);
           // TemplateId comes from CreativeTemplateId rather than Style.
           parameter.Add(HuiChuan.IdeaList.TemplateId, info.CreativeTemplateId);

           ParameterArray ideaparam = new ParameterArray();
           // The returned array targets SEMIdea, the table whose editor rows DeleteIdeaEditEvent
           // also clears.
           ideaparam.Add(HuiChuan.SEMIdea.IdeaId, info.IdeaId);
           ideaparam.Add(HuiChuan.SEMIdea.Style, info.Style);
           ideaparam.Add(HuiChuan.SEMIdea.ShowMode, info.ShowMode);
           ideaparam.Add(HuiChuan.SEMIdea.ClickMonitorUrl, info.ClickMonitorUrl);
           ideaparam.Add(HuiChuan.SEMIdea.RefuseReason, info.RefuseReason);
           ideaparam.Add(HuiChuan.SEMIdea.Pause, info.Paused);
           // A null State defaults to Editing, as in the other builders.
           ideaparam.Add(HuiChuan.SEMIdea.State, info.State ?? EIdeaStatus.Editing);
           ideaparam.Add(HuiChuan.SEMIdea.Desctext, info.Content.Desctext);
           ideaparam.Add(HuiChuan.SEMIdea.Showurl, info.Content.ShowUrl);
           ideaparam.Add(HuiChuan.SEMIdea.Targeturl, info.Content.TargetUrl);
           // The Repeat value is computed only from Content.Title. A null Title is passed straight
           // to GetRepeatTag.
           ideaparam.Add(HuiChuan.SEMIdea.Repeat, MyMD5.GetRepeatTag(info.Content.Title));
           return ideaparam;
       }

       /// <summary>
       /// 大图保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaBigPicParameter(IdeaInfo info)
       {
           // Builds parameters for a single table, IdeaBigPicEditor, and returns them. There is no
           // out array. info.Content is read below without a null check, so it must be non-null on
           // entry.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.IdeaId, info.IdeaId);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.Style, info.Style);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.ShowMode, info.ShowMode);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           // The InvalidReasonList column is filled from info.RefuseReason, not from
           // info.InvalidReasonList; the other per-style builders do the same.
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.Pause, info.Paused);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.Wildcards, info.Wildcards);
           // A null State is saved as Editing.
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.State, info.State ?? EIdeaStatus.Editing);

           // Label is stored as given, without the normalisation used in IdeaCommomSave.
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.Label, info.Label);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.Industry, info.Industry);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.LogoId, info.LogoId);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.Title, info.Content.Title);
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.Source, info.Content.Source);
           // Only the first image is used, taken straight from Pic1Img with no b1_img fallback.
           ideaparam.Add(HuiChuan.IdeaBigPicEditor.Pic1Img, info.Content.Pic1Img);
           return ideaparam;
       }

       /// <summary>
       /// 小图保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaSmallPicParameter(IdeaInfo info)
       {
           // Same fields and sources as the big-picture builder, keyed to IdeaSmallPicEditor
           // columns instead. A change to one of these builders is likely needed in the others.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.IdeaId, info.IdeaId);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.Style, info.Style);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.ShowMode, info.ShowMode);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           // RefuseReason feeds the InvalidReasonList column here as well.
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.Pause, info.Paused);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.Wildcards, info.Wildcards);
           // A null State is saved as Editing.
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.Label, info.Label);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.Industry, info.Industry);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.LogoId, info.LogoId);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.Title, info.Content.Title);
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.Source, info.Content.Source);
           // One image only, from Pic1Img.
           ideaparam.Add(HuiChuan.IdeaSmallPicEditor.Pic1Img, info.Content.Pic1Img);
           return ideaparam;
       }


       /// <summary>
       /// 贴片保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaVerPicParameter(IdeaInfo info)
       {
           // Same field set as the big and small picture builders, for IdeaVerPicEditor.
           // info.Content must already be non-null.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.IdeaId, info.IdeaId);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.Style, info.Style);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.ShowMode, info.ShowMode);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           // InvalidReasonList again receives RefuseReason.
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.Pause, info.Paused);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.Wildcards, info.Wildcards);
           // A null State is saved as Editing.
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(HuiChuan.IdeaVerPicEditor.Label, info.Label);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.Industry, info.Industry);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.LogoId, info.LogoId);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.Title, info.Content.Title);
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.Source, info.Content.Source);
           // One image only, from Pic1Img.
           ideaparam.Add(HuiChuan.IdeaVerPicEditor.Pic1Img, info.Content.Pic1Img);
           return ideaparam;
       }

       /// <summary>
       /// 三图保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaThreePicParameter(IdeaInfo info)
       {
           // The only picture builder that writes three images. Otherwise it follows the same
           // field layout, for IdeaThreePicEditor.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.IdeaId, info.IdeaId);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Style, info.Style);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.ShowMode, info.ShowMode);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           // InvalidReasonList receives RefuseReason.
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Pause, info.Paused);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Wildcards, info.Wildcards);
           // A null State is saved as Editing.
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Label, info.Label);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Industry, info.Industry);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.LogoId, info.LogoId);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Title, info.Content.Title);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Source, info.Content.Source);
           // Each of the three image columns takes its matching content field; a null field is
           // passed as null, with no fallback.
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Pic1Img, info.Content.Pic1Img);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Pic2Img, info.Content.Pic2Img);
           ideaparam.Add(HuiChuan.IdeaThreePicEditor.Pic3Img, info.Content.Pic3Img);
           return ideaparam;
       }

       /// <summary>
       /// 视频保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaVerVideoParameter(IdeaInfo info)
       {
           // Video builder for IdeaVerVideoEditor. It adds VideoId and SubTitle to the picture
           // fields. info.Content must be non-null.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.IdeaId, info.IdeaId);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Style, info.Style);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.ShowMode, info.ShowMode);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           // InvalidReasonList receives RefuseReason.
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Pause, info.Paused);
           // VideoId is copied from the info as it stands; nothing here checks that it is set.
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.VideoId, info.VideoId);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Wildcards, info.Wildcards);
           // A null State is saved as Editing.
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Label, info.Label);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Industry, info.Industry);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.LogoId, info.LogoId);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Title, info.Content.Title);
           // SubTitle is taken from Content.HalfTitle, as IdeaCommomSave does for Idea.SubTitle.
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.SubTitle, info.Content.HalfTitle);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Source, info.Content.Source);
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Pic1Img, info.Content.Pic1Img);
           // Pic2Img is filled from Content.Pic1Img, so both image columns get the same picture.
           // Content.Pic2Img is not read.
           ideaparam.Add(HuiChuan.IdeaVerVideoEditor.Pic2Img, info.Content.Pic1Img);
           return ideaparam;
       }

       /// <summary>
       /// 顶展贴片保存参数
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       private Parameters SaveIdeaTopViewVerVideoParameter(IdeaInfo info)
       {
           // Video builder for IdeaTopViewVerVideoEditor. It has the same fields as
           // SaveIdeaVerVideoParameter, but its images come from b1_img. info.Content must be
           // non-null.
           ParameterArray ideaparam = new ParameterArray();
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.IdeaId, info.IdeaId);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.Style, info.Style);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.ShowMode, info.ShowMode);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.ClickMonitorUrl, info.ClickMonitorUrl);
           // InvalidReasonList receives RefuseReason.
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.InvalidReasonList, info.RefuseReason);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.Pause, info.Paused);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.VideoId, info.VideoId);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.Wildcards, info.Wildcards);
           // A null State is saved as Editing.
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.State, info.State ?? EIdeaStatus.Editing);

           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.Label, info.Label);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.Industry, info.Industry);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.LogoId, info.LogoId);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.Title, info.Content.Title);
           // SubTitle comes from Content.HalfTitle.
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.SubTitle, info.Content.HalfTitle);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.Source, info.Content.Source);
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.B1_img, info.Content.b1_img);
           // Both B1_img and Pic2Img are set from Content.b1_img. Pic1Img and Pic2Img on the
           // content are not read, so a null b1_img leaves both columns null.
           ideaparam.Add(HuiChuan.IdeaTopViewVerVideoEditor.Pic2Img, info.Content.b1_img);
           return ideaparam;
       }
       #endregion
   }
}
