/*
 * Turns one record of grid data into the text and number values that a list control binds to, with
 * one public property per column. Each getter reads the inherited indexer with a column descriptor
 * from the Sem data namespaces. It then returns the value as text, converts it, or formats it
 * through ErrorManager, DisplayHelper or CommonTypeManager. Nothing is cached, so every read goes
 * back to the indexer and reflects what the base item holds at that moment. GetKey joins the
 * platform, account and item identifiers into one string, and several getters build on each other:
 * localstatus calls repeattag, and statuscolor calls status.
 */
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.ExControl;
using QuaveNor;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
  /// <summary>
  /// A row of a grid over crown list data. It declares no fields of its own and derives every value
  /// from the base item's indexer, Key and DBIndex.
  /// </summary>
  public class CrownListItem : ExGridDataItem
  {
    /// <summary>
    /// Builds the identity string by joining platid, accountid and id with hyphens. For example,
    /// platid 3, account 1001 and id 42 give "3-1001-42". Because id comes from Key[1] and the
    /// other two from DBIndex, items that share a Key entry but differ in account or platform still
    /// produce different strings.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string GetKey()
    {
      return this.platid.ToString() + "-" + this.accountid.ToString() + "-" + this.id.ToString();
    }

    /// <summary>
    /// The platform number, read from DBIndex.Plat through MyConvert.ToInt with 0 as the second
    /// argument. It forms the first segment of GetKey.
    /// </summary>
    public int platid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return MyConvert.ToInt(DBIndex.Plat, 0);
      }
    }

    /// <summary>
    /// Builds a multi-line status message: one line per stored local error code, in list order,
    /// followed by the repeat message if there is one. For example, two codes and a nonzero repeat
    /// status give three lines, each ending in a newline. A null or empty list together with a zero
    /// repeat status gives an empty string.
    /// </summary>
    public string localstatus
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        StringBuilder stringBuilder = new StringBuilder();
        // The LocalStatus value is cast to string, so it must be a string or null. Any other type
        // throws InvalidCastException before the JSON is parsed into LocalStatusModel entries.
        List<LocalStatusModel> localStatusModelList = MyJson.Deserialize<List<LocalStatusModel>>((string) this[Prilarix.Data.V3.Sem.CrownListEditor.LocalStatus]);
        // A null parse result and an empty list both skip the loop, so in those cases only the
        // repeat line can appear.
        if (localStatusModelList != null && localStatusModelList.Count > 0)
        {
          // Each ErrorCode is turned into text by ErrorManager for the Sougou platform with an
          // empty third argument, and each message takes its own line.
          for (int index = 0; index < localStatusModelList.Count; ++index)
            stringBuilder.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Sougou, localStatusModelList[index].ErrorCode, ""));
        }
        // repeattag is null when the repeat status is zero, and this check drops that case along
        // with an empty message. The repeat line therefore never appears as a blank line.
        if (!string.IsNullOrEmpty(this.repeattag))
          stringBuilder.AppendLine(this.repeattag);
        return stringBuilder.ToString();
      }
    }

    /// <summary>
    /// A zero RepeatStatus gives null. Any other value is passed to ErrorManager for the Sougou
    /// platform, and the message it returns is used both here and as the last line of localstatus.
    /// </summary>
    public string repeattag
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (int) this[Prilarix.Data.V3.Sem.CrownListEditor.RepeatStatus] != 0 ? ErrorManager.GetErrorMessage(EPlatform.Sougou, (long) this[Prilarix.Data.V3.Sem.CrownListEditor.RepeatStatus], "") : null;
      }
    }

    /// <summary>
    /// The account identifier, taken from DBIndex.ID. It forms the middle segment of GetKey.
    /// </summary>
    public long accountid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.DBIndex.ID;
      }
    }

    /// <summary>
    /// The account name as text. The "0" after ?? is used only when the value's ToString itself
    /// returns null. The same text-or-"0" pattern repeats in the plain string getters below.
    /// </summary>
    public string accountname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.Account.AccountName].ToString() ?? "0";
      }
    }

    /// <summary>
    /// The plan identifier, converted to long by MyConvert with 0L as the second argument. It reads
    /// the PlanList column, while planname reads the PlanEditor column.
    /// </summary>
    public long planid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return MyConvert.ToLong(this[Prilarix.Data.V3.Sem.PlanList.PlanId], 0L);
      }
    }

    /// <summary>
    /// The plan name as stored, with the same "0" substitute as accountname.
    /// </summary>
    public string planname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.PlanEditor.PlanName].ToString() ?? "0";
      }
    }

    /// <summary>
    /// A direct unboxing cast, so the stored Tag value must be a boxed int. Unlike planid and
    /// groupid, no conversion or default value is applied here.
    /// </summary>
    public int tag
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (int) this[Prilarix.Data.V3.Sem.CrownListEditor.Tag];
      }
    }

    /// <summary>
    /// The group identifier, converted through MyConvert.ToLong with 0L as the second argument,
    /// following the same pattern as planid.
    /// </summary>
    public long groupid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return MyConvert.ToLong(this[Prilarix.Data.V3.Sem.GroupEditor.GroupId], 0L);
      }
    }

    /// <summary>
    /// The group name from the GroupEditor column, as text.
    /// </summary>
    public string groupname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.GroupEditor.GroupName].ToString() ?? "0";
      }
    }

    /// <summary>
    /// The item identifier, parsed from the second element of Key through MyConvert.ToLong with 0L
    /// as the second argument. It is the last segment of GetKey, so reading a different Key element
    /// would change every item's key string.
    /// </summary>
    public long id
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return MyConvert.ToLong(this.Key[1], 0L);
      }
    }

    /// <summary>
    /// Returns 0 when the status text contains 有效 and 1 otherwise. Since status gives "0" for a
    /// missing value and 暂停推广 for code 1000, both of those cases produce 1.
    /// </summary>
    public int statuscolor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return !this.status.Contains("有效") ? 1 : 0;
      }
    }

    /// <summary>
    /// Maps the numeric Status column to display text, with one code answered by a fixed literal
    /// instead of the enum.
    /// </summary>
    public string status
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        object obj = this[Prilarix.Data.V3.Sem.CrownListEditor.Status];
        // A missing status returns the literal "0", and no enum lookup is made.
        if (obj == null)
          return "0";
        // MyConvert.ToInt is given 0 as its second argument, so whatever it returns for an
        // unconvertible value is then looked up as an ECrownStatus.
        int num = MyConvert.ToInt(obj, 0);
        // The nullable steps reduce to num == 1000. Code 1000 returns 暂停推广 without consulting
        // ECrownStatus. Any other number, for example 0 or a value the enum does not list, is cast
        // to ECrownStatus and described by GetAttachBinderData.
        int? nullable = new int?(num);
        int? code = nullable;
        int num1 = 1000;
        return code.GetValueOrDefault() == num1 & code.HasValue ? "暂停推广" : ((ECrownStatus) num).GetAttachBinderData();
      }
    }

    /// <summary>
    /// Passes the raw Pause value, unconverted, to CommonTypeManager.GetPauseDesc, which produces
    /// the displayed text.
    /// </summary>
    public string pause
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CommonTypeManager.GetPauseDesc(this[Prilarix.Data.V3.Sem.CrownListEditor.Pause]);
      }
    }

    /// <summary>
    /// The EncryptId column as text, with the "0" substitute.
    /// </summary>
    public string encryptid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.EncryptId].ToString() ?? "0";
      }
    }

    /// <summary>
    /// The row and slot getters cover six rows of six slots, and every slot has a text getter and a
    /// url getter. Each one reads its own CrownListEditor column as text with the "0" substitute
    /// and does nothing else. Adding a slot therefore means adding a matching column pair and a
    /// getter pair.
    /// </summary>
    public string row1_1text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_1Text].ToString() ?? "0";
      }
    }

    /// <summary>
    /// The link that pairs with row1_1text by name only. The getter does not check it against, or
    /// combine it with, the text.
    /// </summary>
    public string row1_1url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_1Url].ToString() ?? "0";
      }
    }

    public string row1_2text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_2Text].ToString() ?? "0";
      }
    }

    public string row1_2url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_2Url].ToString() ?? "0";
      }
    }

    public string row1_3text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_3Text].ToString() ?? "0";
      }
    }

    public string row1_3url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_3Url].ToString() ?? "0";
      }
    }

    public string row1_4text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_4Text].ToString() ?? "0";
      }
    }

    public string row1_4url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_4Url].ToString() ?? "0";
      }
    }

    public string row1_5text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_5Text].ToString() ?? "0";
      }
    }

    public string row1_5url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_5Url].ToString() ?? "0";
      }
    }

    public string row1_6text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_6Text].ToString() ?? "0";
      }
    }

    public string row1_6url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row1_6Url].ToString() ?? "0";
      }
    }

    /// <summary>
    /// Row 2, slots 1 to 6, text then url for each slot, with the same plain read as row 1.
    /// </summary>
    public string row2_1text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_1Text].ToString() ?? "0";
      }
    }

    public string row2_1url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_1Url].ToString() ?? "0";
      }
    }

    public string row2_2text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_2Text].ToString() ?? "0";
      }
    }

    public string row2_2url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_2Url].ToString() ?? "0";
      }
    }

    public string row2_3text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_3Text].ToString() ?? "0";
      }
    }

    public string row2_3url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_3Url].ToString() ?? "0";
      }
    }

    public string row2_4text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_4Text].ToString() ?? "0";
      }
    }

    public string row2_4url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_4Url].ToString() ?? "0";
      }
    }

    public string row2_5text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_5Text].ToString() ?? "0";
      }
    }

    public string row2_5url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_5Url].ToString() ?? "0";
      }
    }

    public string row2_6text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_6Text].ToString() ?? "0";
      }
    }

    public string row2_6url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row2_6Url].ToString() ?? "0";
      }
    }

    /// <summary>
    /// Row 3 follows the same text-then-url pattern across six slots.
    /// </summary>
    public string row3_1text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_1Text].ToString() ?? "0";
      }
    }

    public string row3_1url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_1Url].ToString() ?? "0";
      }
    }

    public string row3_2text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_2Text].ToString() ?? "0";
      }
    }

    public string row3_2url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_2Url].ToString() ?? "0";
      }
    }

    public string row3_3text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_3Text].ToString() ?? "0";
      }
    }

    public string row3_3url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_3Url].ToString() ?? "0";
      }
    }

    public string row3_4text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_4Text].ToString() ?? "0";
      }
    }

    public string row3_4url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_4Url].ToString() ?? "0";
      }
    }

    public string row3_5text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_5Text].ToString() ?? "0";
      }
    }

    public string row3_5url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_5Url].ToString() ?? "0";
      }
    }

    public string row3_6text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_6Text].ToString() ?? "0";
      }
    }

    public string row3_6url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row3_6Url].ToString() ?? "0";
      }
    }

    /// <summary>
    /// Row 4, again six text and url pairs, each read directly from its own column.
    /// </summary>
    public string row4_1text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_1Text].ToString() ?? "0";
      }
    }

    public string row4_1url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_1Url].ToString() ?? "0";
      }
    }

    public string row4_2text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_2Text].ToString() ?? "0";
      }
    }

    public string row4_2url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_2Url].ToString() ?? "0";
      }
    }

    public string row4_3text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_3Text].ToString() ?? "0";
      }
    }

    public string row4_3url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_3Url].ToString() ?? "0";
      }
    }

    public string row4_4text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_4Text].ToString() ?? "0";
      }
    }

    public string row4_4url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_4Url].ToString() ?? "0";
      }
    }

    public string row4_5text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_5Text].ToString() ?? "0";
      }
    }

    public string row4_5url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_5Url].ToString() ?? "0";
      }
    }

    public string row4_6text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_6Text].ToString() ?? "0";
      }
    }

    public string row4_6url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row4_6Url].ToString() ?? "0";
      }
    }

    /// <summary>
    /// Row 5 repeats the pattern. Each getter is independent, so a missing column affects only its
    /// own getter.
    /// </summary>
    public string row5_1text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_1Text].ToString() ?? "0";
      }
    }

    public string row5_1url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_1Url].ToString() ?? "0";
      }
    }

    public string row5_2text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_2Text].ToString() ?? "0";
      }
    }

    public string row5_2url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_2Url].ToString() ?? "0";
      }
    }

    public string row5_3text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_3Text].ToString() ?? "0";
      }
    }

    public string row5_3url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_3Url].ToString() ?? "0";
      }
    }

    public string row5_4text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_4Text].ToString() ?? "0";
      }
    }

    public string row5_4url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_4Url].ToString() ?? "0";
      }
    }

    public string row5_5text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_5Text].ToString() ?? "0";
      }
    }

    public string row5_5url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_5Url].ToString() ?? "0";
      }
    }

    public string row5_6text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_6Text].ToString() ?? "0";
      }
    }

    public string row5_6url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row5_6Url].ToString() ?? "0";
      }
    }

    /// <summary>
    /// Row 6 is the last of the six rows, with slots 1 to 6 laid out as in the rows above.
    /// </summary>
    public string row6_1text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_1Text].ToString() ?? "0";
      }
    }

    public string row6_1url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_1Url].ToString() ?? "0";
      }
    }

    public string row6_2text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_2Text].ToString() ?? "0";
      }
    }

    public string row6_2url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_2Url].ToString() ?? "0";
      }
    }

    public string row6_3text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_3Text].ToString() ?? "0";
      }
    }

    public string row6_3url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_3Url].ToString() ?? "0";
      }
    }

    public string row6_4text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_4Text].ToString() ?? "0";
      }
    }

    public string row6_4url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_4Url].ToString() ?? "0";
      }
    }

    public string row6_5text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_5Text].ToString() ?? "0";
      }
    }

    public string row6_5url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_5Url].ToString() ?? "0";
      }
    }

    public string row6_6text
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_6Text].ToString() ?? "0";
      }
    }

    public string row6_6url
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.Row6_6Url].ToString() ?? "0";
      }
    }

    /// <summary>
    /// The UpdateNotEffect column returned as stored text. Unlike localstatus, no code lookup
    /// through ErrorManager is made.
    /// </summary>
    public string updatenoteffect
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.UpdateNotEffect].ToString() ?? "0";
      }
    }

    /// <summary>
    /// The failure reason returned exactly as stored, apart from the "0" substitute. No error code
    /// mapping is applied here.
    /// </summary>
    public string failedreason
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this[Prilarix.Data.V3.Sem.CrownListEditor.FailedReason].ToString() ?? "0";
      }
    }

    /// <summary>
    /// These statistics getters read IdeaReportConvertStatis columns rather than CrownListEditor
    /// ones. Each casts the stored object to long? or double?, which succeeds for null or for a
    /// boxed value of exactly that underlying type, and then formats it with DisplayHelper.
    /// </summary>
    public string display
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Long((long?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.Display]);
      }
    }

    /// <summary>
    /// Click count, cast to long? and formatted with DisplayHelper.Long, like display.
    /// </summary>
    public string click
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Long((long?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.Click]);
      }
    }

    /// <summary>
    /// Cost takes the Double path. The same path serves cpc, convcost, dialoguecost, guestcost and
    /// fleavecost.
    /// </summary>
    public string cost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Double((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.Cost]);
      }
    }

    /// <summary>
    /// Rates use DoublePercent: ctr here, and itr, wsr and car below. The stored double is passed
    /// on as is, so any scaling for display is up to DisplayHelper.
    /// </summary>
    public string ctr
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.DoublePercent((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.CTR]);
      }
    }

    /// <summary>
    /// CPC is formatted as a plain double, not as a percentage.
    /// </summary>
    public string cpc
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Double((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.CPC]);
      }
    }

    /// <summary>
    /// Conversion count, passed through DisplayHelper.Long like the other count columns.
    /// </summary>
    public string conv
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Long((long?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.Conv]);
      }
    }

    /// <summary>
    /// Conversion cost, read as a double? and formatted with DisplayHelper.Double.
    /// </summary>
    public string convcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Double((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.ConvCost]);
      }
    }

    /// <summary>
    /// Dialogue count, formatted with DisplayHelper.Long.
    /// </summary>
    public string dialogue
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Long((long?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.Dialogue]);
      }
    }

    public string dialoguecost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Double((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.DialogueCost]);
      }
    }

    /// <summary>
    /// Guest count, on the Long path like dialogue and fleave.
    /// </summary>
    public string guest
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Long((long?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.Guest]);
      }
    }

    public string guestcost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Double((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.GuestCost]);
      }
    }

    /// <summary>
    /// Fleave count, cast to long?, so the stored value must be a boxed long or null.
    /// </summary>
    public string fleave
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Long((long?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.Fleave]);
      }
    }

    public string fleavecost
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.Double((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.FleaveCost]);
      }
    }

    /// <summary>
    /// ITR on the DoublePercent path, like ctr.
    /// </summary>
    public string itr
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.DoublePercent((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.ITR]);
      }
    }

    /// <summary>
    /// WSR, formatted as a percentage from its double? column.
    /// </summary>
    public string wsr
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.DoublePercent((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.WSR]);
      }
    }

    /// <summary>
    /// CAR, the last rate column, also formatted with DoublePercent.
    /// </summary>
    public string car
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return DisplayHelper.DoublePercent((double?) this[Prilarix.Data.V3.Sem.IdeaReportConvertStatis.CAR]);
      }
    }

    /// <summary>
    /// Performs no setup. Every property reads from the data held by the base item, so nothing here
    /// needs to run in a particular order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CrownListItem()
    {
    }
  }
}
