/*
 * Translations keyed by id, with a lookup returning the first match or null, and a setter that
 * adds an entry or replaces an existing one.
 */
using System.Collections.Generic;

namespace MoneyBack
{
    public class ListTranslations : List<Translation>
    {
        public Translation Find(int id)
        {
            foreach (Translation trad in this)
            {
                if (trad.Id == id)
                {
                    return trad;
                }
            }
            return null;
        }

        public void SetTrad(int id, string trad)
        {
            if (this.Find(id) != null)
            {
                // The replacement is appended at the end, so the entry for this id changes
                // position in the list.
                Translation tradToRemove = this.Find(id);
                this.Remove(tradToRemove);
                this.Add(new Translation(id, trad));
            }
            else
            {
                this.Add(new Translation(id, trad));
            }
        }
    }
}
