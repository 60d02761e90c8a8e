/*
 * Builds upload-ready IdeaEdit records for two kinds of senior idea, each from a pair of tables:
 * an editor table joined to IdeaList for plan and group ids, and a second table read for the same
 * idea ids. For each editor row, the text columns are copied into a template object, the picture
 * columns pass through UploadTemplateManager.ConvertImages, and the template is serialized into
 * IdeaContent. Under ETagType.TagManager, a text column is copied only where Bll.BTag.CheckValue
 * rejects the pairing of the editor value with the second table's value. Both methods pass
 * IlYQNUbRNj to every ExecuteDataReader call and its ID to ConvertImages. They share AUhQuCaQ6L
 * and RpEQU8lHmE, which send ideas of listed plans or groups into a caller-supplied list instead
 * of the returned array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        /// <summary>
        /// Returns one IdeaEdit per joined editor row whose IdeaId is in idList, in the order the
        /// reader yields them. When originIdeaList is given, rows whose plan is in AUhQuCaQ6L or
        /// whose group is in RpEQU8lHmE are appended to that list and left out of the result. The
        /// caller therefore gets two outputs: the returned array and the mutated originIdeaList.
        /// </summary>
        private IdeaEdit[] queryIdea_SeniorSupreme(List<long> idList, ETagType tagType, List<IdeaEdit> originIdeaList = null)
        {
            #region 高级创意
            // The editor table is the source of every value that ends up in the template.
            // PPU9eYVl82 selects its columns, and the rows are read before the second query runs.
            var command = HuiChuan.SEMSeniorSupremeEditor.Select(PPU9eYVl82);
            // The inner join on IdeaId supplies IdeaList.GroupId and IdeaList.PlanId, which are
            // read below. An editor row with no matching IdeaList row produces no IdeaEdit at all.
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorSupremeEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            // Both queries are limited to the same idList, so every editor row's IdeaId can be
            // looked up in the second result.
            command.WhereBuilder = HuiChuan.SEMSeniorSupremeEditor.IdeaId == idList.ToArray();
            DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
            // The second result is read only inside the TagManager branch, where its values serve
            // as the comparison side of each CheckValue call; iTJ9MA0qBM selects its columns.
            var command2 = HuiChuan.SEMSeniorSupreme.Select(iTJ9MA0qBM);
            command2.WhereBuilder = HuiChuan.SEMSeniorSupreme.IdeaId == idList.ToArray();
            DataReader dataReader2 = command2.ExecuteDataReader(IlYQNUbRNj);
            List<IdeaEdit> list = new List<IdeaEdit>();
            // Counts only the ideas added to the returned list. Ideas routed to originIdeaList do
            // not advance it, so the returned items get consecutive Index values starting at 0.
            int index = 0;
            foreach (var dataReaderItem in dataReader.Read())
            {
                IdeaEdit temp = new IdeaEdit();
                temp.GroupId = (long)dataReaderItem[HuiChuan.IdeaList.GroupId];
                temp.PlanId = (long)dataReaderItem[HuiChuan.IdeaList.PlanId];
                temp.IdeaId = (long?)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.IdeaId];
                temp.ShowMode = (int?)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.ShowMode];
                // Only a stored Pause of exactly 1 marks the idea paused; 0, 2 or any other
                // integer gives false.
                temp.Paused = (int)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Pause] == 1;
                // Index is set before routing is decided. For example, with three rows where the
                // second belongs to a plan in AUhQuCaQ6L, the first gets 0. The second gets 1 and
                // goes to originIdeaList, and the third also gets 1 because the counter was not
                // advanced.
                temp.Index = index;
                // Every idea built by this method carries the fixed style code 10150. Content is
                // cleared because the payload travels in IdeaContent instead.
                temp.Style = 10150;
                temp.Content = null;
                Template_SeniorSupremeGoods template_SeniorSupremeGoods = new Template_SeniorSupremeGoods();
                if (tagType == ETagType.TagManager)
                {
                    // Finds the first second-table row whose IdeaId equals this editor row's
                    // IdeaId. That row supplies the comparison value for every CheckValue call
                    // below.
                    DataReaderItem dataReaderItem2 = dataReader2.Read().Find((DataReaderItem a) => (long)a[HuiChuan.SEMSeniorSupreme.IdeaId] == (long)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.IdeaId]);
                    // Each text field follows the same pattern. CheckValue receives the editor
                    // column, the editor value and the second-table value, and the editor value is
                    // copied only when the result is false. Otherwise the field keeps whatever the
                    // freshly constructed template holds.
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Title, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Title], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Title]))
                    {
                        template_SeniorSupremeGoods.title = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Title];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Desctext, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Desctext], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Desctext]))
                    {
                        template_SeniorSupremeGoods.desc_text = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Desctext];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Showurl, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Showurl], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Showurl]))
                    {
                        template_SeniorSupremeGoods.show_url = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Showurl];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Targeturl, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Targeturl], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Targeturl]))
                    {
                        template_SeniorSupremeGoods.target_url = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Targeturl];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_1, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_1], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Subtitleh1_1]))
                    {
                        template_SeniorSupremeGoods.subtitle_h1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_2, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_2], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Subtitleh1_2]))
                    {
                        template_SeniorSupremeGoods.subtitle_h1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_3, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_3], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Subtitleh1_3]))
                    {
                        template_SeniorSupremeGoods.subtitle_h1_3 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_3];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_1, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_1], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Producttitleh1_1]))
                    {
                        template_SeniorSupremeGoods.product_title_h1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_1, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_1], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Productpriceh1_1]))
                    {
                        template_SeniorSupremeGoods.product_price_h1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Producturl_1, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producturl_1], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Producturl_1]))
                    {
                        template_SeniorSupremeGoods.product_url_1 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producturl_1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_2, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_2], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Producttitleh1_2]))
                    {
                        template_SeniorSupremeGoods.product_title_h1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_2, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_2], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Productpriceh1_2]))
                    {
                        template_SeniorSupremeGoods.product_price_h1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Producturl_2, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producturl_2], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Producturl_2]))
                    {
                        template_SeniorSupremeGoods.product_url_2 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producturl_2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorSupremeEditor.Subpathh1_3, dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subpathh1_3], dataReaderItem2[HuiChuan.SEMSeniorSupreme.Subpathh1_3]))
                    {
                        template_SeniorSupremeGoods.subpath_h1_3 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subpathh1_3];
                    }
                }
                else
                {
                    // Outside TagManager, every text column is copied straight from the editor row
                    // without any comparison.
                    template_SeniorSupremeGoods.title = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Title];
                    template_SeniorSupremeGoods.desc_text = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Desctext];
                    template_SeniorSupremeGoods.target_url = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Targeturl];
                    template_SeniorSupremeGoods.show_url = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Showurl];
                    template_SeniorSupremeGoods.subtitle_h1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_1];
                    template_SeniorSupremeGoods.subtitle_h1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_2];
                    template_SeniorSupremeGoods.subtitle_h1_3 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_3];
                    template_SeniorSupremeGoods.product_title_h1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_1];
                    template_SeniorSupremeGoods.product_price_h1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_1];
                    template_SeniorSupremeGoods.product_url_1 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producturl_1];
                    template_SeniorSupremeGoods.product_title_h1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_2];
                    template_SeniorSupremeGoods.product_price_h1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_2];
                    template_SeniorSupremeGoods.product_url_2 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Producturl_2];
                    template_SeniorSupremeGoods.subpath_h1_3 = (string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Subpathh1_3];
                }
                // Pictures are handled the same way in both branches: each raw string from the
                // editor row is passed with IlYQNUbRNj.ID through ConvertImages, and none of them
                // is checked with CheckValue.
                template_SeniorSupremeGoods.pic1_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Pic1img], IlYQNUbRNj.ID);
                template_SeniorSupremeGoods.pic2_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Pic2img], IlYQNUbRNj.ID);
                template_SeniorSupremeGoods.pic3_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Pic3img], IlYQNUbRNj.ID);
                template_SeniorSupremeGoods.pic4_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorSupremeEditor.Pic4img], IlYQNUbRNj.ID);
                // The filled template is serialized and stored as the idea's payload. This is the
                // only place the template's fields leave the method.
                temp.IdeaContent = Common.MyJson.SerializeObject(template_SeniorSupremeGoods, "");

                // Without originIdeaList, the plan and group sets are never consulted and every
                // row lands in the returned array.
                if (originIdeaList != null)
                {
                    // A row is diverted when either its PlanId is in AUhQuCaQ6L or its GroupId is
                    // in RpEQU8lHmE; one match is enough.
                    if (AUhQuCaQ6L.Contains((long)dataReaderItem[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)dataReaderItem[HuiChuan.IdeaList.GroupId]))
                    {
                        originIdeaList.Add(temp);
                    }
                    else
                    {
                        list.Add(temp);
                        index++;
                    }
                }
                else
                {
                    list.Add(temp);
                    index++;
                }
                #endregion
            }

            // Contains only the non-diverted ideas, so an idList whose ideas all belong to listed
            // plans or groups gives an empty array while originIdeaList grows.
            return list.ToArray();
        }

        /// <summary>
        /// Follows the same two-query, compare-then-copy and routing flow as
        /// queryIdea_SeniorSupreme, but for the card sub-chain tables with their own template. That
        /// template has no description text and only two pictures.
        /// </summary>
        private IdeaEdit[] queryIdea_SeniorGoodsCardSubChain(List<long> idList, ETagType tagType, List<IdeaEdit> originIdeaList = null)
        {
            #region 高级创意
            // do49ZCdwyC selects the editor-table columns, and the join to IdeaList again supplies
            // plan and group ids.
            var command = HuiChuan.SEMSeniorCardSubChainEditor.Select(do49ZCdwyC);
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorCardSubChainEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.WhereBuilder = HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == idList.ToArray();
            DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
            // rpO90trtOx selects the second table's columns; its rows serve only as CheckValue's
            // comparison values in the TagManager branch.
            var command2 = HuiChuan.SEMSeniorCardSubChain.Select(rpO90trtOx);
            command2.WhereBuilder = HuiChuan.SEMSeniorCardSubChain.IdeaId == idList.ToArray();
            DataReader dataReader2 = command2.ExecuteDataReader(IlYQNUbRNj);
            List<IdeaEdit> list = new List<IdeaEdit>();
            int index = 0;
            foreach (var dataReaderItem in dataReader.Read())
            {
                IdeaEdit temp = new IdeaEdit();
                temp.GroupId = (long)dataReaderItem[HuiChuan.IdeaList.GroupId];
                temp.PlanId = (long)dataReaderItem[HuiChuan.IdeaList.PlanId];
                temp.IdeaId = (long?)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.IdeaId];
                temp.ShowMode = (int?)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.ShowMode];
                // As in the other method, only a Pause value of 1 yields a paused idea.
                temp.Paused = (int)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Pause] == 1;
                temp.Index = index;
                // Ideas built here always carry style code 10148, which separates them from the
                // 10150 ideas above.
                temp.Style = 10148;
                temp.Content = null;
                Template_SeniorGoodsCardSubChain template_SeniorGoodsCardSubChain = new Template_SeniorGoodsCardSubChain();
                if (tagType == ETagType.TagManager)
                {
                    // Matches the second-table row by IdeaId, exactly as in
                    // queryIdea_SeniorSupreme, so each editor row is compared against its own
                    // counterpart.
                    DataReaderItem dataReaderItem2 = dataReader2.Read().Find((DataReaderItem a) => (long)a[HuiChuan.SEMSeniorCardSubChain.IdeaId] == (long)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.IdeaId]);
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Title, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Title], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Title]))
                    {
                        template_SeniorGoodsCardSubChain.title = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Title];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Showurl, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Showurl], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Showurl]))
                    {
                        template_SeniorGoodsCardSubChain.show_url = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Showurl];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Targeturl, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Targeturl], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Targeturl]))
                    {
                        template_SeniorGoodsCardSubChain.target_url = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Targeturl];
                    }
                    // The column names and template fields differ here: Subtitleh1_1 fills
                    // subpath_text_1, and Subtitleh1_2 fills subpath_text_2 further down. The else
                    // branch keeps the same mapping, so a rename must change both places.
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subtitleh1_1]))
                    {
                        template_SeniorGoodsCardSubChain.subpath_text_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.H1Tag1]))
                    {
                        template_SeniorGoodsCardSubChain.tag1_1_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.H1Tag2]))
                    {
                        template_SeniorGoodsCardSubChain.tag1_2_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subpathtext1_1]))
                    {
                        template_SeniorGoodsCardSubChain.subpath_text_1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subpathtext1_2]))
                    {
                        template_SeniorGoodsCardSubChain.subpath_text_1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2];
                    }
                    // Prices are copied as strings exactly as stored, with no numeric parsing. A
                    // value like "12.50" reaches the JSON unchanged.
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subpriceh1_1]))
                    {
                        template_SeniorGoodsCardSubChain.subprice_h1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subpathurl_1]))
                    {
                        template_SeniorGoodsCardSubChain.subpath_url_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1];
                    }
                    // Second sub-path block: its subtitle, two tags, two texts, price and URL
                    // mirror the first block field for field.
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subtitleh1_2]))
                    {
                        template_SeniorGoodsCardSubChain.subpath_text_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.H2Tag1]))
                    {
                        template_SeniorGoodsCardSubChain.tag2_1_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.H2Tag2]))
                    {
                        template_SeniorGoodsCardSubChain.tag2_2_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subpathtext2_1]))
                    {
                        template_SeniorGoodsCardSubChain.subpath_text_2_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subpathtext2_2]))
                    {
                        template_SeniorGoodsCardSubChain.subpath_text_2_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subpriceh1_2]))
                    {
                        template_SeniorGoodsCardSubChain.subprice_h1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2];
                    }
                    if (!Bll.BTag.CheckValue(HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2, dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2], dataReaderItem2[HuiChuan.SEMSeniorCardSubChain.Subpathurl_2]))
                    {
                        template_SeniorGoodsCardSubChain.subpath_url_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2];
                    }
                }
                else
                {
                    // Without TagManager, all text columns are copied unconditionally, using the
                    // same column-to-field mapping as the compare branch above.
                    template_SeniorGoodsCardSubChain.title = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Title];
                    template_SeniorGoodsCardSubChain.target_url = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Targeturl];
                    template_SeniorGoodsCardSubChain.show_url = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Showurl];
                    template_SeniorGoodsCardSubChain.subpath_text_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1];
                    template_SeniorGoodsCardSubChain.tag1_1_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1];
                    template_SeniorGoodsCardSubChain.tag1_2_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2];
                    template_SeniorGoodsCardSubChain.subpath_text_1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1];
                    template_SeniorGoodsCardSubChain.subpath_text_1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2];
                    template_SeniorGoodsCardSubChain.subprice_h1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1];
                    template_SeniorGoodsCardSubChain.subpath_url_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1];
                    template_SeniorGoodsCardSubChain.subpath_text_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2];
                    template_SeniorGoodsCardSubChain.tag2_1_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1];
                    template_SeniorGoodsCardSubChain.tag2_2_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2];
                    template_SeniorGoodsCardSubChain.subpath_text_2_1 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1];
                    template_SeniorGoodsCardSubChain.subpath_text_2_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2];
                    template_SeniorGoodsCardSubChain.subprice_h1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2];
                    template_SeniorGoodsCardSubChain.subpath_url_2 = (string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2];
                }

                // Only Pic1img and Pic2img are converted for this template, each with
                // IlYQNUbRNj.ID, and neither is compared against the second table.
                template_SeniorGoodsCardSubChain.pic1_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Pic1img], IlYQNUbRNj.ID);
                template_SeniorGoodsCardSubChain.pic2_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorCardSubChainEditor.Pic2img], IlYQNUbRNj.ID);
                // The serialized template becomes IdeaContent, while Content stays null, as for
                // the 10150 ideas.
                temp.IdeaContent = Common.MyJson.SerializeObject(template_SeniorGoodsCardSubChain, "");

                // Routing matches queryIdea_SeniorSupreme: with originIdeaList present, ideas of
                // plans in AUhQuCaQ6L or groups in RpEQU8lHmE go there and do not advance the
                // index.
                if (originIdeaList != null)
                {
                    if (AUhQuCaQ6L.Contains((long)dataReaderItem[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)dataReaderItem[HuiChuan.IdeaList.GroupId]))
                    {
                        originIdeaList.Add(temp);
                    }
                    else
                    {
                        list.Add(temp);
                        index++;
                    }
                }
                else
                {
                    list.Add(temp);
                    index++;
                }
                #endregion
            }

            // Returns only the ideas kept locally, numbered 0 upward by Index in reader order.
            return list.ToArray();
        }
    }
}
