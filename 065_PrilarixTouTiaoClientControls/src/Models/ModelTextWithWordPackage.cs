/*
 * Pairs a text with the ids of the word packages it refers to. It exposes those ids as WordList
 * objects that carry only WordId.
 */
using QuaveNor.Toutiao;
using System.Collections.Generic;
using System.Linq;
using WordList = global::QuaveNor.Model.WordList;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    public class ModelTextWithWordPackage
    {
        public string Text { get; set; }
        public List<long> WordPackageIds { get; set; }

        public List<WordList> WordPackages
        {
            get
            {
                if (WordPackageIds == null)
                {
                    return new List<WordList>();
                }

                // Rebuilt on every read, so changes to the returned list or its items are lost;
                // change WordPackageIds instead.
                return WordPackageIds.Select(wordPackageId => new WordList()
                {
                    WordId = wordPackageId
                }).ToList();
            }
        }


        public ModelTextWithWordPackage()
        {
            // Starts empty so WordPackages is empty, not null, until ids are added; the null check
            // above still covers a null assigned later.
            WordPackageIds = new List<long>();
        }
    }
}
