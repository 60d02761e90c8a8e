using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Manager;
using Prilarix.HuiChuan.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The HuiChuan client's local edit under the senior screens' word-edit popup (SeniorEditor/ModuleWordEdit):
    /// the popup hands the chosen edit to Manager/WordEditManager, which runs the screen's Bll edit of that kind
    /// once for each selected account with the account's ids and the settings of the chosen panel.
    /// </summary>
    public class HuiChuanAutoEditTests
    {
        [Fact]
        public void WordEdit_RunsTheChosenEditOncePerAccount_WithItsIdsAndSettings_AndNothingWhenCancelled()
        {
            var calls = new ConcurrentBag<Tuple<long, List<long>, object>>();
            var actions = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
            {
                { EWordEditType.WordInsert, (progress, account, ids, settings) => calls.Add(Tuple.Create(account, ids, settings)) },
            };
            var selected = new Dictionary<long, List<long>> { { 11, new List<long> { 1, 2 } }, { 12, new List<long> { 3 } } };
            var insert = new WordInsertEditModel { InsertString = "new", Post = EWordInsertPost.Start };
            var model = new WordEditModel { EWordEditType = EWordEditType.WordInsert, WordInsertEditModel = insert };

            WordEditManager.WordEdit(ELocalMateriayType.SEMSeniorCard, new Progress("WordEdit"), selected, model, actions);

            Assert.Equal(new long[] { 11, 12 }, calls.Select(c => c.Item1).OrderBy(a => a).ToArray());
            Assert.Equal(new long[] { 1, 2 }, calls.Single(c => c.Item1 == 11).Item2);
            Assert.All(calls, c => Assert.Same(insert, c.Item3));

            // A cancelled progress stops every account before its edit; a kind with no edit given runs nothing.
            calls = new ConcurrentBag<Tuple<long, List<long>, object>>();
            WordEditManager.WordEdit(ELocalMateriayType.SEMSeniorCard, new Progress("WordEdit") { IsCancel = true }, selected, model, actions);
            WordEditManager.WordEdit(ELocalMateriayType.SEMSeniorCard, new Progress("WordEdit"), selected, new WordEditModel { EWordEditType = EWordEditType.WordDelete }, actions);
            Assert.Empty(calls);
        }
    }
}
