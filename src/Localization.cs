/*
 * Loads interface strings in two steps. The constructor reads the keyword dictionary, where each
 * entry pairs a lookup term with an id. LoadTranslation or LoadUnknownCultureTranslation then fill
 * the translation list for one language, using the same ids. GetTranslation joins the two lists:
 * it goes from lookup term to dictionary id, and from that id to the translated text. Both load
 * methods clear the current translations first. They catch any failure and report it through the
 * returned Error instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace MoneyBack
{
    public class Localization
    {
        #region Attributs
        /// <summary>
        /// Set only by the property setter or by LoadUnknownCultureTranslation; LoadTranslation
        /// leaves it unchanged.
        /// </summary>
        private System.Globalization.CultureInfo currentCulture;

        // Liste des traductions lues pour la configuration courante
        private ListTranslations listTrad;

        // Liste des mots clé lus dans le dictionnaire de base
        private ListDictionaries listDict;

        // Chemin permettant d'accéder au dossier
        private string Path;

        // Chemin permettant d'accéder au fichier de langue inconnue
        private string PathOfUnknownfile;
        #endregion

        #region Accesseurs et Mutateurs
        public System.Globalization.CultureInfo CurrentCulture
        {
            get { return currentCulture; }
            set { currentCulture = value; }
        }

        public ListTranslations ListTrad
        {
            get { return listTrad; }
        }

        internal ListDictionaries ListDict
        {
            get { return listDict; }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Nothing here is caught, so a missing dictionary.xml or a malformed entry throws to the
        /// caller.
        /// </summary>
        public Localization(string path)
        {
            this.Path = path;
            this.listDict = new ListDictionaries();
            this.listTrad = new ListTranslations();


            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            doc.Load(path + @"\dictionary.xml");
            XmlNodeList rootNodeList = doc.DocumentElement.ChildNodes;

            // Importation du dico
            foreach (XmlNode node in rootNodeList[0].ChildNodes)
            {
                // Entries are the children of the root's first child. Each entry's fields are read
                // by position: id, lookup term, description, type, then window. Their order in the
                // file must match.
                listDict.Add(new Dictionary(
                    int.Parse(node.ChildNodes[0].InnerText), 
                    node.ChildNodes[1].InnerText, 
                    node.ChildNodes[2].InnerText,
                    node.ChildNodes[3].InnerText,
                    node.ChildNodes[4].InnerText
                    ));
            }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Returns placeholder text instead of null. "Term not found." is returned when the term is
        /// unknown or when its id has no translation in the loaded language.
        /// </summary>
        public string GetTranslation(string LookupT)
        {
            if (listTrad != null && listDict != null)
            {
                Dictionary Dict = this.ListDict.Find(LookupT);
                if (Dict == null)
                {
                    return "Term not found.";
                }
                Translation Trad = this.ListTrad.Find(Dict.Id);
                if (Trad != null)
                {
                    return Trad.TradTerm;
                }
                return "Term not found.";
            }
            else
            {
                return "Trad not loaded";
            }
        }
        /// <summary>
        /// Chargement d'un fichier de traduction
        /// </summary>
        /// <param name="CI">CultureInfo de la langue</param>
        /// <returns>Résultat de la méthode (Union type)</returns>
        public Error LoadTranslation(System.Globalization.CultureInfo CI)
        {
            Error e = new Error();

            // Cleared before loading. If parsing fails partway, the entries read before the
            // failure remain, and other terms fall back to "Term not found.".
            this.ListTrad.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The file name is the culture name. For example, culture fr-FR reads fr-FR.xml in
                // the folder.
                doc.Load(Path + @"\" + CI.Name + ".xml");
                XmlNodeList rootNodeList = doc.DocumentElement.ChildNodes;

                // Lecture du fichier xml de langue
                foreach (XmlNode node in rootNodeList[1].ChildNodes)
                {
                    // Entries are the children of the root's second child. Each entry's first
                    // child is the id and its second is the text.
                    this.ListTrad.Add(new Translation(int.Parse(node.ChildNodes[0].InnerText), 
                        node.ChildNodes[1].InnerText));
                }
            }
            catch (System.Exception)
            {
                e.Control = this;
                e.Message = "A problem occured during importation of the traduction. English language will be loaded.";
                e.Type = TypeError.ParsingError;
            }
            // On success, the returned Error keeps its unset fields.
            return e;
        }

        public Error LoadUnknownCultureTranslation(string pat)
        {
            // The path is stored even if the load below fails.
            this.PathOfUnknownfile = pat;

            Error e = new Error();

            this.ListTrad.Clear();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(PathOfUnknownfile);
                XmlNodeList rootNodeList = doc.DocumentElement.ChildNodes;
                // The root's first child holds a culture name. An unknown name throws before the
                // assignment, so CurrentCulture keeps its old value and the catch reports the
                // error.
                this.currentCulture = new System.Globalization.CultureInfo(rootNodeList[0].InnerText);

                // Lecture du fichier xml de langue
                if (rootNodeList[1].ChildNodes.Count != 0)
                {
                     foreach (XmlNode node in rootNodeList[1].ChildNodes)
                    {
                        this.ListTrad.Add(new Translation(int.Parse(node.ChildNodes[0].InnerText), 
                            node.ChildNodes[1].InnerText));
                    }
                }
               
            }
            catch
            {
                e.Control = this;
                e.Message = "A problem occured during importation of the traduction. English language will be loaded.";
                e.Type = TypeError.ParsingError;
            }
            return e;
        }
        #endregion
    }
}
