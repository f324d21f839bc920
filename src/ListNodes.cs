using System;
using System.Collections.Generic;

namespace MoneyBack
{
    public class ListNodes : List<Node>
    {
        /// <summary>
        /// Never returns null: with no name match it returns a fresh Node, which callers cannot
        /// tell apart from a real one except by its content.
        /// </summary>
        public Node Find(Node Node)
        {
            Node Trouve = new Node();
            foreach(Node NodeCourant in this)
            {
                if(NodeCourant.Nom == Node.Nom)
                {
                    Trouve = NodeCourant;
                    break;
                }
            }
            return Trouve;
        }

        public bool Contains(Node Node)
        {
            bool Trouve = false;
            foreach(Node NodeCourant in this)
            {
                // Values are compared to within half a cent, so the float noise of two sums of
                // the same amounts is ignored, on whichever side of a cent each one lands.
                if (NodeCourant.Nom == Node.Nom && Math.Abs(NodeCourant.Valeur - Node.Valeur) < 0.005)
                {
                    Trouve = true;
                    break;
                }
            }
            return Trouve;
        }
        public bool ContainsSimilar(Node Node)
        {
            bool Trouve = false;
            foreach (Node NodeCourant in this)
            {
                if (NodeCourant.Nom == Node.Nom)
                {
                    Trouve = true;
                    break;
                }
            }
            return Trouve;
        }
        /// <summary>
        /// One-way check: every non-zero node of this list must appear in List by name and value,
        /// to within half a cent. Zero-valued nodes are skipped, so a participant whose balance
        /// settles to zero may vanish from List without failing the check.
        /// </summary>
        public bool Compare(ListNodes List)
        {
            bool Identiques = true;
            foreach(Node NodeCourant in this)
            {
                if(NodeCourant.Valeur != 0)
                {
                    if(!List.Contains(NodeCourant))
                    {
                        Identiques = false;
                        break;
                    }
                }
            }
            return Identiques;
        }
    }
}
