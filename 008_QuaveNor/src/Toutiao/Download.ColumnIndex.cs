/*
 * Records where a named column sits in a report header. SetColumnIndex compares a column name
 * against a fixed, ordered list of known names and writes the given position into the matching
 * numbered ColumnIndex field of the GroupTtReportIndex passed in. When it is called for each
 * column of a header, the index object ends up holding the position of every known column that
 * appeared, and row-reading code can use those positions. The method keeps no state of its own:
 * every result lands in the supplied index object, which the caller owns. Names that match none of
 * the known entries change nothing.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public partial class Download : BasicApiToutiao, IJwFactory
    {
        [Serializable]
        private sealed partial class ReportIndexMap
        {
            /// <summary>
            /// 按列名记录列所在位置
            /// </summary>
            /// <param name="key">列名</param>
            /// <param name="i">列位置</param>
            /// <param name="index">统计维度索引</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetColumnIndex(string key, int i, GroupTtReportIndex index)
            {
                // A null name matches no known column, so it is dropped before any comparison is
                // made. Because of this, index is never touched for a null key, even when index
                // itself is null.
                if (key == null)
                {
                    // Returning here leaves every ColumnIndex field unchanged. A field whose
                    // column never shows up keeps whatever value the index object already held,
                    // whether that is its initial value or one set earlier.
                    return;
                }

                // Names are tried in order with string ==, an ordinal and case-sensitive match, so
                // a header that differs only in case or extra spaces falls through and is ignored.
                // The first equal name wins and the later ones are skipped. A match on the 67th
                // entry therefore costs 67 lookups, and so does an unknown name. A repeated key
                // overwrites the earlier position, so the last duplicate wins. index is
                // dereferenced only on a match. Example: key equal to the second name with i = 3
                // sets index.ColumnIndex02 = 3.
                if (key == EncryptedStrings.Get(135430)) { index.ColumnIndex01 = i; }
                else if (key == EncryptedStrings.Get(314362)) { index.ColumnIndex02 = i; }
                else if (key == EncryptedStrings.Get(301964)) { index.ColumnIndex03 = i; }
                else if (key == EncryptedStrings.Get(301976)) { index.ColumnIndex04 = i; }
                else if (key == EncryptedStrings.Get(312586)) { index.ColumnIndex05 = i; }
                else if (key == EncryptedStrings.Get(312598)) { index.ColumnIndex06 = i; }
                else if (key == EncryptedStrings.Get(312614)) { index.ColumnIndex07 = i; }
                else if (key == EncryptedStrings.Get(312634)) { index.ColumnIndex08 = i; }
                else if (key == EncryptedStrings.Get(312658)) { index.ColumnIndex09 = i; }
                else if (key == EncryptedStrings.Get(312680)) { index.ColumnIndex10 = i; }
                else if (key == EncryptedStrings.Get(312706)) { index.ColumnIndex11 = i; }
                else if (key == EncryptedStrings.Get(312730)) { index.ColumnIndex12 = i; }
                else if (key == EncryptedStrings.Get(312760)) { index.ColumnIndex13 = i; }
                else if (key == EncryptedStrings.Get(312788)) { index.ColumnIndex14 = i; }
                else if (key == EncryptedStrings.Get(312796)) { index.ColumnIndex15 = i; }
                else if (key == EncryptedStrings.Get(312808)) { index.ColumnIndex16 = i; }
                else if (key == EncryptedStrings.Get(312824)) { index.ColumnIndex17 = i; }
                else if (key == EncryptedStrings.Get(312854)) { index.ColumnIndex18 = i; }
                else if (key == EncryptedStrings.Get(312886)) { index.ColumnIndex19 = i; }
                else if (key == EncryptedStrings.Get(312956)) { index.ColumnIndex20 = i; }
                else if (key == EncryptedStrings.Get(169654)) { index.ColumnIndex21 = i; }
                else if (key == EncryptedStrings.Get(312990)) { index.ColumnIndex22 = i; }
                else if (key == EncryptedStrings.Get(313030)) { index.ColumnIndex23 = i; }
                else if (key == EncryptedStrings.Get(313070)) { index.ColumnIndex24 = i; }
                else if (key == EncryptedStrings.Get(313092)) { index.ColumnIndex25 = i; }
                else if (key == EncryptedStrings.Get(313130)) { index.ColumnIndex26 = i; }
                else if (key == EncryptedStrings.Get(313170)) { index.ColumnIndex27 = i; }
                else if (key == EncryptedStrings.Get(313212)) { index.ColumnIndex28 = i; }
                else if (key == EncryptedStrings.Get(313228)) { index.ColumnIndex29 = i; }
                else if (key == EncryptedStrings.Get(313250)) { index.ColumnIndex30 = i; }
                else if (key == EncryptedStrings.Get(313268)) { index.ColumnIndex31 = i; }
                else if (key == EncryptedStrings.Get(313278)) { index.ColumnIndex32 = i; }
                else if (key == EncryptedStrings.Get(313308)) { index.ColumnIndex33 = i; }
                else if (key == EncryptedStrings.Get(313320)) { index.ColumnIndex34 = i; }
                else if (key == EncryptedStrings.Get(313358)) { index.ColumnIndex35 = i; }
                else if (key == EncryptedStrings.Get(313376)) { index.ColumnIndex36 = i; }
                else if (key == EncryptedStrings.Get(313392)) { index.ColumnIndex37 = i; }
                else if (key == EncryptedStrings.Get(313424)) { index.ColumnIndex38 = i; }
                else if (key == EncryptedStrings.Get(313436)) { index.ColumnIndex39 = i; }
                else if (key == EncryptedStrings.Get(313454)) { index.ColumnIndex40 = i; }
                else if (key == EncryptedStrings.Get(313472)) { index.ColumnIndex41 = i; }
                else if (key == EncryptedStrings.Get(313502)) { index.ColumnIndex42 = i; }
                else if (key == EncryptedStrings.Get(313522)) { index.ColumnIndex43 = i; }
                else if (key == EncryptedStrings.Get(313534)) { index.ColumnIndex44 = i; }
                else if (key == EncryptedStrings.Get(313596)) { index.ColumnIndex45 = i; }
                else if (key == EncryptedStrings.Get(313628)) { index.ColumnIndex46 = i; }
                else if (key == EncryptedStrings.Get(313658)) { index.ColumnIndex47 = i; }
                else if (key == EncryptedStrings.Get(313672)) { index.ColumnIndex48 = i; }
                else if (key == EncryptedStrings.Get(313690)) { index.ColumnIndex49 = i; }
                else if (key == EncryptedStrings.Get(313722)) { index.ColumnIndex50 = i; }
                else if (key == EncryptedStrings.Get(313746)) { index.ColumnIndex51 = i; }
                else if (key == EncryptedStrings.Get(313774)) { index.ColumnIndex52 = i; }
                else if (key == EncryptedStrings.Get(313808)) { index.ColumnIndex53 = i; }
                else if (key == EncryptedStrings.Get(313822)) { index.ColumnIndex54 = i; }
                else if (key == EncryptedStrings.Get(313850)) { index.ColumnIndex55 = i; }
                else if (key == EncryptedStrings.Get(313884)) { index.ColumnIndex56 = i; }
                else if (key == EncryptedStrings.Get(313926)) { index.ColumnIndex57 = i; }
                else if (key == EncryptedStrings.Get(313966)) { index.ColumnIndex58 = i; }
                else if (key == EncryptedStrings.Get(314000)) { index.ColumnIndex59 = i; }
                else if (key == EncryptedStrings.Get(314030)) { index.ColumnIndex60 = i; }
                else if (key == EncryptedStrings.Get(314096)) { index.ColumnIndex61 = i; }
                else if (key == EncryptedStrings.Get(314122)) { index.ColumnIndex62 = i; }
                else if (key == EncryptedStrings.Get(314158)) { index.ColumnIndex63 = i; }
                else if (key == EncryptedStrings.Get(314214)) { index.ColumnIndex64 = i; }
                else if (key == EncryptedStrings.Get(314230)) { index.ColumnIndex65 = i; }
                else if (key == EncryptedStrings.Get(314250)) { index.ColumnIndex66 = i; }
                else if (key == EncryptedStrings.Get(314274)) { index.ColumnIndex67 = i; }
            }
        }
    }
}
