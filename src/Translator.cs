/*
 * Lets a user edit the texts of one language. A second Localization is filled with a copy of the
 * main window's texts and shown as one grid row per dictionary term. Another language file can
 * replace those texts. The result is saved as an XML file in the language folder, named after the
 * culture box. The main window's Localization only supplies this window's own labels and messages,
 * so its language stays unchanged.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace MoneyBack
{
    public partial class Translator : Form
    {
        #region Attributs
        public Localization Localize;

        // Localization propre au traducteur, pour que la fenêtre principale garde sa langue
        private Localization Trad;

        // Dossier des fichiers de langue
        private string Path;
        #endregion

        // Constructeur
        public Translator(string path, Localization Loca)
        {
            Localize = Loca;
            Path = path;

            InitializeComponent();

            // The texts start from the language the main window shows.
            Trad = new Localization(path);
            // Only ids and texts reach SetTrad, so Trad's list never holds the main window's
            // Translation objects.
            foreach (Translation t in Localize.ListTrad)
            {
                Trad.ListTrad.SetTrad(t.Id, t.TradTerm);
            }
            // Culture is null when the resources follow the thread's UI culture, and the box is
            // then left empty.
            if (MoneyBack.Properties.Resources.Culture != null)
            {
                tbxCulture.Text = MoneyBack.Properties.Resources.Culture.Name;
            }

            this.Text = Localize.GetTranslation("Translator win title");
            lblCulture.Text = Localize.GetTranslation("Translator culture label");
            btnLoad.Text = Localize.GetTranslation("Translator load button");
            btnSave.Text = Localize.GetTranslation("Translator save button");
            Description.HeaderText = Localize.GetTranslation("Translator description column");
            Window.HeaderText = Localize.GetTranslation("Translator window column");
            Type.HeaderText = Localize.GetTranslation("Translator type column");
            TradText.HeaderText = Localize.GetTranslation("Translator text column");

            // Reads Trad, so it has to run after the copy above.
            FillDgvTerms();
        }

        #region Métodes Majeures
        /// <summary>
        /// One row per dictionary term, with the text of the translation being edited.
        /// </summary>
        private void FillDgvTerms()
        {
            // Cleared first so that loading a file replaces the rows instead of appending a second
            // set.
            dgvTerms.Rows.Clear();
            foreach (Dictionary Dict in Trad.ListDict)
            {
                Translation t = Trad.ListTrad.Find(Dict.Id);
                // The hidden Id column keeps the term id so btnSave_Click can map each edited row
                // back to its term; a term with no translation shows an empty text.
                dgvTerms.Rows.Add(Dict.Id, Dict.DescTerm, Dict.Window.ToString(), Dict.Type.ToString(),
                    t == null ? "" : t.TradTerm);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Path;
            dialog.Filter = Localize.GetTranslation("Xml File") + " (*.xml)|*.xml|" + Localize.GetTranslation("All Files") + "|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                Error err = Trad.LoadUnknownCultureTranslation(dialog.FileName);
                // A non-null message means the load failed; the culture box and grid then keep
                // their previous content.
                if (err.Message != null)
                {
                    MessageBox.Show(err.Message, Localize.GetTranslation("Translator error window title"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    tbxCulture.Text = Trad.CurrentCulture.Name;
                    FillDgvTerms();
                }
            }
        }

        /// <summary>
        /// Writes "culture.xml" in the language file format that LoadTranslation reads.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, whose typed text would otherwise not yet be in
            // Value.
            dgvTerms.EndEdit();
            foreach (DataGridViewRow r in dgvTerms.Rows)
            {
                // The Id cell holds the int stored by FillDgvTerms, hence the direct cast;
                // Convert.ToString turns a null cell into an empty string.
                Trad.ListTrad.SetTrad((int)r.Cells["Id"].Value, Convert.ToString(r.Cells["TradText"].Value));
            }

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("Language");
            doc.AppendChild(root);
            XmlElement elem = doc.CreateElement("Culture");
            elem.InnerText = tbxCulture.Text;
            root.AppendChild(elem);
            XmlElement list = doc.CreateElement("Translations");
            root.AppendChild(list);
            // Every translation in Trad is written, including any whose id has no row in the grid.
            foreach (Translation t in Trad.ListTrad)
            {
                elem = doc.CreateElement("Translation");
                XmlElement child = doc.CreateElement("Id");
                child.InnerText = t.Id.ToString();
                elem.AppendChild(child);
                child = doc.CreateElement("Text");
                child.InnerText = t.TradTerm;
                elem.AppendChild(child);
                list.AppendChild(elem);
            }
            // Example: culture "fr-FR" writes Path\fr-FR.xml, replacing any file of that name.
            doc.Save(Path + @"\" + tbxCulture.Text + ".xml");

            MessageBox.Show(Localize.GetTranslation("Translator saved text"),
                Localize.GetTranslation("Translator saved window title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
