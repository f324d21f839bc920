/*
 * One keyword entry read from dictionary.xml by Localization: a numeric id, the lookup term used
 * in code, a description and two enum values. GetTranslation finds an entry by its lookup term and
 * then looks up the translation through its id.
 */
using System;
using System.Collections.Generic;

namespace MoneyBack
{
    class Dictionary
    {
        private int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string lookupTerm;
        public string LookupTerm
        {
            get { return lookupTerm; }
            set { lookupTerm = value; }
        }

        private string descTerm;
        public string DescTerm
        {
            get { return descTerm; }
            set { descTerm = value; }
        }

        private TypeType type;
        public TypeType Type
        {
            get { return type; }
            set { type = value; }
        }

        private TypeWindow window;
        public TypeWindow Window
        {
            get { return window; }
            set { window = value; }
        }


        /// <summary>
        /// tp and w arrive as text and are parsed with int.Parse, which throws on non-numeric text.
        /// The cast does not check that the number is a defined member of the enum.
        /// </summary>
        public Dictionary(int i, string lt, string dt, string tp, string w)
        {
            this.id = i;
            this.lookupTerm = lt;
            this.descTerm = dt;
            this.window = (TypeWindow)int.Parse(w);
            this.type = (TypeType)int.Parse(tp);
        }
    }
}
