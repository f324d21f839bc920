using System.Collections.Generic;

namespace MoneyBack
{
    /// <summary>
    /// Liste des participants d'un cahier
    /// </summary>
    public class ListeParticipants : List<Person>
    {
        /// <summary>
        /// Participant dont le nom complet est donné, null sinon
        /// </summary>
        public Person Find(string CompleteName)
        {
            foreach (Person p in this)
            {
                if (p.GetCompleteName() == CompleteName)
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Participant qui a cet Id, null sinon
        /// </summary>
        public Person FindById(string Id)
        {
            foreach (Person p in this)
            {
                if (p.Id == Id)
                    return p;
            }
            return null;
        }
    }
}
