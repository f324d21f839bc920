/*
 * Holds a participant's id, first name and last name. Equals and GetHashCode rest on Id alone, so
 * two Person objects with the same Id but different names count as equal and as the same key in
 * hash-based collections.
 */
namespace MoneyBack
{
    /// <summary>
    /// Participant d'un cahier; deux participants sont égaux quand ils ont le même Id
    /// </summary>
    public class Person
    {
        #region Attributs
        private string _Id;
        private string _Prenom;
        private string _Nom;
        #endregion

        #region Accesseurs / Mutateurs
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Prenom
        {
            get { return _Prenom; }
            set { _Prenom = value; }
        }

        public string Nom
        {
            get { return _Nom; }
            set { _Nom = value; }
        }
        #endregion

        #region Constructeurs
        public Person(string Id, string Prenom, string Nom)
        {
            this.Id = Id;
            this.Prenom = Prenom;
            this.Nom = Nom;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Nom complet: prénom et nom séparés par un espace
        /// </summary>
        public string GetCompleteName()
        {
            // Example: Prenom "A" and Nom "B" give "A B"; a null part adds nothing, so both null
            // give a single space.
            return Prenom + " " + Nom;
        }

        public override bool Equals(object obj)
        {
            Person Other = obj as Person;
            // A null or non-Person argument gives false; two persons whose Ids are both null are
            // equal.
            return Other != null && Other.Id == this.Id;
        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, in line with Equals treating null Ids as equal.
            return Id == null ? 0 : Id.GetHashCode();
        }
        #endregion
    }
}
