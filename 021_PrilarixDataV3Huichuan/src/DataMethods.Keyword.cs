/*
 * Writes keyword and creative changes into an account's database through a query builder, choosing
 * the database by passing the caller's Auth to GetConnectionString. For each KeywordInfo,
 * KeywordInfoTo_Keyword builds two column sets, one for the Keyword table and one for KeywordList,
 * and EditEvent sends both updates in a single ExecuteNonQuery call. A second pair of methods
 * copies joined KeywordList and Keyword rows into KeywordEditor and deletes them again by id. The
 * creative methods route each ComponentInfo by its StyleType code to one of twenty-three style
 * tables, in addition to its ComponentList row, for either insertion or update.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// Updates the Keyword attributes and the KeywordList entry for each KeywordInfo, then
        /// returns what running every update together reports. NoInlining keeps this method as its
        /// own stack frame instead of letting it be folded into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params KeywordInfo[] datas)
        {
            // Each keyword adds two commands, so a batch of three KeywordInfo values yields six
            // commands, which are handed to Operation.ExecuteNonQuery at once.
            List<Command> commandList = new List<Command>();
            foreach (var keywordInfo in datas)
            {
                // KeywordInfoTo_Keyword runs while this first command is built, and its out
                // argument fills parameterArray. The next line reads that value, so these two
                // lines must stay in this order. The returned set targets the Keyword table and is
                // matched on KeywordId.
                commandList.Add(HuiChuan.Keyword.UpdateIgnoreNull(KeywordInfoTo_Keyword(keywordInfo, out ParameterArray parameterArray), HuiChuan.Keyword.KeywordId == keywordInfo.KeywordId));
                // The out set holds PlanId, GroupId, KeywordId and the keyword text, and is
                // applied to the KeywordList row with the same KeywordId. An empty datas array
                // leaves the list empty, and an empty command array is passed on.
                commandList.Add(HuiChuan.KeywordList.UpdateIgnoreNull(parameterArray, HuiChuan.KeywordList.KeywordId == keywordInfo.KeywordId));
            }
            // One connection string, resolved from auth, serves the whole batch. The int returned
            // is whatever Operation.ExecuteNonQuery reports for all the commands taken together.
            return Operation.ExecuteNonQuery(GetConnectionString(auth), commandList.ToArray());
        }

        /// <summary>
        /// Deletes Keyword rows by id. KeywordList and KeywordEditor rows with the same ids are not
        /// touched here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteKeywordEvent(Auth auth, params long[] datas)
        {
            // Each long id is cast to Value so that the column can be compared against the whole
            // id array. With no ids, the filter passed to Delete is null rather than a comparison
            // against an empty array, and the effect of a null filter is left to Delete.
            return HuiChuan.Keyword.Delete(datas.Length == 0 ? null : (HuiChuan.Keyword.KeywordId == datas.Select(n => (Value)n).ToArray())).ExecuteNonQuery(GetConnectionString(auth));
        }


        /// <summary>
        /// 插入关键词修整数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectKeywordEditEvent(Auth auth, params long[] datas)
        {

            // Selects twelve values: KeywordId and the keyword text from KeywordList, nine
            // attribute columns from Keyword, and a constant 0 built by Column.ToValue. ShowQ is
            // read here although KeywordInfoTo_Keyword does not write it, so its value is whatever
            // the Keyword row already holds.
            var cmd = HuiChuan.KeywordList.Select(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordList.Keyword, HuiChuan.Keyword.Price, HuiChuan.Keyword.DestinationUrl, HuiChuan.Keyword.MatchType, HuiChuan.Keyword.Pause, HuiChuan.Keyword.State, HuiChuan.Keyword.RefuseReason, HuiChuan.Keyword.Repeat, HuiChuan.Keyword.ShowQ, HuiChuan.Keyword.KeywordLength, Column.ToValue(0));
            // The inner join on KeywordId keeps only ids present in both KeywordList and Keyword.
            // A keyword found in just one of the two tables is not copied.
            cmd.InnerJoin(HuiChuan.KeywordList, HuiChuan.Keyword, new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.Keyword.KeywordId));
            //关键词不为空
            if (datas.Length!=0)
            {
                // Only a non-empty id list narrows the selection. With no ids, this method adds no
                // id filter to the select.
                cmd.WhereBuilder = (HuiChuan.Keyword.KeywordId == datas.Select(n => (Value)n).ToArray());
            }
            // Target columns pair by position with the select list above, from KeywordId with
            // KeywordId through KeywordLength with KeywordLength, so the constant 0 lands in
            // EditorTag. Adding or reordering a column in one list but not the other shifts every
            // later value into a different column.
            return HuiChuan.KeywordEditor.InsertSelect(HuiChuan.KeywordEditor.KeywordId, 
                                                        HuiChuan.KeywordEditor.Keyword,
                                                        HuiChuan.KeywordEditor.Price,
                                                        HuiChuan.KeywordEditor.DestinationUrl,
                                                        HuiChuan.KeywordEditor.MatchType,
                                                        HuiChuan.KeywordEditor.Pause,
                                                        HuiChuan.KeywordEditor.State,
                                                        HuiChuan.KeywordEditor.RefuseReason,
                                                        HuiChuan.KeywordEditor.Repeat,
                                                        HuiChuan.KeywordEditor.ShowQ,
                                                        HuiChuan.KeywordEditor.KeywordLength,
                                                        HuiChuan.KeywordEditor.EditorTag,
                                                       cmd).ExecuteNonQuery(GetConnectionString(auth));
        }

        /// <summary>
        /// 删除关键词修整数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteKeywordEditEvent(Auth auth, params long[] datas)
        {
            // A null filter is kept for the empty case, mirroring DeleteKeywordEvent.
            WhereBuilder t_where = null;
            if (datas.Length!=0)
            {
                // The raw long array is compared with KeywordId directly, whereas the other
                // methods first cast each id to Value.
                t_where = (HuiChuan.KeywordEditor.KeywordId == datas);
            }
            // Clears KeywordEditor rows, such as those copied in by InsertSelectKeywordEditEvent.
            // Keyword and KeywordList are not touched.
            return HuiChuan.KeywordEditor.Delete(t_where).ExecuteNonQuery(GetConnectionString(auth));
        }

        /// <summary>
        /// 慧川关键词转换为数据库关键词
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters KeywordInfoTo_Keyword(KeywordInfo keywordInfo, out ParameterArray parameters)
        {
            // Splits one KeywordInfo into two column sets. The out parameters carry identity and
            // text for KeywordList, and the returned set carries attributes for Keyword. The third
            // argument, false, is passed for every column in both sets.
            parameters = new ParameterArray();
            parameters.Add(HuiChuan.KeywordList.PlanId, keywordInfo.PlanId, false);
            parameters.Add(HuiChuan.KeywordList.GroupId, keywordInfo.GroupId, false);
            parameters.Add(HuiChuan.KeywordList.KeywordId, keywordInfo.KeywordId, false);
            parameters.Add(HuiChuan.KeywordList.Keyword, keywordInfo.Keyword, false);
            

            // KeywordId is written into both sets, so the Keyword update carries the id as a
            // column value as well as being filtered on it in EditEvent.
            ParameterArray parameter = new ParameterArray();
            parameter.Add(HuiChuan.Keyword.KeywordId, keywordInfo.KeywordId, false);
            parameter.Add(HuiChuan.Keyword.Price, keywordInfo.Price, false);
            parameter.Add(HuiChuan.Keyword.DestinationUrl, keywordInfo.DestinationUrl, false);
            parameter.Add(HuiChuan.Keyword.MatchType, keywordInfo.MatchType, false);            
            parameter.Add(HuiChuan.Keyword.Pause, keywordInfo.Pause, false);
            // The Keyword table's State column is filled from KeywordInfo.Status, because the two
            // models name this field differently.
            parameter.Add(HuiChuan.Keyword.State, keywordInfo.Status, false);




            // Repeat is not copied from KeywordInfo but derived from the keyword text by
            // MyMD5.GetRepeatTag.
            parameter.Add(HuiChuan.Keyword.Repeat, MyMD5.GetRepeatTag(keywordInfo.Keyword), false);
            // RefuseReason is filled from KeywordInfo.NegativeReason.
            parameter.Add(HuiChuan.Keyword.RefuseReason, keywordInfo.NegativeReason, false);
            // KeywordLength is a byte count under Encoding.Default, not a character count, and
            // Encoding.Default differs by runtime. For example, "ab" counts 2 either way, while a
            // single Chinese character counts 3 under UTF-8 and 2 under a double-byte ANSI code
            // page. A null Keyword reaching this line makes GetByteCount throw
            // ArgumentNullException. In EditEvent that happens while commands are still being
            // built, so none of them runs.
            var value = Encoding.Default.GetByteCount(keywordInfo.Keyword);
            parameter.Add(HuiChuan.Keyword.KeywordLength, value, false);
            // ShowQ and the keyword text are not part of the returned set, so the Keyword update
            // built from it does not include them.
            return parameter;
        }


        #region 创意
        /// <summary>
        /// 操作创意添加
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params ComponentInfo[] datas)
        {
            // There is one list per target table. list_component_list collects a ComponentList row
            // for every input, and each of the other twenty-three lists collects rows only for its
            // own StyleType code.
            List<Parameters> list_component_list = new List<Parameters>();
            List<Parameters> list_component_LongLabel = new List<Parameters>();
            List<Parameters> list_component_shortLabel = new List<Parameters>();
            List<Parameters> list_component_StructDescription = new List<Parameters>();
            List<Parameters> list_component_Highlights = new List<Parameters>();
            List<Parameters> list_component_SearchBigPic = new List<Parameters>();
            List<Parameters> list_component_SeacherThreePic = new List<Parameters>();            
            List<Parameters> list_component_SinglePic = new List<Parameters>();
            List<Parameters> list_component_LongChain = new List<Parameters>();
            List<Parameters> list_component_ShortChain = new List<Parameters>();
            List<Parameters> list_component_Shortlabelchain = new List<Parameters>();
            List<Parameters> list_component_HotGuide = new List<Parameters>();
            List<Parameters> list_component_LongLabelChain = new List<Parameters>();                       
            List<Parameters> list_component_GoodsCard = new List<Parameters>();
            List<Parameters> list_component_GoodsContentDetails = new List<Parameters>();
            List<Parameters> list_component_GoodsWindow = new List<Parameters>();
            List<Parameters> list_component_GoodsHologram = new List<Parameters>();
            List<Parameters> list_component_ServiceBooking = new List<Parameters>();
            List<Parameters> list_component_AndroidApp = new List<Parameters>();
            List<Parameters> list_component_AndroidAppDetail = new List<Parameters>();
            List<Parameters> list_component_IosApp = new List<Parameters>();
            List<Parameters> list_component_IosAppDetail = new List<Parameters>();
            List<Parameters> list_component_Phone = new List<Parameters>();
            List<Parameters> list_component_Form = new List<Parameters>();
            
            
            
            // Counts only the rows reported by the style-table inserts below; the ComponentList
            // insert count is never added.
            int effect_nmu = 0;
            foreach (var component in datas)
            {
                // Every component gets a ComponentList row, including components whose StyleType
                // matches no case below.
                list_component_list.Add(Componentlist(auth.AccountId, component));
                // A StyleType outside the twenty-three cases adds no style row, so that component
                // is stored in ComponentList only. Each code here must match the same code in
                // EditEvent's switch, so that an edited component is updated in the table it was
                // inserted into.
                switch (component.StyleType)
                {
                    // Codes are matched exactly as integers, and every case ends in break, so each
                    // component adds at most one style row and the order of the cases has no
                    // effect.
                    case 105017:
                        list_component_LongLabel.Add(ComponentLongLabel(auth.AccountId, component));
                        break;
                    case 101002:
                        list_component_Highlights.Add(ComponentHighlights(auth.AccountId, component));
                        break;
                    case 101005:
                        list_component_SearchBigPic.Add(ComponentSearchBigPic(auth.AccountId, component));
                        break;
                    case 105051:
                        list_component_SeacherThreePic.Add(ComponentSeacherThreePic(auth.AccountId, component));
                        break;
                    case 101050:
                        list_component_SinglePic.Add(ComponentSinglePic(auth.AccountId, component));
                        break;
                    case 105018:
                        list_component_shortLabel.Add(ComponentShortLabel(auth.AccountId, component));
                        break;
                    case 105001:
                        list_component_StructDescription.Add(ComponentStructDescription(auth.AccountId, component));
                        break;
                    case 102001:
                        list_component_LongChain.Add(ComponentLongChain(auth.AccountId, component));
                        break;
                    case 102002:
                        list_component_ShortChain.Add(ComponentShortChain(auth.AccountId, component));
                        break;
                    case 105003:
                        list_component_Shortlabelchain.Add(ComponentShortlabelchain(auth.AccountId, component));
                        break;
                    case 105016:
                        list_component_HotGuide.Add(ComponentHotGuide(auth.AccountId, component));
                        break;
                    case 105019:
                        list_component_LongLabelChain.Add(Add_ComponentLongLabelChainRow(auth.AccountId, component));
                        break;
                    case 105053:
                        list_component_GoodsCard.Add(Add_ComponentGoodsCardRow(auth.AccountId, component));
                        break;
                    case 105009:
                        list_component_GoodsContentDetails.Add(Add_ComponentGoodsContentDetailsRow(auth.AccountId, component));
                        break;
                    case 105008:
                        list_component_GoodsWindow.Add(Add_ComponentGoodsWindowRow(auth.AccountId, component));
                        break;
                    case 105012:
                        list_component_GoodsHologram.Add(Add_ComponentGoodsHologramRow(auth.AccountId, component));
                        break;
                    case 105020:
                        list_component_ServiceBooking.Add(Add_ComponentServiceBookingRow(auth.AccountId, component));
                        break;
                    case 105050:
                        // The two Android row builders receive the whole Auth, while every other
                        // builder receives only auth.AccountId.
                        list_component_AndroidApp.Add(Add_ComponentAndroidAppRow(auth, component));
                        break;
                    case 105010:
                        list_component_AndroidAppDetail.Add(Add_ComponentAndroidAppDetailRow(auth, component));
                        break;
                    case 105052:
                        list_component_IosApp.Add(Add_ComponentIosAppRow(auth.AccountId, component));
                        break;
                    case 105033:
                        list_component_IosAppDetail.Add(Add_ComponentIosAppDetailRow(auth.AccountId, component));
                        break;
                    case 103006:
                        // Phone and Form rows come from builders named Create... rather than
                        // Component... or Add_...Row, but their result is collected the same way.
                        list_component_Phone.Add(CreateComponentTelephone(auth.AccountId, component));
                        break;
                    case 105007:
                        list_component_Form.Add(CreateComponentForm(auth.AccountId, component));
                        break;
                }
            }
            // Style rows are written only if the ComponentList insert reports more than zero rows;
            // otherwise the method returns 0 without touching any style table. For example, two
            // components with StyleType 105017 and 999 give two ComponentList rows and one
            // LongLabel row. If the first insert reports 2, the LongLabel insert runs and its
            // count, say 1, is returned.
            if (HuiChuan.ComponentList.Insert(list_component_list.ToArray()).ExecuteNonQuery(GetConnectionString(auth)) > 0)
            {
                // Empty lists are skipped, so no insert is issued with zero rows. Each insert
                // below is its own ExecuteNonQuery call with a freshly resolved connection string,
                // run in the order written, unlike the single batch in EditEvent.
                if (list_component_LongLabel.Count>0)
                {
                    effect_nmu += HuiChuan.ComponentLongLabel.Insert(list_component_LongLabel.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_shortLabel.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentShortLabel.Insert(list_component_shortLabel.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_StructDescription.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentStructDescription.Insert(list_component_StructDescription.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_Highlights.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentHighlights.Insert(list_component_Highlights.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_SearchBigPic.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentSearchBigPic.Insert(list_component_SearchBigPic.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_SeacherThreePic.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentSeacherThreePic.Insert(list_component_SeacherThreePic.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_SinglePic.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentSinglePic.Insert(list_component_SinglePic.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_LongChain.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentLongChain.Insert(list_component_LongChain.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_ShortChain.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentShortChain.Insert(list_component_ShortChain.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_Shortlabelchain.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentShortlabelchain.Insert(list_component_Shortlabelchain.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_HotGuide.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentHotGuide.Insert(list_component_HotGuide.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_LongLabelChain.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentLongLabelChain.Insert(list_component_LongLabelChain.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_GoodsCard.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentGoodsCard.Insert(list_component_GoodsCard.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_GoodsContentDetails.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentGoodsContentDetails.Insert(list_component_GoodsContentDetails.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_GoodsWindow.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentGoodsWindow.Insert(list_component_GoodsWindow.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_GoodsHologram.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentGoodsHologram.Insert(list_component_GoodsHologram.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_ServiceBooking.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentServiceBooking.Insert(list_component_ServiceBooking.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_AndroidApp.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentAndroidApp.Insert(list_component_AndroidApp.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_AndroidAppDetail.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentAndroidAppDetail.Insert(list_component_AndroidAppDetail.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_IosApp.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentIosApp.Insert(list_component_IosApp.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_IosAppDetail.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentIosAppDetail.Insert(list_component_IosAppDetail.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_Phone.Count > 0)
                {
                    effect_nmu += HuiChuan.ComponentPhone.Insert(list_component_Phone.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
                if (list_component_Form.Count > 0)
                {
                    // This is the last style table written. A new style table would need its own
                    // list, a case in this switch and in EditEvent's switch, and an insert block
                    // like this one.
                    effect_nmu += HuiChuan.ComponentForm.Insert(list_component_Form.ToArray()).ExecuteNonQuery(GetConnectionString(auth));
                }
            }
            // The sum leaves out ComponentList rows, so a batch whose components all carry
            // unmatched StyleType codes returns 0 even when their list rows were inserted.
            return effect_nmu;
        }
        /// <summary>
        /// 操作创意修改
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params ComponentInfo[] datas)
        {
            // For creatives, each ComponentInfo produces an update of its ComponentList row and,
            // when its StyleType matches a case, an update of its style-table row. All of these
            // are collected here and run together by one ExecuteNonQuery call.
            List<Command> commands = new List<Command>();
            foreach (var component in datas)
            {
                // The ComponentList update is added for every component regardless of StyleType
                // and is filtered on ComponentId. The style tables are filtered on their
                // ComponentID column, using the same value.
                commands.Add(HuiChuan.ComponentList.UpdateIgnoreNull(Componentlist(auth.AccountId, component), HuiChuan.ComponentList.ComponentId == component.ComponentId));
                // The same row builders as in ListEvent supply the update values, including those
                // named Add_...Row. An unmatched StyleType adds no second command, and unlike
                // ListEvent, the style updates do not depend on the ComponentList result.
                switch (component.StyleType)
                {
                    case 105017:
                        commands.Add(HuiChuan.ComponentLongLabel.UpdateIgnoreNull(ComponentLongLabel(auth.AccountId, component), HuiChuan.ComponentLongLabel.ComponentID == component.ComponentId));
                        break;
                    case 105018:
                        commands.Add(HuiChuan.ComponentShortLabel.UpdateIgnoreNull(ComponentShortLabel(auth.AccountId, component), HuiChuan.ComponentShortLabel.ComponentID == component.ComponentId));
                        break;
                    case 105001:
                        commands.Add(HuiChuan.ComponentStructDescription.UpdateIgnoreNull(ComponentStructDescription(auth.AccountId, component), HuiChuan.ComponentStructDescription.ComponentID == component.ComponentId));
                        break;
                    case 101002:
                        commands.Add(HuiChuan.ComponentHighlights.UpdateIgnoreNull(ComponentHighlights(auth.AccountId, component), HuiChuan.ComponentHighlights.ComponentID == component.ComponentId));
                        break;
                    case 101005:
                        commands.Add(HuiChuan.ComponentSearchBigPic.UpdateIgnoreNull(ComponentSearchBigPic(auth.AccountId, component), HuiChuan.ComponentSearchBigPic.ComponentID == component.ComponentId));
                        break;
                    case 105051:
                        commands.Add(HuiChuan.ComponentSeacherThreePic.UpdateIgnoreNull(ComponentSeacherThreePic(auth.AccountId, component), HuiChuan.ComponentSeacherThreePic.ComponentID == component.ComponentId));
                        break;
                    case 101050:
                        commands.Add(HuiChuan.ComponentSinglePic.UpdateIgnoreNull(ComponentSinglePic(auth.AccountId, component), HuiChuan.ComponentSinglePic.ComponentID == component.ComponentId));
                        break;
                    case 102001:
                        commands.Add(HuiChuan.ComponentLongChain.UpdateIgnoreNull(ComponentLongChain(auth.AccountId, component), HuiChuan.ComponentLongChain.ComponentID == component.ComponentId));
                        break;
                    case 102002:
                        commands.Add(HuiChuan.ComponentShortChain.UpdateIgnoreNull(ComponentShortChain(auth.AccountId, component), HuiChuan.ComponentShortChain.ComponentID == component.ComponentId));
                        break;
                    case 105003:
                        commands.Add(HuiChuan.ComponentShortlabelchain.UpdateIgnoreNull(ComponentShortlabelchain(auth.AccountId, component), HuiChuan.ComponentShortlabelchain.ComponentID == component.ComponentId));
                        break;
                    case 105016:
                        commands.Add(HuiChuan.ComponentHotGuide.UpdateIgnoreNull(ComponentHotGuide(auth.AccountId, component), HuiChuan.ComponentHotGuide.ComponentID == component.ComponentId));
                        break;
                    case 105019:
                        commands.Add(HuiChuan.ComponentLongLabelChain.UpdateIgnoreNull(Add_ComponentLongLabelChainRow(auth.AccountId, component), HuiChuan.ComponentLongLabelChain.ComponentID == component.ComponentId));
                        break;
                    case 105053:
                        commands.Add(HuiChuan.ComponentGoodsCard.UpdateIgnoreNull(Add_ComponentGoodsCardRow(auth.AccountId, component), HuiChuan.ComponentGoodsCard.ComponentID == component.ComponentId));
                        break;
                    case 105009:
                        commands.Add(HuiChuan.ComponentGoodsContentDetails.UpdateIgnoreNull(Add_ComponentGoodsContentDetailsRow(auth.AccountId, component), HuiChuan.ComponentGoodsContentDetails.ComponentID == component.ComponentId));
                        break;
                    case 105008:
                        commands.Add(HuiChuan.ComponentGoodsWindow.UpdateIgnoreNull(Add_ComponentGoodsWindowRow(auth.AccountId, component), HuiChuan.ComponentGoodsWindow.ComponentID == component.ComponentId));
                        break;
                    case 105012:
                        commands.Add(HuiChuan.ComponentGoodsHologram.UpdateIgnoreNull(Add_ComponentGoodsHologramRow(auth.AccountId, component), HuiChuan.ComponentGoodsHologram.ComponentID == component.ComponentId));
                        break;
                    case 105020:
                        commands.Add(HuiChuan.ComponentServiceBooking.UpdateIgnoreNull(Add_ComponentServiceBookingRow(auth.AccountId, component), HuiChuan.ComponentServiceBooking.ComponentID == component.ComponentId));
                        break;
                    case 105050:
                        // As in ListEvent, the Android builders take the whole Auth rather than
                        // just the account id.
                        commands.Add(HuiChuan.ComponentAndroidApp.UpdateIgnoreNull(Add_ComponentAndroidAppRow(auth, component), HuiChuan.ComponentAndroidApp.ComponentID == component.ComponentId));
                        break;
                    case 105010:
                        commands.Add(HuiChuan.ComponentAndroidAppDetail.UpdateIgnoreNull(Add_ComponentAndroidAppDetailRow(auth, component), HuiChuan.ComponentAndroidAppDetail.ComponentID == component.ComponentId));
                        break;
                    case 105052:
                        commands.Add(HuiChuan.ComponentIosApp.UpdateIgnoreNull(Add_ComponentIosAppRow(auth.AccountId, component), HuiChuan.ComponentIosApp.ComponentID == component.ComponentId));
                        break;
                    case 105033:
                        commands.Add(HuiChuan.ComponentIosAppDetail.UpdateIgnoreNull(Add_ComponentIosAppDetailRow(auth.AccountId, component), HuiChuan.ComponentIosAppDetail.ComponentID == component.ComponentId));
                        break;
                    case 103006:
                        commands.Add(HuiChuan.ComponentPhone.UpdateIgnoreNull(CreateComponentTelephone(auth.AccountId, component), HuiChuan.ComponentPhone.ComponentID == component.ComponentId));
                        break;
                    case 105007:
                        commands.Add(HuiChuan.ComponentForm.UpdateIgnoreNull(CreateComponentForm(auth.AccountId, component), HuiChuan.ComponentForm.ComponentID == component.ComponentId));
                        break;
                }
            }

            

            // With no inputs, an empty command array is passed on. Here the ComponentList commands
            // are in the same batch as the style updates, and the int returned is what
            // Operation.ExecuteNonQuery reports for that combined batch.
            return Operation.ExecuteNonQuery(GetConnectionString(auth), commands.ToArray());
        }
        #endregion
    }
}
