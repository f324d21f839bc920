namespace MoneyBack
{
    /// <summary>
    /// Class permettant la modélisation d'un noeud du graphe (un participant)
    /// </summary>
    public class Node
    {
        #region Attributs
        /// <summary>
        /// Nom complet du participant et solde de ce qu'on lui doit (négatif s'il doit)
        /// </summary>
        private string _Nom;
        private float _Valeur;
        #endregion

        #region Accesseurs / Mutateurs
        /// <summary>
        /// Accesseur et mutateur sur le nom du noeud
        /// </summary>
        public string Nom
        {
            get { return _Nom; }
            set { _Nom = value; }
        }

        /// <summary>
        /// Accesseur et mutateur sur la valeur du noeud
        /// </summary>
        public float Valeur
        {
            get { return _Valeur; }
            set { _Valeur = value; }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur de base
        /// </summary>
        public Node()
        {
            Nom = "";
            Valeur = 0;
        }

        /// <summary>
        /// Constructeur de noeud paramétré
        /// </summary>
        /// <param name="No">Nom du noeud</param>
        /// <param name="Va">Valeur</param>
        public Node(string No, float Va)
        {
            Nom = No;
            Valeur = Va;
        }
        #endregion
    }
}
