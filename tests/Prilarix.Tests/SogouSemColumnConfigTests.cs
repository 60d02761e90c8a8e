using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor column setup (part 030): the column-set screen (ColumnConfig) lists a
    /// table's columns from ColumnConfigHelper.GetModels, fresh copies of the defaults keyed by their
    /// property name, and the layout it saves goes through the JSON text SaveColumnConfig writes.
    /// </summary>
    public class SogouSemColumnConfigTests
    {
        [Fact]
        public void KeywordColumns_AreCopiesOfTheDefaults_AndSurviveTheSavedText()
        {
            var columns = ColumnConfigHelper.GetModels(ColumnConfigEnum.关键词);
            Assert.Equal(ColumnConfigHelper.mKeywordColumn.Count, columns.Count);
            Assert.Equal(PropertyName.status, columns[0].ColumnName);
            columns[0].IsShow = false;
            Assert.True(ColumnConfigHelper.GetModels(ColumnConfigEnum.关键词)[0].IsShow);

            var text = MyJson.SerializeObjectIgnoreNull(new Dictionary<int, List<ExColumnConfigModel>> { [(int)ColumnConfigEnum.关键词] = columns });
            var back = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(text)[(int)ColumnConfigEnum.关键词];
            Assert.False(back[0].IsShow);
            Assert.Equal(PropertyName.status, back[0].PropertyName);
            Assert.Equal(columns[0].Width, back[0].Width);
        }
    }
}
