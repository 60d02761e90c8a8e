/*
 * Holds a batch add's idea settings (scene values, unit type, custom idea rows and a program
 * idea), and GetCopy builds a new instance from them.
 */
namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    using Common;
    using CopyValueHelper = Prilarix.Common.CopyValueHelper;
    using QuaveNor.Feed.Kuaishou;
    using QuaveNor.Feed.Kuaishou.Model;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class BatchAddIdeaData
    {
        public int[] Scene { get; set; }

        public EUnitType UnitType { get; set; }

        public List<IdeaGridItem> IdeaCustom { get; set; }

        public ProgramIdeaEdit IdeaProgram { get; set; }

        public BatchAddIdeaData GetCopy()
        {
            BatchAddIdeaData result = new BatchAddIdeaData();
            result.Scene = CopyValueHelper.CopyValue(this.Scene);
            result.UnitType = this.UnitType;
            if (this.IdeaCustom != null)
            {
                // A null list stays null in the copy; otherwise a new list means adding or
                // removing rows on either side leaves the other unchanged.
                result.IdeaCustom = new List<IdeaGridItem>(this.IdeaCustom);
            }
            result.IdeaProgram = this.IdeaProgram?.GetCopy();
            return result;
        }
    }
}
