/*
 * Turns one keyword row of the editor grid into display values: every property reads a column of
 * the record held by the base ExGridDataItem through its indexer and converts it to text, a number
 * or a list, and nothing is cached between reads. Row identity comes from DBIndex.ID and the
 * second element of Key, which GetKey joins. Status, pause and match-type text is resolved through
 * the QuaveNor managers, tag chips through BKeyword queries made on every read, and report metrics
 * through DisplayHelper. Many count columns are shown only when platid is 0, the Ocpc detail
 * columns turn a stored "-" into an empty cell, and TryGetMember serves extra columns named in
 * BKeyword.DisplaySelfColumn.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// Grid item whose values are all computed on read from the underlying row, so a change to that
    /// row shows up on the next property read without any copy kept here.
    /// </summary>
    public class KeywordItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Joins account id and keyword id with a hyphen: account 12 with keyword 345 gives
        /// "12-345"; the account part keeps rows of different accounts apart even if two keyword
        /// ids match.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "-" + keywordid.ToString();
        }

        /// <summary>
        /// 平台
        /// </summary>
        public int platid
        {
            // Plat is converted with 0 passed as the default, so a missing or non-numeric value
            // reads as 0, which is the value that switches on the platform-gated count columns
            // further down.
            get { return Prilarix.Common.MyConvert.ToInt(this.DBIndex.Plat, 0); }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            // Comes from the row index, not a data column; the tab queries in tabs use the same
            // DBIndex.ID to scope their lookup to this account.
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname
        {
            get
            {
                // A null column becomes an empty string; any other value is shown through its
                // ToString.
                return this[Prilarix.Data.V3.Sem.Account.AccountName] == null ?
                    "" : this[Prilarix.Data.V3.Sem.Account.AccountName].ToString();
            }
        }

        /// <summary>
        /// 推广计划ID
        /// </summary>
        public long planid
        {
            // Converted with 0 as the default, so a row with no plan id reports 0 rather than
            // failing the conversion.
            get { return Prilarix.Common.MyConvert.ToLong(this[Prilarix.Data.V3.Sem.PlanList.PlanId], 0); }
        }

        /// <summary>
        /// 推广计划
        /// </summary>
        public string planname
        {
            get
            {
                // Same null-to-empty rule as accountname, read from the PlanEditor column.
                return this[Prilarix.Data.V3.Sem.PlanEditor.PlanName] == null ?
                    "" : this[Prilarix.Data.V3.Sem.PlanEditor.PlanName].ToString();
            }
        }

        /// <summary>
        /// 本地状态
        /// </summary>
        public string localstatus
        {
            get
            {
                // Lines are built in a fixed order: one message per stored error code first, then
                // the conflict text from repeattag, each closed by the newline that AppendLine
                // adds.
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                // The LocalStatus column holds a JSON array of status models; the string cast
                // passes a null column straight to the deserializer.
                List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel> modelList = Prilarix.Common.MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel>>((string)this[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus]);
                // A null result or an empty array adds no lines, so a row with no stored errors
                // and no conflict ends with an empty string.
                if (modelList != null && modelList.Count > 0)
                {
                    foreach (var model in modelList)
                    {
                        // Each code is translated against EPlatform.Baidu with an empty string as
                        // the last argument, keeping the array's order in the output.
                        stringBuilder.AppendLine(QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, model.ErrorCode, ""));
                    }
                }

                // repeattag reads its column again here; null or empty means no conflict and
                // nothing is appended.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    stringBuilder.AppendLine(repeattag);
                }

                // Example: two error codes and a conflict tag give three lines, each ending in a
                // line break, so the text has a trailing newline.
                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// 冲突信息提示（PC；移动）
        /// </summary>
        public string repeattag
        {
            get
            {
                // A tag of 0 means no conflict and leads to null; any other value is turned into
                // an EPlatform.Baidu error message, which localstatus adds as its last line.
                if (((int)this[Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag]) != 0)
                {
                    return QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, (long)this[Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag], "");
                }

                return null;
            }
        }

        /// <summary>
        /// 标签拼接
        /// </summary>
        public string tabsdesc
        {
            get
            {
                // Each read of tabs deserializes the column and queries again, so this check and
                // the join below rest on separate lookups of the same data.
                if (this.tabs != null && this.tabs.Count > 0)
                {
                    // Tab names are joined with the enumeration comma "、": names A and B give
                    // "A、B", and a single tab gives just its name.
                    return string.Join("、", from mtabs in this.tabs select mtabs.TabDesc);
                }
                else
                {
                    // Covers both the null that tabs returns for a zero or unknown single id and a
                    // list with no chips.
                    return string.Empty;
                }

            }
        }

        /// <summary>
        /// 标签ID
        /// </summary>
        public List<MTabs> tabs
        {
            get
            {
                // Starts empty and is what the property returns when the column deserializes to
                // null, so callers must handle both null and an empty list.
                List<MTabs> cTabs = new List<MTabs>();
                // The Tabs column stores a JSON array of tab ids, for example "[3]" for one tab or
                // "[3,5]" for two.
                List<int> list = Prilarix.Common.MyJson.Deserialize<List<int>>((string)this[Prilarix.Data.V3.Sem.KeywordEditor.Tabs]);
                if (list != null)
                {
                    // Exactly one id takes the single-lookup path; any other count, an empty array
                    // included, goes to the batch path below.
                    if (list.Count == 1)
                    {
                        // A lone id of 0 means no tab, and the property returns null instead of an
                        // empty list.
                        if (list[0] == 0)
                        {
                            return null;
                        }

                        // Looks up the one tab within this row's account; the int conversion uses
                        // 0 as its default.
                        var dbreaderItem = Prilarix.Editor.BaiduSEM.Bll.BKeyword.GetSelectedTabsItem(this.DBIndex.ID, Prilarix.Common.MyConvert.ToInt(list[0], 0));
                        // An id with no matching tab for the account also returns null, just as an
                        // id of 0 does.
                        if (dbreaderItem==null)
                        {
                            return null;
                        }

                        // The stored colour text becomes a WPF Brush through BrushConverter, so it
                        // must be a form that converter accepts, such as a named colour or
                        // "#RRGGBB"; other text makes ConvertFromString throw.
                        var brushConverter = new System.Windows.Media.BrushConverter();
                        // IsShowDesc is true only on this single-tab path; every chip built from a
                        // batch of ids gets false.
                        MTabs mtabs = new MTabs
                        {
                            IsShowDesc = true,
                            TabDesc = (string)dbreaderItem.Value[Prilarix.Data.V3.Sem.TabsEditor.TabName],
                            TabFill = (System.Windows.Media.Brush)brushConverter.ConvertFromString((string)dbreaderItem.Value[Prilarix.Data.V3.Sem.TabsEditor.tabColor]),
                        };
                        cTabs.Add(mtabs);
                    }
                    else
                    {
                        // All ids go to one query and each row that Read yields becomes a chip, in
                        // the order the reader returns them; ids with no row simply produce no
                        // chip.
                        foreach (var dbreaderItem in Prilarix.Editor.BaiduSEM.Bll.BKeyword.GetSelectTabItem(this.DBIndex.ID, list).Read())
                        {
                            var brushConverter = new System.Windows.Media.BrushConverter();
                            // Same name and colour mapping as the single-tab chip, differing only
                            // in IsShowDesc being false.
                            MTabs mtabs = new MTabs
                            {
                                IsShowDesc = false,
                                TabDesc = (string)dbreaderItem[Prilarix.Data.V3.Sem.TabsEditor.TabName],
                                TabFill = (System.Windows.Media.Brush)brushConverter.ConvertFromString((string)dbreaderItem[Prilarix.Data.V3.Sem.TabsEditor.tabColor]),
                            };
                            cTabs.Add(mtabs);
                        }
                    }
                }

                // Holds one chip for a single valid id, one per returned row for several ids, or
                // none when the column was null.
                return cTabs;
            }
        }

        /// <summary>
        /// 当前标签
        /// </summary>
        public Int32 tag
        {
            get
            {
                // Unboxes the column directly as Int32, so it must hold a non-null boxed int for
                // the cast to succeed.
                return (Int32)this[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
            }
        }

        /// <summary>
        /// 关键词数量
        /// </summary>
        public Int32 keyword_count
        {
            get
            {
                // Read by the literal column name "keyword_count" rather than a schema constant,
                // with the same boxed-int requirement as tag.
                return (Int32)this["keyword_count"];
            }
        }

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long? groupid
        {
            get
            {
                // Returns null only when the column is absent, which keeps a row without a group
                // apart from one whose group id converts to 0.
                object groupId = this[Prilarix.Data.V3.Sem.GroupEditor.GroupId];
                if (groupId != null)
                {
                    return Prilarix.Common.MyConvert.ToLong(groupId, 0);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 推广组
        /// </summary>
        public string groupname
        {
            get
            {
                // Null becomes an empty string, as with the other name columns.
                object name = this[Prilarix.Data.V3.Sem.GroupEditor.GroupName];
                return name == null ? "" : name.ToString();
            }
        }

        /// <summary>
        /// 关键词ID
        /// </summary>
        public long keywordid
        {
            get
            {
                // Second element of the base Key, converted with 0 as the default; it is also the
                // trailing half of GetKey.
                return Prilarix.Common.MyConvert.ToLong(this.Key[1], 0);
            }
        }

        /// <summary>
        /// 关键词状态颜色
        /// </summary>
        public int statuscolor
        {
            get
            {
                // 0 when the status text contains 有效, otherwise 1; the empty string from a missing
                // or unknown status and the 冲突 label both give 1.
                if(this.status.Contains("有效"))
                    return 0;
                return 1;
            }
        }

        /// <summary>
        /// 组状态颜色
        /// </summary>
        public int groupstatuscolor
        {
            get
            {
                // Same 0/1 rule applied to the group's status name.
                if (this.groupstatus.Contains("有效"))
                    return 0;
                return 1;
            }
        }

        /// <summary>
        /// 计划状态颜色
        /// </summary>
        public int planstatuscolor
        {
            get
            {
                // Same 0/1 rule applied to the plan's status name, so an empty plan status gives
                // 1.
                if (planstatus.Contains("有效"))
                    return 0;
                return 1;
            }
        }

        /// <summary>
        /// 关键词状态
        /// </summary>
        public string status
        {
            get
            {
                // The raw value is read first; a null column returns an empty string before any
                // lookup is made.
                Int32? status = null;
                var o = this[Prilarix.Data.V3.Sem.KeywordEditor.Status];
                if (o != null)
                {
                    // Converted with 0 as the default, and that 0 is then looked up like any other
                    // code.
                    status = Prilarix.Common.MyConvert.ToInt(o, 0);
                }
                else
                {
                    return "";
                }

                // Resolved in the EPlatform.Xiaolu keyword table for EDevice.Pc only, so only the
                // PC entry for this code names the status.
                QuaveNor.Model.StatusItem sta = QuaveNor.SEM.StatusManager.GetStatus(Prilarix.Common.EPlatform.Xiaolu, QuaveNor.EMaterialType.KEYWORD, status.Value, QuaveNor.EDevice.Pc);
                // A code with no entry shows as an empty string, which statuscolor turns into 1.
                if (sta == null)
                {
                    return "";
                }

                // Three specific codes all collapse into the single label 冲突 instead of their own
                // names.
                if (sta.Code == 404 || sta.Code == 409 || sta.Code == 410)
                {
                    return "冲突";
                }
                
                return sta.Name;
            }
        }

        /// <summary>
        /// 计划状态
        /// </summary>
        public string planstatus
        {
            get
            {
                // Same read, convert and look-up flow as status, but with the PLAN material type
                // and no 冲突 remapping.
                Int32? status = null;
                var o = this[Prilarix.Data.V3.Sem.PlanEditor.Status];
                if (o != null)
                {
                    status = Prilarix.Common.MyConvert.ToInt(o, 0);
                }
                else
                {
                    return "";
                }

                // Plan codes are resolved in the EPlatform.Xiaolu table for EDevice.Pc, the same
                // platform and device as the keyword status.
                QuaveNor.Model.StatusItem sta = QuaveNor.SEM.StatusManager.GetStatus(Prilarix.Common.EPlatform.Xiaolu, QuaveNor.EMaterialType.PLAN, status.Value, QuaveNor.EDevice.Pc);
                if (sta == null)
                {
                    return "";
                }
                return sta.Name;
            }
        }

        /// <summary>
        /// 组状态
        /// </summary>
        public string groupstatus
        {
            get
            {
                Int32? status = null;
                var o = this[Prilarix.Data.V3.Sem.GroupEditor.Status];
                // The null check comes first here instead of sitting in an else branch; the
                // outcome matches status and planstatus.
                if (o == null)
                {
                    return "";
                }

                status = Prilarix.Common.MyConvert.ToInt(o, 0);
                // Group codes resolve through the GROUP material type on EDevice.Pc; an unknown
                // code gives an empty string below.
                QuaveNor.Model.StatusItem sta = QuaveNor.SEM.StatusManager.GetStatus(Prilarix.Common.EPlatform.Xiaolu, QuaveNor.EMaterialType.GROUP, status.Value, QuaveNor.EDevice.Pc);
                if (sta == null)
                {
                    return "";
                }
                return sta.Name;
            }
        }

        /// <summary>
        /// 是否暂停
        /// </summary>
        public string pause
        {
            get
            {
                // The raw pause value is passed without conversion, so the whole mapping to text,
                // null included, is left to GetPauseDesc.
                return QuaveNor.CommonTypeManager.GetPauseDesc(this[Prilarix.Data.V3.Sem.KeywordEditor.Pause]);
            }
        }

        /// <summary>
        /// 出价
        /// </summary>
        public string price
        {
            get
            {
                // The keyword's own price is read as a string and converted with 0 as the default,
                // so a missing or zero price counts as unset.
                var price = Prilarix.Common.MyConvert.ToDouble(((string)this[Prilarix.Data.V3.Sem.KeywordEditor.Price]), 0);
                // An unset keyword price shows the group's maximum price instead, in parentheses
                // with the 元 suffix: a group price of 1.5 gives "(1.50元)".
                if (price == 0)
                {
                    var gprice = (double)this[Prilarix.Data.V3.Sem.GroupEditor.MaxPrice];
                    return "(" + gprice.ToString("f2") + "元)";
                }
                else
                {
                    // A set price shows with two decimals and no parentheses, e.g. 2 becomes
                    // "2.00", so the two cases stay visibly distinct.
                    return ((double)this[Prilarix.Data.V3.Sem.KeywordEditor.Price]).ToString("f2");
                }
            }
        }

        /// <summary>
        /// 匹配方式
        /// </summary>
        public string matchtype
        {
            // Match type text comes from the Xiaolu description table, with the raw column value
            // passed unconverted.
            get { return QuaveNor.MatchTypeManager.GetXiaoluDesc(this[Prilarix.Data.V3.Sem.KeywordEditor.MatchType]); }
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public string keyword
        {
            // Unlike the name columns, a missing keyword gives null rather than an empty string.
            get { return this[Prilarix.Data.V3.Sem.KeywordEditor.Keyword] == null ? null : this[Prilarix.Data.V3.Sem.KeywordEditor.Keyword].ToString(); }
        }

        /// <summary>
        /// PC质量度
        /// </summary>
        public string pcquality
        {
            // Quality scores are passed through as text with no formatting; a null column stays
            // null.
            get { return this[Prilarix.Data.V3.Sem.KeywordEditor.PcQuality] == null ? null : this[Prilarix.Data.V3.Sem.KeywordEditor.PcQuality].ToString(); }
        }

        /// <summary>
        /// 移动质量度
        /// </summary>
        public string mobilequality
        {
            // Follows the same pass-through rule as pcquality.
            get { return this[Prilarix.Data.V3.Sem.KeywordEditor.MobileQuality] == null ? null : this[Prilarix.Data.V3.Sem.KeywordEditor.MobileQuality].ToString(); }
        }
        /// <summary>
        /// 关键词移动访问URL
        /// </summary>
        public string mobiledestinationurl
        {
            // The explicit null check returns null; any other value goes through ToString.
            get { return this[Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl] == null ? null : this[Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl].ToString(); }
        }

        /// <summary>
        /// 关键词访问URL
        /// </summary>
        public string pcdestinationurl
        {
            // A direct string cast: a null column yields null, and the stored value must be a
            // string for the cast to succeed.
            get { return (string)this[Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl]; }
        }

        /// <summary>
        /// 左上角价格引导（PC）
        /// </summary>
        public string leftpriceguide
        {
            get
            {
                // Both null and an empty value show "-", which keeps a missing guide apart from a
                // guide of 0 that shows "0.00".
                object value = this[Prilarix.Data.V3.Sem.KeywordEditor.LeftPriceGuide];
                if (value == null)
                {
                    return "-";
                }
                else 
                {
                    if (string.IsNullOrEmpty(value.ToString()))
	                {
                        return "-";
	                }

                    // Example: a stored 3.456 shows as "3.46"; the conversion passes 0 as its
                    // default value.
                    return Prilarix.Common.MyConvert.ToDouble(value, 0).ToString("f2");
                }
            }
        }

        /// <summary>
        /// 下面价格引导（移动）
        /// </summary>
        public string mpriceguide
        {
            get
            {
                // Mobile price guide with the same "-" or two-decimal rule as leftpriceguide.
                object value = this[Prilarix.Data.V3.Sem.KeywordEditor.MPriceGuide];
                if (value == null)
                {
                    return "-";
                }
                else
                {
                    if (string.IsNullOrEmpty(value.ToString()))
                    {
                        return "-";
                    }

                    // Example: a stored 12 shows as "12.00".
                    return Prilarix.Common.MyConvert.ToDouble(value, 0).ToString("f2");
                }
            }
        }

        /// <summary>
        /// 小程序URL（移动）
        /// </summary>
        public string miniprogramurl
        {
            // Direct string cast, so a null column comes through as null and any value stored must
            // be a string.
            get { return (string)this[Prilarix.Data.V3.Sem.KeywordEditor.MiniProgramUrl]; }
        }


        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            // Report counts are unboxed as long? and handed to DisplayHelper.Long, so this column
            // must hold a boxed long or null for the cast to succeed.
            get { return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Display]); }
        }

        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            // Same long? unboxing rule as display.
            get { return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Click]); }
        }

        /// <summary>
        /// 消耗
        /// </summary>
        public string cost
        {
            // Money values are unboxed as double? for DisplayHelper.Double; the kfconv cost
            // properties further down show this text when their own text comes out empty.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Cost]); }
        }

        /// <summary>
        /// 点击率
        /// </summary>
        public string ctr
        {
            // Rates use DoublePercent rather than Double; the stored value is passed on without
            // any scaling here.
            get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.CTR]); }
        }

        /// <summary>
        /// 平均点击价格
        /// </summary>
        public string cpc
        {
            // Average click price, unboxed as double? like cost.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.CPC]); }
        }

        /// <summary>
        /// 转化数
        /// </summary>
        public string conv
        {
            // Shown for every platform, with no platid check, unlike the later count columns.
            get { return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Conv]); }
        }

        /// <summary>
        /// 转化数消耗
        /// </summary>
        public string convcost
        {
            // Paired cost with the double? rule and no platform gate.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ConvCost]); }
        }

        /// <summary>
        /// 对话数
        /// </summary>
        public string dialogue
        {
            // Like conv, guest and fleave, this count has no platid check.
            get { return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Dialogue]); }
        }

        /// <summary>
        /// 对话数消耗
        /// </summary>
        public string dialoguecost
        {
            // Dialogue cost uses the same double? path as cost.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.DialogueCost]); }
        }

        /// <summary>
        /// 留资数
        /// </summary>
        public string guest
        {
            // Lead count with no platform gate.
            get { return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Guest]); }
        }

        /// <summary>
        /// 留资数消耗
        /// </summary>
        public string guestcost
        {
            // Cost counterpart for guest, formatted as a double.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.GuestCost]); }
        }

        /// <summary>
        /// 电话拨通数
        /// </summary>
        public string fleave
        {
            // Call-connected count with no platform gate.
            get { return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Fleave]); }
        }

        /// <summary>
        /// 电话拨通数消耗
        /// </summary>
        public string fleavecost
        {
            // Cost counterpart for fleave, formatted as a double.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.FleaveCost]); }
        }

        /// <summary>
        /// 互动率
        /// </summary>
        public string itr
        {
            // Interaction rate, formatted as a percentage like ctr.
            get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ITR]); }
        }

        /// <summary>
        /// 微聊会话率
        /// </summary>
        public string wsr
        {
            // Chat-session rate, also through DoublePercent.
            get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.WSR]); }
        }

        /// <summary>
        /// 咨询转化率
        /// </summary>
        public string car
        {
            // Consult conversion rate, also through DoublePercent.
            get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.CAR]); }
        }

        /// <summary>
        /// 深度转化
        /// </summary>
        public string deepconv
        {
            get
            {
                // Only platform 0 shows this count; any other platid gets an empty cell, while
                // deepconvcost below is shown for every platform.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.DeepConv]);
                }
                return "";
            }
        }

        /// <summary>
        /// 深度转化消耗
        /// </summary>
        public string deepconvcost
        {
            // The cost half of the pair has no platid check.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.DeepConvCost]); }
        }

        /// <summary>
        /// 无效转化
        /// </summary>
        public string invalidconv
        {
            get
            {
                // Same platform-0 gate as deepconv.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.InvalidConv]);
                }
                return "";
            }
        }

        /// <summary>
        /// 关键词有效转化数1
        /// </summary>
        public string kfconv1
        {
            get
            {
                // Platform-0 gate again; the paired cost property uses a fallback instead of a
                // gate.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv1]);
                }
                return "";
            }
        }

        /// <summary>
        /// 关键词有效转化数1消耗
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                // Formats the dedicated cost first; when that text is empty, the keyword's overall
                // cost text is shown in its place.
                var c = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv1Cost]);
                if (c.Equals(""))
                {
                    // The fallback reads the cost column through the cost property, so the cell
                    // repeats whatever cost displays.
                    return this.cost;
                }
                return c;
            }
        }

        /// <summary>
        /// 关键词有效转化数2
        /// </summary>
        public string kfconv2
        {
            get
            {
                if (this.platid == 0)
                {
                    // Platform-0 gate, as for kfconv1.
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv2]);
                }
                return "";
            }
        }

        /// <summary>
        /// 关键词有效转化数2消耗
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                // Same fallback to cost as kfconv1cost when the formatted text is empty.
                var c = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv2Cost]);
                if (c.Equals(""))
                {
                    return this.cost;
                }
                return c;
            }
        }

        /// <summary>
        /// 关键词有效转化数3
        /// </summary>
        public string kfconv3
        {
            get
            {
                if (this.platid == 0)
                {
                    // Platform-0 gate, as for the other kfconv counts.
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv3]);
                }
                return "";
            }
        }

        /// <summary>
        /// 关键词有效转化数3消耗
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                // Empty formatted text falls back to the overall cost, as with the other kfconv
                // costs.
                var c = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv3Cost]);
                if (c.Equals(""))
                {
                    return this.cost;
                }
                return c;
            }
        }

        /// <summary>
        /// 关键词有效转化数4
        /// </summary>
        public string kfconv4
        {
            get
            {
                if (this.platid == 0)
                {
                    // Platform-0 gate; other platforms get an empty cell.
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv4]);
                }
                return "";
            }
        }

        /// <summary>
        /// 关键词有效转化数4消耗
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                // Same cost fallback rule as kfconv1cost.
                var c = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv4Cost]);
                if (c.Equals(""))
                {
                    return this.cost;
                }
                return c;
            }
        }

        /// <summary>
        /// 关键词有效转化数5
        /// </summary>
        public string kfconv5
        {
            get
            {
                if (this.platid == 0)
                {
                    // Platform-0 gate, as for the other kfconv counts.
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv5]);
                }
                return "";
            }
        }

        /// <summary>
        /// 关键词有效转化数5消耗
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                // Same cost fallback rule as kfconv1cost.
                var c = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv5Cost]);
                if (c.Equals(""))
                {
                    return this.cost;
                }
                return c;
            }
        }

        /// <summary>
        /// 关键词有效转化数6
        /// </summary>
        public string kfconv6
        {
            get
            {
                if (this.platid == 0)
                {
                    // Platform-0 gate; this is the last of the six kfconv counts.
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv6]);
                }
                return "";
            }
        }

        /// <summary>
        /// 关键词有效转化数6消耗
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                // Same cost fallback as the other kfconv costs; from here on the cost properties
                // have neither a gate nor a fallback.
                var c = Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KfConv6Cost]);
                if (c.Equals(""))
                {
                    return this.cost;
                }
                return c;
            }
        }

        /// <summary>
        /// 点击微信按钮量
        /// </summary>
        public string clickwx
        {
            get
            {
                // The WeChat, form, phone and commerce counts that follow are all gated on platid
                // 0, while each matching cost property is shown for every platform.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ClickWx]);
                }
                return "";
            }
        }

        /// <summary>
        /// 点击微信按钮量消耗
        /// </summary>
        public string clickwxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ClickWxCost]); }
        }

        /// <summary>
        /// Button-click WeChat count, gated on platid 0 like clickwx.
        /// </summary>
        public string clickbtnwx
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ClickBtnWx]);
                }
                return "";
            }
        }

        /// <summary>
        /// Cost counterpart of clickbtnwx, with no platform gate.
        /// </summary>
        public string clickbtnwxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ClickBtnWxCost]); }
        }

        /// <summary>
        /// 复制微信号量
        /// </summary>
        public string copywx
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.CopyWx]);
                }
                return "";
            }
        }

        /// <summary>
        /// 复制微信号量消耗
        /// </summary>
        public string copywxcost
        {
            // Ungated cost, unboxed as double?.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.CopyWxCost]); }
        }

        /// <summary>
        /// 添加微信量
        /// </summary>
        public string openwx
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OpenWx]);
                }
                return "";
            }
        }

        /// <summary>
        /// 添加微信量消耗
        /// </summary>
        public string openwxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OpenWxCost]); }
        }

        /// <summary>
        /// 扫码关注量
        /// </summary>
        public string scanwx
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ScanWx]);
                }
                return "";
            }
        }

        /// <summary>
        /// 扫码关注量消耗
        /// </summary>
        public string scanwxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ScanWxCost]); }
        }

        /// <summary>
        /// 表单提交量
        /// </summary>
        public string submit
        {
            get
            {
                // Gated on platid 0; submitcost below is not.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Submit]);
                }
                return "";
            }
        }

        /// <summary>
        /// 表单提交量消耗
        /// </summary>
        public string submitcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.SubmitCost]); }
        }

        /// <summary>
        /// 电话拨打量
        /// </summary>
        public string phone
        {
            get
            {
                // Gated on platid 0; phonecost below is not.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Phone]);
                }
                return "";
            }
        }

        /// <summary>
        /// 电话拨打量消耗
        /// </summary>
        public string phonecost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.PhoneCost]); }
        }

        /// <summary>
        /// 下载应用量
        /// </summary>
        public string download
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Download]);
                }
                return "";
            }
        }

        /// <summary>
        /// 下载应用量消耗
        /// </summary>
        public string downloadcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.DownloadCost]); }
        }

        /// <summary>
        /// 注册量
        /// </summary>
        public string register
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Register]);
                }
                return "";
            }
        }

        /// <summary>
        /// 注册量消耗
        /// </summary>
        public string registercost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.RegisterCost]); }
        }

        /// <summary>
        /// 登录量
        /// </summary>
        public string login
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Login]);
                }
                return "";
            }
        }

        /// <summary>
        /// 登录量消耗
        /// </summary>
        public string logincost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.LoginCost]); }
        }

        /// <summary>
        /// 资讯页浏览量
        /// </summary>
        public string dialoguezx
        {
            get
            {
                // Gated on platid 0; despite the dialogue prefix it reads the DialogueZx column,
                // not Dialogue.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.DialogueZx]);
                }
                return "";
            }
        }

        /// <summary>
        /// 资讯页浏览量消耗
        /// </summary>
        public string dialoguezxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.DialogueZxCost]); }
        }

        /// <summary>
        /// 加购物车量
        /// </summary>
        public string cart
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Cart]);
                }
                return "";
            }
        }

        /// <summary>
        /// 加购物车量消耗
        /// </summary>
        public string cartcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.CartCost]); }
        }

        /// <summary>
        /// 下单量
        /// </summary>
        public string forder
        {
            get
            {
                // The property is named forder but reads the Order column; its cost counterpart is
                // named ordercost.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Order]);
                }
                return "";
            }
        }

        /// <summary>
        /// 下单量消耗
        /// </summary>
        public string ordercost
        {
            // Cost for the Order column, paired with forder.
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OrderCost]); }
        }

        /// <summary>
        /// 购买量
        /// </summary>
        public string payment
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Payment]);
                }
                return "";
            }
        }

        /// <summary>
        /// 购买量消耗
        /// </summary>
        public string paymentcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.PaymentCost]); }
        }

        /// <summary>
        /// 报名量
        /// </summary>
        public string signup
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Signup]);
                }
                return "";
            }
        }

        /// <summary>
        /// 报名量消耗
        /// </summary>
        public string signupcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.SignupCost]); }
        }

        /// <summary>
        /// 加入活动群量
        /// </summary>
        public string activity
        {
            get
            {
                // Gated on platid 0.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.Activity]);
                }
                return "";
            }
        }

        /// <summary>
        /// 加入活动群量消耗
        /// </summary>
        public string activitycost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.ActivityCost]); }
        }

        /// <summary>
        /// 转化数1
        /// </summary>
        public string tconv1
        {
            get
            {
                // The three tconv counts keep the platform-0 gate; their cost properties do not.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.TConv1]);
                }
                return "";
            }
        }

        /// <summary>
        /// 转化数1消耗
        /// </summary>
        public string tconv1cost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.TConv1Cost]); }
        }

        /// <summary>
        /// 转化数2
        /// </summary>
        public string tconv2
        {
            get
            {
                if (this.platid == 0)
                {
                    // Gated on platid 0, as for tconv1.
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.TConv2]);
                }
                return "";
            }
        }

        /// <summary>
        /// 转化数2消耗
        /// </summary>
        public string tconv2cost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.TConv2Cost]); }
        }

        /// <summary>
        /// 转化数3
        /// </summary>
        public string tconv3
        {
            get
            {
                if (this.platid == 0)
                {
                    // Gated on platid 0, as for tconv1.
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.TConv3]);
                }
                return "";
            }
        }

        /// <summary>
        /// 转化数3消耗
        /// </summary>
        public string tconv3cost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.TConv3Cost]); }
        }

        /// <summary>
        /// 自定义列
        /// </summary>
        public override bool TryGetMember(System.Dynamic.GetMemberBinder binder, out object result)
        {
            // result starts null, so a mapped column with no value still reports success with a
            // null result.
            result = null;
            // The dynamic member name is looked up in the shared DisplaySelfColumn map to find the
            // data column it stands for.
            if (Prilarix.Editor.BaiduSEM.Bll.BKeyword.DisplaySelfColumn.TryGetValue(binder.Name, out var column))
            {
                var v = this[column];
                if (v != null)
                {
                    // Non-null values are shown with two decimals through FDouble2, e.g. 7 becomes
                    // "7.00".
                    result = FDouble2(v);
                }
                // Any mapped name returns true, even when the value is null, so the binder treats
                // the member as present.
                return true;
            }
            // Names not in the map return false, telling the dynamic binder this member does not
            // exist on the item.
            return false;
        }

        /// <summary>
        /// Two-decimal formatter used only by TryGetMember; the conversion passes 0 as its default
        /// value.
        /// </summary>
        private string FDouble2(object value)
        {
            return Prilarix.Common.MyConvert.ToDouble(value, 0).ToString("f2");
        }

        /// <summary>
        /// 咨询建议-留言提交
        /// </summary>
        public string ocpcconversionsdetail1
        {
            get
            {
                // The column is first read as a string so the "-" placeholder can be detected; "-"
                // gives an empty cell, and any other value is passed through a long? cast to
                // DisplayHelper.Long.
                string ocpcconversionsdetail1 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail1];
                if (ocpcconversionsdetail1 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail1]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 分类-营销详情页图片点击量
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            get
            {
                // Cost variant of the detail columns: the same "-" test, but the value goes
                // through a double? cast to DisplayHelper.Double instead of Long.
                string ocpcconversionsdetail19 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail19Cost];
                if (ocpcconversionsdetail19 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail19Cost]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 分类-托管话术卡片点击量
        /// </summary>
        public string ocpcconversionsdetail17cost
        {
            get {
                // Cost variant with the same "-" test and double formatting as
                // ocpcconversionsdetail19cost.
                string ocpcconversionsdetail17 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail17Cost];
                if (ocpcconversionsdetail17 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail17Cost]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 电话咨询-高质量-拨通数
        /// </summary>
        public string ocpcconversionsdetail3cost
        {
            get {
                // Cost variant for detail 3, formatted as a double after the "-" test.
                string ocpcconversionsdetail3 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail3Cost];
                if (ocpcconversionsdetail3 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail3Cost]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 咨询建议-微传数据
        /// </summary>
        public string ocpcconversionsdetail19
        {
            get
            {
                // The local shares the property's name and serves only the "-" test; the column is
                // read a second time for formatting.
                string ocpcconversionsdetail19 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail19];
                if (ocpcconversionsdetail19 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail19]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 微聊、小度话术、百度商桥（PC&无线）-客服发起对话量
        /// </summary>
        public string ocpcconversionsdetail17
        {
            get {
                // "-" gives an empty cell; any other value is formatted as a count.
                string ocpcconversionsdetail17 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail17];
                if (ocpcconversionsdetail17 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail17]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 微聊、小度话术、百度商桥（PC&无线）-用户发起对话量
        /// </summary>
        public string ocpcconversionsdetail18
        {
            get {
                // Same "-" test and count formatting as ocpcconversionsdetail17.
                string ocpcconversionsdetail18 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail18];
                if (ocpcconversionsdetail18 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail18]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [工业品小程序]H5表单提交
        /// </summary>
        public string ocpcconversionsdetail43
        {
            get {
                // Placeholder "-" becomes an empty cell; there is no platid gate on any of the
                // detail columns.
                string ocpcconversionsdetail43 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail43];
                if (ocpcconversionsdetail43 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail43]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [短视频从业者]视频分享
        /// </summary>
        public string ocpcconversionsdetail51
        {
            get {
                // Same "-" test and long formatting as the other detail counts.
                string ocpcconversionsdetail51 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail51];
                if (ocpcconversionsdetail51 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail51]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 评价点击量
        /// </summary>
        public string ocpcconversionsdetail5
        {
            get {
                // Same "-" test; the value is read again for formatting.
                string ocpcconversionsdetail5 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail5];
                if (ocpcconversionsdetail5 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail5]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 全民营销-带货场景-订单pid
        /// </summary>
        public string ocpcconversionsdetail16
        {
            get {
                // Same "-" test and count formatting as the other detail columns.
                string ocpcconversionsdetail16 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail16];
                if (ocpcconversionsdetail16 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail16]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 电话拨打-高质量-拨通数
        /// </summary>
        public string ocpcconversionsdetail3
        {
            get {
                // Count half of detail 3; its cost half is ocpcconversionsdetail3cost.
                string ocpcconversionsdetail3 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail3];
                if (ocpcconversionsdetail3 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail3]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 直播打赏
        /// </summary>
        public string ocpcconversionsdetail2
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail2 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail2];
                if (ocpcconversionsdetail2 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail2]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 托管话术-拨打电话
        /// </summary>
        public string ocpcconversionsdetail30
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail30 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail30];
                if (ocpcconversionsdetail30 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail30]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 进入详情页点赞量
        /// </summary>
        public string ocpcconversionsdetail35
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail35 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail35];
                if (ocpcconversionsdetail35 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail35]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// [工业品小程序]拨打客服电话量
        /// </summary>
        public string ocpcconversionsdetail32
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail32 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail32];
                if (ocpcconversionsdetail32 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail32]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 电话咨询
        /// </summary>
        public string ocpcconversionsdetail7
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail7 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail7];
                if (ocpcconversionsdetail7 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail7]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 指标 汽车小程序电话拨打-高质量
        /// </summary>
        public string ocpcconversionsdetail10
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail10 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail10];
                if (ocpcconversionsdetail10 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail10]);
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 进入详情页评论量
        /// </summary>
        public string ocpcconversionsdetail20
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail20 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail20];
                if (ocpcconversionsdetail20 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail20]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 预约试驾
        /// </summary>
        public string ocpcconversionsdetail6
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail6 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail6];
                if (ocpcconversionsdetail6 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail6]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 汽车小程序点击试驾预约按钮
        /// </summary>
        public string ocpcconversionsdetail50
        {
            get
            {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail50 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail50];
                if (ocpcconversionsdetail50 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail50]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 提交表单
        /// </summary>
        public string ocpcconversionsdetail41
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail41 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail41];
                if (ocpcconversionsdetail41 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail41]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [保健品小程序]小程序按钮点击量
        /// </summary>
        public string ocpcconversionsdetail42
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail42 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail42];
                if (ocpcconversionsdetail42 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail42]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 小程序客服点击量
        /// </summary>
        public string ocpcconversionsdetail8
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail8 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail8];
                if (ocpcconversionsdetail8 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail8]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// [保健品小程序]添加企业微信量
        /// </summary>
        public string ocpcconversionsdetail31
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail31 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail31];
                if (ocpcconversionsdetail31 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail31]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 汽车小程序微聊提交
        /// </summary>
        public string ocpcconversionsdetail33
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail33 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail33];
                if (ocpcconversionsdetail33 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail33]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 表单提交按钮点击量
        /// </summary>
        public string ocpcconversionsdetail12
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail12 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail12];
                if (ocpcconversionsdetail12 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail12]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [工业品小程序]微聊窗口提交按钮
        /// </summary>
        public string ocpcconversionsdetail34
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail34 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail34];
                if (ocpcconversionsdetail34 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail34]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [工业品小程序]点击电话按钮量
        /// </summary>
        public string ocpcconversionsdetail36
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail36 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail36];
                if (ocpcconversionsdetail36 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail36]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// [自动化提交商机]加粉-添加微信成功
        /// </summary>
        public string ocpcconversionsdetail40
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail40 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail40];
                if (ocpcconversionsdetail40 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail40]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [小程序表单]按钮点击量
        /// </summary>
        public string ocpcconversionsdetail15
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail15 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail15];
                if (ocpcconversionsdetail15 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail15]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 微聊会话消息提示“发起对话”
        /// </summary>
        public string ocpcconversionsdetail9
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail9 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail9];
                if (ocpcconversionsdetail9 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail9]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 微聊会话中点击留资组件主体按钮
        /// </summary>
        public string ocpcconversionsdetail14
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail14 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail14];
                if (ocpcconversionsdetail14 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail14]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// [医院小程序]点击立即预约按钮
        /// </summary>
        public string ocpcconversionsdetail27
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail27 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail27];
                if (ocpcconversionsdetail27 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail27]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 表单提交_19
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            get {
                // Landing-page detail column, read from OcpcLandingPageConversionsDetail99 but
                // with the same "-" test and count formatting as the other detail columns.
                string ocpclandingpageconversionsdetail99 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcLandingPageConversionsDetail99];
                if (ocpclandingpageconversionsdetail99 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcLandingPageConversionsDetail99]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 在线留言
        /// </summary>
        public string ocpcconversionsdetail4
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail4 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail4];
                if (ocpcconversionsdetail4 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail4]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 点赞
        /// </summary>
        public string ocpcconversionsdetail25
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail25 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail25];
                if (ocpcconversionsdetail25 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail25]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 关注
        /// </summary>
        public string ocpcconversionsdetail26
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail26 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail26];
                if (ocpcconversionsdetail26 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail26]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [工业品小程序]加微信/点击『复制微信号』/保存图片/长按二维码
        /// </summary>
        public string ocpcconversionsdetail52
        {
            get
            {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail52 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail52];
                if (ocpcconversionsdetail52 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail52]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 提交注册信息
        /// </summary>
        public string ocpcconversionsdetail28
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail28 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail28];
                if (ocpcconversionsdetail28 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail28]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 头图右下角按钮点击量
        /// </summary>
        public string ocpcconversionsdetail49
        {
            get
            {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail49 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail49];
                if (ocpcconversionsdetail49 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail49]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 预约
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            get {
                // App-conversion detail column, read from OcpcAppConversionsDetail99, with the
                // same "-" test and count formatting.
                string ocpcappconversionsdetail99 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcAppConversionsDetail99];
                if (ocpcappconversionsdetail99 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcAppConversionsDetail99]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 询SKU库存
        /// </summary>
        public string ocpcconversionsdetail57
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail57 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail57];
                if (ocpcconversionsdetail57 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail57]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// 曝光到群聊
        /// </summary>
        public string ocpcconversionsdetail61
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail61 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail61];
                if (ocpcconversionsdetail61 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail61]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [保健品小程序]在线客服点击量
        /// </summary>
        public string ocpcconversionsdetail67
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail67 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail67];
                if (ocpcconversionsdetail67 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail67]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// [工业品小程序]是否在线聊天按钮量
        /// </summary>
        public string ocpcconversionsdetail68
        {
            get {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail68 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail68];
                if (ocpcconversionsdetail68 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail68]);
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// [短视频从业者]打开转发/分享图
        /// </summary>
        public string ocpcconversionsdetail78
        {
            get
            {
                // Same "-" test and count formatting.
                string ocpcconversionsdetail78 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail78];
                if (ocpcconversionsdetail78 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail78]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 咨询
        /// </summary>
        public string ocpcconversionsdetail46
        {
            get {
                // Last of the detail columns: "-" gives an empty cell, and any other value is
                // formatted as a count.
                string ocpcconversionsdetail46 = (string)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail46];
                if (ocpcconversionsdetail46 != "-")
                {
                    return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.Sem.KeywordReportConvertStatis.OcpcConversionsDetail46]);
                }
                else
                {
                    return "";
                }
            }
        }
    }
}
