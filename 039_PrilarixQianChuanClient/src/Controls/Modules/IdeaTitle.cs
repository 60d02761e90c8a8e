/*
 * Holds a title and its list of word ids, both null until assigned.
 */
using Prilarix.QianChuan.Client.Controls.Interface;
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    public class IdeaTitle
    {
        public string Title { get; set; } = null;


        public List<long> WordId { get; set; } = null;

    }
}
