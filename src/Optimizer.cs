using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MoneyBack
{
    /// <summary>
    /// Reduces a set of debts by cancelling opposite arcs and cycles, then checks that each
    /// person's net balance is unchanged.
    /// </summary>
    public class Optimizer
    {
        #region Attributs
        /// <summary>
        /// Liste des liens à traiter
        /// </summary>
        private ListLinks _ListOfLink;

        /// <summary>
        /// Liste originale des liens (avant traitement des annulations)
        /// </summary>
        private ListLinks _OriginalListOfLink;

        /// <summary>
        /// Liste des noeuds à traiter
        /// </summary>
        private ListNodes _ListOfNode;

        /// <summary>
        /// Optimisation faite?
        /// </summary>
        private bool _OptimisationDone;

        /// <summary>
        /// Optimisation faite sans erreurs?
        /// </summary>
        private bool _OptimisationDoneWithoutErrors;

        /// <summary>
        /// Nombre maximal de transactions avant traduction
        /// </summary>
        private float _MaxTransactions;
        #endregion

        #region Accesseurs / Mutateurs
        public ListLinks ListOfLink
        {
            get { return _ListOfLink; }
        }

        /// <summary>
        /// Accesseur sur la liste des liens originale
        /// </summary>
        public ListLinks OriginalListOfLink
        {
            get { return _OriginalListOfLink; }
        }

        /// <summary>
        /// Accesseur sur la liste des noeuds
        /// </summary>
        public ListNodes ListOfNode
        {
            get 
            {
                // Node list is built from the links lazily, while the one held is empty (as the
                // constructor and Clean leave it).
                if (_ListOfNode == null || _ListOfNode.Count == 0)
                    _ListOfNode = ListOfLink.GetNodes();
                return _ListOfNode; 
            }
        }

        /// <summary>
        /// Accesseur sur l'optimisation effectuée
        /// </summary>
        public bool OptimisationDone
        {
            get { return _OptimisationDone; }
        }

        /// <summary>
        /// Accesseur sur l'optimisation réussie ou non
        /// </summary>
        public bool OptimisationDoneWithoutErrors
        {
            get { return _OptimisationDoneWithoutErrors; }
        }

        /// <summary>
        /// Accesseur et mutateur sur le nombre de transactions maximal souhaité
        /// </summary>
        public float MaxTransactions
        {
            get { return _MaxTransactions; }
            set { _MaxTransactions = value; }
        }
        #endregion

        #region Constructeurs
        public Optimizer()
        {
            _ListOfLink = new ListLinks();
            _OriginalListOfLink = new ListLinks();
            _ListOfNode = new ListNodes();
            _OptimisationDone = false;
            _OptimisationDoneWithoutErrors = false;
            // Effectively no limit; a rebound transformation is refused when any arc it would
            // produce reaches this amount.
            _MaxTransactions = 1000000000f;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Optimise la liste de liens en la stockant dans la propriété ListOfLinks
        /// </summary>
        public void Optimize()
        {
            ListNodes AnteOpti = ListOfLink.GetNodes();
            this._ListOfNode = AnteOpti;

            // Snapshot before cancellations; it is replaced again after the first pass below.
            _OriginalListOfLink = ListOfLink.Copy();
            this._ListOfNode = OriginalListOfLink.GetNodes();

            // Traitement des liens identiques mais de sens opposé
            ListLinks ListInter = new ListLinks();
            ListLinks ListOfTMP = new ListLinks();
            Link LienInter = new Link();
            int Compteur = 0;

            // Récupération de la liste des liens dupliquée
            ListInter = ListOfLink.Copy();

            // Le compteur sert à détecter les boucles inextricables (10 itérations au plus)
            do 
            {
                // Duplicata de la liste courante
                ListOfTMP = ListInter.Copy();
                // Augmentation du compteur
                Compteur++;

                // Every ordered pair of arcs is visited, but Contains on ListInter skips pairs
                // already merged in this pass, so each opposite pair is merged once. For A->B 30
                // and B->A 10 the result is one arc A->B 20; for two equal amounts, no arc.
                foreach (Link LienSrc in this._ListOfLink)
                {
                    foreach (Link LienCmp in this._ListOfLink)
                    {
                        // Si les arcs font encore partie de la liste courante
                        if (ListInter.Contains(LienCmp) && ListInter.Contains(LienSrc))
                        {
                            Link LienEnCours = ListInter.FindSimilar(LienSrc);
                            Link LienContrEnCours = ListInter.FindSimilar(LienCmp);

                            // Si les arcs sont opposés
                            if (LienEnCours.Reverses(LienContrEnCours))
                            {
                                // Création du lien tranformé
                                LienInter = new Link(LienEnCours.GetHigher(LienContrEnCours).Depart,
                                    LienEnCours.GetHigher(LienContrEnCours).Fin,
                                    LienEnCours.GetHigher(LienContrEnCours).Valeur
                                     - LienEnCours.GetLower(LienContrEnCours).Valeur);
                                // Modification de la liste; two equal amounts cancel out
                                ListInter.Remove(LienEnCours);
                                ListInter.Remove(LienContrEnCours);
                                if (LienInter.Valeur > 0)
                                    ListInter.Add(LienInter);
                            }
                        }
                    }
                }

                // Mdification de la liste courante
                this._ListOfLink = ListInter;

                // Si c'est la première itération, on modifie la liste Originale
                if (Compteur == 1)
                    this._OriginalListOfLink = ListInter.Copy();

                // Mise à jour de la liste de travail
                ListInter = ListOfLink.Copy();

                #region Cherche circuit
                Cycle CyclePrin;
                Cycle CycleFinal;
                // The loop runs over _ListOfLink while ListInter is edited, so arcs removed by an
                // earlier cycle are skipped by the Contains check.
                foreach (Link LiensEnCours in this._ListOfLink)
                {
                    // Si le pointeur courant n'est pas vide
                    if (ListInter.Contains(LiensEnCours))
                    {
                        // On crée un cycle de travail
                        CyclePrin = new Cycle(ListInter.FindSimilar(LiensEnCours));
                        // On recherche la liste correspondant au cycle
                        CycleFinal = this.FoundCycle(CyclePrin,
                            ListInter.FindSimilar(LiensEnCours), ListInter);
                        // Si un cycle a été trouvé
                        if (CycleFinal.CycleFounded)
                        {
                            // On traite séparénent les cycles par rebonds des cycles recouvrants
                            // Si c'est un cycle par rebond
                            if (CycleFinal.Type == TypeCycle.Translation)
                            {
                                // On crée le lien a rechercher
                                Link SearchedLink = new Link(CycleFinal.ListOfLinks[0].Depart,
                                    CycleFinal.ListOfLinks[CycleFinal.ListOfLinks.Count - 1].Fin,
                                    -3);
                                // On duplique la liste
                                ListLinks TMPList = ListInter.Copy();
                                // On cherche une correspondance au lien
                                foreach (Link LienCourant in TMPList)
                                {
                                    if (SearchedLink.LooksLike(LienCourant))
                                    {
                                        float MaxValue = 0;
                                        foreach (Link LinkOfCycle in CycleFinal.ListOfLinks)
                                        {
                                            // Rebound: the direct arc from the path start to the
                                            // path end is removed and its amount added to every
                                            // arc of the path. For a path A->B 5, B->C 7 and a
                                            // direct A->C 4, the path becomes A->B 9, B->C 11.
                                            MaxValue = Math.Max(LinkOfCycle.Valeur + LienCourant.Valeur, MaxValue);
                                        }
                                        if (MaxValue >= MaxTransactions)
                                        {
                                            break;
                                        }
                                        
                                        // On l'enlève de la liste "originale"
                                        ListInter.Remove(LienCourant);
                                        // On ajoute les nouveaux arcs
                                        foreach (Link LinkOfCycle in CycleFinal.ListOfLinks)
                                        {
                                            ListInter.Remove(LinkOfCycle);
                                            ListInter.Add(new Link(LinkOfCycle.Depart, LinkOfCycle.Fin,
                                                LinkOfCycle.Valeur + LienCourant.Valeur));
                                        }
                                        break;
                                    }
                                }
                            }
                            // Si c'est un cycle classique
                            else
                            {
                                // On cherche la plus petite valeur de l'arc
                                float LowestValue = CycleFinal.ListOfLinks.GetMinValue();
                                // On crée les nouveaux liens suite à la tranformation
                                foreach (Link LinkOfCycle in CycleFinal.ListOfLinks)
                                {
                                    // On supprime les anciens
                                    ListInter.Remove(LinkOfCycle);
                                    // On enjoint au suivi d'ajouter le nouveau s'il a une valeur
                                    if (LinkOfCycle.Valeur - LowestValue > 0)
                                        ListInter.Add(new Link(LinkOfCycle.Depart, LinkOfCycle.Fin,
                                            LinkOfCycle.Valeur - LowestValue));
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            // Condition sur le compteur
            while (!ListInter.Equals(ListOfTMP) && Compteur < 10);

            // Assignement de la liste de travail à l'attribut courant
            _ListOfLink = ListInter;

            // COMPARAISON DES RESULTATS
            bool Check = AnteOpti.Compare(ListOfLink.GetNodes());
            _OptimisationDone = true;
            _OptimisationDoneWithoutErrors = Check;
            // Si il y a eu un pb, on sauvegarde le nouvel état
            if (!Check)
                _ListOfNode = ListOfLink.GetNodes();
        }

        /// <summary>
        /// Required to find a cycle
        /// </summary>
        /// <param name="CycleCourant"> Cycle à rechercher à partir des liens</param>
        /// <param name="LienAEtudier">Lien à rechercher</param>
        /// <param name="ListOfLinks">Liste des liens "réduite" uniquement aux cycles</param>
        /// <returns></returns>
        public Cycle FoundCycle(Cycle CycleCourant, Link LienAEtudier, ListLinks ListOfLinks)
        {
            // Depth-first search: the arc is appended on entry and removed on exit unless a cycle
            // was found through it.
            CycleCourant.ListOfLinks.Add(LienAEtudier);

            // A path can have no more arcs than there are nodes in the list; this bounds the
            // recursion depth.
            if (CycleCourant.ListOfLinks.Count <= ListOfLinks.GetNodes().Count)
            {
                ListLinks ListSuiv = LienAEtudier.Next(ListOfLinks);

                // Test de cycle courant
                if (CycleCourant.ListOfLinks.Count >= 2 && ListSuiv.Find(CycleCourant.FatherLink) != null)
                    CycleCourant.CycleFounded = true;

                foreach (Link LienAppele in ListSuiv)
                {
                    // Si le liens cherchés ne sont pas identiques au "pere"
                    if (!LienAppele.Equals(CycleCourant.FatherLink))
                    {
                        if (!CycleCourant.CycleFounded)
                            CycleCourant = this.FoundCycle(CycleCourant, LienAppele, ListOfLinks);
                    }
                    // Sinon c'est qu'on a trouvé un cycle
                    else
                    {
                        // Affectation des attributs
                        CycleCourant.CycleFounded = true;
                        CycleCourant.Type = TypeCycle.Ronde;
                        break;
                    }
                }

                // Si le cycle n'est pas close, on regarde si il a une possibilité de
                // traduction-translation
                if (!CycleCourant.CycleFounded)
                {
                    // With no closed loop, a path of two or more arcs whose ends are also joined
                    // by a direct arc is marked as a rebound cycle.
                    Link Potential = new Link(CycleCourant.ListOfLinks[0].Depart,
                                      CycleCourant.ListOfLinks[CycleCourant.ListOfLinks.Count - 1].Fin,
                                      -3);
                    foreach (Link linkcourant in ListOfLinks)
                    {
                        if (Potential.LooksLike(linkcourant) && CycleCourant.ListOfLinks.Count > 1)
                        {
                            // Affectation des attributs
                            CycleCourant.CycleFounded = true;
                            CycleCourant.Type = TypeCycle.Translation;
                            break;
                        }
                    }
                }
            }

            if (!CycleCourant.CycleFounded)
                CycleCourant.ListOfLinks.Remove(LienAEtudier);
            return CycleCourant;
        }

        /// <summary>
        /// Permet de nettoyer la class afin de traiter le cas d'une nouvelle liste
        /// </summary>
        public void Clean()
        {
            // Empties the lists in place, so a caller holding references to them sees them empty
            // too; MaxTransactions is kept.
            this.ListOfLink.Clear();
            this.OriginalListOfLink.Clear();
            this.ListOfNode.Clear();
            _OptimisationDone = false;
            _OptimisationDoneWithoutErrors = false;
        }
        #endregion
    }
}
