/*
 * Holds the state of one cycle search in the link graph. Optimizer.FoundCycle adds and removes
 * links in ListOfLinks as it walks from the father link, and sets CycleFounded and Type when the
 * walk closes. Optimize then reads these fields to rewrite its link list.
 */
using System;

namespace MoneyBack
{
    public class Cycle
    {
        #region Attributs
        private ListLinks _ListOfLinks;
        private TypeCycle _Type;
        private bool _CycleFounded;
        /// <summary>
        /// FoundCycle treats reaching a link equal to this one, by start, end and value, as closing
        /// a cycle.
        /// </summary>
        private Link _FatherLink;
        #endregion

        #region  Accesseurs et Mutateurs
        public ListLinks ListOfLinks
        {
            get { return _ListOfLinks; }
            set { _ListOfLinks = value; }
        }

        public TypeCycle Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public bool CycleFounded
        {
            get { return _CycleFounded; }
            set { _CycleFounded = value; }
        }

        public Link FatherLink
        {
            get { return _FatherLink; }
            set { _FatherLink = value; }
        }
        #endregion

        #region Constructeurs
        public Cycle()
        {
            // The default constructor gives an empty Link rather than null, so FatherLink can
            // always be compared.
            _FatherLink = new Link();
            _CycleFounded = false;
            _ListOfLinks = new ListLinks();
            _Type = TypeCycle.Incconu;
        }
        public Cycle(Link Pere)
        {
            // Pere is stored as given, and is not added to ListOfLinks here.
            _FatherLink = Pere;
            _CycleFounded = false;
            _ListOfLinks = new ListLinks();
            _Type = TypeCycle.Incconu;
        }
        #endregion

        
    }
}
