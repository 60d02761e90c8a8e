/*
 * Static helpers build SQL commands and value lists for the sub-chain card editor table, for its
 * Tag rows, and for copying card content into the editor from SEMSeniorCardSubChain joined with
 * IdeaList. Data moves two ways. SelectIdeasForSync, CreateUpdateFromRow and UpdatePageFromRow
 * take values read with SEMSeniorCardSubChain columns, write them into the editor, reset EditorTag
 * to Default and empty LocalStatus. BuildPageParameters and its callers clone an existing editor
 * row under a new idea id with EditorTag set to Add. Several operations exist twice: one version
 * returns an unexecuted Command for the caller to run, the other executes on the given DBIndex and
 * returns the affected row count. Nothing is kept between calls, and reuse goes through
 * BuildPageParameters, BuildTagValues and SelectPages.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;

namespace SemCardSync
{
    /// <summary>
    /// Holds no fields; every member is static and builds a fresh command or array on each call.
    /// </summary>
    class CardSubChainQueries
    {
        /// <summary>
        /// Builds the Tag row values for an idea from a row that carries both editor columns
        /// (IdeaId, LocalStatus, Repeat) and IdeaList columns (GroupId, PlanId), such as a row read
        /// through the join from SelectIdeaCards. DataTypes is always the sub-chain material type,
        /// and b supplies the Tags value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagParameters(DataReaderItem a, ETagType b)
        {
            return new Parameter[]
            {
				HuiChuan.Tag.Id                 == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.IdeaId],
			    HuiChuan.Tag.DataTypes          == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorCardSubChain,
                HuiChuan.Tag.Tags               == (int)b,
			    HuiChuan.Tag.LocalStatus        == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus],
			    HuiChuan.Tag.RepeatStatus       == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Repeat],
			    HuiChuan.Tag.GroupID            == (string)a[HuiChuan.IdeaList.GroupId],
				HuiChuan.Tag.PlanID             == (string)a[HuiChuan.IdeaList.PlanId]
            };
        }
        /// <summary>
        /// Starts a query on the editor table for the columns in a, inner-joined to IdeaList on
        /// IdeaId. Only editor rows with a matching idea appear, and IdeaList columns may also be
        /// listed in a.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command SelectIdeaCards(List<SqlColumn> a)
        {
            // a is copied to an array here, so a null list throws before any command exists.
            var fcl_1 = HuiChuan.SEMSeniorCardSubChainEditor.Select(a.ToArray());

            fcl_1.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorCardSubChainEditor.IdeaId, HuiChuan.IdeaList.IdeaId));

            // The command has no WHERE clause and has not run; the caller adds filters and
            // executes it.
            return fcl_1;
        }
        /// <summary>
        /// Marks every editor row whose idea id is in b with the Delete tag (3) and returns how many rows changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int MarkEditorTagByIdeaIds(DBIndex a, List<long> b)
        {
            // Sets EditorTag to Delete on the matching rows but keeps them, unlike
            // DeleteByIdeaIds, which removes the rows; no other column is touched.
            var fcn_1 = HuiChuan.SEMSeniorCardSubChainEditor.Update(
                HuiChuan.SEMSeniorCardSubChainEditor.EditorTag     == (int)Prilarix.HuiChuan.ETagType.Delete);

            // b is copied to an array at this point, so later changes to the list do not reach the
            // command, and a null list throws.
            fcn_1.WhereBuilder = HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == b.ToArray();

            // Runs at once against database a; the count can be below b.Count when some ids have
            // no editor row.
            return fcn_1.ExecuteNonQuery(a);
        }
        /// <summary>
        /// Removes the editor rows for the ids in b outright and returns the affected count; Tag
        /// rows for those ids are not touched here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteByIdeaIds(DBIndex a, List<long> b)
        {
            return HuiChuan.SEMSeniorCardSubChainEditor.Delete(HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == b.ToArray()).ExecuteNonQuery(a);
        }
        /// <summary>
        /// Clones row b into a new editor row with idea id e and inserts it on database a at once.
        /// As in BuildPageParameters, i overrides LocalStatus and o overrides the URL and image
        /// columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int InsertPageRow(DBIndex a, DataReaderItem b, long e, string i, Dictionary<SqlColumn, object> o = null)
        {
            return HuiChuan.SEMSeniorCardSubChainEditor.Insert(BuildPageParameters(b, e, i, o)).ExecuteNonQuery(a);
        }
        /// <summary>
        /// Takes the same arguments as InsertPageRow but returns the unexecuted insert, so the
        /// caller picks the database and the moment to run it; here e is the status override and i
        /// holds the column overrides.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command CreateInsertCommand(DataReaderItem a, long b, string e, Dictionary<SqlColumn, object> i = null)
        {
            return HuiChuan.SEMSeniorCardSubChainEditor.Insert(BuildPageParameters(a, b, e, i));
        }
        /// <summary>
        /// Builds the full value list for a new editor row by copying row a, which must be read
        /// with editor columns, under idea id b. When e is not null, it replaces the row's
        /// LocalStatus. i can override only Targeturl, Subpathurl_1, Subpathurl_2, Pic1img and
        /// Pic2img, and any other keys in i are ignored. EditorTag is always Add, and State comes
        /// from BTag.GetEffectStatus for the Idea type rather than from the row; UpdateTime and
        /// StyleType are not set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildPageParameters(DataReaderItem a, long b, string e = null, Dictionary<SqlColumn, object> i = null)
        {
            // The row's own status is looked up even when e will replace it, so a needs the
            // LocalStatus column in both cases.
            string me_1 = (string)a[HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus];

            if (e != null)
            {
                me_1 = e;
            }

            // p stays null when no overrides are passed, and each lookup below then falls back to
            // the row value.
            Dictionary<Column, object> p = null;

            if (i != null)
            {
                // Keys are changed from SqlColumn to the underlying Column so they match the
                // editor column keys used in the lookups. Two SqlColumns with the same Column make
                // ToDictionary throw ArgumentException.
                p = i.ToDictionary(me_2 => me_2.Key.Column, me_2 => me_2.Value);
            }

            // s only receives TryGetValue's out value, and its initial value is never read,
            // because s is used only after a successful lookup.
            object s = "";

            // Override example: with i = { Pic1img → "b.png" }, p?.TryGetValue for Pic1img returns
            // true and Pic1img becomes MyConvert.ToString("b.png"). For Pic2img it returns false,
            // so the row value is kept. With i = null, p?.TryGetValue yields null, null == true is
            // false, and every column uses the row value.
            return new Parameter[]
            {
				HuiChuan.SEMSeniorCardSubChainEditor.IdeaId                     == b,
				HuiChuan.SEMSeniorCardSubChainEditor.Title                      == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Title],
					HuiChuan.SEMSeniorCardSubChainEditor.Showurl                == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Showurl],
					HuiChuan.SEMSeniorCardSubChainEditor.Targeturl              == (p?.TryGetValue(HuiChuan.SEMSeniorCardSubChainEditor.Targeturl, out s) == true ? MyConvert.ToString(s) : (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Targeturl]),
			 	
			    HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1               == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1],
					HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1                 == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1],
					HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2                 == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2],
					HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1         == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1],
					HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2         == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2],
					HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1           == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1],
					HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1           == (p?.TryGetValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1, out s) == true ? MyConvert.ToString(s) : (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1]),
				
					HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2           == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2],
					HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1                 == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1],
					HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2                 == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2],
					HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1         == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1],
					HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2         == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2],
					HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2           == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2],
					HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2           == (p?.TryGetValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2, out s) == true ? MyConvert.ToString(s) : (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2]),
			   	
					HuiChuan.SEMSeniorCardSubChainEditor.Pic1img                == (p?.TryGetValue(HuiChuan.SEMSeniorCardSubChainEditor.Pic1img, out s) == true ? MyConvert.ToString(s) : (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Pic1img]),
					HuiChuan.SEMSeniorCardSubChainEditor.Pic2img                == (p?.TryGetValue(HuiChuan.SEMSeniorCardSubChainEditor.Pic2img, out s) == true ? MyConvert.ToString(s) : (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Pic2img]),

				HuiChuan.SEMSeniorCardSubChainEditor.ImageLibRelations          == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.ImageLibRelations],
				HuiChuan.SEMSeniorCardSubChainEditor.AppLibRelations            == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.AppLibRelations],
				HuiChuan.SEMSeniorCardSubChainEditor.PhoneLibRelation           == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.PhoneLibRelation],
				HuiChuan.SEMSeniorCardSubChainEditor.NegativeReason             == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.NegativeReason],
				HuiChuan.SEMSeniorCardSubChainEditor.Pause                      == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Pause],
				HuiChuan.SEMSeniorCardSubChainEditor.ShowMode                   == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.ShowMode],
				HuiChuan.SEMSeniorCardSubChainEditor.RepeatTag                  == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.RepeatTag],
				HuiChuan.SEMSeniorCardSubChainEditor.Repeat                     == (string)a[HuiChuan.SEMSeniorCardSubChainEditor.Repeat],
				HuiChuan.SEMSeniorCardSubChainEditor.EditorTag                  == (int)Prilarix.HuiChuan.ETagType.Add,
				HuiChuan.SEMSeniorCardSubChainEditor.State                      == BTag.GetEffectStatus(ELocalMateriayType.Idea),
				HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus                == me_1
            };
        }
        /// <summary>
        /// Builds, without running, an update that overwrites the editor row with idea id b from
        /// row a, whose values are read with SEMSeniorCardSubChain columns rather than editor
        /// columns. Text columns go through ToString. Pause and State go through MyConvert.ToShort
        /// with 0 as the second argument, and UpdateTime through MyConvert.ToDateTime. EditorTag
        /// goes back to Default and LocalStatus to an empty string, while ShowMode, RepeatTag,
        /// Repeat and StyleType are left as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command CreateUpdateFromRow(DataReaderItem a, long b)
        {
            // This value list must stay identical to the one in UpdatePageFromRow, which differs
            // only in executing the command.
            var fcl_2 = HuiChuan.SEMSeniorCardSubChainEditor.Update(
                HuiChuan.SEMSeniorCardSubChainEditor.Title                   == a[HuiChuan.SEMSeniorCardSubChain.Title].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Showurl                 == a[HuiChuan.SEMSeniorCardSubChain.Showurl].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Targeturl               == a[HuiChuan.SEMSeniorCardSubChain.Targeturl].ToString(),

                HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1            == a[HuiChuan.SEMSeniorCardSubChain.Subtitleh1_1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1                  == a[HuiChuan.SEMSeniorCardSubChain.H1Tag1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2                  == a[HuiChuan.SEMSeniorCardSubChain.H1Tag2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1          == a[HuiChuan.SEMSeniorCardSubChain.Subpathtext1_1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2          == a[HuiChuan.SEMSeniorCardSubChain.Subpathtext1_2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1            == a[HuiChuan.SEMSeniorCardSubChain.Subpriceh1_1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1            == a[HuiChuan.SEMSeniorCardSubChain.Subpathurl_1].ToString(),

                HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2            == a[HuiChuan.SEMSeniorCardSubChain.Subtitleh1_2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1                  == a[HuiChuan.SEMSeniorCardSubChain.H2Tag1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2                  == a[HuiChuan.SEMSeniorCardSubChain.H2Tag2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1          == a[HuiChuan.SEMSeniorCardSubChain.Subpathtext2_1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2          == a[HuiChuan.SEMSeniorCardSubChain.Subpathtext2_2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2            == a[HuiChuan.SEMSeniorCardSubChain.Subpriceh1_2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2            == a[HuiChuan.SEMSeniorCardSubChain.Subpathurl_2].ToString(),

                HuiChuan.SEMSeniorCardSubChainEditor.Pic1img                 == a[HuiChuan.SEMSeniorCardSubChain.Pic1img].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Pic2img                 == a[HuiChuan.SEMSeniorCardSubChain.Pic2img].ToString(),

                HuiChuan.SEMSeniorCardSubChainEditor.ImageLibRelations       == a[HuiChuan.SEMSeniorCardSubChain.ImageLibRelations].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.AppLibRelations         == a[HuiChuan.SEMSeniorCardSubChain.AppLibRelations].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.PhoneLibRelation        == a[HuiChuan.SEMSeniorCardSubChain.PhoneLibRelation].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.NegativeReason          == a[HuiChuan.SEMSeniorCardSubChain.NegativeReason].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Pause                   == MyConvert.ToShort((string)a[HuiChuan.SEMSeniorCardSubChain.Pause], 0),
                HuiChuan.SEMSeniorCardSubChainEditor.UpdateTime              == MyConvert.ToDateTime((string)a[HuiChuan.SEMSeniorCardSubChain.UpdateTime]),
                HuiChuan.SEMSeniorCardSubChainEditor.EditorTag               == (int)Prilarix.HuiChuan.ETagType.Default,
                HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus             == "",
                HuiChuan.SEMSeniorCardSubChainEditor.State                   == MyConvert.ToShort((string)a[HuiChuan.SEMSeniorCardSubChain.State], 0)
                );

            // The filter is assigned after construction, so the command targets only the row whose
            // IdeaId equals b.
            fcl_2.WhereBuilder = HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == b;

            return fcl_2;
        }
        /// <summary>
        /// Executing twin of CreateUpdateFromRow with the same values: b is the source row and e
        /// the idea id. It runs on database a and returns the affected count, which is 0 when no
        /// editor row has that id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdatePageFromRow(DBIndex a, DataReaderItem b, long e)
        {
            var fcm_1 = HuiChuan.SEMSeniorCardSubChainEditor.Update(
                HuiChuan.SEMSeniorCardSubChainEditor.Title                   == b[HuiChuan.SEMSeniorCardSubChain.Title].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Showurl                 == b[HuiChuan.SEMSeniorCardSubChain.Showurl].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Targeturl               == b[HuiChuan.SEMSeniorCardSubChain.Targeturl].ToString(),

                HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1            == b[HuiChuan.SEMSeniorCardSubChain.Subtitleh1_1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1                  == b[HuiChuan.SEMSeniorCardSubChain.H1Tag1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2                  == b[HuiChuan.SEMSeniorCardSubChain.H1Tag2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1          == b[HuiChuan.SEMSeniorCardSubChain.Subpathtext1_1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2          == b[HuiChuan.SEMSeniorCardSubChain.Subpathtext1_2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1            == b[HuiChuan.SEMSeniorCardSubChain.Subpriceh1_1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1            == b[HuiChuan.SEMSeniorCardSubChain.Subpathurl_1].ToString(),

                HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2            == b[HuiChuan.SEMSeniorCardSubChain.Subtitleh1_2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1                  == b[HuiChuan.SEMSeniorCardSubChain.H2Tag1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2                  == b[HuiChuan.SEMSeniorCardSubChain.H2Tag2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1          == b[HuiChuan.SEMSeniorCardSubChain.Subpathtext2_1].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2          == b[HuiChuan.SEMSeniorCardSubChain.Subpathtext2_2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2            == b[HuiChuan.SEMSeniorCardSubChain.Subpriceh1_2].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2            == b[HuiChuan.SEMSeniorCardSubChain.Subpathurl_2].ToString(),

                HuiChuan.SEMSeniorCardSubChainEditor.Pic1img                 == b[HuiChuan.SEMSeniorCardSubChain.Pic1img].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Pic2img                 == b[HuiChuan.SEMSeniorCardSubChain.Pic2img].ToString(),

                HuiChuan.SEMSeniorCardSubChainEditor.ImageLibRelations       == b[HuiChuan.SEMSeniorCardSubChain.ImageLibRelations].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.AppLibRelations         == b[HuiChuan.SEMSeniorCardSubChain.AppLibRelations].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.PhoneLibRelation        == b[HuiChuan.SEMSeniorCardSubChain.PhoneLibRelation].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.NegativeReason          == b[HuiChuan.SEMSeniorCardSubChain.NegativeReason].ToString(),
                HuiChuan.SEMSeniorCardSubChainEditor.Pause                    == MyConvert.ToShort((string)b[HuiChuan.SEMSeniorCardSubChain.Pause], 0),
                HuiChuan.SEMSeniorCardSubChainEditor.UpdateTime                == MyConvert.ToDateTime((string)b[HuiChuan.SEMSeniorCardSubChain.UpdateTime]),
                HuiChuan.SEMSeniorCardSubChainEditor.EditorTag               == (int)Prilarix.HuiChuan.ETagType.Default,
                HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus             == "",
                HuiChuan.SEMSeniorCardSubChainEditor.State                    == MyConvert.ToShort((string)b[HuiChuan.SEMSeniorCardSubChain.State], 0)
                );

            fcm_1.WhereBuilder = HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == e;

            return fcm_1.ExecuteNonQuery(a);
        }
        /// <summary>
        /// Runs an editor-table update on database a with caller-supplied values and filter, and
        /// discards the affected count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UpdateWithParameters(DBIndex a, WhereBuilder b, params Parameters[] aParameters)
        {
            var fco_1 = HuiChuan.SEMSeniorCardSubChainEditor.Update();

            // A call with no trailing arguments passes an empty array, not null, so the array is
            // still assigned; only an explicit null keeps the command's own Parameters.
            if (aParameters != null)
            {
                fco_1.Parameters = aParameters;
            }

            // The is-null pattern skips any == operator overload on WhereBuilder. A null b leaves
            // the command without a caller filter.
            if (!(b is null))
            {
                fco_1.WhereBuilder = b;
            }

            fco_1.ExecuteNonQuery(a);
        }
        /// <summary>
        /// Selects columns b from the editor table, filtered by e when given, and returns the
        /// executed reader; BuildPageParametersById calls it with b = null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectPages(DBIndex a, SqlColumn[] b, WhereBuilder e = null)
        {
            var fcp_1 = HuiChuan.SEMSeniorCardSubChainEditor.Select(b);

            // Uses the same is-null check as UpdateWithParameters; without e, the select carries
            // no caller filter.
            if (!(e is null))
            {
                fcp_1.WhereBuilder = e;
            }

            return fcp_1.ExecuteDataReader(a);
        }
        /// <summary>
        /// Reads the editor row with idea id b from database a and returns the values that would
        /// clone it under idea id e, keeping the row's LocalStatus and applying no URL or image
        /// overrides. Example: b = 100 and e = 200 give values for a row with IdeaId 200, the
        /// content of row 100 and EditorTag Add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildPageParametersById(DBIndex a, long b, long e)
        {
            // ToArray reads every matching row but only the first is used. When no row has id b,
            // First throws InvalidOperationException and nothing is built.
            return BuildPageParameters(SelectPages(a, null, HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == b).Read().ToArray().First(), e, null, null);
        }
        /// <summary>
        /// Builds Tag values from plain ids: a is the Id, b the PlanID, e the GroupID, i the tag, o
        /// the LocalStatus (empty string by default) and p the RepeatStatus (0 by default).
        /// DataTypes is fixed to the sub-chain material type, as in BuildTagParameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Parameter[] BuildTagValues(long a, long b, long e, ETagType i, string o = "", long p = 0)
        {
            return new Parameter[]
            {
				HuiChuan.Tag.Id                 == a,
				HuiChuan.Tag.PlanID             == b,
				HuiChuan.Tag.GroupID            == e,
			    HuiChuan.Tag.DataTypes          == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorCardSubChain,
			    HuiChuan.Tag.Tags               == (int)i,
			    HuiChuan.Tag.LocalStatus        == o,
			    HuiChuan.Tag.RepeatStatus       == p
            };
        }
        /// <summary>
        /// Returns an unexecuted insert that clones row b under idea id a, optionally replacing
        /// LocalStatus with e. The id comes first here but second in BuildPageParameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command InsertPage(long a, DataReaderItem b, string e = null)
        {
            return HuiChuan.SEMSeniorCardSubChainEditor.Insert(BuildPageParameters(b, a, e, null));
        }
        /// <summary>
        /// Returns an unexecuted Tag insert for idea a that takes PlanId and GroupId from row b's
        /// IdeaList columns as long values, so b must come from a query that includes IdeaList.
        /// RepeatStatus is 0. When i is omitted, null is passed on, so LocalStatus is null rather
        /// than BuildTagValues' empty-string default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command InsertTag(long a, DataReaderItem b, ETagType e, string i = null)
        {
            return HuiChuan.Tag.Insert(BuildTagValues(a, (long)b[HuiChuan.IdeaList.PlanId], (long)b[HuiChuan.IdeaList.GroupId], e, i, 0));
        }
        /// <summary>
        /// b supplies the values to set, and the filter below limits the unexecuted update to the
        /// editor row with idea id a.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command UpdateByIdeaId(long a, ParameterArray b)
        {
            var fcq_1 = HuiChuan.SEMSeniorCardSubChainEditor.Update(b.ToArray());

            fcq_1.WhereBuilder = HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == a;

            return fcq_1;
        }
        /// <summary>
        /// Returns an unexecuted Tag insert built from plain ids. The argument order differs from
        /// BuildTagValues: b is passed as GroupID and e as PlanID, so InsertTagRecord(1, 20, 30, t)
        /// yields PlanID 30 and GroupID 20. RepeatStatus is 0, and an omitted o gives a null
        /// LocalStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command InsertTagRecord(long a, long b, long e, ETagType i, string o = null)
        {
            return HuiChuan.Tag.Insert(BuildTagValues(a, e, b, i, o, 0));
        }
        /// <summary>
        /// Builds, but does not run, an INSERT ... SELECT that copies card content from
        /// SEMSeniorCardSubChain, joined to IdeaList, into the editor table. It covers the ids in
        /// a, or every joined row when a is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Command SelectIdeasForSync(long[] a)
        {
            // The select list pairs by position with the insert columns below: the constant
            // Default fills EditorTag (ninth) and IdeaList.TemplateId fills StyleType (last). Both
            // lists have 30 entries, so a new column must go at the same position in both.
            Command fcr_1 = HuiChuan.IdeaList.Select(
                HuiChuan.IdeaList.IdeaId,
                HuiChuan.SEMSeniorCardSubChain.Pause,
                HuiChuan.SEMSeniorCardSubChain.State,
                HuiChuan.SEMSeniorCardSubChain.UpdateTime,
                HuiChuan.SEMSeniorCardSubChain.ImageLibRelations,
                HuiChuan.SEMSeniorCardSubChain.AppLibRelations,
                HuiChuan.SEMSeniorCardSubChain.PhoneLibRelation,
                HuiChuan.SEMSeniorCardSubChain.NegativeReason,
                Column.ToValue((int)Prilarix.HuiChuan.ETagType.Default),
                HuiChuan.SEMSeniorCardSubChain.Title,
                HuiChuan.SEMSeniorCardSubChain.Subtitleh1_1,
                HuiChuan.SEMSeniorCardSubChain.H1Tag1,
                HuiChuan.SEMSeniorCardSubChain.H1Tag2,
                HuiChuan.SEMSeniorCardSubChain.Subpathtext1_1,
                HuiChuan.SEMSeniorCardSubChain.Subpathtext1_2,
                HuiChuan.SEMSeniorCardSubChain.Subpriceh1_1,
                HuiChuan.SEMSeniorCardSubChain.Subpathurl_1,
                HuiChuan.SEMSeniorCardSubChain.Subtitleh1_2,
                HuiChuan.SEMSeniorCardSubChain.H2Tag1,
                HuiChuan.SEMSeniorCardSubChain.H2Tag2,
                HuiChuan.SEMSeniorCardSubChain.Subpathtext2_1,
                HuiChuan.SEMSeniorCardSubChain.Subpathtext2_2,
                HuiChuan.SEMSeniorCardSubChain.Subpriceh1_2,
                HuiChuan.SEMSeniorCardSubChain.Subpathurl_2,
                HuiChuan.SEMSeniorCardSubChain.Pic1img,
                HuiChuan.SEMSeniorCardSubChain.Pic2img,
                HuiChuan.SEMSeniorCardSubChain.Showurl,
                HuiChuan.SEMSeniorCardSubChain.Targeturl,
                HuiChuan.SEMSeniorCardSubChain.ShowMode,
                HuiChuan.IdeaList.TemplateId);

            // Inner join on IdeaId: sub-chain rows without an IdeaList entry, and ideas without a
            // sub-chain row, are not copied.
            fcr_1.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorCardSubChain, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorCardSubChain.IdeaId));

            // An empty a sets no IdeaId filter, so the copy covers all joined rows; a null a
            // throws at Length.
            if (a.Length > 0)
            {
                fcr_1.WhereBuilder = HuiChuan.IdeaList.IdeaId == a.Select(res_1 => new Value(res_1)).ToArray();
            }

            // LocalStatus, RepeatTag and Repeat are not in the insert list, so this statement
            // writes no value to them in the new editor rows.
            return HuiChuan.SEMSeniorCardSubChainEditor.InsertSelect(
                HuiChuan.SEMSeniorCardSubChainEditor.IdeaId              ,
                HuiChuan.SEMSeniorCardSubChainEditor.Pause               ,
                HuiChuan.SEMSeniorCardSubChainEditor.State               ,
                HuiChuan.SEMSeniorCardSubChainEditor.UpdateTime          ,
                HuiChuan.SEMSeniorCardSubChainEditor.ImageLibRelations   ,
                HuiChuan.SEMSeniorCardSubChainEditor.AppLibRelations     ,
                HuiChuan.SEMSeniorCardSubChainEditor.PhoneLibRelation    ,
                HuiChuan.SEMSeniorCardSubChainEditor.NegativeReason      ,
                HuiChuan.SEMSeniorCardSubChainEditor.EditorTag           ,
                HuiChuan.SEMSeniorCardSubChainEditor.Title               ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1        ,
                HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1              ,
                HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2              ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1      ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2      ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1        ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1        ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2        ,
                HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1              ,
                HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2              ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1      ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2      ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2        ,
                HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2        ,
                HuiChuan.SEMSeniorCardSubChainEditor.Pic1img             ,
                HuiChuan.SEMSeniorCardSubChainEditor.Pic2img             ,
                HuiChuan.SEMSeniorCardSubChainEditor.Showurl             ,
                HuiChuan.SEMSeniorCardSubChainEditor.Targeturl           ,
                HuiChuan.SEMSeniorCardSubChainEditor.ShowMode            ,
                HuiChuan.SEMSeniorCardSubChainEditor.StyleType           ,
                fcr_1);
        }
    }
}
