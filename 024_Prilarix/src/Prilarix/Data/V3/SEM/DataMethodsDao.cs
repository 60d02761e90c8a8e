/*
 * Copies ad ideas into editor tables and clears them again, and inserts, updates and deletes
 * keywords across several tables, all through a query builder. Each public method runs its
 * commands against the database picked by GetDbIndex(auth) and returns an int built from those
 * results. Idea copying uses insert-select: IdeaList joined to Idea feeds IdeaEditor. On Velsalix,
 * six more tables, each joined on its Id, feed matching editor tables. Keyword writes share
 * BuildKeywordParameters, which splits one KeywordInfo into a KeywordList row and a Keyword row,
 * and add a KeywordUrlList row from BuildKeywordUrlParameters while QuaveNor.Config.IsDeWeight is
 * on. BuildIdeaParameters builds a set holding the idea id and one combined title text, and the
 * text's source depends on the platform argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.SEM
{
//{C8C83E7C-6B82-44E8-8D80-A4715B67BC47}
	public partial  class DataMethods
	{
		#region event

		/// <summary>
		/// 添加删除主题编辑项操作
		/// </summary>
		/// <!--Event_GUID:{74F9177D-F49C-4F61-AF7E-73BA13BCFFED}-->
		/// <!--Event_MUID:{0FE31365-A674-477B-9829-9DC319CE34F9}-->
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Prilarix.Data.V3.Parameters BuildIdeaParameters(Prilarix.Common.EPlatform o,QuaveNor.Model.IdeaInfo r)
		{
      
			// Starts the set with the idea id, so every non-null result holds exactly two entries,
			// IdeaId and TitleDesc. On the null returns below, this partly filled array is simply
			// dropped.
			ParameterArray parameters = new ParameterArray();
			parameters.Add(Prilarix.Data.V3.Sem.IdeaDescList.IdeaId, r.IdeaId);
            // The EPlatform argument, not the auth, picks the branch. Velsalix ideas take their
            // text from the JSON in IdeaContent, and all other platforms take it from the Title
            // and Description fields on the model.
            if (o == Common.EPlatform.Velsalix)
            {
                // Only template 0 has a known JSON shape here. Any other template id returns null
                // instead of a parameter set, so callers must expect null for Velsalix ideas.
                if (r.IdeaTemplateId == 0)
                {
                    // IdeaContent is parsed into DefaultCreative through MyJson. Only the title,
                    // desc_text and desc1_text members of the result are read below.
                    var tmp = Prilarix.Common.MyJson.Deserialize<QuaveNor.Ali.SEM.TemplateCreative.DefaultCreative>(r.IdeaContent);
                    // A null parse result leads to a null return, the same outcome as an
                    // unsupported template id, so a caller can't tell the two cases apart from the
                    // result alone.
                    if (tmp == null)
                    {
                        return null;
                    }
                    // Velsalix stores template-0 text as JSON. Title, desc_text and desc1_text are
                    // joined with no separator, and a null or empty part counts as "". For
                    // example, title "Sale" with desc_text "Today" and no desc1_text gives
                    // "SaleToday" before StripPlatformNoise runs.
                    parameters.Add(Prilarix.Data.V3.Sem.IdeaDescList.TitleDesc, StripPlatformNoise(o,(string.IsNullOrEmpty(tmp.title) ? "" : tmp.title) + (string.IsNullOrEmpty(tmp.desc_text) ? "" : tmp.desc_text) + (string.IsNullOrEmpty(tmp.desc1_text) ? "" : tmp.desc1_text)));
                }
                else
                {
					return null;
				}
            }
            else
            {
                // Non-Velsalix ideas join Title, Description1 and Description2 in that order with
                // no separator, and each null or empty part counts as empty. For example, Title
                // "Shoes", Description1 null and Description2 "Free ship" give "ShoesFree ship",
                // which is then handed with the platform to StripPlatformNoise.
                parameters.Add(Prilarix.Data.V3.Sem.IdeaDescList.TitleDesc, StripPlatformNoise(o,(string.IsNullOrEmpty(r.Title)? "": r.Title) + (string.IsNullOrEmpty(r.Description1) ? "" : r.Description1) + (string.IsNullOrEmpty(r.Description2) ? "" : r.Description2)));

            }
           
            return parameters;
		}


		/// <summary>
		/// 插入主题编辑项——查询插入操作
		/// </summary>
		/// <!--Event_GUID:{B6DF09CF-5285-49B7-8BFA-C953670BE344}-->
		/// <!--Event_MUID:{B6DF09CF-5285-49B7-8BFA-C953670BE344}-->
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int InsertSelectIdeaEditEvent(QuaveNor.Auth auth,params long[] datas)
		{
			//主题
			Prilarix.Data.V3.Command cmd= Prilarix.Data.V3.Sem.IdeaList.Select(new Prilarix.Data.V3.SqlColumn[]{

				Prilarix.Data.V3.Sem.IdeaList.IdeaId,

				Prilarix.Data.V3.Sem.IdeaList.Title,

                Prilarix.Data.V3.Sem.IdeaList.Description1,

                Prilarix.Data.V3.Sem.IdeaList.Description2,

                Prilarix.Data.V3.Sem.Idea.Repeat,

                Prilarix.Data.V3.Sem.Idea.PcDestinationUrl,

                Prilarix.Data.V3.Sem.Idea.PcDisplayUrl,

                Prilarix.Data.V3.Sem.Idea.MobileDestinationUrl,

                Prilarix.Data.V3.Sem.Idea.MobileDisplayUrl,

                Prilarix.Data.V3.Sem.Idea.Pause,

                Prilarix.Data.V3.Sem.Idea.Status,

                Prilarix.Data.V3.Sem.Idea.DevicePreference,

                Prilarix.Data.V3.Sem.Idea.Tabs,

                Prilarix.Data.V3.Sem.Idea.MiniProgramUrl,

                Prilarix.Data.V3.Sem.Idea.UpdateTime,

                Prilarix.Data.V3.Sem.Idea.MobileStatus,

                Prilarix.Data.V3.Sem.Idea.Description1Cut,

                Prilarix.Data.V3.Sem.Idea.DeeplinkUrl,

                Prilarix.Data.V3.Sem.Idea.Opt,

                Prilarix.Data.V3.Sem.Idea.PicImg,

                Prilarix.Data.V3.Sem.Idea.IdeaTemplateId,

                Prilarix.Data.V3.Sem.Idea.ImageLibRelations,

                Prilarix.Data.V3.Sem.Idea.AppLibRelations,

                Prilarix.Data.V3.Sem.Idea.PhoneLibRelation,

                Prilarix.Data.V3.Sem.Idea.NegativeReason,

                Prilarix.Data.V3.Column.ToValue(0),


			});

            //内连接
            cmd.InnerJoin(Prilarix.Data.V3.Sem.IdeaList, Prilarix.Data.V3.Sem.Idea, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.Idea.IdeaId));
           

			//条件:建议使用WhereBuilder直接构建复杂关系
			if(datas.Length>0)
			{
				// The == overload between a column and an array of Value objects builds the id
				// filter. With no ids passed, WhereBuilder is never assigned, so the copy is not
				// limited to chosen ideas.
				cmd.WhereBuilder=Prilarix.Data.V3.Sem.IdeaList.IdeaId==datas.Select(o=>new Prilarix.Data.V3.Value(o)).ToArray();
			}

			// Targets pair with the select list by position, so both lists must keep the same
			// order and the same 26 entries. The trailing constant 0 in the select is what lands
			// in IdeaEditor.Tag. Title and both descriptions come from IdeaList and the rest from
			// Idea, and the inner join above leaves out ideas with no Idea row.
			int relt = Prilarix.Data.V3.Sem.IdeaEditor.InsertSelect(new Prilarix.Data.V3.SqlColumn[]{
                Prilarix.Data.V3.Sem.IdeaEditor.IdeaId,
                Prilarix.Data.V3.Sem.IdeaEditor.Title,
                Prilarix.Data.V3.Sem.IdeaEditor.Description1,
                Prilarix.Data.V3.Sem.IdeaEditor.Description2,
                Prilarix.Data.V3.Sem.IdeaEditor.Repeat,
                Prilarix.Data.V3.Sem.IdeaEditor.PcDestinationUrl,
                Prilarix.Data.V3.Sem.IdeaEditor.PcDisplayUrl,
                Prilarix.Data.V3.Sem.IdeaEditor.MobileDestinationUrl,
                Prilarix.Data.V3.Sem.IdeaEditor.MobileDisplayUrl,
                Prilarix.Data.V3.Sem.IdeaEditor.Pause,
                Prilarix.Data.V3.Sem.IdeaEditor.Status,
                Prilarix.Data.V3.Sem.IdeaEditor.DevicePreference,
                Prilarix.Data.V3.Sem.IdeaEditor.Tabs,
                Prilarix.Data.V3.Sem.IdeaEditor.MiniProgramUrl,
                Prilarix.Data.V3.Sem.IdeaEditor.UpdateTime,
                Prilarix.Data.V3.Sem.IdeaEditor.MobileStatus,
                Prilarix.Data.V3.Sem.IdeaEditor.Description1Cut,
                Prilarix.Data.V3.Sem.IdeaEditor.DeeplinkUrl,
                Prilarix.Data.V3.Sem.IdeaEditor.Opt,
                Prilarix.Data.V3.Sem.IdeaEditor.PicImg,
                Prilarix.Data.V3.Sem.IdeaEditor.IdeaTemplateId,
                Prilarix.Data.V3.Sem.IdeaEditor.ImageLibRelations,
                Prilarix.Data.V3.Sem.IdeaEditor.AppLibRelations,
                Prilarix.Data.V3.Sem.IdeaEditor.PhoneLibRelation,
                Prilarix.Data.V3.Sem.IdeaEditor.NegativeReason,
                Prilarix.Data.V3.Sem.IdeaEditor.Tag,
			},cmd).ExecuteNonQuery(GetDbIndex(auth));

            // The extras are copied only for Velsalix. Each block below repeats the same pattern:
            // select from IdeaList inner-joined to one extra table, then insert into its editor
            // table.
            if ((Common.EPlatform)auth.Plat == Common.EPlatform.Velsalix)
            {

                //Cmd_无线应用链接
                cmd = Prilarix.Data.V3.Sem.IdeaList.Select(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.IdeaList.IdeaId,
                    Prilarix.Data.V3.Sem.Android.Pause,
                    Prilarix.Data.V3.Sem.Android.Status,
                    Prilarix.Data.V3.Sem.Android.UpdateTime,
                    Prilarix.Data.V3.Sem.Android.ImageLibRelations,
                    Prilarix.Data.V3.Sem.Android.AppLibRelations,
                    Prilarix.Data.V3.Sem.Android.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.Android.NegativeReason,
                    Prilarix.Data.V3.Column.ToValue(0),
                    Prilarix.Data.V3.Sem.Android.Appname,
                    Prilarix.Data.V3.Sem.Android.PicImg,
                    Prilarix.Data.V3.Sem.Android.AndroiddownloadUrl,
                    Prilarix.Data.V3.Sem.Android.AndroiddetailUrl,
                    Prilarix.Data.V3.Sem.Android.PackageName,
                    Prilarix.Data.V3.Sem.Android.PackageVersion
                });

                // The extra tables key their rows by Id, which is matched against IdeaList.IdeaId.
                // Because this is an inner join, ideas without an Android row are not copied and
                // add nothing to relt.
                cmd.InnerJoin(Prilarix.Data.V3.Sem.IdeaList, Prilarix.Data.V3.Sem.Android, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.Android.Id));
                // cmd now holds a new command, so the id filter has to be set again here. Dropping
                // this block would copy every joined Android row, whatever ids were passed.
                if (datas.Length > 0)
                {
                    cmd.WhereBuilder = Prilarix.Data.V3.Sem.IdeaList.IdeaId == datas.Select(o => new Prilarix.Data.V3.Value(o)).ToArray();
                }

                // Fifteen targets take the fifteen selected values in order. IdeaList.IdeaId fills
                // AndroidEditor.Id and the constant 0 in ninth place fills Tag, so a column added
                // to one list needs its partner at the same index in the other.
                relt += Prilarix.Data.V3.Sem.AndroidEditor.InsertSelect(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.AndroidEditor.Id,
                    Prilarix.Data.V3.Sem.AndroidEditor.Pause,
                    Prilarix.Data.V3.Sem.AndroidEditor.Status,
                    Prilarix.Data.V3.Sem.AndroidEditor.UpdateTime,
                    Prilarix.Data.V3.Sem.AndroidEditor.ImageLibRelations,
                    Prilarix.Data.V3.Sem.AndroidEditor.AppLibRelations,
                    Prilarix.Data.V3.Sem.AndroidEditor.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.AndroidEditor.NegativeReason,
                    Prilarix.Data.V3.Sem.AndroidEditor.Tag,
                    Prilarix.Data.V3.Sem.AndroidEditor.Appname,
                    Prilarix.Data.V3.Sem.AndroidEditor.PicImg,
                    Prilarix.Data.V3.Sem.AndroidEditor.AndroiddownloadUrl,
                    Prilarix.Data.V3.Sem.AndroidEditor.AndroiddetailUrl,
                    Prilarix.Data.V3.Sem.AndroidEditor.PackageName,
                    Prilarix.Data.V3.Sem.AndroidEditor.PackageVersion
                }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // The iOS select follows the Android one but ends after IosdownloadUrl, giving
                // twelve values with the constant 0 again in ninth place.
                cmd = Prilarix.Data.V3.Sem.IdeaList.Select(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.IdeaList.IdeaId,
                    Prilarix.Data.V3.Sem.Ios.Pause,
                    Prilarix.Data.V3.Sem.Ios.Status,
                    Prilarix.Data.V3.Sem.Ios.UpdateTime,
                    Prilarix.Data.V3.Sem.Ios.ImageLibRelations,
                    Prilarix.Data.V3.Sem.Ios.AppLibRelations,
                    Prilarix.Data.V3.Sem.Ios.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.Ios.NegativeReason,
                    Prilarix.Data.V3.Column.ToValue(0),
                    Prilarix.Data.V3.Sem.Ios.Appname,
                    Prilarix.Data.V3.Sem.Ios.PicImg,
                    Prilarix.Data.V3.Sem.Ios.IosdownloadUrl
                });

                // Same Id-to-IdeaId inner join as the Android block, so only ideas that have an
                // Ios row are copied.
                cmd.InnerJoin(Prilarix.Data.V3.Sem.IdeaList, Prilarix.Data.V3.Sem.Ios, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.Ios.Id));
                // Re-applies the id filter to this new command. Without it, the iOS copy would
                // ignore the ids passed.
                if (datas.Length > 0)
                {
                    cmd.WhereBuilder = Prilarix.Data.V3.Sem.IdeaList.IdeaId == datas.Select(o => new Prilarix.Data.V3.Value(o)).ToArray();
                }

                // Twelve targets matching the twelve selected values by position. Tag receives the
                // constant 0, and IosdownloadUrl is last on both sides.
                relt += Prilarix.Data.V3.Sem.IosEditor.InsertSelect(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.IosEditor.Id,
                    Prilarix.Data.V3.Sem.IosEditor.Pause,
                    Prilarix.Data.V3.Sem.IosEditor.Status,
                    Prilarix.Data.V3.Sem.IosEditor.UpdateTime,
                    Prilarix.Data.V3.Sem.IosEditor.ImageLibRelations,
                    Prilarix.Data.V3.Sem.IosEditor.AppLibRelations,
                    Prilarix.Data.V3.Sem.IosEditor.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.IosEditor.NegativeReason,
                    Prilarix.Data.V3.Sem.IosEditor.Tag,
                    Prilarix.Data.V3.Sem.IosEditor.Appname,
                    Prilarix.Data.V3.Sem.IosEditor.PicImg,
                    Prilarix.Data.V3.Sem.IosEditor.IosdownloadUrl,
                }, cmd).ExecuteNonQuery(GetDbIndex(auth));
                #region Cmd_无线电话拨打

                // Phone rows carry one field past the nine shared ones, TelPhone, for ten values
                // in all.
                cmd = Prilarix.Data.V3.Sem.IdeaList.Select(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.IdeaList.IdeaId,
                    Prilarix.Data.V3.Sem.Phone.Pause,
                    Prilarix.Data.V3.Sem.Phone.Status,
                    Prilarix.Data.V3.Sem.Phone.UpdateTime,
                    Prilarix.Data.V3.Sem.Phone.ImageLibRelations,
                    Prilarix.Data.V3.Sem.Phone.AppLibRelations,
                    Prilarix.Data.V3.Sem.Phone.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.Phone.NegativeReason,
                    Prilarix.Data.V3.Column.ToValue(0),
                    Prilarix.Data.V3.Sem.Phone.TelPhone
                });

                // Inner join on Phone.Id, so ideas without a phone row are skipped for this table.
                cmd.InnerJoin(Prilarix.Data.V3.Sem.IdeaList, Prilarix.Data.V3.Sem.Phone, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.Phone.Id));
                if (datas.Length > 0)
                {
                    cmd.WhereBuilder = Prilarix.Data.V3.Sem.IdeaList.IdeaId == datas.Select(o => new Prilarix.Data.V3.Value(o)).ToArray();
                }

                // Ten targets. As in the other blocks, IdeaList.IdeaId becomes PhoneEditor.Id and
                // the constant 0 becomes Tag.
                relt += Prilarix.Data.V3.Sem.PhoneEditor.InsertSelect(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.PhoneEditor.Id,
                    Prilarix.Data.V3.Sem.PhoneEditor.Pause,
                    Prilarix.Data.V3.Sem.PhoneEditor.Status,
                    Prilarix.Data.V3.Sem.PhoneEditor.UpdateTime,
                    Prilarix.Data.V3.Sem.PhoneEditor.ImageLibRelations,
                    Prilarix.Data.V3.Sem.PhoneEditor.AppLibRelations,
                    Prilarix.Data.V3.Sem.PhoneEditor.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.PhoneEditor.NegativeReason,
                    Prilarix.Data.V3.Sem.PhoneEditor.Tag,
                    Prilarix.Data.V3.Sem.PhoneEditor.TelPhone
                }, cmd).ExecuteNonQuery(GetDbIndex(auth));
                #endregion
                #region Cmd_子链
                // Sublink selects the nine shared values plus four text and URL pairs, seventeen
                // in all, with text before URL for each of slots 1 to 4.
                cmd = Prilarix.Data.V3.Sem.IdeaList.Select(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.IdeaList.IdeaId,
                    Prilarix.Data.V3.Sem.Sublink.Pause,
                    Prilarix.Data.V3.Sem.Sublink.Status,
                    Prilarix.Data.V3.Sem.Sublink.UpdateTime,
                    Prilarix.Data.V3.Sem.Sublink.ImageLibRelations,
                    Prilarix.Data.V3.Sem.Sublink.AppLibRelations,
                    Prilarix.Data.V3.Sem.Sublink.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.Sublink.NegativeReason,
                    Prilarix.Data.V3.Column.ToValue(0),
                    Prilarix.Data.V3.Sem.Sublink.SubpathText1,
                    Prilarix.Data.V3.Sem.Sublink.SubpathUrl1,
                    Prilarix.Data.V3.Sem.Sublink.SubpathText2,
                    Prilarix.Data.V3.Sem.Sublink.SubpathUrl2,
                    Prilarix.Data.V3.Sem.Sublink.SubpathText3,
                    Prilarix.Data.V3.Sem.Sublink.SubpathUrl3,
                    Prilarix.Data.V3.Sem.Sublink.SubpathText4,
                    Prilarix.Data.V3.Sem.Sublink.SubpathUrl4
                });

                // Inner join on Sublink.Id. Ideas with no sublink row add nothing here.
                cmd.InnerJoin(Prilarix.Data.V3.Sem.IdeaList, Prilarix.Data.V3.Sem.Sublink, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.Sublink.Id));
                if (datas.Length > 0)
                {
                    cmd.WhereBuilder = Prilarix.Data.V3.Sem.IdeaList.IdeaId == datas.Select(o => new Prilarix.Data.V3.Value(o)).ToArray();
                }

                // The seventeen targets keep the same text-then-URL order, so SubpathText1 through
                // SubpathUrl4 land in their matching columns.
                relt += Prilarix.Data.V3.Sem.SublinkEditor.InsertSelect(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.SublinkEditor.Id,
                    Prilarix.Data.V3.Sem.SublinkEditor.Pause,
                    Prilarix.Data.V3.Sem.SublinkEditor.Status,
                    Prilarix.Data.V3.Sem.SublinkEditor.UpdateTime,
                    Prilarix.Data.V3.Sem.SublinkEditor.ImageLibRelations,
                    Prilarix.Data.V3.Sem.SublinkEditor.AppLibRelations,
                    Prilarix.Data.V3.Sem.SublinkEditor.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.SublinkEditor.NegativeReason,
                    Prilarix.Data.V3.Sem.SublinkEditor.Tag,
                    Prilarix.Data.V3.Sem.SublinkEditor.SubpathText1,
                    Prilarix.Data.V3.Sem.SublinkEditor.SubpathUrl1,
                    Prilarix.Data.V3.Sem.SublinkEditor.SubpathText2,
                    Prilarix.Data.V3.Sem.SublinkEditor.SubpathUrl2,
                    Prilarix.Data.V3.Sem.SublinkEditor.SubpathText3,
                    Prilarix.Data.V3.Sem.SublinkEditor.SubpathUrl3,
                    Prilarix.Data.V3.Sem.SublinkEditor.SubpathText4,
                    Prilarix.Data.V3.Sem.SublinkEditor.SubpathUrl4
                }, cmd).ExecuteNonQuery(GetDbIndex(auth));
                #endregion

                #region Cmd_高亮
                // Highlight adds LogoImg after the nine shared values, for ten in all.
                cmd = Prilarix.Data.V3.Sem.IdeaList.Select(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.IdeaList.IdeaId,
                    Prilarix.Data.V3.Sem.Highlight.Pause,
                    Prilarix.Data.V3.Sem.Highlight.Status,
                    Prilarix.Data.V3.Sem.Highlight.UpdateTime,
                    Prilarix.Data.V3.Sem.Highlight.ImageLibRelations,
                    Prilarix.Data.V3.Sem.Highlight.AppLibRelations,
                    Prilarix.Data.V3.Sem.Highlight.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.Highlight.NegativeReason,
                    Prilarix.Data.V3.Column.ToValue(0),
                    Prilarix.Data.V3.Sem.Highlight.LogoImg
                });

                // Inner join on Highlight.Id, with the id filter applied just below as in every
                // block.
                cmd.InnerJoin(Prilarix.Data.V3.Sem.IdeaList, Prilarix.Data.V3.Sem.Highlight, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.Highlight.Id));
                if (datas.Length > 0)
                {
                    cmd.WhereBuilder = Prilarix.Data.V3.Sem.IdeaList.IdeaId == datas.Select(o => new Prilarix.Data.V3.Value(o)).ToArray();
                }

                // Ten targets, with Tag ninth and LogoImg last on both sides.
                relt += Prilarix.Data.V3.Sem.HighlightEditor.InsertSelect(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.HighlightEditor.Id,
                    Prilarix.Data.V3.Sem.HighlightEditor.Pause,
                    Prilarix.Data.V3.Sem.HighlightEditor.Status,
                    Prilarix.Data.V3.Sem.HighlightEditor.UpdateTime,
                    Prilarix.Data.V3.Sem.HighlightEditor.ImageLibRelations,
                    Prilarix.Data.V3.Sem.HighlightEditor.AppLibRelations,
                    Prilarix.Data.V3.Sem.HighlightEditor.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.HighlightEditor.NegativeReason,
                    Prilarix.Data.V3.Sem.HighlightEditor.Tag,
                    Prilarix.Data.V3.Sem.HighlightEditor.LogoImg
                }, cmd).ExecuteNonQuery(GetDbIndex(auth));
                #endregion

                #region Cmd_高级Css
                // SeniorCss adds seven fields after the nine shared values, Title through
                // TargetUrl, for sixteen values plus the constant.
                cmd = Prilarix.Data.V3.Sem.IdeaList.Select(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.IdeaList.IdeaId,
                    Prilarix.Data.V3.Sem.SeniorCss.Pause,
                    Prilarix.Data.V3.Sem.SeniorCss.Status,
                    Prilarix.Data.V3.Sem.SeniorCss.UpdateTime,
                    Prilarix.Data.V3.Sem.SeniorCss.ImageLibRelations,
                    Prilarix.Data.V3.Sem.SeniorCss.AppLibRelations,
                    Prilarix.Data.V3.Sem.SeniorCss.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.SeniorCss.NegativeReason,
                    Prilarix.Data.V3.Column.ToValue(0),
                    Prilarix.Data.V3.Sem.SeniorCss.Title,
                    Prilarix.Data.V3.Sem.SeniorCss.PicImg,
                    Prilarix.Data.V3.Sem.SeniorCss.Desc1Text,
                    Prilarix.Data.V3.Sem.SeniorCss.Desc2Text,
                    Prilarix.Data.V3.Sem.SeniorCss.Desc3Text,
                    Prilarix.Data.V3.Sem.SeniorCss.ShowUrl,
                    Prilarix.Data.V3.Sem.SeniorCss.TargetUrl
                });

                // Inner join on SeniorCss.Id, the last of the six extra tables copied.
                cmd.InnerJoin(Prilarix.Data.V3.Sem.IdeaList, Prilarix.Data.V3.Sem.SeniorCss, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaList.IdeaId, Prilarix.Data.V3.Sem.SeniorCss.Id));
                if (datas.Length > 0)
                {
                    cmd.WhereBuilder = Prilarix.Data.V3.Sem.IdeaList.IdeaId == datas.Select(o => new Prilarix.Data.V3.Value(o)).ToArray();
                }

                // The final insert in the chain. By this point relt holds the IdeaEditor count
                // plus the six extra inserts. For example, counts of 3, 1, 0, 2, 0, 0 and 1 give
                // 7.
                relt += Prilarix.Data.V3.Sem.SeniorCssEditor.InsertSelect(new Prilarix.Data.V3.SqlColumn[]{
                    Prilarix.Data.V3.Sem.SeniorCssEditor.Id,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.Pause,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.Status,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.UpdateTime,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.ImageLibRelations,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.AppLibRelations,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.PhoneLibRelation,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.NegativeReason,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.Tag,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.Title,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.PicImg,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.Desc1Text,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.Desc2Text,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.Desc3Text,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.ShowUrl,
                    Prilarix.Data.V3.Sem.SeniorCssEditor.TargetUrl
                }, cmd).ExecuteNonQuery(GetDbIndex(auth));
                #endregion
            }
            // This is the sum of the rows reported by every insert that ran. On non-Velsalix
            // platforms it is the IdeaEditor count alone.
            return relt;
		}


		/// <summary>
		/// 删除主题编辑项
		/// </summary>
		/// <!--Event_GUID:{E279FE49-642F-46FC-B7B6-DDC175F4F9ED}-->
		/// <!--Event_MUID:{6C14E5B1-2584-43ED-A3A0-A4829841091B}-->
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int DeleteIdeaEditEvent(QuaveNor.Auth auth,params long[] datas)
		{
            // Stays null when no ids are given, and that null is exactly what each Delete call
            // below receives.
            Prilarix.Data.V3.WhereBuilder wb = null;
            // For Velsalix, four editor tables are cleared in turn and their affected row counts are
            // added together.
            if ((Common.EPlatform)auth.Plat == Common.EPlatform.Velsalix)
            {
                int relt = 0;
                // The id check sits inside the Velsalix branch, so each table can get its own
                // filter built on its own key column.
                if (datas.Length > 0)
                {
                    // IdeaEditor is filtered by IdeaId. The editor tables below are filtered by
                    // Id, the column the insert-select filled from IdeaList.IdeaId.
                    wb = Prilarix.Data.V3.Sem.IdeaEditor.IdeaId == datas;
                    relt += Prilarix.Data.V3.Sem.IdeaEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));

                    // wb is rebuilt for each table because the filter names a column of that
                    // table.
                    wb = Prilarix.Data.V3.Sem.SublinkEditor.Id == datas;
                    relt += Prilarix.Data.V3.Sem.SublinkEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));

                    wb = Prilarix.Data.V3.Sem.HighlightEditor.Id == datas;
                    relt += Prilarix.Data.V3.Sem.HighlightEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));

                    wb = Prilarix.Data.V3.Sem.SeniorCssEditor.Id == datas;
                    relt += Prilarix.Data.V3.Sem.SeniorCssEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                }
                else
                {
                    // With no ids, wb is still null here, and the same null goes to all four
                    // Delete calls.
                    relt += Prilarix.Data.V3.Sem.IdeaEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    relt += Prilarix.Data.V3.Sem.SublinkEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    relt += Prilarix.Data.V3.Sem.HighlightEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                    relt += Prilarix.Data.V3.Sem.SeniorCssEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
                }
                // Returns the four-table total. For example, 2 IdeaEditor rows, 1 SublinkEditor
                // row and none elsewhere give 3.
                return relt;
            }

            // On non-Velsalix platforms only IdeaEditor is touched.
            if (datas.Length > 0)
            {
                // Same array-equality filter on IdeaId as in the Velsalix branch.
                wb =Prilarix.Data.V3.Sem.IdeaEditor.IdeaId==datas;
            }
            // Returns the row count from this single IdeaEditor delete.
            return Prilarix.Data.V3.Sem.IdeaEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
		}


		/// <summary>
		/// 关键词列表
		/// </summary>
		/// <!--Event_GUID:{58B30E0B-7916-44FE-8EDC-93867D7BD325}-->
		/// <!--Event_MUID:{0B015E16-0691-4FC9-B7B7-80BC0E32C569}-->
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int ListEvent(QuaveNor.Auth auth,params QuaveNor.Model.KeywordInfo[] datas)
		{
            // Three lists run in parallel: keyParas for the Keyword table, paras for KeywordList
            // and urlParas for KeywordUrlList. Each KeywordInfo adds one entry to the first two.
            List<Prilarix.Data.V3.Parameters> keyParas = new List<Data.V3.Parameters>();
			List<Prilarix.Data.V3.Parameters> paras = new List<Prilarix.Data.V3.Parameters>();
            List<Prilarix.Data.V3.Parameters> urlParas = new List<Data.V3.Parameters>();
            foreach (var tmp in datas)
			{
                ParameterArray tArray;
                // BuildKeywordParameters returns the Keyword set and hands back the KeywordList
                // set through tArray, so both lists keep the order of datas.
                keyParas.Add(BuildKeywordParameters(tmp,out tArray));
                paras.Add(tArray);
                // URL rows are built only while IsDeWeight is on. Otherwise urlParas stays empty
                // and the URL insert below is skipped.
                if (QuaveNor.Config.IsDeWeight)
                    urlParas.Add(BuildKeywordUrlParameters(tmp));
			}
			

			// KeywordList is written first and must report more than zero rows before anything
			// else runs. A zero result skips both later inserts.
			if(Prilarix.Data.V3.Sem.KeywordList.Insert(paras.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                // The Count check short-circuits, so with no URL rows the Keyword insert runs at
                // once. With URL rows, their insert must also report more than zero. The method
                // then returns the Keyword insert's count, for example 5 for five keywords that
                // each add a row.
                if(urlParas.Count <= 0 || Prilarix.Data.V3.Sem.KeywordUrlList.Insert(urlParas.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
				return Prilarix.Data.V3.Sem.Keyword.Insert(keyParas.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
			}
			// -1 means KeywordList or KeywordUrlList reported no rows. Nothing here removes rows
			// that an earlier insert in the chain already wrote.
			return -1;
		}



		/// <summary>
		/// 编辑关键词
		/// </summary>
		/// <!--Event_GUID:{3EC5360C-B675-45C5-9FC9-E1709661B04D}-->
		/// <!--Event_MUID:{24E671BC-B008-47A8-BE9B-4E588E2A6D69}-->
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int EditEvent(QuaveNor.Auth auth,params QuaveNor.Model.KeywordInfo[] datas)
		{
			// Collects every update so they all run through one Operation.ExecuteNonQuery call
			// rather than one call per command.
			List<Prilarix.Data.V3.Command> cmds=new List<Prilarix.Data.V3.Command>();
			foreach(var tmp in datas)
			{
                ParameterArray sArray;
                // The Keyword update uses the returned set and the KeywordList update uses the out
                // set, both filtered on the same KeywordId. The Keyword set includes UpdateTime
                // set to DateTime.Now, so each edit restamps it.
                cmds.Add(Sem.Keyword.UpdateIgnoreNull(BuildKeywordParameters(tmp,out sArray), Prilarix.Data.V3.Sem.Keyword.KeywordId == tmp.KeywordId));
                cmds.Add(Sem.KeywordList.UpdateIgnoreNull(sArray, Prilarix.Data.V3.Sem.KeywordList.KeywordId == tmp.KeywordId));
                // With IsDeWeight on, each keyword adds a third command. Two keywords then give
                // six commands instead of four.
                if (QuaveNor.Config.IsDeWeight)
                    cmds.Add(Prilarix.Data.V3.Sem.KeywordUrlList.UpdateIgnoreNull(BuildKeywordUrlParameters(tmp), Prilarix.Data.V3.Sem.KeywordUrlList.KeywordId == tmp.KeywordId));
			}
			// Every command goes to the database picked by GetDbIndex(auth), and the method
			// returns whatever int Operation.ExecuteNonQuery reports for the batch.
			return Operation.ExecuteNonQuery(GetDbIndex(auth),cmds.ToArray());
            
		}


		/// <summary>
		/// 删除关键词
		/// </summary>
		/// <!--Event_GUID:{2801D310-6267-41A5-BC51-5113695859A0}-->
		/// <!--Event_MUID:{0EFC080B-08BC-4932-8408-006BFFA166A7}-->
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int DeleteKeywordEvent(QuaveNor.Auth auth,params long[] datas)
		{
			// Null unless ids are given, and passed to Delete as it stands.
			Prilarix.Data.V3.WhereBuilder wb=null;
			if(datas.Length>0)
			{
				// With ids, the filter matches any KeywordId in the array.
				wb=Prilarix.Data.V3.Sem.Keyword.KeywordId==datas;
			}
			// Only the Keyword table is targeted by this delete.
			return Prilarix.Data.V3.Sem.Keyword.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
		}

        #endregion

        #region method

        /// <summary>
        /// 关键词的参数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameters BuildKeywordParameters(QuaveNor.Model.KeywordInfo o, out ParameterArray parameters2)
        {
            // The out set carries the KeywordList columns: plan id, group id, keyword id and the
            // keyword text, in that order.
            parameters2 = new ParameterArray();
            parameters2.Add(Prilarix.Data.V3.Sem.KeywordList.PlanId, o.PlanId);
            parameters2.Add(Prilarix.Data.V3.Sem.KeywordList.GroupId, o.GroupId);
            parameters2.Add(Prilarix.Data.V3.Sem.KeywordList.KeywordId, o.KeywordId);
            parameters2.Add(Prilarix.Data.V3.Sem.KeywordList.Keyword, o.Keyword);
            // The returned set is for the Keyword table and starts with KeywordId, the same value
            // that keys the KeywordList row above.
            ParameterArray parameters = new ParameterArray();
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.KeywordId, o.KeywordId);
            // Repeat is derived from the keyword text through MyMD5.GetRepeatTag rather than
            // copied from the model.
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.Repeat, Prilarix.Common.MyMD5.GetRepeatTag(o.Keyword));
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.Price, o.Price);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MobileDestinationUrl, o.MobileDestinationUrl);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MatchType, o.MatchType);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.Pause, o.Pause);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.Status, o.Status);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PcDestinationUrl, o.PcDestinationUrl);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PcQuality, o.PcQuality);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PhraseType, o.PhraseType);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.WmatchPrefer, o.WmatchPrefer);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PcReliable, o.PcReliable);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PcReason, o.PcReason);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PcScale, o.PcScale);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MobileQuality, o.MobileQuality);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MobileReliable, o.MobileReliable);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MobileReason, o.MobileReason);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MobileScale, o.MobileScale);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.Tabs, o.Tabs);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.LeftPriceGuide, o.LeftPriceGuide);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.Left3PriceGuide, o.Left3PriceGuide);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MPriceGuide, o.MPriceGuide);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.Opt, o.Opt);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.NegativeReason, o.NegativeReason);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.DeeplinkUrl, o.DeeplinkUrl);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MobileStatus, o.MobileStatus);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.Cause, o.Cause);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PcLowestPrice, o.PcLowestPrice);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.WildcardTag, o.WildcardTag);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.TagCause, o.TagCause);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MiniProgramUrl, o.MiniProgramUrl);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MobileLowestPrice, o.MobileLowestPrice);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PcDestinationUrl, o.Url);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.MobileDestinationUrl, o.MobileUrl);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.IsShow, o.IsShow);
            // UpdateTime always takes the local time at build, not a value from the model.
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.UpdateTime, DateTime.Now);
            parameters.Add(Prilarix.Data.V3.Sem.Keyword.PriceType, o.PriceType);

            // The ParameterArray goes back as Parameters. Callers pass it to Insert or to
            // UpdateIgnoreNull.
            return parameters;
        }


        /// <summary>
        /// Builds the KeywordUrlList row that ListEvent and EditEvent use only while
        /// QuaveNor.Config.IsDeWeight is on: the keyword id plus both destination URLs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameters BuildKeywordUrlParameters(QuaveNor.Model.KeywordInfo o)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(Prilarix.Data.V3.Sem.KeywordUrlList.KeywordId, o.KeywordId);
            // PcDestinationUrl and MobileDestinationUrl each go through StripQueryString on their
            // own. The model's Url and MobileUrl fields are not read here.
            parameters.Add(Prilarix.Data.V3.Sem.KeywordUrlList.PcDestinationUrl, StripQueryString(o.PcDestinationUrl));
            parameters.Add(Prilarix.Data.V3.Sem.KeywordUrlList.MobileDestinationUrl, StripQueryString(o.MobileDestinationUrl));
            return parameters;
        }
        #endregion
    }
}
