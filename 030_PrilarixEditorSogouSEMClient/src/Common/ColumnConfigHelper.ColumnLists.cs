/*
 * Holds, as public static lists, the starting column setups for several grids: one list per entity
 * level and per report view, plus a list of report Type codes and a shared flag. Each entry is an
 * ExColumnConfigModel with a data property name (ColumnName), a label (Name), a Type code shared
 * by the whole list, a position in Index and OriIndex, a width and three flags: IsShow, IsFixed
 * and IsDefaultShow. Static field initializers build the lists once per type. Every reader then
 * gets the same list and entry objects, so a runtime change to any entry's flags, width or
 * position is seen everywhere for the rest of the process.
 */
using System.Collections.Generic;
using Prilarix.ExControl;
using KeywordTargetReportModel = Prilarix.Data.V3.Ellanix.Model.JDY.KeywordTargetReportModel;
using KeywordTargetReportV2Model = Prilarix.Data.V3.Ellanix.Model.JDY.KeywordTargetReportV2Model;

namespace Prilarix.Editor.SogouSEM.Client.Common;

public partial class ColumnConfigHelper
{
    /// <summary>
    /// The values 6 and 7 equal the Type carried by every entry of mBasicColumn (6) and
    /// mConvertColumn (7) below. A test such as mReportTypes.Contains(column.Type) is therefore
    /// true for those two lists and false for every other list in this file, including the Type 8,
    /// 9 and 10 lists. This is a mutable public static List, so items added or removed anywhere
    /// change that answer for all callers. The Type values below are literals, so a new list that
    /// should pass this test needs its code added here by hand.
    /// </summary>
    public static List<int> mReportTypes = new List<int>
    {
        6,
        7
    };

    /// <summary>
    /// One process-wide flag, false at start. It is a plain static field with no locking or
    /// volatile, so it holds one value for the whole application. Whichever code assigns it last
    /// decides what every later reader sees. A value set while one grid is active stays set after
    /// the grid changes, until some code sets it again.
    /// </summary>
    public static bool IsReport = false;

    /// <summary>
    /// Six columns, all with Type 0, and Index runs 0 to 5 in list order. The four entries at Index
    /// 1 to 4 have IsShow, IsFixed and IsDefaultShow all true. The entries at Index 0 and 5 have
    /// all three false. As a worked width, the four shown columns come to 170 + 100 + 120 + 120 =
    /// 510 units. In this list, and only here, the fixed columns are exactly the shown ones. The
    /// lower-level lists below fix at most four columns and show some that are not fixed.
    /// </summary>
    public static List<ExColumnConfigModel> mAccColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // Every entry in every list of this file starts with Index equal to OriIndex, and with
            // Type equal to the list's single code. Any later difference between Index and
            // OriIndex can only come from code that assigns one of them at runtime. ColumnName
            // here is a string literal, which the compiler does not check. Renaming a model
            // property therefore leaves this text unchanged and out of step. The nameof entries in
            // the report lists further down are checked at build time instead.
            ColumnName = "mSogouAccountId",
            Name = "账户ID",
            Type = 0,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mDotid",
            Name = "[账户记录ID]",
            Type = 0,
            Index = 1,
            OriIndex = 1,
            Width = 170.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "账户名称",
            Type = 0,
            Index = 2,
            OriIndex = 2,
            Width = 100.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mBalance",
            Name = "账户余额",
            Type = 0,
            Index = 3,
            OriIndex = 3,
            Width = 120.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mStatus",
            Name = "账户状态",
            Type = 0,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mOperateTime",
            Name = "更新时间",
            Type = 0,
            Index = 5,
            OriIndex = 5,
            Width = 170.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        }
    };

    /// <summary>
    /// Fifteen columns with Type 1 and Index 0 to 14 in list order. IsShow is true for seven of
    /// them: Index 1 to 6 and Index 14. IsDefaultShow is true for only six, Index 1 to 6. So the
    /// mDotid entry at Index 14 is visible at start but is not a default column, and the two flags
    /// cannot be treated as copies of each other. Only Index 1 has IsFixed. mSogouAccountId appears
    /// twice, at Index 3 (shown) and Index 13 (hidden). ColumnName alone therefore does not single
    /// out an entry in this list; Index does.
    /// </summary>
    public static List<ExColumnConfigModel> mPlanColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // This list opens like the account, group and keyword lists. A hidden 120-wide ID
            // column comes first, and a wider, shown and fixed *Dotid column comes second: 170
            // units here and in the account and keyword lists, 140 in the group list. The idea
            // list differs. Its IdeaDotid at Index 0 is hidden, and its first shown column is
            // mSogouIdeaId at Index 1, 140 wide and not fixed. Code that assumes the second column
            // of every level is a fixed *Dotid column holds for the first four lists but not for
            // the idea list.
            ColumnName = "mSogouCampaignId",
            Name = "计划ID",
            Type = 1,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "CampaignDotid",
            Name = "[计划记录ID]",
            Type = 1,
            Index = 1,
            OriIndex = 1,
            Width = 170.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mBalance",
            Name = "账户余额",
            Type = 1,
            Index = 2,
            OriIndex = 2,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "账户ID",
            Type = 1,
            Index = 3,
            OriIndex = 3,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mAccountDotid",
            Name = "账户记录ID",
            Type = 1,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mProductLine",
            Name = "产品线",
            Type = 1,
            Index = 5,
            OriIndex = 5,
            Width = 70.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "账户名称",
            Type = 1,
            Index = 6,
            OriIndex = 6,
            Width = 100.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mPauseStatus",
            Name = "计划状态",
            Type = 1,
            Index = 7,
            OriIndex = 7,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mRealPause",
            Name = "实际推广状态",
            Type = 1,
            Index = 8,
            OriIndex = 8,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mScheduleType",
            Name = "推广时间规则",
            Type = 1,
            Index = 9,
            OriIndex = 9,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mBudget",
            Name = "计划预算",
            Type = 1,
            Index = 10,
            OriIndex = 10,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mBudgetOffline",
            Name = "计划预算下线",
            Type = 1,
            Index = 11,
            OriIndex = 11,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mWindowPeriod",
            Name = "归因周期",
            Type = 1,
            Index = 12,
            OriIndex = 12,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "账户ID",
            Type = 1,
            Index = 13,
            OriIndex = 13,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mDotid",
            Name = "[账户记录ID]",
            Type = 1,
            Index = 14,
            OriIndex = 14,
            Width = 170.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        }
    };

    /// <summary>
    /// Thirteen columns with Type 2 and Index 0 to 12 in list order. IsShow is true for six of
    /// them: Index 1, 2, 3, 4, 10 and 12. IsDefaultShow is true only for Index 1 to 4, so the two
    /// visible trailing columns at 10 and 12 are not defaults. Only Index 1 is fixed. As a worked
    /// width, the four default columns sum to 140 + 70 + 100 + 120 = 430 units. Adding the two
    /// extra visible ones (170 + 140) gives 740 units at start.
    /// </summary>
    public static List<ExColumnConfigModel> mGroupColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // Index 9 to 12 repeat the ID columns of the levels above: mSogouAccountId and mDotid,
            // then mSogouCampaignId and CampaignDotid. The raw IDs are hidden; the *Dotid ones are
            // shown but are not defaults. The entries at Index 5 and 6 carry their ColumnName
            // text, mPauseStatus and mRealPause, as Name, while their neighbours carry Chinese
            // labels. Any code that displays Name shows those two identifiers as written.
            ColumnName = "mSogouAdgroupId",
            Name = "单元ID",
            Type = 2,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "AdgroupDotid",
            Name = "[单元记录ID]",
            Type = 2,
            Index = 1,
            OriIndex = 1,
            Width = 140.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mProductLine",
            Name = "产品线",
            Type = 2,
            Index = 2,
            OriIndex = 2,
            Width = 70.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "账户名称",
            Type = 2,
            Index = 3,
            OriIndex = 3,
            Width = 100.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mPlanName",
            Name = "所属计划",
            Type = 2,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mPauseStatus",
            Name = "mPauseStatus",
            Type = 2,
            Index = 5,
            OriIndex = 5,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mRealPause",
            Name = "mRealPause",
            Type = 2,
            Index = 6,
            OriIndex = 6,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mScheduleType",
            Name = "推广时间规则",
            Type = 2,
            Index = 7,
            OriIndex = 7,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mBudget",
            Name = "计划预算",
            Type = 2,
            Index = 8,
            OriIndex = 8,
            Width = 100.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "账户ID",
            Type = 2,
            Index = 9,
            OriIndex = 9,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mDotid",
            Name = "[账户记录ID]",
            Type = 2,
            Index = 10,
            OriIndex = 10,
            Width = 170.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouCampaignId",
            Name = "计划ID",
            Type = 2,
            Index = 11,
            OriIndex = 11,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "CampaignDotid",
            Name = "[计划记录ID]",
            Type = 2,
            Index = 12,
            OriIndex = 12,
            Width = 140.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        }
    };

    /// <summary>
    /// Seventeen columns with Type 3 and Index 0 to 16 in list order. On every entry IsShow and
    /// IsDefaultShow agree, true for eight: Index 1, 3, 5, 7, 8, 9, 11 and 12. IsFixed is true for
    /// four of those: Index 1, 3, 5 and 7. So every fixed column here is also shown, and fixed and
    /// loose columns alternate in the leading block. As a worked width, the fixed four are 170 +
    /// 140 + 140 + 140 = 590 units.
    /// </summary>
    public static List<ExColumnConfigModel> mKeywordColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // ColumnName repeats inside this list. mName appears at Index 9, 12 and 13, each with
            // a different Name. mSogouAccountId appears at 0 and 14, mSogouCampaignId at 2 and 15,
            // and mSogouAdgroupId at 4 and 16. A lookup by ColumnName alone, for example
            // FirstOrDefault on the name, returns the first match, such as Index 9 for mName. Code
            // that reorders, saves or restores these columns should therefore key on Index, which
            // is distinct for every entry.
            ColumnName = "mSogouAccountId",
            Name = "账户ID",
            Type = 3,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mDotid",
            Name = "[账户记录ID]",
            Type = 3,
            Index = 1,
            OriIndex = 1,
            Width = 170.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouCampaignId",
            Name = "计划ID",
            Type = 3,
            Index = 2,
            OriIndex = 2,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "CampaignDotid",
            Name = "[计划记录ID]",
            Type = 3,
            Index = 3,
            OriIndex = 3,
            Width = 140.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAdgroupId",
            Name = "单元ID",
            Type = 3,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "AdgroupDotid",
            Name = "[单元记录ID]",
            Type = 3,
            Index = 5,
            OriIndex = 5,
            Width = 140.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "KeywordDotid",
            Name = "关键词记录ID",
            Type = 3,
            Index = 6,
            OriIndex = 6,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mKeyword",
            Name = "关键词",
            Type = 3,
            Index = 7,
            OriIndex = 7,
            Width = 140.0,
            IsShow = true,
            IsFixed = true,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mProductLine",
            Name = "产品线",
            Type = 3,
            Index = 8,
            OriIndex = 8,
            Width = 70.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "账户名称",
            Type = 3,
            Index = 9,
            OriIndex = 9,
            Width = 100.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mEmployeeName",
            Name = "所属账户",
            Type = 3,
            Index = 10,
            OriIndex = 10,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouKeywordId",
            Name = "关键词ID",
            Type = 3,
            Index = 11,
            OriIndex = 11,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "[单元名称]",
            Type = 3,
            Index = 12,
            OriIndex = 12,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "[计划名称]",
            Type = 3,
            Index = 13,
            OriIndex = 13,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "[账户ID]",
            Type = 3,
            Index = 14,
            OriIndex = 14,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouCampaignId",
            Name = "[计划ID]",
            Type = 3,
            Index = 15,
            OriIndex = 15,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAdgroupId",
            Name = "[单元ID]",
            Type = 3,
            Index = 16,
            OriIndex = 16,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        }
    };

    /// <summary>
    /// Seventeen columns with Type 4 and Index 0 to 16 in list order, none fixed. IsShow is true
    /// for twelve: Index 1 to 5, 7, 8, 9, 10, 12, 14 and 16. IsDefaultShow is true for only five,
    /// Index 1 to 5. That leaves 12 - 5 = 7 columns visible at start but outside the defaults. A
    /// step that copied IsDefaultShow into IsShow would hide those seven and show only the first
    /// five after the hidden Index 0.
    /// </summary>
    public static List<ExColumnConfigModel> mIdeaColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // ColumnName repeats here too. mName appears at Index 5, 9 and 10. mSogouAccountId
            // appears at Index 7 (shown, not default) and Index 15 (hidden). The trailing block
            // from Index 11 to 16 pairs hidden raw IDs with shown *Dotid columns, in the same
            // pattern as the group list's tail. Widths are 140 for the *Dotid and leading idea
            // columns and 170 for mDotid at Index 16, so resizing rules that group columns by
            // ColumnName also move these.
            ColumnName = "IdeaDotid",
            Name = "创意记录ID",
            Type = 4,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouIdeaId",
            Name = "创意ID",
            Type = 4,
            Index = 1,
            OriIndex = 1,
            Width = 140.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mTitle",
            Name = "创意名称",
            Type = 4,
            Index = 2,
            OriIndex = 2,
            Width = 140.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mProductUnit",
            Name = "产品",
            Type = 4,
            Index = 3,
            OriIndex = 3,
            Width = 140.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mProductLine",
            Name = "产品线",
            Type = 4,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "账户名称",
            Type = 4,
            Index = 5,
            OriIndex = 5,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mEmployeeName",
            Name = "所属账户",
            Type = 4,
            Index = 6,
            OriIndex = 6,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "[账户ID]",
            Type = 4,
            Index = 7,
            OriIndex = 7,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mCrownStatus",
            Name = "皇冠状态",
            Type = 4,
            Index = 8,
            OriIndex = 8,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "[计划名称]",
            Type = 4,
            Index = 9,
            OriIndex = 9,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "[单元名称]",
            Type = 4,
            Index = 10,
            OriIndex = 10,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAdgroupId",
            Name = "单元ID",
            Type = 4,
            Index = 11,
            OriIndex = 11,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "AdgroupDotid",
            Name = "[单元记录ID]",
            Type = 4,
            Index = 12,
            OriIndex = 12,
            Width = 140.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouCampaignId",
            Name = "计划ID",
            Type = 4,
            Index = 13,
            OriIndex = 13,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "CampaignDotid",
            Name = "[计划记录ID]",
            Type = 4,
            Index = 14,
            OriIndex = 14,
            Width = 140.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "账户ID",
            Type = 4,
            Index = 15,
            OriIndex = 15,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mDotid",
            Name = "[账户记录ID]",
            Type = 4,
            Index = 16,
            OriIndex = 16,
            Width = 170.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        }
    };

    /// <summary>
    /// Five columns with Type 6, one of the two codes in mReportTypes, and Index 0 to 4 in list
    /// order. Every entry has IsShow and IsDefaultShow true, IsFixed false and Width 120, for a
    /// total of 5 × 120 = 600 units. Three ColumnName values come from nameof on the report model.
    /// The other two, starttime and endtime, are plain strings, so only the first three are tied to
    /// model members at compile time.
    /// </summary>
    public static List<ExColumnConfigModel> mBasicColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // nameof(KeywordTargetReportModel.mDate) is evaluated at compile time to the text
            // "mDate": only the member name, without the type. ColumnName therefore holds exactly
            // "mDate". If that member is renamed or removed, the build fails on this line instead
            // of leaving a stale string. The literal "starttime" and "endtime" entries below get
            // no such check.
            ColumnName = nameof(KeywordTargetReportModel.mDate),
            Name = "日期",
            Type = 6,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "starttime",
            Name = "小时",
            Type = 6,
            Index = 1,
            OriIndex = 1,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "endtime",
            Name = "小时点截至",
            Type = 6,
            Index = 2,
            OriIndex = 2,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mCost),
            Name = "花费",
            Type = 6,
            Index = 3,
            OriIndex = 3,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mImpression),
            Name = "展现量",
            Type = 6,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        }
    };

    /// <summary>
    /// Seventeen columns with Type 7, the other code in mReportTypes, and Index 0 to 16 in list
    /// order. IsShow and IsDefaultShow agree on every entry. Both are false for the five entries at
    /// Index 9 to 13 and true for the other twelve, so the visible width at start is 12 × 120 =
    /// 1440 units. mDate appears twice, at Index 0 and Index 15, with different Names. ColumnName
    /// alone therefore finds the Index 0 entry first.
    /// </summary>
    public static List<ExColumnConfigModel> mConvertColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // KeywordTargetReportModel here is the alias declared in the using directives at the
            // top of the file. nameof is therefore checked against the type that alias names.
            // Pointing the alias at another type re-checks every nameof in this file at the next
            // build, and fails wherever that type lacks the member.
            ColumnName = nameof(KeywordTargetReportModel.mDate),
            Name = "日期",
            Type = 7,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mCost),
            Name = "花费",
            Type = 7,
            Index = 1,
            OriIndex = 1,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mImpression),
            Name = "展现量",
            Type = 7,
            Index = 2,
            OriIndex = 2,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mClick),
            Name = "点击量",
            Type = 7,
            Index = 3,
            OriIndex = 3,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvert),
            Name = "转化量",
            Type = 7,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mPrice),
            Name = "点击均价",
            Type = 7,
            Index = 5,
            OriIndex = 5,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mClickRatio),
            Name = "点击率",
            Type = 7,
            Index = 6,
            OriIndex = 6,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mCpiRatio),
            Name = "千次展现成本",
            Type = 7,
            Index = 7,
            OriIndex = 7,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertRatio),
            Name = "转化率",
            Type = 7,
            Index = 8,
            OriIndex = 8,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvPrice),
            Name = "转化成本",
            Type = 7,
            Index = 9,
            OriIndex = 9,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mIndirectConvert),
            Name = "间接转化量",
            Type = 7,
            Index = 10,
            OriIndex = 10,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mDirectConvert),
            Name = "直接转化量",
            Type = 7,
            Index = 11,
            OriIndex = 11,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScale),
            Name = "配比转化量",
            Type = 7,
            Index = 12,
            OriIndex = 12,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScalePrice),
            Name = "配比转化成本",
            Type = 7,
            Index = 13,
            OriIndex = 13,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScaleRatio),
            Name = "配比转化率",
            Type = 7,
            Index = 14,
            OriIndex = 14,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mDate),
            Name = "时间",
            Type = 7,
            Index = 15,
            OriIndex = 15,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "starttime",
            Name = "当天小时/次日小时",
            Type = 7,
            Index = 16,
            OriIndex = 16,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        }
    };

    /// <summary>
    /// Twenty-four columns with Type 8, none fixed, all 120 wide. Index is not contiguous: it runs
    /// 0, 1, 2, 4, 5, 7, 8, 10, 11, 13, 14, 16, 17, 19 to 23 and 25 to 30. From the fourth entry
    /// on, Index differs from list position; mCost sits at position 3 with Index 4. Index cannot be
    /// used as a list subscript here, because the highest value, 30, is past the last position, 23.
    /// IsShow is true for twenty entries, all except Index 0, 26, 28 and 30. IsDefaultShow is true
    /// for seventeen, because Index 25, 27 and 29 are shown but not defaults.
    /// </summary>
    public static List<ExColumnConfigModel> mCrownStyleColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // These names resolve against the KeywordTargetReportV2Model alias. mDotid appears at
            // Index 1 through nameof and at Index 25 as a literal, and both give the same string
            // "mDotid". The six entries from Index 25 to 30 match the last six entries of
            // mCrownListColumn and mCrownCommonKeyColumn (Index 78 to 83) in ColumnName, Name,
            // Width and all three flags; only Type and Index differ. A change to one of these
            // blocks needs the same change in the other two to keep the three views alike.
            ColumnName = nameof(KeywordTargetReportV2Model.mDate),
            Name = "日期",
            Type = 8,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDotid),
            Name = "主键",
            Type = 8,
            Index = 1,
            OriIndex = 1,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mImpression),
            Name = "展现量",
            Type = 8,
            Index = 2,
            OriIndex = 2,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mCost),
            Name = "花费",
            Type = 8,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvert),
            Name = "转化量",
            Type = 8,
            Index = 5,
            OriIndex = 5,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectCost),
            Name = "直接花费",
            Type = 8,
            Index = 7,
            OriIndex = 7,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectCost),
            Name = "间接花费",
            Type = 8,
            Index = 8,
            OriIndex = 8,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvPrice),
            Name = "平均转化价格",
            Type = 8,
            Index = 10,
            OriIndex = 10,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickRatio),
            Name = "点击率",
            Type = 8,
            Index = 11,
            OriIndex = 11,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertRatio),
            Name = "转化率",
            Type = 8,
            Index = 13,
            OriIndex = 13,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mPrice),
            Name = "点击均价",
            Type = 8,
            Index = 14,
            OriIndex = 14,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mCpmRatio),
            Name = "千次展现花费",
            Type = 8,
            Index = 16,
            OriIndex = 16,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionReady),
            Name = "点击蓄客就绪量",
            Type = 8,
            Index = 17,
            OriIndex = 17,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionGetInto),
            Name = "点击蓄客进入量",
            Type = 8,
            Index = 19,
            OriIndex = 19,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvert),
            Name = "直接转化量",
            Type = 8,
            Index = 20,
            OriIndex = 20,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvert),
            Name = "间接转化量",
            Type = 8,
            Index = 21,
            OriIndex = 21,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.starttime),
            Name = "时间",
            Type = 8,
            Index = 22,
            OriIndex = 22,
            Width = 120d,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mProductLine",
            Name = "产品线",
            Type = 8,
            Index = 23,
            OriIndex = 23,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mDotid",
            Name = "[账户记录ID]",
            Type = 8,
            Index = 25,
            OriIndex = 25,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "账户名称",
            Type = 8,
            Index = 26,
            OriIndex = 26,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "AdgroupDotid",
            Name = "营销目的",
            Type = 8,
            Index = 27,
            OriIndex = 27,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAdgroupId",
            Name = "产品线",
            Type = 8,
            Index = 28,
            OriIndex = 28,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "CampaignDotid",
            Name = "[计划记录ID]",
            Type = 8,
            Index = 29,
            OriIndex = 29,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouCampaignId",
            Name = "[单元记录ID]",
            Type = 8,
            Index = 30,
            OriIndex = 30,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        }
    };

    /// <summary>
    /// Eighty-two columns with Type 9, none fixed, all 120 wide. Index runs 0 to 72 in list order
    /// and then 75 to 83, so position and Index agree up to 72. After that they split by two: Index
    /// 75 is at position 73. IsShow is false only at Index 0, 79, 81 and 83, leaving 78 visible
    /// columns, or 78 × 120 = 9360 units at start. IsDefaultShow is also false at Index 78, 80 and
    /// 82, leaving 75 default columns.
    /// </summary>
    public static List<ExColumnConfigModel> mCrownListColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // ColumnName repeats in pairs at Index 1/78, 5/25, 6/29, 11/42, 13/32, 14/34, 17/43,
            // 21/75 and 23/77. Some pairs share a Name and others do not, so ColumnName alone does
            // not select a single column. The entries at Index 35 to 37 take nameof from the
            // KeywordTargetReportModel alias, while the rest use the V2 alias. nameof yields only
            // the member name, so the text is the same either way, but the compile-time check runs
            // against the first model. The column7 and column8 entries are unchecked literals.
            ColumnName = nameof(KeywordTargetReportV2Model.mDate),
            Name = "日期",
            Type = 9,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDotid),
            Name = "主键",
            Type = 9,
            Index = 1,
            OriIndex = 1,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mImpression),
            Name = "展现量",
            Type = 9,
            Index = 2,
            OriIndex = 2,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClick),
            Name = "点击量",
            Type = 9,
            Index = 3,
            OriIndex = 3,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mCost),
            Name = "花费",
            Type = 9,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectCost),
            Name = "直接花费",
            Type = 9,
            Index = 5,
            OriIndex = 5,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectCost),
            Name = "间接花费",
            Type = 9,
            Index = 6,
            OriIndex = 6,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column7",
            Name = "column7",
            Type = 9,
            Index = 7,
            OriIndex = 7,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column8",
            Name = "column8",
            Type = 9,
            Index = 8,
            OriIndex = 8,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvert),
            Name = "直接转化量",
            Type = 9,
            Index = 9,
            OriIndex = 9,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvert),
            Name = "间接转化量",
            Type = 9,
            Index = 10,
            OriIndex = 10,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertRatio),
            Name = "转化率",
            Type = 9,
            Index = 11,
            OriIndex = 11,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickRatio),
            Name = "点击率",
            Type = 9,
            Index = 12,
            OriIndex = 12,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mPrice),
            Name = "点击均价",
            Type = 9,
            Index = 13,
            OriIndex = 13,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvPrice),
            Name = "平均转化价格",
            Type = 9,
            Index = 14,
            OriIndex = 14,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mCpmRatio),
            Name = "千次展现花费",
            Type = 9,
            Index = 15,
            OriIndex = 15,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionReady),
            Name = "点击蓄客就绪量",
            Type = 9,
            Index = 16,
            OriIndex = 16,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionGetInto),
            Name = "点击蓄客进入量",
            Type = 9,
            Index = 17,
            OriIndex = 17,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.starttime),
            Name = "当天小时/次日小时",
            Type = 9,
            Index = 18,
            OriIndex = 18,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickKeyPageRatio),
            Name = "关键词点击率",
            Type = 9,
            Index = 19,
            OriIndex = 19,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCost),
            Name = "点击花费",
            Type = 9,
            Index = 20,
            OriIndex = 20,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mName),
            Name = "账户名称",
            Type = 9,
            Index = 21,
            OriIndex = 21,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mMarketingTarget),
            Name = "营销目的",
            Type = 9,
            Index = 22,
            OriIndex = 22,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mProductLine),
            Name = "产品线",
            Type = 9,
            Index = 23,
            OriIndex = 23,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectClickScale),
            Name = "直接点击率",
            Type = 9,
            Index = 24,
            OriIndex = 24,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectCost),
            Name = "直接平均点击花费",
            Type = 9,
            Index = 25,
            OriIndex = 25,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectPrice),
            Name = "直接平均转化成本",
            Type = 9,
            Index = 26,
            OriIndex = 26,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvertRatio),
            Name = "直接转化率",
            Type = 9,
            Index = 27,
            OriIndex = 27,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectClickScale),
            Name = "间接点击率",
            Type = 9,
            Index = 28,
            OriIndex = 28,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectCost),
            Name = "间接花费",
            Type = 9,
            Index = 29,
            OriIndex = 29,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectPrice),
            Name = "间接转化成本",
            Type = 9,
            Index = 30,
            OriIndex = 30,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvertRatio),
            Name = "间接转化率",
            Type = 9,
            Index = 31,
            OriIndex = 31,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mPrice),
            Name = "点击成本",
            Type = 9,
            Index = 32,
            OriIndex = 32,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvClickScale),
            Name = "整体点击率",
            Type = 9,
            Index = 33,
            OriIndex = 33,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvPrice),
            Name = "整体转化成本",
            Type = 9,
            Index = 34,
            OriIndex = 34,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScale),
            Name = "配比转化量",
            Type = 9,
            Index = 35,
            OriIndex = 35,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScalePrice),
            Name = "配比转化成本",
            Type = 9,
            Index = 36,
            OriIndex = 36,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScaleRatio),
            Name = "配比转化率",
            Type = 9,
            Index = 37,
            OriIndex = 37,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectInteractionReady),
            Name = "直接蓄客就绪量",
            Type = 9,
            Index = 38,
            OriIndex = 38,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectInteractionGetInto),
            Name = "直接蓄客进入量",
            Type = 9,
            Index = 39,
            OriIndex = 39,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectInteractionReady),
            Name = "间接蓄客就绪量",
            Type = 9,
            Index = 40,
            OriIndex = 40,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectInteractionGetInto),
            Name = "间接蓄客进入量",
            Type = 9,
            Index = 41,
            OriIndex = 41,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertRatio),
            Name = "直接间接蓄客就绪量",
            Type = 9,
            Index = 42,
            OriIndex = 42,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionGetInto),
            Name = "直接间接蓄客进入量",
            Type = 9,
            Index = 43,
            OriIndex = 43,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSCost),
            Name = "点击同店花费",
            Type = 9,
            Index = 44,
            OriIndex = 44,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSConvert),
            Name = "点击同店量",
            Type = 9,
            Index = 45,
            OriIndex = 45,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvertedOrderNum),
            Name = "直接转化成单量",
            Type = 9,
            Index = 46,
            OriIndex = 46,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvertedOrderNum),
            Name = "间接转化成单量",
            Type = 9,
            Index = 47,
            OriIndex = 47,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertScaleConvertedOrderNum),
            Name = "配比转化成单量",
            Type = 9,
            Index = 48,
            OriIndex = 48,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertedOrderNum),
            Name = "累积转化成单量",
            Type = 9,
            Index = 49,
            OriIndex = 49,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectActPayCost),
            Name = "直接转化回款",
            Type = 9,
            Index = 50,
            OriIndex = 50,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectActPayCost),
            Name = "间接转化回款",
            Type = 9,
            Index = 51,
            OriIndex = 51,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertScaleActPayCost),
            Name = "配比转化回款",
            Type = 9,
            Index = 52,
            OriIndex = 52,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mActPayCost),
            Name = "累计转化回款",
            Type = 9,
            Index = 53,
            OriIndex = 53,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertedBuyerNum),
            Name = "累计转化买家数",
            Type = 9,
            Index = 54,
            OriIndex = 54,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSPriceRoom),
            Name = "点击同店价格转化率",
            Type = 9,
            Index = 55,
            OriIndex = 55,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSConvertedOrderNum),
            Name = "点击同店转化成单量",
            Type = 9,
            Index = 56,
            OriIndex = 56,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSActPayCost),
            Name = "点击同店转化回款",
            Type = 9,
            Index = 57,
            OriIndex = 57,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSConvertedOrderAmount),
            Name = "点击同店转化成单金额",
            Type = 9,
            Index = 58,
            OriIndex = 58,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvertedOrderAmount),
            Name = "直接转化成单金额",
            Type = 9,
            Index = 59,
            OriIndex = 59,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvertedOrderAmount),
            Name = "间接转化成单金额",
            Type = 9,
            Index = 60,
            OriIndex = 60,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertScaleConvertedOrderAmount),
            Name = "配比转化成单金额",
            Type = 9,
            Index = 61,
            OriIndex = 61,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertedOrderAmount),
            Name = "累积转化成单金额",
            Type = 9,
            Index = 62,
            OriIndex = 62,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSActOrderPrice),
            Name = "点击同店点击转化量价比",
            Type = 9,
            Index = 63,
            OriIndex = 63,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectActOrderPrice),
            Name = "直接千次点击转化量价比",
            Type = 9,
            Index = 64,
            OriIndex = 64,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectActOrderPrice),
            Name = "间接千次点击转化量价比",
            Type = 9,
            Index = 65,
            OriIndex = 65,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertedScaleActOrderPrice),
            Name = "配比千次点击转化量价比",
            Type = 9,
            Index = 66,
            OriIndex = 66,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mActOrderPrice),
            Name = "累积千次点击转化量价比",
            Type = 9,
            Index = 67,
            OriIndex = 67,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSConvertedScale),
            Name = "点击同店转化占比",
            Type = 9,
            Index = 68,
            OriIndex = 68,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvertedScale),
            Name = "直接转化占比",
            Type = 9,
            Index = 69,
            OriIndex = 69,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvertedScale),
            Name = "间接转化占比",
            Type = 9,
            Index = 70,
            OriIndex = 70,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSActPayScale),
            Name = "点击同店转化回款占比",
            Type = 9,
            Index = 71,
            OriIndex = 71,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectActPayScale),
            Name = "直接转化回款占比",
            Type = 9,
            Index = 72,
            OriIndex = 72,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "账户名称",
            Type = 9,
            Index = 75,
            OriIndex = 75,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mEmployeeName",
            Name = "所属账户",
            Type = 9,
            Index = 76,
            OriIndex = 76,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mProductLine",
            Name = "产品线",
            Type = 9,
            Index = 77,
            OriIndex = 77,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mDotid",
            Name = "[账户记录ID]",
            Type = 9,
            Index = 78,
            OriIndex = 78,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "账户名称",
            Type = 9,
            Index = 79,
            OriIndex = 79,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "AdgroupDotid",
            Name = "营销目的",
            Type = 9,
            Index = 80,
            OriIndex = 80,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAdgroupId",
            Name = "产品线",
            Type = 9,
            Index = 81,
            OriIndex = 81,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "CampaignDotid",
            Name = "[计划记录ID]",
            Type = 9,
            Index = 82,
            OriIndex = 82,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouCampaignId",
            Name = "[单元记录ID]",
            Type = 9,
            Index = 83,
            OriIndex = 83,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        }
    };

    /// <summary>
    /// Eighty columns with Type 10, none fixed, all 120 wide. Index takes the values 0, then 3 to
    /// 72, 74 to 76 and 78 to 83. The second entry, at position 1, has Index 3, and that offset of
    /// two holds through Index 72 at position 70. Hidden and non-default entries sit at the same
    /// Index values as in mCrownListColumn. IsShow is false at 0, 79, 81 and 83, and IsDefaultShow
    /// is false there and also at 78, 80 and 82. Most Names repeat the ColumnName text; Chinese
    /// labels appear only at Index 0, 71, 72, 75, 76 and 78 to 83.
    /// </summary>
    public static List<ExColumnConfigModel> mCrownCommonKeyColumn = new List<ExColumnConfigModel>
    {
        new ExColumnConfigModel
        {
            // The "columnN" entries use the same literal for ColumnName and Name, and the number
            // in the text does not follow Index. column7 and column8 sit at Index 10 and 11 here,
            // but at Index 7 and 8 in mCrownListColumn, so neither name nor number identifies a
            // position across lists. ColumnName also repeats at Index 4/78, 8/38, 9/42, 14/60,
            // 21/45, 22/47, 23/71, 24/72, 25/61, 29/74 and 31/76. Lookups or saved layouts should
            // therefore key on Index within this Type.
            ColumnName = nameof(KeywordTargetReportV2Model.mDate),
            Name = "日期",
            Type = 10,
            Index = 0,
            OriIndex = 0,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "column3",
            Name = "column3",
            Type = 10,
            Index = 3,
            OriIndex = 3,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDotid),
            Name = "mDotid",
            Type = 10,
            Index = 4,
            OriIndex = 4,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mImpression),
            Name = "mImpression",
            Type = 10,
            Index = 5,
            OriIndex = 5,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClick),
            Name = "mClick",
            Type = 10,
            Index = 6,
            OriIndex = 6,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mCost),
            Name = "mCost",
            Type = 10,
            Index = 7,
            OriIndex = 7,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectCost),
            Name = "mDirectCost",
            Type = 10,
            Index = 8,
            OriIndex = 8,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectCost),
            Name = "mIndirectCost",
            Type = 10,
            Index = 9,
            OriIndex = 9,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column7",
            Name = "column7",
            Type = 10,
            Index = 10,
            OriIndex = 10,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column8",
            Name = "column8",
            Type = 10,
            Index = 11,
            OriIndex = 11,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvert),
            Name = "mDirectConvert",
            Type = 10,
            Index = 12,
            OriIndex = 12,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvert),
            Name = "mIndirectConvert",
            Type = 10,
            Index = 13,
            OriIndex = 13,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertRatio),
            Name = "mConvertRatio",
            Type = 10,
            Index = 14,
            OriIndex = 14,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickRatio),
            Name = "mClickRatio",
            Type = 10,
            Index = 15,
            OriIndex = 15,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column16",
            Name = "column16",
            Type = 10,
            Index = 16,
            OriIndex = 16,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column17",
            Name = "column17",
            Type = 10,
            Index = 17,
            OriIndex = 17,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column18",
            Name = "column18",
            Type = 10,
            Index = 18,
            OriIndex = 18,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column19",
            Name = "column19",
            Type = 10,
            Index = 19,
            OriIndex = 19,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column20",
            Name = "column20",
            Type = 10,
            Index = 20,
            OriIndex = 20,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mPrice),
            Name = "mPrice",
            Type = 10,
            Index = 21,
            OriIndex = 21,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvPrice),
            Name = "mConvPrice",
            Type = 10,
            Index = 22,
            OriIndex = 22,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mCpmRatio),
            Name = "mCpmRatio",
            Type = 10,
            Index = 23,
            OriIndex = 23,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionReady),
            Name = "mInteractionReady",
            Type = 10,
            Index = 24,
            OriIndex = 24,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionGetInto),
            Name = "mInteractionGetInto",
            Type = 10,
            Index = 25,
            OriIndex = 25,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.starttime),
            Name = "starttime",
            Type = 10,
            Index = 26,
            OriIndex = 26,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickKeyPageRatio),
            Name = "mClickKeyPageRatio",
            Type = 10,
            Index = 27,
            OriIndex = 27,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCost),
            Name = "mClickCost",
            Type = 10,
            Index = 28,
            OriIndex = 28,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mName),
            Name = "mName",
            Type = 10,
            Index = 29,
            OriIndex = 29,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mMarketingTarget),
            Name = "mMarketingTarget",
            Type = 10,
            Index = 30,
            OriIndex = 30,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mProductLine),
            Name = "mProductLine",
            Type = 10,
            Index = 31,
            OriIndex = 31,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectClickScale),
            Name = "mDirectClickScale",
            Type = 10,
            Index = 32,
            OriIndex = 32,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column33",
            Name = "column33",
            Type = 10,
            Index = 33,
            OriIndex = 33,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column34",
            Name = "column34",
            Type = 10,
            Index = 34,
            OriIndex = 34,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column35",
            Name = "column35",
            Type = 10,
            Index = 35,
            OriIndex = 35,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column36",
            Name = "column36",
            Type = 10,
            Index = 36,
            OriIndex = 36,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column37",
            Name = "column37",
            Type = 10,
            Index = 37,
            OriIndex = 37,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectCost),
            Name = "mDirectCost",
            Type = 10,
            Index = 38,
            OriIndex = 38,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectPrice),
            Name = "mDirectPrice",
            Type = 10,
            Index = 39,
            OriIndex = 39,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvertRatio),
            Name = "mDirectConvertRatio",
            Type = 10,
            Index = 40,
            OriIndex = 40,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectClickScale),
            Name = "mIndirectClickScale",
            Type = 10,
            Index = 41,
            OriIndex = 41,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectCost),
            Name = "mIndirectCost",
            Type = 10,
            Index = 42,
            OriIndex = 42,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectPrice),
            Name = "mIndirectPrice",
            Type = 10,
            Index = 43,
            OriIndex = 43,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvertRatio),
            Name = "mIndirectConvertRatio",
            Type = 10,
            Index = 44,
            OriIndex = 44,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mPrice),
            Name = "mPrice",
            Type = 10,
            Index = 45,
            OriIndex = 45,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvClickScale),
            Name = "mConvClickScale",
            Type = 10,
            Index = 46,
            OriIndex = 46,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvPrice),
            Name = "mConvPrice",
            Type = 10,
            Index = 47,
            OriIndex = 47,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScale),
            Name = "mConvertScale",
            Type = 10,
            Index = 48,
            OriIndex = 48,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScalePrice),
            Name = "mConvertScalePrice",
            Type = 10,
            Index = 49,
            OriIndex = 49,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column50",
            Name = "column50",
            Type = 10,
            Index = 50,
            OriIndex = 50,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column51",
            Name = "column51",
            Type = 10,
            Index = 51,
            OriIndex = 51,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column52",
            Name = "column52",
            Type = 10,
            Index = 52,
            OriIndex = 52,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column53",
            Name = "column53",
            Type = 10,
            Index = 53,
            OriIndex = 53,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column54",
            Name = "column54",
            Type = 10,
            Index = 54,
            OriIndex = 54,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportModel.mConvertScaleRatio),
            Name = "mConvertScaleRatio",
            Type = 10,
            Index = 55,
            OriIndex = 55,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectInteractionReady),
            Name = "mDirectInteractionReady",
            Type = 10,
            Index = 56,
            OriIndex = 56,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectInteractionGetInto),
            Name = "mDirectInteractionGetInto",
            Type = 10,
            Index = 57,
            OriIndex = 57,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectInteractionReady),
            Name = "mIndirectInteractionReady",
            Type = 10,
            Index = 58,
            OriIndex = 58,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectInteractionGetInto),
            Name = "mIndirectInteractionGetInto",
            Type = 10,
            Index = 59,
            OriIndex = 59,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertRatio),
            Name = "mConvertRatio",
            Type = 10,
            Index = 60,
            OriIndex = 60,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionGetInto),
            Name = "mInteractionGetInto",
            Type = 10,
            Index = 61,
            OriIndex = 61,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSCost),
            Name = "mClickCPSCost",
            Type = 10,
            Index = 62,
            OriIndex = 62,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mClickCPSConvert),
            Name = "mClickCPSConvert",
            Type = 10,
            Index = 63,
            OriIndex = 63,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mDirectConvertedOrderNum),
            Name = "mDirectConvertedOrderNum",
            Type = 10,
            Index = 64,
            OriIndex = 64,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mIndirectConvertedOrderNum),
            Name = "mIndirectConvertedOrderNum",
            Type = 10,
            Index = 65,
            OriIndex = 65,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mConvertScaleConvertedOrderNum),
            Name = "mConvertScaleConvertedOrderNum",
            Type = 10,
            Index = 66,
            OriIndex = 66,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column67",
            Name = "column67",
            Type = 10,
            Index = 67,
            OriIndex = 67,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column68",
            Name = "column68",
            Type = 10,
            Index = 68,
            OriIndex = 68,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column69",
            Name = "column69",
            Type = 10,
            Index = 69,
            OriIndex = 69,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "column70",
            Name = "column70",
            Type = 10,
            Index = 70,
            OriIndex = 70,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mCpmRatio),
            Name = "千次展现花费",
            Type = 10,
            Index = 71,
            OriIndex = 71,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = nameof(KeywordTargetReportV2Model.mInteractionReady),
            Name = "点击蓄客就绪量",
            Type = 10,
            Index = 72,
            OriIndex = 72,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mName",
            Name = "mName",
            Type = 10,
            Index = 74,
            OriIndex = 74,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mEmployeeName",
            Name = "所属账户",
            Type = 10,
            Index = 75,
            OriIndex = 75,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mProductLine",
            Name = "产品线",
            Type = 10,
            Index = 76,
            OriIndex = 76,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = true
        },
        new ExColumnConfigModel
        {
            ColumnName = "mDotid",
            Name = "[账户记录ID]",
            Type = 10,
            Index = 78,
            OriIndex = 78,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAccountId",
            Name = "账户名称",
            Type = 10,
            Index = 79,
            OriIndex = 79,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "AdgroupDotid",
            Name = "营销目的",
            Type = 10,
            Index = 80,
            OriIndex = 80,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouAdgroupId",
            Name = "产品线",
            Type = 10,
            Index = 81,
            OriIndex = 81,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "CampaignDotid",
            Name = "[计划记录ID]",
            Type = 10,
            Index = 82,
            OriIndex = 82,
            Width = 120.0,
            IsShow = true,
            IsFixed = false,
            IsDefaultShow = false
        },
        new ExColumnConfigModel
        {
            ColumnName = "mSogouCampaignId",
            Name = "[单元记录ID]",
            Type = 10,
            Index = 83,
            OriIndex = 83,
            Width = 120.0,
            IsShow = false,
            IsFixed = false,
            IsDefaultShow = false
        }
    };
}
