/*
 * Maps report header text to column positions and combines report rows that share a group.
 * SetColumnIndex receives one header key and its position and stores that position in the matching
 * numbered column slot of a GroupHcReportIndex. Called once for each header, it builds a lookup
 * from known headers to positions. MergeByGroup folds rows with the same GroupId into a single row
 * and stamps that row with today's date. KeepAll has the same shape but passes the rows through
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Model;

namespace QuaveNor.Lanmenia
{
    public partial class Download : BasicApiHuichuan, IReportDownload
    {
        /// <summary>
        /// Records that the header text key sits at position i by writing i into the one Column
        /// property of index whose expected header matches key. Matching is an ordinal,
        /// case-sensitive string comparison against values fetched with StringTable.Get. A key that
        /// matches nothing leaves index unchanged. Calling it again with the same key overwrites
        /// the position stored before, so the last call wins. For example, if key equals the text
        /// for 316082 and i is 4, Column02 becomes 4 and every other column keeps its value.
        /// </summary>
        private static void SetColumnIndex(string key, int i, GroupHcReportIndex index)
        {
            // Returning early stops a null key from being matched to a column, even when one of
            // the looked-up strings is itself null.
            if (key == null)
            {
                return;
            }

            // Each branch calls StringTable.Get again, so a key can cost up to 79 lookups before a
            // match is found. If two ids give the same text, only the column tested first is ever
            // assigned.
            if (key == StringTable.Get(295012))
            {
                index.Column01 = i;
            }
            else if (key == StringTable.Get(316082))
            {
                index.Column02 = i;
            }
            else if (key == StringTable.Get(315462))
            {
                index.Column03 = i;
            }
            else if (key == StringTable.Get(135078))
            {
                index.Column04 = i;
            }
            else if (key == StringTable.Get(321970))
            {
                index.Column05 = i;
            }
            else if (key == StringTable.Get(320848))
            {
                index.Column06 = i;
            }
            else if (key == StringTable.Get(314980))
            {
                index.Column07 = i;
            }
            else if (key == StringTable.Get(316114))
            {
                index.Column08 = i;
            }
            else if (key == StringTable.Get(320858))
            {
                index.Column09 = i;
            }
            else if (key == StringTable.Get(320868))
            {
                index.Column10 = i;
            }
            else if (key == StringTable.Get(320880))
            {
                index.Column11 = i;
            }
            else if (key == StringTable.Get(320896))
            {
                index.Column12 = i;
            }
            else if (key == StringTable.Get(320908))
            {
                index.Column13 = i;
            }
            else if (key == StringTable.Get(320918))
            {
                index.Column14 = i;
            }
            else if (key == StringTable.Get(320928))
            {
                index.Column15 = i;
            }
            else if (key == StringTable.Get(320940))
            {
                index.Column16 = i;
            }
            else if (key == StringTable.Get(320956))
            {
                index.Column17 = i;
            }
            else if (key == StringTable.Get(320970))
            {
                index.Column18 = i;
            }
            else if (key == StringTable.Get(320984))
            {
                index.Column19 = i;
            }
            else if (key == StringTable.Get(321000))
            {
                index.Column20 = i;
            }
            else if (key == StringTable.Get(321018))
            {
                index.Column21 = i;
            }
            else if (key == StringTable.Get(321036))
            {
                index.Column22 = i;
            }
            else if (key == StringTable.Get(321056))
            {
                index.Column23 = i;
            }
            else if (key == StringTable.Get(321074))
            {
                index.Column24 = i;
            }
            else if (key == StringTable.Get(321092))
            {
                index.Column25 = i;
            }
            else if (key == StringTable.Get(306412))
            {
                index.Column26 = i;
            }
            else if (key == StringTable.Get(321112))
            {
                index.Column27 = i;
            }
            else if (key == StringTable.Get(321122))
            {
                index.Column28 = i;
            }
            else if (key == StringTable.Get(321134))
            {
                index.Column29 = i;
            }
            else if (key == StringTable.Get(321150))
            {
                index.Column30 = i;
            }
            else if (key == StringTable.Get(321168))
            {
                index.Column31 = i;
            }
            else if (key == StringTable.Get(321184))
            {
                index.Column32 = i;
            }
            else if (key == StringTable.Get(321202))
            {
                index.Column33 = i;
            }
            else if (key == StringTable.Get(321218))
            {
                index.Column34 = i;
            }
            else if (key == StringTable.Get(321236))
            {
                index.Column35 = i;
            }
            else if (key == StringTable.Get(321246))
            {
                index.Column36 = i;
            }
            else if (key == StringTable.Get(321258))
            {
                index.Column37 = i;
            }
            else if (key == StringTable.Get(321268))
            {
                index.Column38 = i;
            }
            else if (key == StringTable.Get(321278))
            {
                index.Column39 = i;
            }
            else if (key == StringTable.Get(321292))
            {
                index.Column40 = i;
            }
            else if (key == StringTable.Get(321306))
            {
                index.Column41 = i;
            }
            else if (key == StringTable.Get(321322))
            {
                index.Column42 = i;
            }
            else if (key == StringTable.Get(321336))
            {
                index.Column43 = i;
            }
            else if (key == StringTable.Get(321350))
            {
                index.Column44 = i;
            }
            else if (key == StringTable.Get(321366))
            {
                index.Column45 = i;
            }
            else if (key == StringTable.Get(321380))
            {
                index.Column46 = i;
            }
            else if (key == StringTable.Get(321394))
            {
                index.Column47 = i;
            }
            else if (key == StringTable.Get(321410))
            {
                index.Column48 = i;
            }
            else if (key == StringTable.Get(321430))
            {
                index.Column49 = i;
            }
            else if (key == StringTable.Get(321452))
            {
                index.Column50 = i;
            }
            else if (key == StringTable.Get(321468))
            {
                index.Column51 = i;
            }
            else if (key == StringTable.Get(321486))
            {
                index.Column52 = i;
            }
            else if (key == StringTable.Get(321500))
            {
                index.Column53 = i;
            }
            else if (key == StringTable.Get(321516))
            {
                index.Column54 = i;
            }
            else if (key == StringTable.Get(321530))
            {
                index.Column55 = i;
            }
            else if (key == StringTable.Get(321546))
            {
                index.Column56 = i;
            }
            else if (key == StringTable.Get(321560))
            {
                index.Column57 = i;
            }
            else if (key == StringTable.Get(321576))
            {
                index.Column58 = i;
            }
            else if (key == StringTable.Get(321590))
            {
                index.Column59 = i;
            }
            else if (key == StringTable.Get(321604))
            {
                index.Column60 = i;
            }
            else if (key == StringTable.Get(321620))
            {
                index.Column61 = i;
            }
            else if (key == StringTable.Get(321634))
            {
                index.Column62 = i;
            }
            else if (key == StringTable.Get(321650))
            {
                index.Column63 = i;
            }
            else if (key == StringTable.Get(321670))
            {
                index.Column64 = i;
            }
            else if (key == StringTable.Get(321690))
            {
                index.Column65 = i;
            }
            else if (key == StringTable.Get(321712))
            {
                index.Column66 = i;
            }
            else if (key == StringTable.Get(321730))
            {
                index.Column67 = i;
            }
            else if (key == StringTable.Get(321748))
            {
                index.Column68 = i;
            }
            else if (key == StringTable.Get(321758))
            {
                index.Column69 = i;
            }
            else if (key == StringTable.Get(321772))
            {
                index.Column70 = i;
            }
            else if (key == StringTable.Get(321786))
            {
                index.Column71 = i;
            }
            else if (key == StringTable.Get(321802))
            {
                index.Column72 = i;
            }
            else if (key == StringTable.Get(321826))
            {
                index.Column73 = i;
            }
            else if (key == StringTable.Get(321850))
            {
                index.Column74 = i;
            }
            else if (key == StringTable.Get(321874))
            {
                index.Column75 = i;
            }
            else if (key == StringTable.Get(321898))
            {
                index.Column76 = i;
            }
            else if (key == StringTable.Get(321920))
            {
                index.Column77 = i;
            }
            else if (key == StringTable.Get(321934))
            {
                index.Column78 = i;
            }
            else if (key == StringTable.Get(321950))
            {
                // Column79 is the last known header. Any key that gets past this test is ignored
                // without an error.
                index.Column79 = i;
            }
        }

        /// <summary>
        /// Merges rows into one row per GroupId and returns them as a new array. For input rows
        /// with GroupId 5, 7, 5, the result has two rows. The first row with GroupId 5 takes in the
        /// third row through Add, and the row with GroupId 7 stays as it is.
        /// </summary>
        private static IEnumerable<GroupHcReport> MergeByGroup(IEnumerable<GroupHcReport> datas)
        {
            // Null and empty input both give an empty array rather than null. A lazily built
            // sequence is enumerated once here by Any and again by the foreach below.
            if (datas == null || !datas.Any())
            {
                return new GroupHcReport[0];
            }

            // The dictionary is keyed by GroupId, and its value is the first input row seen for
            // that group. That row becomes the merged result for the group.
            var groups = new Dictionary<long, GroupHcReport>();
            foreach (var item in datas)
            {
                GroupHcReport existing;
                // When the group was seen before, the current row is folded into the stored row.
                // The stored row is one of the caller's own objects, so the caller sees it change.
                if (groups.TryGetValue(item.GroupId, out existing))
                {
                    // Only the first row of each group is changed by Add. Later rows of that group
                    // are passed in but are not themselves returned.
                    existing.Add(item);
                }
                else
                {
                    // DateTime.Now.Date is midnight of the current local day. Only the row kept
                    // for a group gets this date; rows merged into it keep their own Date.
                    item.Date = DateTime.Now.Date;
                    // Indexer assignment is used here. Reaching this branch means the key is not
                    // yet present, so no earlier entry is replaced.
                    groups[item.GroupId] = item;
                }
            }

            // ToArray copies the merged rows into a separate array, so the dictionary does not
            // escape. Dictionary does not guarantee the order of Values, so the caller should not
            // depend on the input order being kept.
            return groups.Values.ToArray();
        }

        /// <summary>
        /// Has the same parameter and return types as MergeByGroup, so it can stand in where no
        /// merging is wanted.
        /// </summary>
        private static IEnumerable<GroupHcReport> KeepAll(IEnumerable<GroupHcReport> datas)
        {
            // The input goes back as the same instance, with no copy, no merge and no date change.
            // A null input comes back as null, whereas MergeByGroup would return an empty array.
            return datas;
        }
    }
}
