using System.Collections.Generic;

namespace MoneyBack
{
    /// <summary>
    /// Liste des arcs du graphe
    /// </summary>
    public class ListLinks : List<Link>
    {
        #region Méthodes
        /// <summary>
        /// Copie de la liste: une nouvelle liste qui contient les mêmes objets Link
        /// </summary>
        /// <returns>La nouvelle liste</returns>
        public ListLinks Copy()
        {
            ListLinks New = new ListLinks();
            New.AddRange(this);
            return New;
        }

        /// <summary>
        /// Renvoie un noeud par nom rencontré; sa valeur est la somme des arcs qui y arrivent
        /// moins la somme des arcs qui en partent
        /// </summary>
        /// <returns>Liste des noeuds</returns>
        public ListNodes GetNodes()
        {
            ListNodes Nodes = new ListNodes();
            foreach (Link Link in this)
            {
                if (!Nodes.ContainsSimilar(new Node(Link.Depart, 0)))
                    Nodes.Add(new Node(Link.Depart, 0));
                if (!Nodes.ContainsSimilar(new Node(Link.Fin, 0)))
                    Nodes.Add(new Node(Link.Fin, 0));
                Nodes.Find(new Node(Link.Depart, 0)).Valeur -= Link.Valeur;
                Nodes.Find(new Node(Link.Fin, 0)).Valeur += Link.Valeur;
            }
            return Nodes;
        }

        /// <summary>
        /// Renvoie l'arc de la liste identique au lien en paramètre, null sinon
        /// </summary>
        public Link Find(Link Link)
        {
            foreach (Link LinkCourant in this)
            {
                if (LinkCourant.Equals(Link))
                    return LinkCourant;
            }
            return null;
        }

        /// <summary>
        /// Renvoie l'arc de la liste qui relie les mêmes noeuds que le lien en paramètre, null sinon
        /// </summary>
        public Link FindSimilar(Link Link)
        {
            foreach (Link LinkCourant in this)
            {
                if (LinkCourant.LooksLike(Link))
                    return LinkCourant;
            }
            return null;
        }

        /// <summary>
        /// Renvoie la plus petite valeur des arcs de la liste
        /// </summary>
        public float GetMinValue()
        {
            float Min = float.MaxValue;
            foreach (Link Link in this)
            {
                if (Link.Valeur < Min)
                    Min = Link.Valeur;
            }
            return Min;
        }

        /// <summary>
        /// Permet de savoir si deux listes contiennent les mêmes arcs (au sens de Link.Equals)
        /// </summary>
        public bool Equals(ListLinks List)
        {
            if (List == null || List.Count != this.Count)
                return false;
            foreach (Link Link in this)
            {
                if (List.Find(Link) == null)
                    return false;
            }
            return true;
        }
        #endregion
    }
}
