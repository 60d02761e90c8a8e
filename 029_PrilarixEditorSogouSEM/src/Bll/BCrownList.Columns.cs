/*
 * Defines the static column sets that BCrownList uses for crown list records, plus a string-keyed
 * map of displayable columns. Each record holds a 6 by 6 grid of cells, and each cell is stored as
 * a Text column and a Url column. Every list that carries cells therefore repeats the same 72
 * entries in row-major order, Row1_1 through Row6_6, with Text before Url. The lists differ in
 * which identity, status and parent columns come before that grid, and one set reads from
 * CrownList rather than CrownListEditor. All members are static and are set up once, in textual
 * order within this file, when the type is first used. The public ones are shared mutable objects,
 * so a change made through one caller is seen by every other.
 */
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.SEM;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
    {
        /// <summary>
        /// Holds 80 entries. The first eight are Id, Pause, EncryptId, Status, FailedReason,
        /// UpdateNotEffect, LocalStatus and Tag, at indexes 0 to 7, and the 72 cell columns follow
        /// from index 8. For example, Row1_1Text is at index 8 and Row6_6Url at index 79. Unlike
        /// the editing export set, it has no GroupId or PlanId from AdvancedStylesList. Being a
        /// public static List, it can be changed by any caller, and an Add or Remove there alters
        /// the column set for every later reader in the process.
        /// </summary>
        public static List<SqlColumn> mAllColumns = new List<SqlColumn>()              // 所有字段
        {
            CrownListEditor.Id, CrownListEditor.Pause, CrownListEditor.EncryptId, CrownListEditor.Status, CrownListEditor.FailedReason, CrownListEditor.UpdateNotEffect, CrownListEditor.LocalStatus, CrownListEditor.Tag,
            CrownListEditor.Row1_1Text, CrownListEditor.Row1_1Url,
            CrownListEditor.Row1_2Text, CrownListEditor.Row1_2Url,
            CrownListEditor.Row1_3Text, CrownListEditor.Row1_3Url,
            CrownListEditor.Row1_4Text, CrownListEditor.Row1_4Url,
            CrownListEditor.Row1_5Text, CrownListEditor.Row1_5Url,
            CrownListEditor.Row1_6Text, CrownListEditor.Row1_6Url,
            CrownListEditor.Row2_1Text, CrownListEditor.Row2_1Url,
            CrownListEditor.Row2_2Text, CrownListEditor.Row2_2Url,
            CrownListEditor.Row2_3Text, CrownListEditor.Row2_3Url,
            CrownListEditor.Row2_4Text, CrownListEditor.Row2_4Url,
            CrownListEditor.Row2_5Text, CrownListEditor.Row2_5Url,
            CrownListEditor.Row2_6Text, CrownListEditor.Row2_6Url,
            CrownListEditor.Row3_1Text, CrownListEditor.Row3_1Url,
            CrownListEditor.Row3_2Text, CrownListEditor.Row3_2Url,
            CrownListEditor.Row3_3Text, CrownListEditor.Row3_3Url,
            CrownListEditor.Row3_4Text, CrownListEditor.Row3_4Url,
            CrownListEditor.Row3_5Text, CrownListEditor.Row3_5Url,
            CrownListEditor.Row3_6Text, CrownListEditor.Row3_6Url,
            CrownListEditor.Row4_1Text, CrownListEditor.Row4_1Url,
            CrownListEditor.Row4_2Text, CrownListEditor.Row4_2Url,
            CrownListEditor.Row4_3Text, CrownListEditor.Row4_3Url,
            CrownListEditor.Row4_4Text, CrownListEditor.Row4_4Url,
            CrownListEditor.Row4_5Text, CrownListEditor.Row4_5Url,
            CrownListEditor.Row4_6Text, CrownListEditor.Row4_6Url,
            CrownListEditor.Row5_1Text, CrownListEditor.Row5_1Url,
            CrownListEditor.Row5_2Text, CrownListEditor.Row5_2Url,
            CrownListEditor.Row5_3Text, CrownListEditor.Row5_3Url,
            CrownListEditor.Row5_4Text, CrownListEditor.Row5_4Url,
            CrownListEditor.Row5_5Text, CrownListEditor.Row5_5Url,
            CrownListEditor.Row5_6Text, CrownListEditor.Row5_6Url,
            CrownListEditor.Row6_1Text, CrownListEditor.Row6_1Url,
            CrownListEditor.Row6_2Text, CrownListEditor.Row6_2Url,
            CrownListEditor.Row6_3Text, CrownListEditor.Row6_3Url,
            CrownListEditor.Row6_4Text, CrownListEditor.Row6_4Url,
            CrownListEditor.Row6_5Text, CrownListEditor.Row6_5Url,
            CrownListEditor.Row6_6Text, CrownListEditor.Row6_6Url,
        };

        /// <summary>
        /// This list holds 82 columns: the 2 parent ids, the same 8 status columns as mAllColumns,
        /// and the Text and Url pair of each of the 36 cells, as in the other lists. Update this
        /// list as well when adding a cell.
        /// </summary>
        private static List<SqlColumn> mExportEditingColumns = new List<SqlColumn>()                            // 导出下载当前编辑
        { 
            AdvancedStylesList.GroupId, AdvancedStylesList.PlanId,
            CrownListEditor.Id, CrownListEditor.Pause, CrownListEditor.EncryptId, CrownListEditor.Status, CrownListEditor.FailedReason, CrownListEditor.UpdateNotEffect, CrownListEditor.LocalStatus, CrownListEditor.Tag,
            CrownListEditor.Row1_1Text, CrownListEditor.Row1_1Url,
            CrownListEditor.Row1_2Text, CrownListEditor.Row1_2Url,
            CrownListEditor.Row1_3Text, CrownListEditor.Row1_3Url,
            CrownListEditor.Row1_4Text, CrownListEditor.Row1_4Url,
            CrownListEditor.Row1_5Text, CrownListEditor.Row1_5Url,
            CrownListEditor.Row1_6Text, CrownListEditor.Row1_6Url,
            CrownListEditor.Row2_1Text, CrownListEditor.Row2_1Url,
            CrownListEditor.Row2_2Text, CrownListEditor.Row2_2Url,
            CrownListEditor.Row2_3Text, CrownListEditor.Row2_3Url,
            CrownListEditor.Row2_4Text, CrownListEditor.Row2_4Url,
            CrownListEditor.Row2_5Text, CrownListEditor.Row2_5Url,
            CrownListEditor.Row2_6Text, CrownListEditor.Row2_6Url,
            CrownListEditor.Row3_1Text, CrownListEditor.Row3_1Url,
            CrownListEditor.Row3_2Text, CrownListEditor.Row3_2Url,
            CrownListEditor.Row3_3Text, CrownListEditor.Row3_3Url,
            CrownListEditor.Row3_4Text, CrownListEditor.Row3_4Url,
            CrownListEditor.Row3_5Text, CrownListEditor.Row3_5Url,
            CrownListEditor.Row3_6Text, CrownListEditor.Row3_6Url,
            CrownListEditor.Row4_1Text, CrownListEditor.Row4_1Url,
            CrownListEditor.Row4_2Text, CrownListEditor.Row4_2Url,
            CrownListEditor.Row4_3Text, CrownListEditor.Row4_3Url,
            CrownListEditor.Row4_4Text, CrownListEditor.Row4_4Url,
            CrownListEditor.Row4_5Text, CrownListEditor.Row4_5Url,
            CrownListEditor.Row4_6Text, CrownListEditor.Row4_6Url,
            CrownListEditor.Row5_1Text, CrownListEditor.Row5_1Url,
            CrownListEditor.Row5_2Text, CrownListEditor.Row5_2Url,
            CrownListEditor.Row5_3Text, CrownListEditor.Row5_3Url,
            CrownListEditor.Row5_4Text, CrownListEditor.Row5_4Url,
            CrownListEditor.Row5_5Text, CrownListEditor.Row5_5Url,
            CrownListEditor.Row5_6Text, CrownListEditor.Row5_6Url,
            CrownListEditor.Row6_1Text, CrownListEditor.Row6_1Url,
            CrownListEditor.Row6_2Text, CrownListEditor.Row6_2Url,
            CrownListEditor.Row6_3Text, CrownListEditor.Row6_3Url,
            CrownListEditor.Row6_4Text, CrownListEditor.Row6_4Url,
            CrownListEditor.Row6_5Text, CrownListEditor.Row6_5Url,
            CrownListEditor.Row6_6Text, CrownListEditor.Row6_6Url,
        };

        /// <summary>
        /// Holds 78 entries taken from CrownList instead of CrownListEditor: six identity and
        /// status columns, then the 72 cell columns. It has no LocalStatus, no Tag and no parent
        /// ids, so it is not index-aligned with the editor lists. Row1_1Text is at index 6 here, at
        /// index 8 in mAllColumns and at index 10 in mExportEditingColumns. A new cell needs its
        /// CrownList Text and Url pair added here, in addition to the CrownListEditor pair in the
        /// other lists.
        /// </summary>
        private static List<SqlColumn> mExportSubmittedColumns = new List<SqlColumn>()                            // 导出下载已提交
        { 
            CrownList.Id, CrownList.Pause, CrownList.EncryptId, CrownList.Status, CrownList.FailedReason, CrownList.UpdateNotEffect,
            CrownList.Row1_1Text, CrownList.Row1_1Url,
            CrownList.Row1_2Text, CrownList.Row1_2Url,
            CrownList.Row1_3Text, CrownList.Row1_3Url,
            CrownList.Row1_4Text, CrownList.Row1_4Url,
            CrownList.Row1_5Text, CrownList.Row1_5Url,
            CrownList.Row1_6Text, CrownList.Row1_6Url,
            CrownList.Row2_1Text, CrownList.Row2_1Url,
            CrownList.Row2_2Text, CrownList.Row2_2Url,
            CrownList.Row2_3Text, CrownList.Row2_3Url,
            CrownList.Row2_4Text, CrownList.Row2_4Url,
            CrownList.Row2_5Text, CrownList.Row2_5Url,
            CrownList.Row2_6Text, CrownList.Row2_6Url,
            CrownList.Row3_1Text, CrownList.Row3_1Url,
            CrownList.Row3_2Text, CrownList.Row3_2Url,
            CrownList.Row3_3Text, CrownList.Row3_3Url,
            CrownList.Row3_4Text, CrownList.Row3_4Url,
            CrownList.Row3_5Text, CrownList.Row3_5Url,
            CrownList.Row3_6Text, CrownList.Row3_6Url,
            CrownList.Row4_1Text, CrownList.Row4_1Url,
            CrownList.Row4_2Text, CrownList.Row4_2Url,
            CrownList.Row4_3Text, CrownList.Row4_3Url,
            CrownList.Row4_4Text, CrownList.Row4_4Url,
            CrownList.Row4_5Text, CrownList.Row4_5Url,
            CrownList.Row4_6Text, CrownList.Row4_6Url,
            CrownList.Row5_1Text, CrownList.Row5_1Url,
            CrownList.Row5_2Text, CrownList.Row5_2Url,
            CrownList.Row5_3Text, CrownList.Row5_3Url,
            CrownList.Row5_4Text, CrownList.Row5_4Url,
            CrownList.Row5_5Text, CrownList.Row5_5Url,
            CrownList.Row5_6Text, CrownList.Row5_6Url,
            CrownList.Row6_1Text, CrownList.Row6_1Url,
            CrownList.Row6_2Text, CrownList.Row6_2Url,
            CrownList.Row6_3Text, CrownList.Row6_3Url,
            CrownList.Row6_4Text, CrownList.Row6_4Url,
            CrownList.Row6_5Text, CrownList.Row6_5Url,
            CrownList.Row6_6Text, CrownList.Row6_6Url,
        };

        /// <summary>
        /// The two AdvancedStylesList parent ids, GroupId then PlanId, in the same order in which
        /// they open mExportEditingColumns and mSubmitAllColumns. With no access modifier it is
        /// private to BCrownList, but every partial file of the class can still reach it.
        /// </summary>
        static List<SqlColumn> mParentColumns = new List<SqlColumn> { AdvancedStylesList.GroupId, AdvancedStylesList.PlanId };

        /// <summary>
        /// Holds 74 entries: Pause and LocalStatus, then the 72 cell columns. It leaves out Id,
        /// EncryptId, Status, FailedReason, UpdateNotEffect and Tag, so a row built from this list
        /// carries the cell content, the pause flag and the local status, but none of the other
        /// identity or status values. Row1_1Text sits at index 2. Like mAllColumns it is public and
        /// mutable, so edits through any caller change it for all.
        /// </summary>
        public static List<SqlColumn> mCopyColumns = new List<SqlColumn>                                  // 复制的列
        {
            CrownListEditor.Pause, CrownListEditor.LocalStatus,
            CrownListEditor.Row1_1Text, CrownListEditor.Row1_1Url,
            CrownListEditor.Row1_2Text, CrownListEditor.Row1_2Url,
            CrownListEditor.Row1_3Text, CrownListEditor.Row1_3Url,
            CrownListEditor.Row1_4Text, CrownListEditor.Row1_4Url,
            CrownListEditor.Row1_5Text, CrownListEditor.Row1_5Url,
            CrownListEditor.Row1_6Text, CrownListEditor.Row1_6Url,
            CrownListEditor.Row2_1Text, CrownListEditor.Row2_1Url,
            CrownListEditor.Row2_2Text, CrownListEditor.Row2_2Url,
            CrownListEditor.Row2_3Text, CrownListEditor.Row2_3Url,
            CrownListEditor.Row2_4Text, CrownListEditor.Row2_4Url,
            CrownListEditor.Row2_5Text, CrownListEditor.Row2_5Url,
            CrownListEditor.Row2_6Text, CrownListEditor.Row2_6Url,
            CrownListEditor.Row3_1Text, CrownListEditor.Row3_1Url,
            CrownListEditor.Row3_2Text, CrownListEditor.Row3_2Url,
            CrownListEditor.Row3_3Text, CrownListEditor.Row3_3Url,
            CrownListEditor.Row3_4Text, CrownListEditor.Row3_4Url,
            CrownListEditor.Row3_5Text, CrownListEditor.Row3_5Url,
            CrownListEditor.Row3_6Text, CrownListEditor.Row3_6Url,
            CrownListEditor.Row4_1Text, CrownListEditor.Row4_1Url,
            CrownListEditor.Row4_2Text, CrownListEditor.Row4_2Url,
            CrownListEditor.Row4_3Text, CrownListEditor.Row4_3Url,
            CrownListEditor.Row4_4Text, CrownListEditor.Row4_4Url,
            CrownListEditor.Row4_5Text, CrownListEditor.Row4_5Url,
            CrownListEditor.Row4_6Text, CrownListEditor.Row4_6Url,
            CrownListEditor.Row5_1Text, CrownListEditor.Row5_1Url,
            CrownListEditor.Row5_2Text, CrownListEditor.Row5_2Url,
            CrownListEditor.Row5_3Text, CrownListEditor.Row5_3Url,
            CrownListEditor.Row5_4Text, CrownListEditor.Row5_4Url,
            CrownListEditor.Row5_5Text, CrownListEditor.Row5_5Url,
            CrownListEditor.Row5_6Text, CrownListEditor.Row5_6Url,
            CrownListEditor.Row6_1Text, CrownListEditor.Row6_1Url,
            CrownListEditor.Row6_2Text, CrownListEditor.Row6_2Url,
            CrownListEditor.Row6_3Text, CrownListEditor.Row6_3Url,
            CrownListEditor.Row6_4Text, CrownListEditor.Row6_4Url,
            CrownListEditor.Row6_5Text, CrownListEditor.Row6_5Url,
            CrownListEditor.Row6_6Text, CrownListEditor.Row6_6Url,
        };

        /// <summary>
        /// Holds 10 entries: the two parent ids, then the eight identity and status columns. These
        /// are the same columns, in the same order, as the first 10 entries of
        /// mExportEditingColumns. It carries none of the 72 cell columns, so this set alone reads
        /// or writes no cell Text or Url values.
        /// </summary>
        private static List<SqlColumn> mSubmitAllColumns = new List<SqlColumn>                                 // 全部创意提交
        {
            AdvancedStylesList.GroupId, AdvancedStylesList.PlanId,
            CrownListEditor.Id, CrownListEditor.Pause, CrownListEditor.EncryptId, CrownListEditor.Status, CrownListEditor.FailedReason, CrownListEditor.UpdateNotEffect, CrownListEditor.LocalStatus, CrownListEditor.Tag,
        };

        /// <summary>
        /// Holds only the 72 cell columns, typed as List&lt;Column&gt; rather than
        /// List&lt;SqlColumn&gt;. The CrownListEditor cell fields therefore have to be usable as
        /// Column as well as SqlColumn for this initializer to compile. Cells follow the shared
        /// row-major order, so the Text of RowR_C is at index 2 × ((R − 1) × 6 + (C − 1)) and its
        /// Url at the next index. For Row2_3 that gives 2 × (6 + 2) = 16 for Text and 17 for Url.
        /// </summary>
        static List<Column> mTextBoxColumns = new List<Column>()                                        // 文本框绑定
        {
            CrownListEditor.Row1_1Text, CrownListEditor.Row1_1Url, 
            CrownListEditor.Row1_2Text, CrownListEditor.Row1_2Url,
            CrownListEditor.Row1_3Text, CrownListEditor.Row1_3Url,
            CrownListEditor.Row1_4Text, CrownListEditor.Row1_4Url,
            CrownListEditor.Row1_5Text, CrownListEditor.Row1_5Url,
            CrownListEditor.Row1_6Text, CrownListEditor.Row1_6Url,
            CrownListEditor.Row2_1Text, CrownListEditor.Row2_1Url,
            CrownListEditor.Row2_2Text, CrownListEditor.Row2_2Url,
            CrownListEditor.Row2_3Text, CrownListEditor.Row2_3Url,
            CrownListEditor.Row2_4Text, CrownListEditor.Row2_4Url,
            CrownListEditor.Row2_5Text, CrownListEditor.Row2_5Url,
            CrownListEditor.Row2_6Text, CrownListEditor.Row2_6Url,
            CrownListEditor.Row3_1Text, CrownListEditor.Row3_1Url,
            CrownListEditor.Row3_2Text, CrownListEditor.Row3_2Url,
            CrownListEditor.Row3_3Text, CrownListEditor.Row3_3Url,
            CrownListEditor.Row3_4Text, CrownListEditor.Row3_4Url,
            CrownListEditor.Row3_5Text, CrownListEditor.Row3_5Url,
            CrownListEditor.Row3_6Text, CrownListEditor.Row3_6Url,
            CrownListEditor.Row4_1Text, CrownListEditor.Row4_1Url,
            CrownListEditor.Row4_2Text, CrownListEditor.Row4_2Url,
            CrownListEditor.Row4_3Text, CrownListEditor.Row4_3Url,
            CrownListEditor.Row4_4Text, CrownListEditor.Row4_4Url,
            CrownListEditor.Row4_5Text, CrownListEditor.Row4_5Url,
            CrownListEditor.Row4_6Text, CrownListEditor.Row4_6Url,
            CrownListEditor.Row5_1Text, CrownListEditor.Row5_1Url,
            CrownListEditor.Row5_2Text, CrownListEditor.Row5_2Url,
            CrownListEditor.Row5_3Text, CrownListEditor.Row5_3Url,
            CrownListEditor.Row5_4Text, CrownListEditor.Row5_4Url,
            CrownListEditor.Row5_5Text, CrownListEditor.Row5_5Url,
            CrownListEditor.Row5_6Text, CrownListEditor.Row5_6Url,
            CrownListEditor.Row6_1Text, CrownListEditor.Row6_1Url,
            CrownListEditor.Row6_2Text, CrownListEditor.Row6_2Url,
            CrownListEditor.Row6_3Text, CrownListEditor.Row6_3Url,
            CrownListEditor.Row6_4Text, CrownListEditor.Row6_4Url,
            CrownListEditor.Row6_5Text, CrownListEditor.Row6_5Url,
            CrownListEditor.Row6_6Text, CrownListEditor.Row6_6Url,
        };

        /// <summary>
        /// These six string fields are static but neither const nor readonly. Any member of
        /// BCrownList can reassign them at run time, and the new value would then be seen by every
        /// later reader in the process.
        /// </summary>
        static string mPriceText = "PRICE";
        static string mEmptyText = "";
        static string mPrice2Text = "PRICE2";
        static string mPrice3Text = "PRICE3";
        static string mUrl2Text = "URL2";
        static string mPrice4Text = "PRICE4";
        /// <summary>
        /// Maps a string name to a column, mixing CrownListEditor status and cell columns with
        /// columns from Account, PlanList, PlanEditor, GroupList, GroupEditor and
        /// AdvancedStylesList. It also holds RepeatStatus, which none of the lists above include.
        /// Keys use the default case-sensitive comparer, so "id", bound to AdvancedStylesList.Id,
        /// is a different key from any "Id". The PlanStatus and GroupStatus entries pass their
        /// tables' Status column through As with the key as argument, which gives them names
        /// distinct from the CrownListEditor Status entry. Because this is a collection
        /// initializer, a repeated key throws ArgumentException during static initialization, and
        /// that surfaces as a TypeInitializationException on the first use of BCrownList.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>                     // 关联显示的列
        {
            { "RepeatStatus", CrownListEditor.RepeatStatus },
            { "LocalStatus", CrownListEditor.LocalStatus },
            { "Tag", CrownListEditor.Tag },
                                                                                                 // Ellanix
            { "PlatId", Account.PlatId },                                                        // 应用平台

                                                                                                 // 账户
            { "AccountId", Account.AccountId },                                                  // 账户编号
            { "AccountName", Account.AccountName },                                              // 账户名称

                                                                                                 // 推广计划
            { "PlanId", PlanList.PlanId },                                                       // 推广计划编号
            { "PlanName", PlanEditor.PlanName },                                                 // 推广计划名称

                                                                                                 // 推广组
            { "GroupId", GroupList.GroupId },                                                    // 推广组编号
            { "GroupName", GroupEditor.GroupName },                                              // 推广组名称

            // CrownListEditor
                                                                                                 // 暂停推广
            { "Pause", CrownListEditor.Pause },                                                  // 暂停推广
            { "Status", CrownListEditor.Status },                                                // 审核状态

            { "PlanStatus", PlanEditor.Status.As("PlanStatus") },                                                      // 计划状态

            { "GroupStatus", GroupEditor.Status.As("GroupStatus") },                                                   // 组状态

            { "FailedReason", CrownListEditor.FailedReason },                                    // 失败原因

            // AdvancedStylesList
            { "id", AdvancedStylesList.Id },                                                     // 内容编号

            { "Row1_1Text", CrownListEditor.Row1_1Text },                                        // 第1行第1列
            { "Row1_1Url", CrownListEditor.Row1_1Url },                                          // 第1行第1列
            { "Row1_2Text", CrownListEditor.Row1_2Text },                                        // 第1行第2列
            { "Row1_2Url", CrownListEditor.Row1_2Url },                                          // 第1行第2列
            { "Row1_3Text", CrownListEditor.Row1_3Text },                                        // 第1行第3列
            { "Row1_3Url", CrownListEditor.Row1_3Url },                                          // 第1行第3列
            { "Row1_4Text", CrownListEditor.Row1_4Text },                                        // 第1行第4列
            { "Row1_4Url", CrownListEditor.Row1_4Url },                                          // 第1行第4列
            { "Row1_5Text", CrownListEditor.Row1_5Text },                                        // 第1行第5列
            { "Row1_5Url", CrownListEditor.Row1_5Url },                                          // 第1行第5列
            { "Row1_6Text", CrownListEditor.Row1_6Text },                                        // 第1行第6列
            { "Row1_6Url", CrownListEditor.Row1_6Url },                                          // 第1行第6列
            { "Row2_1Text", CrownListEditor.Row2_1Text },                                        // 第2行第1列
            { "Row2_1Url", CrownListEditor.Row2_1Url },                                          // 第2行第1列
            { "Row2_2Text", CrownListEditor.Row2_2Text },                                        // 第2行第2列
            { "Row2_2Url", CrownListEditor.Row2_2Url },                                          // 第2行第2列
            { "Row2_3Text", CrownListEditor.Row2_3Text },                                        // 第2行第3列
            { "Row2_3Url", CrownListEditor.Row2_3Url },                                          // 第2行第3列
            { "Row2_4Text", CrownListEditor.Row2_4Text },                                        // 第2行第4列
            { "Row2_4Url", CrownListEditor.Row2_4Url },                                          // 第2行第4列
            { "Row2_5Text", CrownListEditor.Row2_5Text },                                        // 第2行第5列
            { "Row2_5Url", CrownListEditor.Row2_5Url },                                          // 第2行第5列
            { "Row2_6Text", CrownListEditor.Row2_6Text },                                        // 第2行第6列
            { "Row2_6Url", CrownListEditor.Row2_6Url },                                          // 第2行第6列
            { "Row3_1Text", CrownListEditor.Row3_1Text },                                        // 第3行第1列
            { "Row3_1Url", CrownListEditor.Row3_1Url },                                          // 第3行第1列
            { "Row3_2Text", CrownListEditor.Row3_2Text },                                        // 第3行第2列
            { "Row3_2Url", CrownListEditor.Row3_2Url },                                          // 第3行第2列
            { "Row3_3Text", CrownListEditor.Row3_3Text },                                        // 第3行第3列
            { "Row3_3Url", CrownListEditor.Row3_3Url },                                          // 第3行第3列
            { "Row3_4Text", CrownListEditor.Row3_4Text },                                        // 第3行第4列
            { "Row3_4Url", CrownListEditor.Row3_4Url },                                          // 第3行第4列
            { "Row3_5Text", CrownListEditor.Row3_5Text },                                        // 第3行第5列
            { "Row3_5Url", CrownListEditor.Row3_5Url },                                          // 第3行第5列
            { "Row3_6Text", CrownListEditor.Row3_6Text },                                        // 第3行第6列
            { "Row3_6Url", CrownListEditor.Row3_6Url },                                          // 第3行第6列
            { "Row4_1Text", CrownListEditor.Row4_1Text },                                        // 第4行第1列
            { "Row4_1Url", CrownListEditor.Row4_1Url },                                          // 第4行第1列
            { "Row4_2Text", CrownListEditor.Row4_2Text },                                        // 第4行第2列
            { "Row4_2Url", CrownListEditor.Row4_2Url },                                          // 第4行第2列
            { "Row4_3Text", CrownListEditor.Row4_3Text },                                        // 第4行第3列
            { "Row4_3Url", CrownListEditor.Row4_3Url },                                          // 第4行第3列
            { "Row4_4Text", CrownListEditor.Row4_4Text },                                        // 第4行第4列
            { "Row4_4Url", CrownListEditor.Row4_4Url },                                          // 第4行第4列
            { "Row4_5Text", CrownListEditor.Row4_5Text },                                        // 第4行第5列
            { "Row4_5Url", CrownListEditor.Row4_5Url },                                          // 第4行第5列
            { "Row4_6Text", CrownListEditor.Row4_6Text },                                        // 第4行第6列
            { "Row4_6Url", CrownListEditor.Row4_6Url },                                          // 第4行第6列
            { "Row5_1Text", CrownListEditor.Row5_1Text },                                        // 第5行第1列
            { "Row5_1Url", CrownListEditor.Row5_1Url },                                          // 第5行第1列
            { "Row5_2Text", CrownListEditor.Row5_2Text },                                        // 第5行第2列
            { "Row5_2Url", CrownListEditor.Row5_2Url },                                          // 第5行第2列
            { "Row5_3Text", CrownListEditor.Row5_3Text },                                        // 第5行第3列
            { "Row5_3Url", CrownListEditor.Row5_3Url },                                          // 第5行第3列
            { "Row5_4Text", CrownListEditor.Row5_4Text },                                        // 第5行第4列
            { "Row5_4Url", CrownListEditor.Row5_4Url },                                          // 第5行第4列
            { "Row5_5Text", CrownListEditor.Row5_5Text },                                        // 第5行第5列
            { "Row5_5Url", CrownListEditor.Row5_5Url },                                          // 第5行第5列
            { "Row5_6Text", CrownListEditor.Row5_6Text },                                        // 第5行第6列
            { "Row5_6Url", CrownListEditor.Row5_6Url },                                          // 第5行第6列
            { "Row6_1Text", CrownListEditor.Row6_1Text },                                        // 第6行第1列
            { "Row6_1Url", CrownListEditor.Row6_1Url },                                          // 第6行第1列
            { "Row6_2Text", CrownListEditor.Row6_2Text },                                        // 第6行第2列
            { "Row6_2Url", CrownListEditor.Row6_2Url },                                          // 第6行第2列
            { "Row6_3Text", CrownListEditor.Row6_3Text },                                        // 第6行第3列
            { "Row6_3Url", CrownListEditor.Row6_3Url },                                          // 第6行第3列
            { "Row6_4Text", CrownListEditor.Row6_4Text },                                        // 第6行第4列
            { "Row6_4Url", CrownListEditor.Row6_4Url },                                          // 第6行第4列
            { "Row6_5Text", CrownListEditor.Row6_5Text },                                        // 第6行第5列
            { "Row6_5Url", CrownListEditor.Row6_5Url },                                          // 第6行第5列
            { "Row6_6Text", CrownListEditor.Row6_6Text },                                        // 第6行第6列
            { "Row6_6Url", CrownListEditor.Row6_6Url },                                          // 第6行第6列
        };
    }
}
