/*
 * Holds an SQL statement, a variant without the AS phrase, a flag and a list of item names;
 * ItemName starts as an empty list.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public class CSQLSentenceMngr
    {
        public string SqlSentence { get; set; }
        public string SqlSentenceWithoutAsPhrase { get; set; }
        public bool UseAsPhrase { get; set; }
        public List<string> ItemName { get; set; }

        public CSQLSentenceMngr()
        {
            ItemName = new List<string>();
        }
    }
}
