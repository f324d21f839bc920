using System.Collections.Generic;

namespace MoneyBack
{
    /// <summary>
    /// Class permettant la modélisation d'un arc du graphe
    /// </summary>
    public class Link
    {
        #region Attributs
        /// <summary>
        /// Arc from the debtor node Depart to the creditor node Fin with amount Valeur; nodes are
        /// identified by name string only.
        /// </summary>
        private string _Depart;
        private string _Fin;
        private float _Valeur;
        #endregion

        #region Accesseurs / Mutateurs

        /// <summary>
        /// Accesseur et mutateur sur le noeud de départ de l'arc
        /// </summary>
        public string Depart
        {
            get { return _Depart; }
            set { _Depart = value; }
        }

        /// <summary>
        /// Accesseur et mutateur sur le noeud d'arrivée de l'arc
        /// </summary>
        public string Fin
        {
            get { return _Fin; }
            set { _Fin = value; }
        }

        /// <summary>
        /// Accesseur et mutateur sur la valeur de l'arc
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
        public Link()
        {
            Depart = "";
            Fin = "";
            Valeur = 0;
        }

        /// <summary>
        /// Constructeur de lien paramétré
        /// </summary>
        /// <param name="De">Noeud de départ</param>
        /// <param name="Fi">Noeud d'arrivé</param>
        /// <param name="Va">Valeur</param>
        public Link(string De, string Fi, float Va)
        {
            Depart = De;
            Fin = Fi;
            Valeur = Va;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Permet de savoir si un lien est complètement identique à l'instance
        /// </summary>
        /// <param name="Link"></param>
        /// <returns>True si le lien est identique à l'instance, False sinon</returns>
        public bool Equals(Link Link)
        {
            // Exact float comparison on Valeur, so two amounts that differ only by rounding are
            // not equal. This overload does not override object.Equals, so List<Link> lookups
            // still use reference equality.
            if (Link.Depart == this.Depart && Link.Fin == this.Fin && Link.Valeur == this.Valeur)
                return true;
            return false;
        }

        /// <summary>
        /// Permet de savoir si un lien "ressemble" à l'instance en terme de noeuds département et de fin
        /// </summary>
        /// <param name="Link"></param>
        /// <returns>True si les noeuds sont identiques, False sinon</returns>
        public bool LooksLike(Link Link)
        {
            // Ignores Valeur; used to find the arc between two nodes whatever its amount.
            if (Link.Depart == this.Depart && Link.Fin == this.Fin)
                return true;
            return false;
        }

        /// <summary>
        /// Permet de savoir si l'instance est l'inverse du lien entré en paramètres
        /// </summary>
        /// <param name="Link">Lien avec lequel comparer l'instance</param>
        /// <returns>True si les noeuds départ et fin sont inversés, False sinon</returns>
        public bool Reverses(Link Link)
        {
            // True when the two arcs join the same two nodes in opposite directions, amounts not
            // considered.
            if (Link.Depart == this.Fin && Link.Fin == this.Depart)
                return true;
            return false;
        }

        /// <summary>
        /// Retourne le liien qui a la plus grande valeur entre l'instance et le lien en paramètres
        /// </summary>
        /// <param name="Link">Lien avec lequel comparer l'instance</param>
        /// <returns>Le lien avec la plus grande valeur</returns>
        public Link GetHigher(Link Link)
        {
            // On equal values the instance is returned, so GetHigher and GetLower give the same
            // link when the amounts tie.
            if (Link.Valeur > this.Valeur)
                return Link;
            return this;
        }

        /// <summary>
        /// Retourne le liien qui a la plus petite valeur entre l'instance et le lien en paramètres
        /// </summary>
        /// <param name="Link">Lien avec lequel comparer l'instance</param>
        /// <returns>Le lien avec la plus petite valeur</returns>
        public Link GetLower(Link Link)
        {
            if (Link.Valeur < this.Valeur)
                return Link;
            return this;
        }

        /// <summary>
        /// Différence entre la valeur de l'instance et celle du lien en paramètres
        /// </summary>
        /// <param name="Link">Lien à soustraire</param>
        /// <returns>La valeur résultat de la soustraction</returns>
        public float Substracts(Link Link)
        {
            return this.Valeur - Link.Valeur;
        }

        /// <summary>
        /// Renvoie la liste des liens partant du noeud final de l'instance
        /// </summary>
        /// <param name="List">Liste de laquelle récéduper les arcs partant du noeud de l'instance</param>
        /// <returns>Liste d'arcs correspondants à des arcs partant du noeud final de l'instance</returns>
        public ListLinks Next(ListLinks List)
        {
            // Returns the arcs that can follow this one in a path; the list is new but holds the
            // same Link objects as List.
            ListLinks New = new ListLinks();
            foreach (Link Link in List)
            {
                if (Link.Depart == this.Fin)
                    New.Add(Link);
            }
            return New;
        }
        #endregion
    }
}
