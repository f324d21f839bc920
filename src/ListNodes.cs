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
                // Values are compared after truncating to two decimals, so float noise below a
                // cent is ignored; 12.349 and 12.341 both become 12.34 and match.
                if (NodeCourant.Nom == Node.Nom && Math.Truncate(NodeCourant.Valeur * 100) / 100 == Math.Truncate(Node.Valeur * 100) / 100)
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
        /// One-way check: every non-zero node of this list must appear in List by name and cent
        /// value. Zero-valued nodes are skipped, so a participant whose balance settles to zero may
        /// vanish from List without failing the check.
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
