/*
 * Builds a WhereBuilder filter that picks KeywordEditor rows sharing a Repeat value with other
 * rows, for a duplicate-removal search. The branch is chosen by the target scope (account or
 * keyword, plan, or group) and by the IsSameMode and IsSamePhrash flags. Each branch groups joined
 * keyword rows by Repeat, plus the scope id and, where asked, a match-type column, keeps the
 * groups counted more than once, and turns them into a subquery that the returned filter tests
 * against. Every built filter also leaves out rows whose Tag is 3. A null setting or an unlisted
 * scope yields an empty builder, and any exception is logged and yields null.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using log4net;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class KeywordControl
    {
        /// <summary>
        /// 选中一部分重复关键词，去重.
        /// </summary>
        /// <returns>.</returns>
        public WhereBuilder GetRpeatSearchWhere(DelRepeatKeywordSetting conditions)
        {
            // No query runs here; the method only composes builder objects, so the caller must
            // execute the returned filter. The whole body sits in this try so that any failure
            // while composing, including the control read below, ends in the logged null return
            // instead of an exception reaching the caller.
            try
            {
                // Starts empty. Each handled branch replaces it with a new builder built from a
                // comparison, so this instance survives only for a null setting or an unlisted
                // target type.
                var where = new WhereBuilder();
                // A null setting is treated as no condition and returns the empty builder, which
                // differs from the null returned on failure; callers need to tell these two apart.
                if (conditions == null)
                {
                    return where;
                }
                // This read happens before the switch and inside the try, so if it throws, control
                // goes to the catch and the method returns null.
                var dimension = CbCondition.Lines[0].Index;
                // The switch picks the level at which repetition is counted: across the whole set
                // for account and keyword, per plan, or per ad group.
                switch (conditions.TargetType)
                {
                    // Account and keyword scopes share one path and count repetition across all
                    // joined rows, with no plan or group id in the grouping.
                    case EMaterialType.Account:
                    case EMaterialType.Keyword:
                        // When not in same mode, match type plays no part; a Repeat value seen in
                        // more than one joined row is enough to count as a repeat.
                        if (!conditions.IsSameMode)
                        {
                            // The joins to KeywordList, GroupEditor and PlanEditor are inner
                            // joins, so a keyword row without its list entry, group or plan row is
                            // not counted at all. The alias "count" is read back from the derived
                            // table below.
                            var newCmd = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.Keyword,
                                    Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Tag,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat.COUNT().As("count"))
                                .InnerJoin(Prilarix.Data.V3.Sem.KeywordList,
                                  new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId, Prilarix.Data.V3.Sem.KeywordEditor.KeywordId))
                              .InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                  new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                              .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                  new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
                            // Grouping only by Repeat makes the count the number of joined rows
                            // per Repeat value. For example, three rows with Repeat "a" and one
                            // with "b" give counts of 3 and 1.
                            newCmd.Group = (new GroupBy(Prilarix.Data.V3.Sem.KeywordEditor.Repeat));
                            var tableAs = newCmd.AsTable("t");
                            // Continuing that example, only "a" passes count > 1, so the filter
                            // matches all three "a" rows and none with "b". where is replaced by
                            // the comparison of Repeat with this subquery. And is called without
                            // keeping its result, so it must add the Tag clause to where itself.
                            var repeatCount = tableAs.Select(tableAs[Prilarix.Data.V3.Sem.KeywordEditor.Repeat.Name])
                                .Where(tableAs["count"] > 1);
                            where = Prilarix.Data.V3.Sem.KeywordEditor.Repeat == repeatCount;
                            where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);
                        }
                        else
                        {
                            // Same mode has two forms. With IsSamePhrash, match types are first
                            // put into buckets by the CASE below; without it, raw MatchType values
                            // are compared.
                            if (conditions.IsSamePhrash)
                            {
                                // The CASE keeps 1 as 1 and 7 as 7 and puts 5, 8 and 9 into one
                                // bucket, 0. So a row with MatchType 5 and one with MatchType 9
                                // count as the same kind. The derived table is named "newKeyword",
                                // and its columns are read back by the names KeywordId, Repeat and
                                // MatchT.
                                var type = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                    Prilarix.Data.V3.Sem.KeywordEditor.MatchType.CaseWhen(Prilarix.Data.V3.Sem.KeywordEditor.MatchType,
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 1 & Column.ToValue(1),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 7 & Column.ToValue(7),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 5 & Column.ToValue(0),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 8 & Column.ToValue(0),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 9 & Column.ToValue(0)
                                    ).As("MatchT")
                                ).AsTable("newKeyword");
                                // Counts KeywordId per bucket. The inner joins again drop rows
                                // that lack a list, group or plan entry.
                                var distinctType = type.Select(type["KeywordId"], type["Repeat"], type["MatchT"],
                                        type["KeywordId"].COUNT().As("count")
                                    )
                                    .InnerJoin(Prilarix.Data.V3.Sem.KeywordList,
                                        new ColumnPair(type["KeywordId"], Prilarix.Data.V3.Sem.KeywordList.KeywordId))
                                    .InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                                    .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
                                // For example, Repeat "a" with MatchType 5 and 8 falls into ("a",
                                // 0) with a count of 2 and passes. Repeat "a" with MatchType 1 and
                                // 7 makes two groups of 1 and fails.
                                distinctType.Group = (new GroupBy(type["Repeat"], type["MatchT"]));
                                var tableAs = distinctType.AsTable("t");
                                // Only Repeat and count are taken forward; the bucket value is
                                // dropped at this step.
                                var repeatTable = tableAs.Select(tableAs["Repeat"], tableAs["count"])
                                    .Where(tableAs["count"] > 1).AsTable("repeatTable");
                                // The join back to KeywordEditor is on Repeat alone. Once any
                                // bucket of a Repeat value repeats, every row with that Repeat is
                                // picked, whatever its match type. In the example, an extra "a"
                                // row with MatchType 1 would match as well.
                                var repeatWhere = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId)
                                    .InnerJoin(repeatTable,
                                        new ColumnPair(repeatTable["Repeat"], Prilarix.Data.V3.Sem.KeywordEditor.Repeat));

                                where = Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == repeatWhere;
                                where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);

                                // Returns early. The result is the same as falling through to the
                                // shared return below, since nothing after the switch changes
                                // where.
                                return where;
                            }

                            // Without IsSamePhrash, the raw MatchType joins the grouping, so rows
                            // count together only when both Repeat and MatchType are equal.
                            var newCmd = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.Keyword,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat, Prilarix.Data.V3.Sem.KeywordEditor.Tag,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat.COUNT().As("count"))
                                .InnerJoin(Prilarix.Data.V3.Sem.KeywordList,
                                  new ColumnPair(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, Prilarix.Data.V3.Sem.KeywordList.KeywordId))
                              .InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                  new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                              .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                  new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
                            // For example, two "a" rows with MatchType 1 and one with MatchType 7
                            // give the groups ("a",1)=2 and ("a",7)=1; only the first passes.
                            newCmd.Group = (new GroupBy(Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                Prilarix.Data.V3.Sem.KeywordEditor.MatchType));
                            var groupTable = newCmd.AsTable("t");
                            // Only the Repeat column of passing groups is kept, and the next line
                            // names this result "distinctType".
                            var repeatCount = groupTable.Select(groupTable[Prilarix.Data.V3.Sem.KeywordEditor.Repeat.Name])
                                .Where(groupTable["count"] > 1);
                            var repeatCountTable = repeatCount.AsTable("distinctType");
                            // As in the bucketed form, the join back is on Repeat only. In the
                            // example, all three "a" rows are selected, including the one with
                            // MatchType 7.
                            var keywordWhere = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId)
                                .InnerJoin(repeatCountTable,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordEditor.Repeat, repeatCountTable["Repeat"]));
                            where = Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == keywordWhere;
                            where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);
                        }

                        // Leaves the switch with where as built; the shared return at the end
                        // hands it back.
                        break;
                    // Plan scope counts repetition inside each plan, so the plan id is part of
                    // every grouping and of every join back.
                    case EMaterialType.Plan:
                        if (!conditions.IsSameMode)
                        {
                            // Counts rows per (PlanId, Repeat), starting from KeywordList with
                            // inner joins to GroupEditor and PlanEditor.
                            var repeatCmd = Prilarix.Data.V3.Sem.KeywordList
                                .Select(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.KeywordEditor.Repeat
                                    , Prilarix.Data.V3.Sem.KeywordEditor.Repeat.COUNT().As("count"))
                                .InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                                .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
                            // For example, Repeat "a" twice in plan P1 and once in plan P2 gives
                            // (P1,"a")=2 and (P2,"a")=1.
                            repeatCmd.Group = (new GroupBy(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.KeywordEditor.Repeat));

                            // Select() with no columns takes the derived rows as they are, keeping
                            // PlanId, Repeat and count for the join below.
                            var repeatCount = repeatCmd.AsTable("TableAs")
                                .Select().Where(repeatCmd.AsTable("TableAs")["count"] > 1);
                            var distinctTable = repeatCount.AsTable("repeatCount");
                            // The join back runs through GroupList and PlanList rather than the
                            // editor tables. It matches distinctTable on both PlanId and Repeat,
                            // so in the example only the two "a" rows of P1 are selected and the
                            // one in P2 is not. The filter then compares KeywordId with this
                            // subquery.
                            var repeat = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId)
                                .InnerJoin(Prilarix.Data.V3.Sem.KeywordList,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId, Prilarix.Data.V3.Sem.KeywordEditor.KeywordId))
                                .InnerJoin(Prilarix.Data.V3.Sem.GroupList,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId))
                                .InnerJoin(Prilarix.Data.V3.Sem.PlanList,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId))
                                .InnerJoin(distinctTable
                                    , new ColumnPair(distinctTable["PlanId"], Prilarix.Data.V3.Sem.KeywordList.PlanId),
                                    new ColumnPair(distinctTable["Repeat"], Prilarix.Data.V3.Sem.KeywordEditor.Repeat));
                            where = Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == repeat;
                            where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);
                        }
                        else
                        {
                            // With IsSamePhrash, the same CASE buckets as in the keyword scope are
                            // applied per plan.
                            if (conditions.IsSamePhrash)
                            {
                                //修改只能保留相同匹配方式
                                var type = Prilarix.Data.V3.Sem.KeywordList.Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                                    Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.KeywordEditor.Repeat
                                    , Prilarix.Data.V3.Sem.KeywordEditor.MatchType.CaseWhen(
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType,
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 1 & Column.ToValue(1),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 7 & Column.ToValue(7),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 5 & Column.ToValue(0),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 8 & Column.ToValue(0),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 9 & Column.ToValue(0)
                                    ).As("MatchT")
                                ).InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                                .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId))
                                .InnerJoin(Prilarix.Data.V3.Sem.KeywordEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId,
                                        Prilarix.Data.V3.Sem.KeywordEditor.KeywordId))
                            .InnerJoin(Prilarix.Data.V3.Sem.PlanList,
                                new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId));

                                // Wraps the joined rows with their buckets as "newKeyword" so
                                // their columns can be grouped by alias.
                                var newKeyword = type.AsTable("newKeyword");
                                var distinctType = newKeyword.Select(newKeyword["PlanId"], newKeyword["KeywordId"],
                                        newKeyword["Repeat"],
                                        newKeyword["MatchT"],
                                        newKeyword["KeywordId"].COUNT().As("count"));
                                // Grouping by PlanId, Repeat and MatchT counts rows per plan and
                                // bucket. For example, in plan P1, Repeat "a" with MatchType 8 and
                                // 9 gives (P1,"a",0)=2 and passes.
                                distinctType.Group = (new GroupBy(newKeyword["PlanId"], newKeyword["Repeat"],
                                        newKeyword["MatchT"]));
                                var tableAs = distinctType.AsTable("t");
                                // The bucket is dropped here; only PlanId and Repeat go into
                                // "repeatTable".
                                var repeatTable = tableAs.Select(tableAs["PlanId"], tableAs["Repeat"], tableAs["count"])
                                    .Where(tableAs["count"] > 1).AsTable("repeatTable");
                                // The join back is on PlanId and Repeat. In the example, every "a"
                                // row of P1 is picked, while "a" rows in other plans are not.
                                var repeatWhere = Prilarix.Data.V3.Sem.KeywordList
                                    .Select(Prilarix.Data.V3.Sem.KeywordList.KeywordId
                                    ).InnerJoin(Prilarix.Data.V3.Sem.KeywordEditor,
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId,
                                            Prilarix.Data.V3.Sem.KeywordEditor.KeywordId))
                                    .InnerJoin(repeatTable,
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, repeatTable["PlanId"]),
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                            repeatTable["Repeat"]));
                                where = Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == repeatWhere;
                                where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);
                                // Early return with the same result as reaching the end of the
                                // method.
                                return where;
                            }

                            // Plain same mode for plans: rows count together only when PlanId,
                            // Repeat and the raw MatchType all agree.
                            var matchCmd = Prilarix.Data.V3.Sem.KeywordList.Select(Prilarix.Data.V3.Sem.KeywordList.PlanId,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat, Prilarix.Data.V3.Sem.KeywordEditor.MatchType,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat.COUNT().As("count")
                                ).InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                                .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
                            // For example, in P1, "a" with MatchType 1 twice and MatchType 7 once
                            // gives (P1,"a",1)=2 and (P1,"a",7)=1.
                            matchCmd.Group = (new GroupBy(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                Prilarix.Data.V3.Sem.KeywordEditor.MatchType));
                            var matchCount = matchCmd.AsTable("TableAs").Select()
                                .Where(matchCmd.AsTable("TableAs")["count"] > 1);//取其中只有计数超过一次的
                            var distinctTable = matchCount.AsTable("distinctType");
                            // Unlike the keyword scope, this join back also matches MatchType. In
                            // the example, only the two MatchType 1 rows of P1 are picked, and the
                            // MatchType 7 row stays out.
                            var keywordWhere = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId)
                                .InnerJoin(Prilarix.Data.V3.Sem.KeywordList,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId, Prilarix.Data.V3.Sem.KeywordEditor.KeywordId))
                                .InnerJoin(Prilarix.Data.V3.Sem.GroupList, new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId,
                                    Prilarix.Data.V3.Sem.GroupList.GroupId))
                                .InnerJoin(Prilarix.Data.V3.Sem.PlanList, new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId,
                                    Prilarix.Data.V3.Sem.PlanList.PlanId))
                                .InnerJoin(distinctTable
                                    , new ColumnPair(distinctTable["PlanId"], Prilarix.Data.V3.Sem.KeywordList.PlanId),
                                    new ColumnPair(distinctTable["Repeat"], Prilarix.Data.V3.Sem.KeywordEditor.Repeat),
                                    new ColumnPair(distinctTable["MatchType"], Prilarix.Data.V3.Sem.KeywordEditor.MatchType));
                            where = Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == keywordWhere;
                            where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);
                        }

                        // Leaves the plan case.
                        break;
                    // Group scope counts per ad group. Its not-same-mode form and its plain
                    // same-mode form add a RepeatTag condition that the other scopes do not have.
                    case EMaterialType.Group:
                        if (!conditions.IsSameMode)
                        {
                            // Ad-group scope, not same mode. GroupId is selected and grouped below,
                            // so the count runs per group.
                            var repeatCmd = Prilarix.Data.V3.Sem.KeywordEditor
                                .Select(Prilarix.Data.V3.Sem.KeywordEditor.Keyword,
                                    Prilarix.Data.V3.Sem.GroupEditor.GroupId,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Tag,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat.COUNT().As("count"))
                                .InnerJoin(Prilarix.Data.V3.Sem.KeywordList,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, Prilarix.Data.V3.Sem.KeywordList.KeywordId))
                                .InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                                .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
                            // Repeat and GroupId are grouped here, so a text found once in each of
                            // two groups counts 1 in each.
                            repeatCmd.Group = (new GroupBy(Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                Prilarix.Data.V3.Sem.GroupEditor.GroupId));
                            // The outer filter compares only Repeat with this list, not GroupId.
                            // So a Repeat value repeated within one group also matches its rows in
                            // other groups: "a" twice in G1 and once in G2 selects all three rows.
                            // Besides the Tag 3 rule, rows are then kept only if RepeatTag is not
                            // 0 and not equal to a null value.
                            var newWhere = repeatCmd.AsTable("t")
                                .Select(repeatCmd.AsTable("t")[Prilarix.Data.V3.Sem.KeywordEditor.Repeat.Name])
                                .Where(repeatCmd.AsTable("t")["count"] > 1);

                            where = Prilarix.Data.V3.Sem.KeywordEditor.Repeat == newWhere;
                            where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);
                            where.And(Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag != 0 &
                                      Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag != new Value(null));
                        }
                        else
                        {
                            // With IsSamePhrash, the CASE buckets are counted per ad group. This
                            // form has no RepeatTag condition.
                            if (conditions.IsSamePhrash)
                            {
                                // Uses the same CASE mapping as above and carries GroupId so the
                                // grouping can be per group. The joins through GroupEditor,
                                // PlanEditor, KeywordEditor and GroupList are inner joins, so
                                // incomplete rows drop out.
                                var type = Prilarix.Data.V3.Sem.KeywordList.Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                                    Prilarix.Data.V3.Sem.KeywordList.GroupId,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                    Prilarix.Data.V3.Sem.KeywordEditor.MatchType.CaseWhen(
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType,
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 1 & Column.ToValue(1),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 7 & Column.ToValue(7),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 5 & Column.ToValue(0),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 8 & Column.ToValue(0),
                                        Prilarix.Data.V3.Sem.KeywordEditor.MatchType == 9 & Column.ToValue(0)
                                    ).As("MatchT")
                                ).InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                                .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId))
                                .InnerJoin(Prilarix.Data.V3.Sem.KeywordEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId,
                                        Prilarix.Data.V3.Sem.KeywordEditor.KeywordId))
                            .InnerJoin(Prilarix.Data.V3.Sem.GroupList,
                            new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId));



                                // Wrapped as "newKeyword" so it can be grouped by alias.
                                var newKeyword = type.AsTable("newKeyword");
                                var distinctType = newKeyword.Select(newKeyword["GroupId"], newKeyword["KeywordId"],
                                        newKeyword["Repeat"],
                                        newKeyword["MatchT"],
                                        newKeyword["KeywordId"].COUNT().As("count"));
                                // For example, in group G1, "a" with MatchType 5 and 9 gives
                                // (G1,"a",0)=2 and passes. The same pair split across G1 and G2
                                // gives two groups of 1 and does not pass.
                                distinctType.Group = (new GroupBy(newKeyword["GroupId"], newKeyword["Repeat"],
                                        newKeyword["MatchT"]));
                                var tableAs = distinctType.AsTable("t");
                                // Keeps the GroupId and Repeat of passing groups; the bucket is
                                // not carried forward.
                                var repeatTable = tableAs.Select(tableAs["GroupId"], tableAs["Repeat"], tableAs["count"])
                                    .Where(tableAs["count"] > 1).AsTable("repeatTable");
                                // The join back uses GroupId and Repeat, so every "a" row of G1 is
                                // picked whatever its match type, and no row from another group.
                                // This branch does not return early and reaches the shared return.
                                var repeatWhere = Prilarix.Data.V3.Sem.KeywordList.Select(Prilarix.Data.V3.Sem.KeywordList.KeywordId)
                                    .InnerJoin(Prilarix.Data.V3.Sem.KeywordEditor,
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId,
                                            Prilarix.Data.V3.Sem.KeywordEditor.KeywordId))
                                    .InnerJoin(repeatTable,
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, repeatTable["GroupId"]),
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordEditor.Repeat, repeatTable["Repeat"]));

                                where = Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == repeatWhere;
                                where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);
                            }
                            else
                            {
                                // Plain same mode for groups counts rows that share Repeat, raw
                                // MatchType and GroupId.
                                var type = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.Keyword,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                    Prilarix.Data.V3.Sem.KeywordEditor.MatchType, Prilarix.Data.V3.Sem.GroupEditor.GroupId,
                                    Prilarix.Data.V3.Sem.KeywordEditor.Repeat.COUNT().As("count")
                                ).InnerJoin(Prilarix.Data.V3.Sem.KeywordList,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, Prilarix.Data.V3.Sem.KeywordList.KeywordId))
                                .InnerJoin(Prilarix.Data.V3.Sem.GroupEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId))
                                .InnerJoin(Prilarix.Data.V3.Sem.PlanEditor,
                                    new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
                                // For example, in G1, "a" with MatchType 1 twice gives
                                // ("a",1,G1)=2. One more "a" with MatchType 1 in G2 forms its own
                                // group of 1.
                                type.Group = (new GroupBy(Prilarix.Data.V3.Sem.KeywordEditor.Repeat,
                                    Prilarix.Data.V3.Sem.KeywordEditor.MatchType, Prilarix.Data.V3.Sem.GroupEditor.GroupId));
                                // The three grouping columns are read by their column names, and
                                // the join below uses the same names.
                                var distinctType = type.AsTable("t").Select(
                                        type.AsTable("t")[Prilarix.Data.V3.Sem.KeywordEditor.Repeat.Name],
                                        type.AsTable("t")[Prilarix.Data.V3.Sem.KeywordEditor.MatchType.Name],
                                        type.AsTable("t")[Prilarix.Data.V3.Sem.GroupEditor.GroupId.Name]) //去重后
                                    .Where(type.AsTable("t")["count"] > 1);//从distinctType取其中只有计数超过一次的
                                var distinctTable = distinctType.AsTable("distinctType");
                                // The join back matches all three columns, so in the example only
                                // the two G1 rows are picked. The RepeatTag condition then
                                // applies, as in the not-same-mode form.
                                var repeatWhere = Prilarix.Data.V3.Sem.KeywordEditor.Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId)
                                    .InnerJoin(Prilarix.Data.V3.Sem.KeywordList,
                                        new ColumnPair(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                                            Prilarix.Data.V3.Sem.KeywordList.KeywordId))
                                    .InnerJoin(distinctTable
                                        , new ColumnPair(distinctTable["Repeat"], Prilarix.Data.V3.Sem.KeywordEditor.Repeat),
                                        new ColumnPair(distinctTable["MatchType"], Prilarix.Data.V3.Sem.KeywordEditor.MatchType),
                                        new ColumnPair(distinctTable["GroupId"], Prilarix.Data.V3.Sem.KeywordList.GroupId));
                                where = Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == repeatWhere;
                                where.And(Prilarix.Data.V3.Sem.KeywordEditor.Tag != 3);
                                where.And(Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag != 0 &
                                          Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag != new Value(null));
                            }
                        }

                        // Leaves the group case.
                        break;
                    // Any other target type keeps the empty builder.
                    default:
                        break;
                }

                // Shared exit for the branches that do not return early. where is either the empty
                // builder or a replacement carrying its Tag clause.
                return where;
            }
            catch (Exception ex)
            {
                // The exception is logged before the null return, so the cause of a failure
                // appears only in the log.
                LoggerService.Error("获取重复搜索条件报错", ex);
                // Callers get null here, which is distinct from the empty builder returned for a
                // null setting or an unlisted type.
                return null;
            }
        }
    }
}
