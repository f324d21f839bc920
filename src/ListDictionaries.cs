/*
 * Dictionary entries with lookups by term or by id, each returning the first match in list order,
 * or null when none matches.
 */
using System.Collections.Generic;

namespace MoneyBack
{
    class ListDictionaries : List<Dictionary>
    {
        /// <summary>
        /// Terms are compared with ==, so the match is exact and case-sensitive.
        /// </summary>
        public Dictionary Find(string LookupT)
        {
            foreach (Dictionary Dict in this)
            {
                if (Dict.LookupTerm == LookupT)
                {
                    return Dict;
                }
            }
            return null;
        }

        public Dictionary Find(int id)
        {
            foreach (Dictionary Dict in this)
            {
                if (Dict.Id == id)
                {
                    return Dict;
                }
            }
            return null;
        }
    }
}
