using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MoneyBack
{
    public class Moneyback : System.Windows.Forms.Form
    {
        public string MoneySymbole = "€";
        //Données du programme de remboursement
        public bool NotSavedYet; //...etat de sauvegarde      
        /// <summary>
        /// While true, the Add page edits the expense whose ID is ModifiedID instead of adding one:
        /// btnModifDep and btnCancelDep are shown in place of btnAddDep, and the list, balance and
        /// setup pages stay disabled until one of those two buttons ends the edit.
        /// </summary>
        public bool Modifing; //...etat du mode de modification
        public bool IsDepPersoShown; //...etat d'afficahge des dépenses personelles
        /// <summary>
        /// Grid row index of the expense being edited, set by the Modify button column in
        /// dgvDebts_CellContentClick; -1 means no edit is in progress.
        /// </summary>
        public int ModifiedIndex; //...indice de la dépenses en cours de modification
        /// <summary>
        /// Value of the hidden ID column of the expense being edited. btnModifDep_Click uses it as
        /// the primary key to find and replace that row, so the expense keeps its ID through the
        /// edit.
        /// </summary>
        public int ModifiedID; //...ID de la dépenses en cours de modification
        /// <summary>
        /// Set to true when an edit starts from the debts grid and back to false when it is
        /// confirmed or cancelled.
        /// </summary>
        public Boolean ModifiedByProg; //...changement de panel à la modification
        public string BookName; //...nom du cahier en cours
        /// <summary>
        /// Participants of the open book. Each Person is reached two ways: by Id through FindById,
        /// matching the per-person columns of ListDebits, and by full name through Find, matching
        /// the items of the check lists and combo cells.
        /// </summary>
        public ListeParticipants ListPersons; //...liste des participants du cahier en cours

        //Tables de données:
        public DataTable ListDebits;
        /// <summary>
        /// Personal parts of the expense being entered on the Add page, one row per part with an
        /// auto-increment ID, the participant Id and the amount. Its IDs sit in the hidden ID cells
        /// of dgvDepPerso to link grid rows back to table rows; it is emptied after each add,
        /// modify or cancel and whenever the beneficiaries change.
        /// </summary>
        private DataTable ListDepPersoTemp;
        /// <summary>
        /// Square debt table rebuilt by Calculate: one row per creditor, keyed by participant Id in
        /// column X, and one float column per debtor Id. The cell at row C, column A is what A owes
        /// C, before optimization or, when the optimizer succeeds, after it.
        /// </summary>
        public DataTable TableRemboursements; //..ListDettes du bilan du cahier en cours
        /// <summary>
        /// Per-participant totals rebuilt by Calculate, keyed by participant Id: TotDep is the
        /// person's share of all expenses, TotPerso the personal parts within it, TotAv what they
        /// paid, TotRem what others owe them for their payments.
        /// </summary>
        public DataTable ListBilan; // .. Bilan par personne
        public DataTable TableRemboursementsLight;
        /// <summary>
        /// Program folder: books are saved there as .mnb and .tmp files, file dialogs open in it,
        /// and Localization and Translator are built from it.
        /// </summary>
        public string Path; //Chemin vers programme...

        //Recapitulative string
        public string TextRecap;

        //Fonctions de calcul
        public Optimizer Optimizer2000; //..moteur d'optimsation des transactions
        public float MaxTransactions;

        //Localization
        public Localization Localize;

        #region Designer item

        /// <summary>
        /// Component container; Dispose releases it only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem nouveauCahierToolStripMenuItem;
        private ToolStripMenuItem chargerCahierToolStripMenuItem;
        private ToolStripMenuItem sauvegarderCahierToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Main navigation pane holding the Add, list, balance and setup pages. It stays hidden,
        /// leaving the home buttons beneath visible, until a book is created or loaded.
        /// </summary>
        private Ascend.Windows.Forms.NavigationPane MenuLeft;
        private Ascend.Windows.Forms.NavigationPanePage SumUp;
        private Ascend.Windows.Forms.NavigationPanePage Recapit;
        private Ascend.Windows.Forms.NavigationPanePage Add;
        private TextBox tbxLibl;
        private Label lblLibl;
        private DateTimePicker dateTimePicker1;
        private Label lblDate;
        private TextBox tbxAmount;
        private Label label1;
        /// <summary>
        /// Beneficiaries of the expense being entered, listed by full name in ListPersons order.
        /// Checking or unchecking an item goes through ckbDebiteurs_ItemCheck, which discards any
        /// personal parts typed so far.
        /// </summary>
        private CheckedListBox ckbDebiteurs;
        private Label lblDebiteur;
        private Label lblAPaye;
        /// <summary>
        /// List of expenses. ConfigDgvDebts fixes its column order as ID (hidden), Label, Payer,
        /// Amount, Date, Modify, Delete; the click handler finds the two button columns at indexes
        /// 5 and 6.
        /// </summary>
        private DataGridView dgvDebts;
        private Ascend.Windows.Forms.NavigationPane navigationPane1;
        private Ascend.Windows.Forms.NavigationPanePage navigationPanePage2;
        private Ascend.Windows.Forms.NavigationPanePage navigationPanePage1;
        private Ascend.Windows.Forms.NavigationPanePage navigationPanePage3;
        private System.Windows.Forms.RichTextBox rtbRemb;
        private System.Windows.Forms.RichTextBox rtbPerso;
        private System.Windows.Forms.RichTextBox rtbGlobal;
        private ToolStripMenuItem aProposToolStripMenuItem;
        private Ascend.Windows.Forms.NavigationPanePage BookSetup;
        private TextBox tbxBookName;
        private Label lblBookName;
        private PictureBox pictureBox1;
        private Ascend.Windows.Forms.GradientNavigationButton btnModifDep;
        private Ascend.Windows.Forms.GradientNavigationButton btnCancelDep;
        private Ascend.Windows.Forms.GradientNavigationButton btnAddDep;
        private Ascend.Windows.Forms.GradientNavigationButton gradientNavigationButton1;
        private Ascend.Windows.Forms.GradientNavigationButton btnSaveChangedPref;
        private Ascend.Windows.Forms.GradientNavigationButton btnCreate;
        private Ascend.Windows.Forms.GradientNavigationButton btnLoad;
        private Ascend.Windows.Forms.GradientNavigationButton btnBackToMyBook;
        private ToolStripMenuItem synthéseToolStripMenuItem;
        private ToolStripMenuItem graphsToolStripMenuItem;
        private ToolStripMenuItem excelToolStripMenuItem;
        /// <summary>
        /// Payer of the expense being entered, by full name; ckbPayeur_ItemCheck keeps at most one
        /// item checked and GetErrorsFromAdd demands exactly one.
        /// </summary>
        private CheckedListBox ckbPayeur;
        private GroupBox gbDepPersos;
        /// <summary>
        /// Personal parts grid with columns ID (hidden), Person, Amount and Delete, in that order;
        /// the Delete button is recognised by column index 3.
        /// </summary>
        private DataGridView dgvDepPerso;
        private DataGridViewTextBoxColumn Column1; 
        private GroupBox groupBox1;
        private PictureBox pictureBox2;
        /// <summary>
        /// Participant editor of the setup page with columns Id (hidden), Name, Surname and Delete.
        /// Its rows change nothing in the book until btnModifyName_Click compares them with
        /// ListPersons.
        /// </summary>
        private DataGridView dgvPerson;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private ToolStripMenuItem calculetteToolStripMenuItem;
        private ToolStripMenuItem avancéToolStripMenuItem;
        private ToolStripMenuItem traducteurToolStripMenuItem;
        private ToolStripMenuItem quitterToolStripMenuItem;
        private ToolStripMenuItem langueToolStripMenuItem;
        private ToolStripMenuItem françaisToolStripMenuItem;
        private ToolStripMenuItem anglaisToolStripMenuItem;
        private ToolStripMenuItem italienToolStripMenuItem;
        private ToolStripMenuItem espagnolToolStripMenuItem;

        #endregion

        #region Constructor et initializer

        /// <summary>
        /// Builds the form for the folder path. InitializeComponent has to run first, since every
        /// later step reads a control; ListDepPersoTemp gets its columns before any event can fill
        /// it, and Path is stored before InitialLocalizeMe, which builds the Localization from it.
        /// </summary>
        public Moneyback(string path)
        {
            //Time to initialize !
            InitializeComponent();

            //Init variables
            ListDepPersoTemp = new DataTable();
            // One optimizer serves the whole session; Calculate and LoadBook call Clean on it
            // before each use.
            Optimizer2000 = new Optimizer();
            
            //Configuring tables
            ConfigTableDepPersoTemp();

            //Get path to app
            Path = path;

            //Defining variables
            NotSavedYet = false;
            Modifing = false;
            ModifiedByProg = false;
            // -1 in both fields means no expense is being edited.
            ModifiedIndex = -1;
            ModifiedID = -1;

            // Outside edit mode only the Add button shows; the same three lines set the buttons
            // again each time edit mode starts or ends.
            btnAddDep.Visible = !Modifing;
            btnCancelDep.Visible = Modifing;
            btnModifDep.Visible = Modifing;


           
            // Starts in French, the language whose menu item the designer marks as checked.
            InitialLocalizeMe("fr-FR");


        }
        #endregion

        #region Localize

        /// <summary>
        /// Switches the UI language: sets the resources culture, replaces Localize with a new
        /// Localization read from Path, loads the translation for the culture and sets every menu,
        /// page, label and button text from its translation key. The Error from LoadTranslation is
        /// returned; the language menu handlers of this form ignore it. Grid column headers are not
        /// set here; they change only when ConfigDgvDebts, ConfigDgvDepPerso or ConfigDgvPerson
        /// next rebuilds the grids.
        /// </summary>
        public Error  InitialLocalizeMe(string culture){

            System.Globalization.CultureInfo language = new System.Globalization.CultureInfo(culture);
            // Resources looked up afterwards through MoneyBack.Properties.Resources use this
            // culture.
            MoneyBack.Properties.Resources.Culture = language;
            // A fresh Localization replaces the old one, so dialogs opened from now on receive the
            // new language; a dialog already holding the previous object keeps it.
            Localize = new Localization(Path);
            Error output = Localize.LoadTranslation(language);

            menuToolStripMenuItem.Text = Localize.GetTranslation("File");
            nouveauCahierToolStripMenuItem.Text = Localize.GetTranslation("New Book");
            chargerCahierToolStripMenuItem.Text = Localize.GetTranslation("Load Book");
            sauvegarderCahierToolStripMenuItem.Text = Localize.GetTranslation("Save Book");

            synthéseToolStripMenuItem.Text = Localize.GetTranslation("Export...");
            graphsToolStripMenuItem.Text = Localize.GetTranslation("Export to picture...");
            excelToolStripMenuItem.Text = Localize.GetTranslation("Export to excel...");

            calculetteToolStripMenuItem.Text = Localize.GetTranslation("Calculator");
            aProposToolStripMenuItem.Text = Localize.GetTranslation("About...");

            openFileDialog1.FileName = Localize.GetTranslation("My book");
            // Each filter entry is a label and a pattern separated by '|'; the labels are
            // translated while the patterns for .mnb, .xml and all files stay fixed.
            openFileDialog1.Filter = Localize.GetTranslation("MoneyBack File") +  " (*.mnb)|*.mnb|" + Localize.GetTranslation("Xml File") + " (*.xml)|*.xml|" + Localize.GetTranslation("All Files") + "|*.*";
            openFileDialog1.Title = Localize.GetTranslation("Choose the file to load");

            //---------------- Principal menu segment ----------------------
            
            //Page "Recapit"
            Recapit.Text = Localize.GetTranslation("Balance");

            //Tables
            navigationPanePage1.Text = Localize.GetTranslation("Repayments");
            navigationPanePage3.Text = Localize.GetTranslation("Per person");
            navigationPanePage2.Text = Localize.GetTranslation("Overall");

            //Pages
            SumUp.Text = Localize.GetTranslation("List of debits");
            Add.Text = Localize.GetTranslation("Add an expense");

            //Page 'Add'
            gbDepPersos.Text = Localize.GetTranslation("Personal expenses :");
            btnAddDep.Text = Localize.GetTranslation("Add the expense");
            btnCancelDep.Text = Localize.GetTranslation("Cancel");
            btnModifDep.Text = Localize.GetTranslation("Modify");
            
            lblLibl.Text = Localize.GetTranslation("Expense title");
            lblDate.Text = Localize.GetTranslation("Purchase date");
            label1.Text = Localize.GetTranslation("Purchase amount");
            lblDebiteur.Text = Localize.GetTranslation("Has benefited to");
            lblAPaye.Text = Localize.GetTranslation("Payed");

            //Page "BookSetup"
            BookSetup.Text = Localize.GetTranslation("Manage my book");
            groupBox1.Text = Localize.GetTranslation("Manage participants");
            btnSaveChangedPref.Text = Localize.GetTranslation("Modify");
            lblBookName.Text = Localize.GetTranslation("Book Name :");
            btnLoad.Text = Localize.GetTranslation("Load book");
            btnCreate.Text = Localize.GetTranslation("New book");

            gradientNavigationButton1.Text = Localize.GetTranslation("Home");
            btnBackToMyBook.Text = Localize.GetTranslation("Back");

            avancéToolStripMenuItem.Text = Localize.GetTranslation("Advanced Menu");

            traducteurToolStripMenuItem.Text = Localize.GetTranslation("Translator menu");

            quitterToolStripMenuItem.Text = Localize.GetTranslation("Quit menu");

            langueToolStripMenuItem.Text = Localize.GetTranslation("Language menu");
            françaisToolStripMenuItem.Text = Localize.GetTranslation("French menu");
            anglaisToolStripMenuItem.Text = Localize.GetTranslation("English menu");
            italienToolStripMenuItem.Text = Localize.GetTranslation("Italian menu");
            espagnolToolStripMenuItem.Text = Localize.GetTranslation("Spanish menu");

            return output;
        }

        #endregion

        #region Fonctions relatives au cahier en cours

        /// <summary>
        /// Replaces the open book with an empty one named strName for the given participants, after
        /// offering to save unsaved changes. The expense table gets the five fixed columns and one
        /// nullable float column per participant, the grids are rebuilt, and the navigation pane
        /// and the save and export menus are enabled.
        /// </summary>
        public void CreateNewBook(string strName, ListeParticipants lstStrPersons)
        {
            bool process = true;
            // No stands for nothing to save: without unsaved changes no prompt appears and the Yes
            // branch below is skipped.
            DialogResult d = DialogResult.No;


            //Avertissement d'enregistrement des dépenses
            if (NotSavedYet == true)
            {
                d = MessageBox.Show(Localize.GetTranslation("Save modifications ?"), 
                    Localize.GetTranslation("Save modifications ? Window Title"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                // Cancel leaves the current book as it is; No drops its changes; Yes saves it
                // before it is replaced.
                if (d == DialogResult.Cancel)
                {
                    process = false;
                }
            }

            if (process)
            {
                if (d == DialogResult.Yes)
                {
                    SaveBook();
                }

                // Name and participants are set first because RefreshDatas and ConfigDgv both read
                // them to fill the title, the check lists and the payer combo column.
                BookName = strName;
                ListPersons = lstStrPersons;

                RefreshDatas();

                //Mises à jour des dgvs
                ConfigDgv(); 

                //Création de la première table du cahier
                DataTable table = new DataTable();

                //Colone ID
                DataColumn c = new DataColumn();
                // The ID column becomes the primary key, so the edit and delete handlers reach a
                // row with Rows.Find(ID).
                DataColumn[] key = new DataColumn[1];
                c.DataType = System.Type.GetType("System.Int32");
                c.AllowDBNull = false;
                c.Caption = "ID";
                c.ColumnName = "ID";
                table.Columns.Add(c);
                key[0] = c;

                //Colone Label
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.String");
                c.AllowDBNull = false;
                c.Caption = "Label";
                c.ColumnName = "Label";
                table.Columns.Add(c);

                //Colone Date
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.DateTime");
                c.AllowDBNull = false;
                c.Caption = "Date";
                c.ColumnName = "Date";
                table.Columns.Add(c);

                //Colone Payeur
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.String");
                c.AllowDBNull = false;
                c.Caption = "Payer";
                c.ColumnName = "Payer";
                table.Columns.Add(c);

                //Colone Montant
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.Single");
                c.AllowDBNull = false;
                c.Caption = "Amount";
                c.ColumnName = "Amount";
                table.Columns.Add(c);


                //Parcours la liste des participants
                foreach (Person p in lstStrPersons)
                {

                    // One column per participant, named by Id and captioned with the full name.
                    // Null means the person did not benefit from the expense; any number, 0
                    // included, marks a beneficiary and is their personal part.
                    c = new DataColumn();
                    c.DataType = System.Type.GetType("System.Single");
                    c.AllowDBNull = true;
                    c.Caption = p.Prenom + " " + p.Nom;
                    c.ColumnName = p.Id;
                    table.Columns.Add(c);

                }
                //------------------------------------------------------------

                //On rend visible le menu de navigation
                MenuLeft.Visible = true;
                btnBackToMyBook.Visible = true;
                synthéseToolStripMenuItem.Enabled = true;

                //Define primary key
                table.PrimaryKey = key;

                // The new table replaces the previous book's table with all its rows.
                ListDebits = table;

                //Mise à jour de la liste des débits
                FillDgv(ListDebits);

       
                sauvegarderCahierToolStripMenuItem.Enabled = true;
                // A fresh book counts as saved until its first change, even though no .mnb file
                // exists yet.
                NotSavedYet = false;
            }
        }

        #endregion

        #region Modifications ListPersons

        /// <summary>
        /// Gestion de la modification des participants
        /// 
        /// </summary>
        private void btnModifyName_Click(object sender, EventArgs e)
        {
            // Commits the cell still being typed in, so its value is in the rows read below.
            dgvPerson.EndEdit(DataGridViewDataErrorContexts.Commit);

            // The new name is read first: RefreshDatas, called below when participants change,
            // writes the book's name back into the box.
            string oldBookName = this.BookName;
            if (this.BookName != tbxBookName.Text)
            {
                this.BookName = tbxBookName.Text;
            }

            //liste de personnes qui doivent être 'supprimées'
            ListeParticipants lstDel = new ListeParticipants();
            // Three lists are built: lstAdd holds every participant row of the grid, lstDel the
            // book's participants missing from it, listPersons the grid's participants missing
            // from the book. Example: book A (Id 0) and B (Id 1), grid A and a new row C; lstAdd
            // is A and C, lstDel is B, listPersons is C, and C gets Id 2 from NewPersonId.
            ListeParticipants lstAdd = new ListeParticipants();
            ListeParticipants listPersons = new ListeParticipants();

            //Get New Person
            int i = 0;
            // The grid's last row is its empty new-row placeholder, which the index test skips.
            foreach (DataGridViewRow r in dgvPerson.Rows)
            {
                //Si participants ajouté (removed d'abord)
                if (i < dgvPerson.Rows.Count - 1)
                {
                    //If ID is empty
                    if (r.Cells["Id"].Value == null || (string)r.Cells["Id"].Value == "")
                    {
                        // A row whose edit never reached dgvPerson_CellEndEdit still lacks an Id
                        // and gets one here.
                        r.Cells["Id"].Value = NewPersonId();
                    }

                    //Corriger les noms avec des '_'
                    string name = "";
                    string surname = "";


                    //Remplacer les ' ' par des '_'
                    r.Cells["Name"].Value = ((string)r.Cells["Name"].Value)?.Replace(" ", "_");
                    r.Cells["Surname"].Value = ((string)r.Cells["Surname"].Value)?.Replace(" ", "_");

                    // Cells 1 and 2 are the Name and Surname columns; an empty cell becomes an
                    // empty string.
                    if (r.Cells[1].Value != null) { name = r.Cells[1].Value.ToString(); }
                    if (r.Cells[2].Value != null) { surname = r.Cells[2].Value.ToString(); }

                    // The grid row becomes a Person built from its Id, first name and surname.
                    Person p = new Person(r.Cells[0].Value.ToString(), name, surname);


                    lstAdd.Add(p);
                }
                i++;

            }

            //Find participants tha needs to get removed
            foreach (Person p in ListPersons)
            {
                if (!lstAdd.Contains(p))
                {
                    lstDel.Add(p);
                }
            }

            //Find new person
            foreach (Person p in lstAdd)
            {
                if (!ListPersons.Contains(p))
                {
                    listPersons.Add(p);
                }
            }

            // Deleting participants also drops every expense they paid or benefited from, after
            // confirmation. The debit table is then rebuilt without their columns.
            if (lstDel.Count != 0)
            {
                // Work is done on a copy, so ListDebits stays intact if the user cancels.
                DataTable tableTempo = ListDebits.Copy();

                //si on est d'accord pour supprimer (des) participant(s)
                //avec l'aide des lignes et des colones

                if (MessageBox.Show(Localize.GetTranslation("Before changing participants"),
                        Localize.GetTranslation("Before changing participants Windwow title"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    //Find line to delete
                    foreach (Person p in lstDel)
                    {
                        // tableTempo is read and trimmed from its last row down, so that each
                        // removal leaves the indexes still to check in place.
                        for (int l = tableTempo.Rows.Count - 1; l >= 0; l--)
                        {
                            // A row goes when the deleted person benefited from it (non-empty
                            // cell) or paid it. Example: deleting B removes an expense B paid and
                            // one shared by A and B, but keeps one A paid for A and C alone.
                            if (tableTempo.Rows[l][p.Id].ToString().Length != 0 || (string)tableTempo.Rows[l]["Payer"] == p.Id)
                            {
                                tableTempo.Rows.RemoveAt(l);
                            }
                        }
                    }
                    // Rows are removed before columns because the test above reads the deleted
                    // person's column; a new copy is then taken for the column removal.
                    ListDebits = tableTempo;
                    tableTempo = ListDebits.Copy();

                    //Remove colone from debt table
                    foreach (Person p in lstDel)
                    {
                        tableTempo.Columns.Remove(p.Id);
                    }

                    ListDebits = tableTempo;


                    // Persons added in the same edit get their columns below, so only the
                    // removed ones leave the book here.
                    foreach (Person p in lstDel)
                    {
                        ListPersons.Remove(p);
                    }

                    //Mises à jour des dgvs
                    RefreshDatas();

                    // Recomputes debts without the deleted people and redraws the debts grid from
                    // the trimmed table.
                    Calculate(true);

                    
                    SaveBookTemp();

                    NotSavedYet = true;



                }
                else
                {
                    // Cancel: the book keeps its name and participants, and the grid shows them again.
                    this.BookName = oldBookName;
                    // ConfigDgvPerson empties the participants grid and FillDgvPerson adds back
                    // the book's participants, undoing the edits made in it.
                    RefreshDatas();
                    ConfigDgvPerson();
                    FillDgvPerson(ListPersons);
                    return;
                }

            }

            // New participants get a nullable column, so every existing expense shows them as
            // non-beneficiaries.
            if (listPersons.Count != 0)
            {
                foreach (Person p in listPersons)
                {
                    DataColumn c = new DataColumn();
                    c.DataType = System.Type.GetType("System.Single");
                    c.AllowDBNull = true;
                    c.Caption = p.Prenom + " " + p.Nom;
                    c.ColumnName = p.Id;
                    ListDebits.Columns.Add(c);
                }

                // The grid's participants, with their edited names, become the book's participant
                // list.
                ListPersons = lstAdd;

                //Mises à jour des dgvs
                RefreshDatas();

                Calculate(true);

                SaveBookTemp();

                NotSavedYet = true;
            }


            // Runs on every path not cancelled above, so a rename alone, or no change at all, also
            // recalculates, writes the .tmp copy, marks the book unsaved and shows the
            // confirmation.
            ListPersons = lstAdd;

            //Mises à jour des dgvs
            RefreshDatas();

            Calculate(true);

            SaveBookTemp();

            NotSavedYet = true;


            MessageBox.Show(Localize.GetTranslation("Modified book's properties saved"), 
                            Localize.GetTranslation("Modified book's properties saved Window Title"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        #endregion

        #region Sauvegarder Cahier


        /// <summary>
        /// Writes the open book to Path\BookName.mnb as XML and marks it saved. The layout is a
        /// root Book element holding Name, then Participants, then one Debits element per expense;
        /// LoadBook reads these children by position in that same order.
        /// </summary>
        public void SaveBook()
        {
            
            // Drops the '*' that SaveBookTemp appends to the title; the title always has text, so
            // its last character exists.
            if (this.Text[this.Text.Length - 1] == '*')
            {
                this.Text = this.Text.Substring(0, this.Text.Length - 1);
            }

 

            //Gestion de la sauvegarde au format XML
            XmlNode nodo;
            XmlElement elem;
            XmlElement elem2;
            XmlText text;
            XmlDocument doc = new XmlDocument();
            
            //Create root node
            nodo = doc.CreateNode
            (XmlNodeType.XmlDeclaration, "", "");
            // The XML declaration goes in before the root element.
            doc.AppendChild(nodo);
            elem = doc.CreateElement("Book");
            doc.AppendChild(elem);

            //Ajout du nom du cahier
            elem = doc.CreateElement("Name");
            text = doc.CreateTextNode(BookName);
            elem.AppendChild(text);
            doc.DocumentElement.AppendChild(elem);

            //Ajout de la liste des participants
            elem = doc.CreateElement("Participants");

            foreach (Person p in ListPersons)
            {
                // Each participant is stored as Id, Name (first name) and Surname, in the order
                // LoadBook reads them back.
                elem2 = doc.CreateElement("Participant");

                //Addding ID
                XmlElement eid = doc.CreateElement("Id");
                text = doc.CreateTextNode(p.Id);
                eid.AppendChild(text);
                elem2.AppendChild(eid);

                //Addding Name
                eid = doc.CreateElement("Name");
                text = doc.CreateTextNode(p.Prenom);
                eid.AppendChild(text);
                elem2.AppendChild(eid);


                //Addding Surname
                eid = doc.CreateElement("Surname");
                text = doc.CreateTextNode(p.Nom);
                eid.AppendChild(text);
                elem2.AppendChild(eid);

                elem.AppendChild(elem2);
            }



            doc.DocumentElement.AppendChild(elem);

            //On ajoute les dépenses
            foreach (DataRow prod in ListDebits.Rows)
            {

                // Each expense element holds Description, Date, Payedby, Amount and Perso in this
                // order; the row's ID is not written.
                elem = doc.CreateElement("Debits");

                XmlElement elem1 = doc.CreateElement("Description");
                text = doc.CreateTextNode((string)prod["Label"]);
                elem1.AppendChild(text);
                elem.AppendChild(elem1);

                XmlElement elem4 = doc.CreateElement("Date");
                // The date is written as the current culture's long date, which drops the time of
                // day; LoadBook parses it back with DateTime.Parse in the culture then active.
                text = doc.CreateTextNode(((DateTime)prod["Date"]).ToLongDateString());
                elem4.AppendChild(text);
                elem.AppendChild(elem4);

                elem2 = doc.CreateElement("Payedby");
                text = doc.CreateTextNode((string)prod["Payer"]);
                elem2.AppendChild(text);
                elem.AppendChild(elem2);

                XmlElement elem3 = doc.CreateElement("Amount");
                // Amounts are written with the current culture's decimal separator, for example
                // 12,5 under fr-FR, and read back with float.Parse.
                text = doc.CreateTextNode(((float)prod["Amount"]).ToString());
                elem3.AppendChild(text);
                elem.AppendChild(elem3);

                XmlElement elem5 = doc.CreateElement("Perso");
                foreach (Person p in ListPersons)
                {
                    

                    // Only beneficiaries are written; a null cell writes no element, so the cell
                    // is null again after loading.
                    if (prod[p.Id].ToString().Length != 0)
                    {
                        
                        // The element name is 'D' followed by the Id, so Id 3 gives D3, since an
                        // XML name cannot start with a digit; LoadBook strips the D to find the
                        // column again.
                        XmlElement elem5b = doc.CreateElement("D" + p.Id);
                        text = doc.CreateTextNode(((float)prod[p.Id]).ToString());
                       
                        elem5b.AppendChild(text);
                        elem5.AppendChild(elem5b);
                    }
  
                }
                elem.AppendChild(elem5);
                doc.DocumentElement.AppendChild(elem);
                            
            }



            // The file name is the book name as it stands, and XmlDocument.Save overwrites a file
            // of that name.
            doc.Save(Path + @"\" + BookName + ".mnb");
            // With the flag cleared, new, load, quit and close no longer ask to save.
            NotSavedYet = false;


        }

        #endregion

        #region Sauvegarde Auto

        /// <summary>
        /// Writes the same XML layout as SaveBook to Path\BookName.tmp after each change and
        /// appends '*' to the title to show that the .mnb file is behind. It leaves NotSavedYet
        /// alone; the callers set it.
        /// </summary>
        public void SaveBookTemp()
        {
            if (this.Text[this.Text.Length - 1] != '*')
            {
                this.Text = this.Text + "*";
            }


            //Gestion de la sauvegarde au format XML
            XmlNode nodo;
            XmlElement elem;
            XmlElement elem2;
            XmlText text;
            XmlDocument doc = new XmlDocument();

            //Create root node
            nodo = doc.CreateNode
            (XmlNodeType.XmlDeclaration, "", "");
            doc.AppendChild(nodo);
            elem = doc.CreateElement("Book");
            doc.AppendChild(elem);

            //Ajout du nom du cahier
            elem = doc.CreateElement("Name");
            text = doc.CreateTextNode(BookName);
            elem.AppendChild(text);
            doc.DocumentElement.AppendChild(elem);

            //Ajout de la liste des participants
            elem = doc.CreateElement("Participants");

            foreach (Person p in ListPersons)
            {
                elem2 = doc.CreateElement("Participant");

                //Addding ID
                XmlElement eid = doc.CreateElement("Id");
                text = doc.CreateTextNode(p.Id);
                eid.AppendChild(text);
                elem2.AppendChild(eid);

                //Addding Name
                eid = doc.CreateElement("Name");
                text = doc.CreateTextNode(p.Prenom);
                eid.AppendChild(text);
                elem2.AppendChild(eid);


                //Addding Surname
                eid = doc.CreateElement("Surname");
                text = doc.CreateTextNode(p.Nom);
                eid.AppendChild(text);
                elem2.AppendChild(eid);

                elem.AppendChild(elem2);
            }



            doc.DocumentElement.AppendChild(elem);

            //On ajoute les dépenses
            foreach (DataRow prod in ListDebits.Rows)
            {

                elem = doc.CreateElement("Debits");

                XmlElement elem1 = doc.CreateElement("Description");
                text = doc.CreateTextNode((string)prod["Label"]);
                elem1.AppendChild(text);
                elem.AppendChild(elem1);

                XmlElement elem4 = doc.CreateElement("Date");
                text = doc.CreateTextNode(((DateTime)prod["Date"]).ToLongDateString());
                elem4.AppendChild(text);
                elem.AppendChild(elem4);

                elem2 = doc.CreateElement("Payedby");
                text = doc.CreateTextNode((string)prod["Payer"]);
                elem2.AppendChild(text);
                elem.AppendChild(elem2);

                XmlElement elem3 = doc.CreateElement("Amount");
                text = doc.CreateTextNode(((float)prod["Amount"]).ToString());
                elem3.AppendChild(text);
                elem.AppendChild(elem3);

                XmlElement elem5 = doc.CreateElement("Perso");
                foreach (Person p in ListPersons)
                {

                    if (prod[p.Id].ToString().Length != 0)
                    {

                        XmlElement elem5b = doc.CreateElement("D" + p.Id);
                        text = doc.CreateTextNode(((float)prod[p.Id]).ToString());

                        elem5b.AppendChild(text);
                        elem5.AppendChild(elem5b);
                    }

                }
                elem.AppendChild(elem5);
                doc.DocumentElement.AppendChild(elem);
            }


            // A renamed book writes its .tmp under the new name.
            doc.Save(Path + @"\" + BookName + ".tmp");


        }
        #endregion

        #region Charger Cahier

        /// <summary>
        /// Replaces the open book with the one in the XML file at path, after the same save prompt
        /// as CreateNewBook. Participants are read into ListPersons, the expense table is rebuilt
        /// with a column per participant, each expense is read by child position, and the grids,
        /// navigation and menus are set up before Calculate produces the summaries.
        /// </summary>
        public void LoadBook(string path)
        {
            Boolean process = true;
            DialogResult d = DialogResult.No;

            //Avertissement d'enregistrement des dépenses
            if (NotSavedYet == true)
            {
                d = MessageBox.Show(Localize.GetTranslation("Save modifications ?"),
                    Localize.GetTranslation("Save modifications ? Window Title"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                if (d == DialogResult.Cancel)
                {
                    process = false;
                }
            }

            if (process)
            {
                if (d == DialogResult.Yes)
                {
                    SaveBook();
                }

                // Both collections are reset before reading, so nothing of the previous book is
                // kept.
                ListPersons = new ListeParticipants();
                ListDebits = new DataTable();

                //Lecture du format XML
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while the file is
                // parsed.
                doc.XmlResolver = null;

                ckbDebiteurs.Items.Clear();
                ckbPayeur.Items.Clear();
                doc.Load(path);

                // Children by position: 0 is the name, 1 the participants, every later child one
                // expense.
                XmlNodeList noeud = doc.DocumentElement.ChildNodes;

                //Lecture du nom du Book
                BookName = noeud[0].FirstChild.InnerText;

                //Lecutre des participants
                foreach (XmlNode pp in noeud[1].ChildNodes)
                {

                    // Each participant's children are read as Id, first name and surname, the
                    // order SaveBook writes them.
                    ListPersons.Add(new Person(pp.ChildNodes[0].InnerText, pp.ChildNodes[1].InnerText, pp.ChildNodes[2].InnerText));
                   
                    
                }

                //Préparation de la table
                DataTable table = new DataTable();

                //Colone ID
                DataColumn c = new DataColumn();
                DataColumn[] key = new DataColumn[1];
                c.DataType = System.Type.GetType("System.Int32");
                c.AllowDBNull = false;
                c.Caption = "ID";
                c.ColumnName = "ID";
                table.Columns.Add(c);
                key[0] = c;

                //Colone Label
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.String");
                c.AllowDBNull = false;
                c.Caption = "Label";
                c.ColumnName = "Label";
                table.Columns.Add(c);

                //Colone Date
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.DateTime");
                c.AllowDBNull = false;
                c.Caption = "Date";
                c.ColumnName = "Date";
                table.Columns.Add(c);

                //Colone Payeur
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.String");
                c.AllowDBNull = false;
                c.Caption = "Payer";
                c.ColumnName = "Payer";
                table.Columns.Add(c);

                //Colone Montant
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.Single");
                c.AllowDBNull = false;
                c.Caption = "Amount";
                c.ColumnName = "Amount";
                table.Columns.Add(c);

               

                //Parcours la liste des participants
                foreach (Person p in ListPersons)
                {

                    c = new DataColumn();
                    c.DataType = System.Type.GetType("System.Single");
                    c.AllowDBNull = true;
                    c.Caption = p.GetCompleteName();
                    c.ColumnName = p.Id;
                    table.Columns.Add(c);

                }
                    
                //--------------------------------
                ListDebits = table;
                // ID is the primary key, as in CreateNewBook.
                ListDebits.PrimaryKey = key;
                //----------------------------H Lecutre des Données


                //Lecture des débits
                for (int i = 2; i < noeud.Count; i++)
                {

                    // IDs are not stored in the file, so rows are numbered 0, 1, 2 and so on in
                    // file order, and an expense can come back with a different ID than before
                    // saving.
                    XmlNodeList noeudProd = noeud[i].ChildNodes;


                    //Création de la ligne à insérer dans le dataTable
                    DataRow r = ListDebits.NewRow();

                    //Ajout de l'ID
                    r["ID"] = ListDebits.Rows.Count;

                    //Ajout du label
                    r["Label"] = noeudProd[0].InnerText;

                    //Ajout de la date
                    r["Date"] = DateTime.Parse(noeudProd[1].InnerText);

                    //Ajout du payeur
                    r["Payer"] = noeudProd[2].InnerText;

                    //Ajout du montant
                    r["Amount"] = float.Parse(noeudProd[3].InnerText);



                    //Ajout de la ligne calculée
                    foreach (XmlNode pers in noeudProd[4].ChildNodes)
                    {
                        // Removing the D gives back the participant Id, so D3 fills column 3; the
                        // text is converted to float by the column.
                        r[pers.Name.Replace("D", "")] = pers.InnerText;
                    }

                    ListDebits.Rows.Add(r);

                }

                 // Fills the title, the name box and both check lists from the loaded data.
                 RefreshDatas();

                //Mises à jour des dgvs
                ConfigDgv();                
                FillDgv(ListDebits);


                //On rend visible le menu de navigation
                MenuLeft.Visible = true;
                btnBackToMyBook.Visible = true;

                //Optimisation du programme de remboursement
                Optimizer2000.Clean();                
                // Calculate fills the three summaries and redraws the debts grid filled just
                // above.
                Calculate(true);

                // The loaded book matches its file, so no save is pending.
                NotSavedYet = false;
                sauvegarderCahierToolStripMenuItem.Enabled = true;
                synthéseToolStripMenuItem.Enabled = true;
            }



        }

        #endregion
        
        #region Load book events

   
        /// <summary>
        /// Runs when the user accepts a file in the open dialog; LoadBook then asks about unsaved
        /// changes.
        /// </summary>
        private void openFileDialog1_Ok(object sender, EventArgs e)
        {
            LoadBook(openFileDialog1.FileName);
        }

        #endregion

        #region fonctions de mise à jour
        /// <summary>
        /// Refresh ListPersonInComboBox and ListPersonInDgv
        /// </summary>
        private void RefreshDatas()
        {

            // Does nothing until a book exists.
            if(BookName != null){
                // The title is rewritten without a '*', so the pending-save mark from SaveBookTemp
                // is gone until its next call.
                this.Text = "MoneyBack - " + BookName; 
                this.tbxBookName.Text = BookName; 
                
                if(ListPersons != null){
                
                    // Clearing and refilling drops every check, so the payer and beneficiaries on
                    // the Add page have to be picked again.
                    ckbDebiteurs.Items.Clear();
                    ckbPayeur.Items.Clear();
                    
                    foreach (Person p in ListPersons)
                    {
                        string name = p.GetCompleteName();

                        ckbDebiteurs.Items.Add(name);
                        ckbPayeur.Items.Add(name);

               

                    }
                
                }

            }

        }
        #endregion

        #region Méthodes manip du cahier en cours


        /// <summary>
        /// Gives ListDepPersoTemp its columns: an auto-increment ID used as primary key, the
        /// participant Id and the amount. Auto-increment lets each new row get a unique ID without
        /// the caller choosing one.
        /// </summary>
        private void ConfigTableDepPersoTemp()
        {
            DataColumn c = new DataColumn();
            DataColumn[] key = new DataColumn[1];
            c.DataType = System.Type.GetType("System.Int32");
            c.AutoIncrement = true;
            c.AllowDBNull = false;
            c.Caption = "ID";
            c.ColumnName = "ID";
            ListDepPersoTemp.Columns.Add(c);
            key[0] = c;

            //Colone de la personne
            c = new DataColumn();
            c.DataType = System.Type.GetType("System.String");
            c.AllowDBNull = false;
            c.Caption = "Person";
            c.ColumnName = "Person";
            ListDepPersoTemp.Columns.Add(c);

            //Colone du montant
            c = new DataColumn();
            c.DataType = System.Type.GetType("System.Single");
            c.AllowDBNull = false;
            c.Caption = "Amount";
            c.ColumnName = "Amount";
            ListDepPersoTemp.Columns.Add(c);


            // The key lets the grid handlers reach a row with Rows.Find(ID).
            ListDepPersoTemp.PrimaryKey = key;
        }
        #endregion

        #region Modifications des dépenses


        /// <summary>
        /// Normalises the amount when the box loses focus: '.' becomes ',', '€' is dropped, the
        /// rest is parsed with the current culture and written back with a ' €' suffix, and text
        /// that fails to parse empties the box. Example under fr-FR: '12.5' becomes '12,5', parses
        /// to 12.5 and shows '12,5 €'; parsing '12,5 €' again works because the trailing space is
        /// accepted.
        /// </summary>
        private void tbxAmount_Leave(object sender, EventArgs e)
        {
            try
            {
                float test = float.Parse(tbxAmount.Text.Replace(".", ",").Replace("€", "")); //...get value from textbox

                tbxAmount.Text = test.ToString() + " €"; //...parse it 

            }
            catch
            {
                tbxAmount.Text = "";
            }
        }

        /// <summary>
        /// Entering the box empties it, so the amount is retyped rather than edited.
        /// </summary>
        private void tbxAmount_Enter(object sender, EventArgs e)
        {
            tbxAmount.Text = "";
        }



        /// <summary>
        /// Adds the expense typed on the Add page to ListDebits when GetErrorsFromAdd finds
        /// nothing: new ID, payer Id, amount, label, date, and a value in the column of every
        /// checked beneficiary. The form is then reset, debts recalculated and the .tmp copy
        /// written; otherwise all error messages are shown together.
        /// </summary>
        private void btnAddDep_Click(object sender, EventArgs e)
        {
            //Get amount of personal debits
            float montantPerso = 0;
            // Sum of the personal parts typed in dgvDepPerso; GetErrorsFromAdd refuses a total
            // amount lower than it.
            foreach (DataRow row in ListDepPersoTemp.Rows)
            {
                montantPerso += (float)row["Amount"];
            }



            List<Error> errors = GetErrorsFromAdd(montantPerso);

            //Ajout dans la table
            if (errors.Count == 0)
            {


                // Example for the ID below: existing IDs 0, 1 and 4 give MAX 4, so the new row
                // gets 5; an empty table gives 0.
                DataRow r = ListDebits.NewRow();
                // The new ID is one above the highest ID, so it stays unique after a delete.
                r["ID"] = ListDebits.Rows.Count == 0 ? 0 : (int)ListDebits.Compute("MAX(ID)", "") + 1;

                //Get ID from name
                r["Payer"] = ListPersons.Find((string)ckbPayeur.CheckedItems[0]).Id;

                // The text is converted by the float column on assignment; after tbxAmount_Leave
                // it reads 'number €', so removing '€' leaves the number and a trailing space.
                r["Amount"] = tbxAmount.Text.Replace(".", ",").Replace("€", "");
                r["Label"] = tbxLibl.Text;
                // The picker's text is converted to a date by the column.
                r["Date"] = dateTimePicker1.Text;

                // Copies each checked beneficiary's personal part from ListDepPersoTemp. When a
                // person has several part rows, the last one wins: rows (A, 2) then (A, 3) leave 3
                // in A's column.
                foreach (string f in ckbDebiteurs.CheckedItems)
                {
                    Person ppn = ListPersons.Find(f);
                    foreach (DataRow drt in this.ListDepPersoTemp.Rows)
                    {
                        if ((string)drt["Person"] == ppn.Id)
                        {
                            r[ppn.Id] = drt["Amount"];
                        }
                    }
                }

                // Beneficiaries without a personal part get 0, which marks them as beneficiaries,
                // while unchecked people keep null. '0,00' parses as 0 in a comma-decimal culture
                // and also where ',' is a group separator.
                foreach (string f in ckbDebiteurs.CheckedItems)
                {
                    Person ppn = ListPersons.Find(f);

                    if (r[ppn.Id].ToString().Length == 0)
                    {
                        r[ppn.Id] = float.Parse("0,00");
                    }

                }

                ListDebits.Rows.Add(r);

                /* reset vars */
                foreach (Person p in ListPersons)
                {
                    string n = p.GetCompleteName();
                    ckbPayeur.Items.Remove(n);
                    ckbPayeur.Items.Add(n);
                    ckbDebiteurs.Items.Remove(n);
                    ckbDebiteurs.Items.Add(n);
                }

                // Empties the personal parts in grid and table for the next entry.
                dgvDepPerso.Rows.Clear();
                ListDepPersoTemp.Clear();
                tbxLibl.Text = "";
                tbxAmount.Text = "";

                // Recomputes debts and redraws the debts grid with the new row.
                Calculate(true);

                
                SaveBookTemp();


                NotSavedYet = true;

                MessageBox.Show(Localize.GetTranslation("Your purchase has been added to the book"), 
                    Localize.GetTranslation("Your purchase has been added to the book Window Title"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);


            }
            else
            {
                // All messages are joined, one per line, into a single box.
                string message = "";
                foreach (Error err in errors)
                {
                    message += err.Message + "\r";
                }

                MessageBox.Show(message, Localize.GetTranslation("Type error Window Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #region CheckedBoxev

        /// <summary>
        /// ItemCheck fires before the check changes: e.NewValue is the coming state and
        /// CheckedItems still lists the old checks. When personal parts already exist, the user
        /// must confirm, because any change of beneficiaries clears them.
        /// </summary>
        private void ckbDebiteurs_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Boolean test = true;

            if (this.ListDepPersoTemp.Rows.Count != 0)
            {
                if (MessageBox.Show(Localize.GetTranslation("Modifying list of debitors"),
                    Localize.GetTranslation("Modifying list of debitors Window Title"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    test = false;
                }
            }


            if (test == true)
            {
                // Personal parts could name a person who is no longer a beneficiary, so all of
                // them are dropped.
                ListDepPersoTemp.Rows.Clear();


                // The overload taking the item and its new state builds the Person combo from the
                // old checks plus or minus this item, as CheckedItems is not yet updated.
                if (e.NewValue == CheckState.Checked)
                {
                    FillDgvDepPerso(ListDepPersoTemp, (string)ckbDebiteurs.Items[e.Index], true);
                }
                else
                {
                    FillDgvDepPerso(ListDepPersoTemp, (string)ckbDebiteurs.Items[e.Index], false);
                }

            }
            else
            {
                // On refusal the item keeps its state and the grid is rebuilt from the
                // unchanged table.
                e.NewValue = e.CurrentValue;
                FillDgvDepPerso(ListDepPersoTemp);
            }


        }

        /// <summary>
        /// Evenement - ckbPayeur: changement du payeur
        /// </summary>
        private void ckbPayeur_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Keeps a single payer. When another item is already checked and a different one
            // changes, the old one is unchecked and the new one checked; each SetItemChecked
            // raises this handler again, which then finds nothing to do. Example: A checked, user
            // clicks B: A is unchecked, B checked, and B's pending Checked state is applied.
            // Clicking the checked item itself just unchecks it.
            if (ckbPayeur.CheckedItems.Count > 0)
            {
                int indexOfPrevious = ckbPayeur.Items.IndexOf(ckbPayeur.CheckedItems[0]);
                int indexOfNewValue = e.Index;


                if (indexOfPrevious != indexOfNewValue)
                {
                    ckbPayeur.SetItemChecked(indexOfPrevious, false);
                    ckbPayeur.SetItemChecked(indexOfNewValue, true);
                }

            }


        }





        #endregion

        /// <summary>
        /// Evenement - boutn de modification de debit
        /// valide les modifs dans la table des débits
        /// </summary>
        private void btnModifDep_Click(object sender, EventArgs e)
        {
            //Get amount of personal debits
            float montantPerso = 0;
            // Same checks as the Add button, after which the edited expense replaces row
            // ModifiedID.
            foreach (DataRow row in ListDepPersoTemp.Rows)
            {
                montantPerso += (float)row["Amount"];
            }



            List<Error> errors = GetErrorsFromAdd(montantPerso);

            //Ajout dans la table
            if (errors.Count == 0)
            {


                // A new row with the old ID is built and the old row removed; the new row goes to
                // the end, so the expense moves to the bottom of the list.
                DataRow r = ListDebits.NewRow();
                r["ID"] = ModifiedID;

                //Get ID from name
                r["Payer"] = ListPersons.Find((string)ckbPayeur.CheckedItems[0]).Id;

                // Spaces are also removed here, so '12,5 €' becomes '12,5'.
                r["Amount"] = tbxAmount.Text.Replace(".", ",").Replace("€", "").Replace(" ", "");
                r["Label"] = tbxLibl.Text;
                r["Date"] = dateTimePicker1.Text;

                //initialize to zero
                foreach (string f in ckbDebiteurs.CheckedItems)
                {

                    // Every checked beneficiary starts at 0 and the next loop overwrites those
                    // with a personal part, giving the same row as the Add button's opposite order
                    // of steps.
                    Person ppn = ListPersons.Find(f);

                    r[ppn.Id] = float.Parse("0,00");
                }


                //Puis assigns les valeurs de la table des dépenses perso
                foreach (string f in ckbDebiteurs.CheckedItems)
                {
                    Person ppn = ListPersons.Find(f);
                    foreach (DataRow drt in this.ListDepPersoTemp.Rows)
                    {
                        if ((string)drt["Person"] == ppn.Id)
                        {
                            r[ppn.Id] = drt["Amount"];
                        }
                    }
                }

                // The old row must leave first: adding a second row with the same ID would break
                // the primary key.
                ListDebits.Rows.Remove(ListDebits.Rows.Find(ModifiedID));

                ListDebits.Rows.Add(r);

                /* reset vars */
                foreach (Person p in ListPersons)
                {
                    string n = p.GetCompleteName();
                    ckbPayeur.Items.Remove(n);
                    ckbPayeur.Items.Add(n);
                    ckbDebiteurs.Items.Remove(n);
                    ckbDebiteurs.Items.Add(n);
                }

                ListDepPersoTemp.Rows.Clear();
                tbxLibl.Text = "";
                tbxAmount.Text = "";


                Calculate(true);

                
                SaveBookTemp();


                NotSavedYet = true;
                // Leaves edit mode: back to the list page, buttons reset and the other pages
                // enabled again.
                ModifiedIndex = -1;
                ModifiedID = -1;

                MenuLeft.SelectNavigationPage(SumUp);
                ModifiedByProg = false;
                Modifing = false;

                btnAddDep.Visible = !Modifing;
                btnCancelDep.Visible = Modifing;
                btnModifDep.Visible = Modifing;
                Add.Text = Localize.GetTranslation("Add an expense");

                SumUp.Enabled = true;
                Recapit.Enabled = true;
                BookSetup.Enabled = true;

                MenuLeft.Refresh();

            }
            else
            {
                string message = "";
                foreach (Error err in errors)
                {
                    message += err.Message + "\r";
                }

                MessageBox.Show(message, Localize.GetTranslation("Type error Window Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs on both branches, so a refused entry also writes the .tmp copy and puts '*' in
            // the title.
            SaveBookTemp();


        }
        /// <summary>
        /// Annuler les modifictaions d'une dépenses
        /// </summary>
        private void btnCancelDep_Click(object sender, EventArgs e)
        {

            /* reset vars,...*/
            foreach (Person p in ListPersons)
            {
                // Same reset as after an add: checks cleared, personal parts and text boxes
                // emptied, while ListDebits is left untouched.
                string n = p.GetCompleteName();
                ckbPayeur.Items.Remove(n);
                ckbPayeur.Items.Add(n);
                ckbDebiteurs.Items.Remove(n);
                ckbDebiteurs.Items.Add(n);
            }

            dgvDepPerso.Rows.Clear();
            ListDepPersoTemp.Clear();
            tbxLibl.Text = "";
            tbxAmount.Text = "";


            // Leaves edit mode exactly as a confirmed modification does.
            ModifiedIndex = -1;
            ModifiedID = -1;

            MenuLeft.SelectNavigationPage(SumUp);
            ModifiedByProg = false;
            Modifing = false;

            btnAddDep.Visible = !Modifing;
            btnCancelDep.Visible = Modifing;
            btnModifDep.Visible = Modifing;
            Add.Text = Localize.GetTranslation("Add an expense");

            SumUp.Enabled = true;
            Recapit.Enabled = true;
            BookSetup.Enabled = true;

            MenuLeft.Refresh();






        }
        #endregion

        #region Handle menu click

        private void nouveauCahierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the new-book dialog modally with the current translations.
            NewBook f = new NewBook(Localize);
            f.ShowDialog(this);



        }

        private void sauvegarderCahierToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Saves under the current book name.
            SaveBook();
        }

        private void chargerCahierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens in the program folder; accepting a file raises FileOk, whose
            // handler loads it.
            openFileDialog1.InitialDirectory    = Path;
            openFileDialog1.ShowDialog(this);
        }

        private void aProposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the about dialog modally with the current translations.
            About a = new About(Localize);
            a.ShowDialog(this);
        }


        #endregion

        #region gestion des graphs
        /// <summary>
        /// Builds three graphs of full-name nodes and shows them in a Graphs window: one edge per
        /// beneficiary and expense towards the payer, the optimizer's links before optimization,
        /// and its links after. All three reflect the last Calculate run.
        /// </summary>
        private void graphsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Microsoft.Glee.Drawing.Graph graph = new Microsoft.Glee.Drawing.Graph("OldGraph");

            //Création de noeuds
            foreach (Person p in ListPersons)
            {

                graph.AddNode(p.GetCompleteName()).Attr.Fillcolor = Microsoft.Glee.Drawing.Color.SkyBlue;
            }

            //Création des arêtes
            foreach (DataRow la in ListDebits.Rows)
            {
                //Get montant commun
                float montCo = 0;
                // montCo sums the personal parts of the expense and nPersConso counts its
                // beneficiaries.
                int nPersConso = 0;
                foreach (Person p in ListPersons)
                {
                    if (la[p.Id].ToString().Length != 0)
                    {
                        nPersConso++;
                        montCo += (float)la[p.Id];
                    }
                }

                foreach (Person p in ListPersons)
                {
                    // Each beneficiary other than the payer owes (Amount - montCo) / nPersConso
                    // plus their own part. Example: 30 paid by C for A (part 5), B and C: shared
                    // part (30 - 5) / 3 = 8.33, so A owes 13.33 and B 8.33. The division only
                    // happens for a beneficiary, so nPersConso is at least 1 there.
                    if (la[p.Id].ToString().Length != 0 && p.Id != (string)la["Payer"])
                    {
                        // Edge from the beneficiary to the payer, labelled with the rounded amount
                        // and the expense label.
                        graph.AddEdge(p.GetCompleteName(), 
                            Math.Round(((((float)la["Amount"]) - montCo) / nPersConso + ((float)la[p.Id])), 2).ToString() + "€" + " pour " + (string)la["Label"],
                            ListPersons.FindById((string)la["Payer"]).GetCompleteName()).EdgeAttr.Fontcolor = Microsoft.Glee.Drawing.Color.Green;
                    }
                }
            }

            graph.GraphAttr.AspectRatio = 1.0;



            //2eme graph
            Microsoft.Glee.Drawing.Graph graphUnop = new Microsoft.Glee.Drawing.Graph("graphUnOptimized");
            graphUnop.GraphAttr.AspectRatio = 1.0;


            //Création de noeuds
            foreach (Node p in Optimizer2000.ListOfNode)
            {
                graphUnop.AddNode(p.Nom).Attr.Fillcolor = Microsoft.Glee.Drawing.Color.SkyBlue;
            }

            //Création des arêtes
            foreach (Link lien in Optimizer2000.OriginalListOfLink)
            {

                // OriginalListOfLink holds the links Calculate gave the optimizer, before
                // optimization.
                graphUnop.AddEdge(lien.Depart, Math.Round(lien.Valeur, 2).ToString() + " €", lien.Fin).EdgeAttr.Fontcolor = Microsoft.Glee.Drawing.Color.Green;

            }

            graphUnop.GraphAttr.AspectRatio = 1.0;


            //Un troisième
            Microsoft.Glee.Drawing.Graph graphOp = new Microsoft.Glee.Drawing.Graph("graphOptimized");

            graphOp.GraphAttr.AspectRatio = 1.0;


            //Création de noeuds
            foreach (Node p in Optimizer2000.ListOfNode)
            {
                graphOp.AddNode(p.Nom).Attr.Fillcolor = Microsoft.Glee.Drawing.Color.SkyBlue;
            }

            //Création des arêtes
            foreach (Link lien in Optimizer2000.ListOfLink)
            {

                // ListOfLink holds the links left after Calculate's call to Optimize.
                graphOp.AddEdge(lien.Depart, Math.Round(lien.Valeur, 2).ToString() + " €", lien.Fin).EdgeAttr.Fontcolor = Microsoft.Glee.Drawing.Color.Green;

            }

            graphOp.GraphAttr.AspectRatio = 1.0;

            //--------------


            Graphs g = new Graphs(graph, graphUnop, graphOp, Localize);
            // Shown without blocking the main window.
            g.Show();

        }

        #endregion

        #region gestion de l'export excel

        /// <summary>
        /// Exports the balance to an Excel workbook through COM interop, so Excel must be
        /// installed. Sheet 'Bilan' lists each person's totals from ListBilan and the optimizer's
        /// balance, then the optimized transfers; sheet 'Details' lists every expense with its
        /// beneficiaries and personal parts.
        /// </summary>
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();
            s.InitialDirectory = Path;
            s.Title = Localize.GetTranslation("Save As Excel Book Window Title");

            // The chosen file may be new; only its folder must exist.
            s.CheckFileExists = false;
            s.CheckPathExists = true;
            s.FileName = BookName;
            s.Filter = Localize.GetTranslation("Save as Excel - Excel 2007 file type") 
                      + " (*.xlsx)|*.xlsx|" + Localize.GetTranslation("Save as Excel - Excel 2003 file type")
                      + " (*.xls)|*.xls|" + Localize.GetTranslation("Save as Excel - All file type") + "|*.*";
            var xlsSaveResult = s.ShowDialog();
            if (xlsSaveResult == DialogResult.OK)
            {
                string destination = s.FileName;

                //Create a file yeah !
                object misValue = System.Reflection.Missing.Value;
                Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                
                // The workbook starts with one sheet; a second is added after it, so get_Item(1)
                // and get_Item(2) both exist below.
                Microsoft.Office.Interop.Excel.Workbook xlWorkbook = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                

                //Première feuille
                Microsoft.Office.Interop.Excel.Worksheet xlWorksheet;
                xlWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkbook.Worksheets.get_Item(1);
                xlWorkbook.Worksheets.Add(misValue, xlWorksheet,1, Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
                xlWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkbook.Worksheets.get_Item(1);


                // row is the next free sheet row, advanced after each line written.
                int row = 1;
                xlWorksheet.Name = "Bilan";
                
                xlWorksheet.Cells[row, 1] = "Bilan Par Personne";

                row++;

                xlWorksheet.Cells[row, 1] = "Prenom";
                xlWorksheet.Cells[row, 2] = "Nom";
                xlWorksheet.Cells[row, 3] = "Total dépenses";
                xlWorksheet.Cells[row, 4] = "Dépenses personelles";
                xlWorksheet.Cells[row, 5] = "Total Avancé";
                xlWorksheet.Cells[row, 6] = "Balance";

                

                row++;
                for(int li = 0; li< ListPersons.Count; li++){

                    xlWorksheet.Cells[row, 1] = ListPersons[li].Prenom;
                    xlWorksheet.Cells[row, 2] = ListPersons[li].Nom;
                    // Totals come from the ListBilan row keyed by the person's Id, as computed by
                    // the last Calculate, rounded to 2 decimals.
                    xlWorksheet.Cells[row, 3] = Math.Round((float)ListBilan.Rows.Find(ListPersons[li].Id)["TotDep"],2).ToString()+ " €";                    
                    xlWorksheet.Cells[row, 4] = Math.Round((float)ListBilan.Rows.Find(ListPersons[li].Id)["TotPerso"],2).ToString()+ " €";
                    xlWorksheet.Cells[row, 5] = Math.Round((float)ListBilan.Rows.Find(ListPersons[li].Id)["TotAv"],2).ToString()+ " €";
                    // The balance is read from the optimizer node found with a Node built from the
                    // full name.
                    xlWorksheet.Cells[row, 6] = Math.Round(Optimizer2000.ListOfNode.Find(new Node(ListPersons[li].GetCompleteName(), 0)).Valeur,2).ToString()+ " €";

                    row++;
                }

               

            
                // Leaves one empty row between the two blocks.
                row += 1;


                xlWorksheet.Cells[row, 1] = "Bilan Remboursement";

                row++;

                xlWorksheet.Cells[row, 1] = "De";
                xlWorksheet.Cells[row, 2] = "Pour";
                xlWorksheet.Cells[row, 3] = "Montant";

                row++;


                // One line per optimized transfer: debtor, creditor, amount.
                foreach (Link l in Optimizer2000.ListOfLink)
                {
                    xlWorksheet.Cells[row, 1] = l.Depart;
                    xlWorksheet.Cells[row, 2] = l.Fin;
                    xlWorksheet.Cells[row, 3] = Math.Round(l.Valeur, 2).ToString() + " €";
                    row++;
                }


            
               



                //deuxième feuille
                row = 1;
                
                xlWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkbook.Worksheets.get_Item(2);

                xlWorksheet.Name = "Details";


                xlWorksheet.Cells[row, 1] = "Details des dépenses";
                row++;

                xlWorksheet.Cells[row, 1] = "Libellé";
                xlWorksheet.Cells[row, 2] = "Date";
                xlWorksheet.Cells[row, 3] = "Montant";
                xlWorksheet.Cells[row, 4] = "Payeur";
                xlWorksheet.Cells[row, 5] = "Débiteurs";
                xlWorksheet.Cells[row, 6] = "Dont Perso";
                
                row++;


                

                // Columns 1 to 4 go on the expense's first line; each beneficiary fills columns 5
                // and 6 and moves down a line, so an expense with three beneficiaries takes three
                // lines.
                foreach (DataRow r in ListDebits.Rows)
                {
                    xlWorksheet.Cells[row, 1] = r["Label"].ToString();
                    xlWorksheet.Cells[row, 2] = ((DateTime)r["Date"]).ToShortDateString();
                    xlWorksheet.Cells[row, 3] = r["Amount"].ToString() + " €";
                    xlWorksheet.Cells[row, 4] = this.ListPersons.FindById((string)r["Payer"]).Prenom + " " + ListPersons.FindById((string)r["Payer"]).Nom;

                    foreach (Person p in ListPersons)
                    {
                        if (r[p.Id].ToString() != "")
                        {
                            xlWorksheet.Cells[row, 5] = p.Prenom + " " + p.Nom;
                            xlWorksheet.Cells[row, 6] = r[p.Id].ToString() + " €";
                            row++;
                        }
                    }
                    

                }



                // Square brackets in the path become underscores before saving, and the workbook
                // is saved in shared access mode.
                xlWorkbook.SaveAs(destination.Replace("[", "_").Replace("]", "_"), misValue, misValue, misValue, misValue, misValue, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlShared, misValue, misValue, misValue, misValue, misValue);
                // Closes the Excel instance started above.
                excel.Quit();
                MessageBox.Show("Export en fichier excel terminé", "Export terminé", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }


        }
        #endregion

        /// <summary>
        /// Recalcule des dettes du cahier en cours
        /// </summary>
        private void Calculate(bool ReInitDGVRecap)
        {
            // Recomputes everything from ListDebits and ListPersons: the debt table and totals are
            // rebuilt from zero, the pairwise debts go to the optimizer as links, the optimized
            // links are written back into the debt table when optimization succeeds, and the three
            // RTF summaries are regenerated.
            TableRemboursements = new DataTable();

            DataColumn[] key = new DataColumn[1];
            DataColumn c = new DataColumn();

            c.DataType = System.Type.GetType("System.String");
            c.AllowDBNull = false;
            c.Caption = "X";
            c.ColumnName = "X";
            TableRemboursements.Columns.Add(c);
            key[0] = c;
            // Rows are keyed by creditor Id in column X.
            TableRemboursements.PrimaryKey = key;

            //Remplissage des colones
            foreach (Person p in ListPersons)
            {
                c = new DataColumn();
                c.DataType = System.Type.GetType("System.Single");
                c.AllowDBNull = true;
                c.Caption = p.GetCompleteName();
                c.ColumnName = p.Id;
                TableRemboursements.Columns.Add(c);
            }


            //Remplissage des lignes
            foreach (Person p1 in ListPersons)
            {
                // Every cell starts at 0, so the float casts below never meet a null.
                DataRow r = TableRemboursements.NewRow();

                r["X"] = p1.Id;

                foreach (Person p2 in ListPersons)
                {
                    r[p2.Id] = float.Parse("0,00");
                }

                TableRemboursements.Rows.Add(r);
            }

            //------------------- Bilan des dépenses 
            ListBilan = new DataTable();

            //Remplissage des colones
            //Colone de personne
            c = new DataColumn();
            c.DataType = System.Type.GetType("System.String");
            c.AllowDBNull = false;
            c.Caption = "Person";
            c.ColumnName = "Person";
            ListBilan.Columns.Add(c);
            key[0] = c;
            // Person, holding the participant Id, is the key read by Rows.Find(p.Id) in the
            // summaries and the export.
            this.ListBilan.PrimaryKey = key;

            //Colone total dépenses
            c = new DataColumn();
            c.DataType = System.Type.GetType("System.Single");
            c.AllowDBNull = false;
            c.Caption = "TotDep";
            c.ColumnName = "TotDep";
            ListBilan.Columns.Add(c);
            
            //Colone total perso effectuées
            c = new DataColumn();
            c.DataType = System.Type.GetType("System.Single");
            c.AllowDBNull = false;
            c.Caption = "TotPerso";
            c.ColumnName = "TotPerso";
            ListBilan.Columns.Add(c);

            //Colone total avancé
            c = new DataColumn();
            c.DataType = System.Type.GetType("System.Single");
            c.AllowDBNull = false;
            c.Caption = "TotAv";
            c.ColumnName = "TotAv";
            ListBilan.Columns.Add(c);

            //Colone total Remboursements
            c = new DataColumn();
            c.DataType = System.Type.GetType("System.Single");
            c.AllowDBNull = false;
            c.Caption = "TotRem";
            c.ColumnName = "TotRem";
            ListBilan.Columns.Add(c);

            //------------------------------------------------------

            //Remplissage des lignes
            foreach (Person p in ListPersons)
            {
                DataRow r = ListBilan.NewRow();

                r["Person"] = p.Id;

                // All totals start at 0 for each participant.
                r["TotAv"] = float.Parse("0,00");
                r["TotRem"] = float.Parse("0,00");
                r["TotPerso"] = float.Parse("0,00");
                r["TotDep"] = float.Parse("0,00");
                
                ListBilan.Rows.Add(r);
            }

          

            //Mise à jour de l'optimizer
            Optimizer2000.Clean();

          

 
            //Calcul

            //boucle des dépenses
            foreach (DataRow r in ListDebits.Rows)
            {

                // For each expense, the debt-table row of its payer is found by scanning, and the
                // work below runs once for that row.
                foreach (DataRow r2 in TableRemboursements.Rows)
                {
                    if (((string)r2["X"]).Equals((string)r["Payer"]))
                    {
                        //calcul repartition

                        //Montant communs à toutes les dépenses
                        int nPersConso = 0;
                        // montCo sums the personal parts and nPersConso counts the beneficiaries,
                        // as in the graph export.
                        float montCo = 0;


                        foreach (Person p in ListPersons)
                        {
                            if (r[p.Id].ToString().Length != 0)
                            {
                                nPersConso++;
                                montCo += (float)r[p.Id];
                            }
                        }

                        //On initialise la table des remb
                        foreach (Person p in ListPersons)
                        {
                            // Each non-payer beneficiary owes the payer their share, (Amount -
                            // montCo) / nPersConso plus their part. Example: 30 paid by C for A
                            // (part 5), B and C: A's cell in C's row grows by 13.33, B's by 8.33.
                            if (p.Id != (string)r["Payer"] && r[p.Id].ToString().Length != 0)
                            {
                                r2[p.Id] = (float)r2[p.Id] + ((float)r["Amount"] - montCo) / nPersConso + (float)r[p.Id];
                            }

                            //Mise à jour du bilan des dépenses
                            foreach (DataRow bdr in ListBilan.Rows)
                            {
                                
                                // The person's totals row is found by scanning ListBilan.
                                if ((string)bdr["Person"] == p.Id)
                                {
                                    if (r[p.Id].ToString().Length != 0)
                                    {
                                        // A beneficiary's share, the payer included, adds to
                                        // TotDep and their personal part alone to TotPerso. In the
                                        // example A gets 13.33 and 5, B 8.33 and 0, C 8.33 and 0.
                                        bdr["TotDep"] = (float)bdr["TotDep"] + ((float)r["Amount"] - montCo) / nPersConso + (float)r[p.Id];
                                        bdr["TotPerso"] = (float)bdr["TotPerso"] +                                         
                                        (float)r[p.Id];

                                    }
                                    
                                    if (p.Id == (string)r["Payer"] && r[p.Id].ToString().Length != 0)
                                    {
                                        // A payer who also benefited is owed the amount minus
                                        // their own share and has advanced the whole amount: C
                                        // gets TotRem 30 - 8.33 = 21.67 and TotAv 30.
                                        bdr["TotRem"] = (float)bdr["TotRem"] + (float)r["Amount"] - (((float)r["Amount"] - montCo) / nPersConso + (float)r[p.Id]);
                                        bdr["TotAv"] = (float)bdr["TotAv"] + (float)r["Amount"];
                                    }
                                    if (p.Id == (string)r["Payer"] && r[p.Id].ToString().Length == 0)
                                    {
                                        // A payer who did not benefit is owed the whole amount.
                                        bdr["TotRem"] = (float)bdr["TotRem"] + (float)r["Amount"];
                                        bdr["TotAv"] = (float)bdr["TotAv"] + (float)r["Amount"];
                                    }

                                }

                            }

                        }

                    }

                }


            }


            // Each non-zero cell becomes a link from the debtor (column) to the creditor (row X),
            // both named by full name. Example: 13.33 in C's row and A's column gives a link from
            // A to C of 13.33. Debts both ways between two people become two links.
            foreach (DataRow r in TableRemboursements.Rows)
            {
                foreach (Person p in ListPersons)
                {
                    if ((float)r[p.Id] != float.Parse("0,00"))
                    {
                        Optimizer2000.ListOfLink.Add(new Link(p.GetCompleteName(), ListPersons.FindById((string)r["X"]).GetCompleteName(), (float)r[p.Id]));
                    }

                }
            }
            
            //Optimisation du programme de recouvrement
            Optimizer2000.Optimize();

            // Only a successful optimization replaces the cells; otherwise the pairwise debts
            // stay.
            if (Optimizer2000.OptimisationDoneWithoutErrors)
            {
                //Reinit Table
                foreach (DataRow r in TableRemboursements.Rows)
                {
                    foreach (Person p in ListPersons)
                    {
                        r[p.Id] = float.Parse("0,00");
                    }
                }

                //Fill Again orginal Table
                foreach (Link l in Optimizer2000.ListOfLink)
                {
                    // Link Fin is the creditor row and Depart the debtor column, both found
                    // through their full names.
                    TableRemboursements.Rows.Find(ListPersons.Find(l.Fin).Id)[ListPersons.Find(l.Depart).Id] = l.Valeur;
                }
            }





            /* RIchTextBox recapit global*/

            //En tête
            string Text = "";
            // RTF header shared by the three summaries: a font table with Arial as font 0, then a
            // colour table whose entries \cf1 to \cf5 select blue, red, green, black and bright
            // green, with \cf0 the default colour.
            Text += "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1036{\\fonttbl{\\f0\\fswiss\\fcharset0 Arial;}}";
            Text += "{\\colortbl ;\\red0\\green0\\blue255;\\red255\\green0\\blue0;\\red0\\green128\\blue0;\\red0\\green0\\blue0;\\red0\\green255\\blue0;}";
            Text += "{\\*\\generator Msftedit 5.41.15.1507;}\\viewkind4\\";

            // The header ends with a backslash, so each document continues with a control word
            // written without one, such as 'pard'.
            string TextHead = Text;

            //phrase lequel?
            if (Optimizer2000.OptimisationDoneWithoutErrors)
            {
                Text += "pard\\qc\\b\\f0\\fs20\\cf2 .....::::::::::  Optimisé !!  ::::::::::.....\\par\\cf0";
            }
            else
            {
                // Without optimization no banner is written, only the control word that completes
                // the header's trailing backslash.
                Text += "pard";
            }


            //Intitulé
            Text += "\\b0\\par";


            //Ajout des participants
            Text += "\\pard\\i Partcipants :\\b  ";

            foreach (Person p in ListPersons)
            {
                // Every name is followed by ', ', the last one included.
                Text += p.GetCompleteName() + ", ";
            }

            Text += "\\b0\\par";


            //Ajout Total dépenses
            Text += "\\cf0\\i0 Total D\\'e9penses : \\cf2\\b ";

            // Sum of TotAv over all participants, which adds each expense amount once, under its
            // payer.
            float ToS = 0;
            foreach (DataRow r in ListBilan.Rows)
            {
                ToS += (float)r["TotAv"];
            }

            Text += ToS.ToString() + " \\'80\\par";


            rtbGlobal.Rtf = Text;

            /* RIchTextBox recapit*/
            {

                Text = TextHead;

                //En tête
                Text += "pard\\qc\\b\\f0\\fs20\\cf0\\b";


                //Affichage des totaux par personnes
                foreach (Person p in ListPersons)
                {
                    // One block per participant: full name, total share, personal part, amount
                    // advanced and the optimizer's balance, each rounded to 2 decimals.
                    Text += "\\pard\\b0 _________________________________________________________________\\par";
                    Text += "\\pard\\qc\\i " + p.GetCompleteName() + "\\i0\\par";
                    Text += "\\pard Total D\\'e9penses : \\cf2\\b " + Math.Round((float)this.ListBilan.Rows.Find(p.Id)["TotDep"], 2) + "\\'80\\par";
                    Text += "\\cf0\\b0 Dont D\\'e9penses Personelles :  \\cf4\\b " + Math.Round((float)this.ListBilan.Rows.Find(p.Id)["TotPerso"], 2) + "\\'80\\par";
                    Text += "\\b0 Total Avanc\\'e9 : \\cf3\\b " + Math.Round((float)this.ListBilan.Rows.Find(p.Id)["TotAv"], 2) + " \\'80\\cf5\\b0\\par";
                    // The balance is read from the optimizer node named by the full name.
                    Text += "\\cf0 Balance : \\cf3\\b " + Math.Round(Optimizer2000.ListOfNode.Find(new Node(p.GetCompleteName(), 0)).Valeur, 2) + " \\'80\\cf0\\b0\\par";
                }


                rtbPerso.Rtf = Text;


            }

            /* RIchTextBox remboursements*/

            {
                //En tête
                Text = TextHead;
                Text += "pard\\qc\\b\\f0\\fs20\\cf0\\b \\b0\\par\\pard";

                foreach (Link l in Optimizer2000.ListOfLink)
                {
                    // One line per optimized link: debtor, then creditor, then amount.
                    Text += "\\cf0\\b " + l.Depart + "\\b0  doit \\'e0 \\b " + l.Fin + "\\b0  : \\cf2\\b " + Math.Round(l.Valeur, 2).ToString() + "\\'80\\par";
                }

                Text += "\\cf0\\b0\\par}";

                rtbRemb.Rtf = Text;


            }

            // dgvDebts_CellEndEdit passes false and leaves the grid it is handling as it is; the
            // other callers pass true to redraw it from ListDebits.
            if (ReInitDGVRecap == true)
            {
                FillDgvDebts(ListDebits);
            }

        }

        /// <summary>
        /// Lit dans Config.xml le dossier des cahiers
        /// </summary>
        private void GetDataFromConfigFile()
        {
            // Reads Config.xml from the working directory and sets Path from the content of each
            // element named path, so the last one read wins.
            XmlTextReader tr = new XmlTextReader("Config.xml");
            tr.XmlResolver = null;
            while (!tr.EOF)
            {
                tr.Read();

                //Nom du cahier
                if (tr.Name == "path")
                {
                    Path = tr.ReadElementContentAsString();

                }

            }


        }

        /// <summary>
        /// Generate datatble to fill dgv
        /// </summary>
        /// <param name="dtt"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private DataTable GenerateTableForDtv(DataTable dtt, TypeTable type)
        {
            // Works on a copy, so captions changed here do not touch the source table.
            DataTable tableTemp = dtt.Copy();

            if (type == TypeTable.listDebits)
            {


                tableTemp.Columns["ID"].Caption = "N°";
                tableTemp.Columns["Person"].Caption = "Pour";
                tableTemp.Columns["Amount"].Caption = "Montant";
            }

            return tableTemp;


        }

        #region Gestion d'erreurs

        /// <summary>
        /// Vérifie les erreurs lorsqu'on clique sur le bouton 'Ajouter'
        /// </summary>
        /// <param name="montantPerso">considère le montant total des dépenses privées</param>
        /// <returns>Liste d'erreurs</returns>
        public List<Error> GetErrorsFromAdd(float montantPerso)
        {

            // Every check runs and every failure is collected, so the user sees all problems at
            // once; an empty list means the entry is valid. Before each parse the amount is
            // normalised as in tbxAmount_Leave.
            List<Error> ErrorList = new List<Error>();


            // Exactly one payer is required.
            if (ckbPayeur.CheckedItems.Count != 1)
            {
                Error err1 = new Error();
                err1.Type = TypeError.UncheckedCkbList;
                err1.Control = ckbPayeur;
                err1.Message = "Veuillez séléctionner un payeur";

                ErrorList.Add(err1);

            }

            //Si il n'a pas sélectionné de personne a qui il doit rembourser
            if (ckbDebiteurs.CheckedItems.Count == 0)
            {
                Error err2 = new Error();
                err2.Type = TypeError.UncheckedCkbList;
                err2.Control = ckbDebiteurs;
                err2.Message = "Veuillez séléctionner au moins un débiteur";
                ErrorList.Add(err2);

            }

            try
            {
                float.Parse(tbxAmount.Text.Replace(".", ",").Replace("€", ""));
            }
            catch
            {
                Error err3 = new Error();
                err3.Type = TypeError.NonNumericValue;
                err3.Control = tbxAmount;
                err3.Message = "Veuillez entrer une valeur correcte pour le montant";
                ErrorList.Add(err3);

            }

            // A text that does not parse was already reported above; its exception is dropped here
            // so it is not reported twice.
            try
            {
                // 0 counts as invalid, as does a negative amount.
                if (float.Parse(tbxAmount.Text.Replace(".", ",").Replace("€", "")) <= 0)
                {
                    Error err7 = new Error();
                    err7.Type = TypeError.WrongNumericValue;
                    err7.Control = tbxAmount;
                    err7.Message = "Veuillez entrer une valeur positive pour le montant";
                    ErrorList.Add(err7);

                }
            }
            catch
            {
            }

            if (tbxLibl.Text == "")
            {
                Error err5 = new Error();
                err5.Type = TypeError.UnfilledField;
                err5.Control = tbxLibl;
                err5.Message = "Veuillez entrer un titre pour votre dépense";
                ErrorList.Add(err5);

            }

            //Gestion si un membre doit payer plus que ce qu'il n'a déboursé
            try
            {
                // Personal parts may equal the amount but not exceed it: amount 20 with parts 12
                // and 10 (22) is refused, with 12 and 8 it passes.
                if (float.Parse(tbxAmount.Text.Replace(".", ",").Replace("€", "")) < montantPerso)
                {
                    Error errMont = new Error();
                    errMont.Type = TypeError.Comparison;
                    errMont.Control = tbxAmount;
                    errMont.Message = "La somme des dépenses perso ne peut exéder le montant total de la dépense. ";
                    ErrorList.Add(errMont);
                }
            }
            catch { }

            return ErrorList;


        }


        #endregion

        #region Configuration des dgv

        #region Config individuelle de chaque dgv

        /// <summary>
        /// Rebuilds the columns of dgvDebts from scratch, with headers in the current language;
        /// FillDgvDebts calls it before adding rows.
        /// </summary>
        public void ConfigDgvDebts()
        {

            dgvDebts.Rows.Clear();
            dgvDebts.Columns.Clear();

            DataGridViewTextBoxColumn colonne = new DataGridViewTextBoxColumn();

            colonne.Name = "ID";
            colonne.HeaderText = Localize.GetTranslation("DGV  ID column title");
            // The hidden ID holds the row's ListDebits key, read back by the edit and click
            // handlers.
            colonne.Visible = false;
            dgvDebts.Columns.Add(colonne);

            colonne = new DataGridViewTextBoxColumn();

            colonne.Name = "Label";
            colonne.HeaderText = Localize.GetTranslation("DGV  Label column title");
            colonne.Width = 160;
            dgvDebts.Columns.Add(colonne);

            DataGridViewComboBoxColumn colonne2 = new DataGridViewComboBoxColumn();
            colonne2.Name = "Payer";
            colonne2.HeaderText = Localize.GetTranslation("DGV  Payer column title");
            colonne2.Width = 80;
            // Payer is a combo of full names, so a payer cell can only hold one of them.
            foreach (Person p in ListPersons)
            {
                colonne2.Items.Add(p.GetCompleteName());

            }

            dgvDebts.Columns.Add(colonne2);

            colonne = new DataGridViewTextBoxColumn();
            colonne.Name = "Amount";
            colonne.HeaderText = Localize.GetTranslation("DGV  Amount column title");
            colonne.Width = 55;
            dgvDebts.Columns.Add(colonne);

            colonne = new DataGridViewTextBoxColumn();
            colonne.Name = "Date";
            colonne.HeaderText = Localize.GetTranslation("DGV  Date column title");
            colonne.Width = 80;
            dgvDebts.Columns.Add(colonne);


            DataGridViewButtonColumn bout = new DataGridViewButtonColumn();
            bout.Name = "Modify";
            bout.HeaderText = "";
            bout.Visible = true;
            bout.Text = Localize.GetTranslation("DGV  modify button text");
            bout.Width = 45;
            // Each button shows the column text instead of a cell value.
            bout.UseColumnTextForButtonValue = true;
            dgvDebts.Columns.Add(bout);

            bout = new DataGridViewButtonColumn();
            bout.Name = "Delete";
            bout.HeaderText = "";
            bout.Visible = true;
            bout.Text = Localize.GetTranslation("DGV  delete button text");
            bout.Width = 45;
            bout.UseColumnTextForButtonValue = true;
            dgvDebts.Columns.Add(bout);



        }

        /// <summary>
        /// Rebuilds the columns of dgvDepPerso; the Person combo offers only the beneficiaries
        /// checked at the time of the call.
        /// </summary>
        public void ConfigDgvDepPerso()
        {
            dgvDepPerso.SuspendLayout();

            dgvDepPerso.Rows.Clear();
            dgvDepPerso.Columns.Clear();

            dgvDepPerso.ResumeLayout();

            DataGridViewTextBoxColumn colonne = new DataGridViewTextBoxColumn();

            colonne.Name = "ID";
            colonne.HeaderText = Localize.GetTranslation("DGV  ID column title");
            colonne.Visible = false;
            dgvDepPerso.Columns.Add(colonne);

            DataGridViewComboBoxColumn colonne2 = new DataGridViewComboBoxColumn();
            colonne2.Name = "Person";
            colonne2.HeaderText = Localize.GetTranslation("DGV  For column title");
            foreach (string f in ckbDebiteurs.CheckedItems)
            {

                colonne2.Items.Add(f);

            }

            dgvDepPerso.Columns.Add(colonne2);

            colonne = new DataGridViewTextBoxColumn();
            colonne.Name = "Amount";
            colonne.HeaderText = Localize.GetTranslation("DGV  Amount column title");
            colonne.Width = 58;
            dgvDepPerso.Columns.Add(colonne);


            DataGridViewButtonColumn bout = new DataGridViewButtonColumn();
            bout.Name = "Delete";
            bout.HeaderText = "";
            bout.Visible = true;
            bout.Text = Localize.GetTranslation("DGV  delete button text");
            bout.Width = 45;
            bout.UseColumnTextForButtonValue = true;
            dgvDepPerso.Columns.Add(bout);




        }

        /// <summary>
        /// Rebuilds the participants grid's columns and removes its rows, so callers add the rows
        /// back with FillDgvPerson.
        /// </summary>
        public void ConfigDgvPerson()
        {
            dgvPerson.Rows.Clear();
            dgvPerson.Columns.Clear();

            DataGridViewTextBoxColumn colonne = new DataGridViewTextBoxColumn();

            colonne.Name = "Id";
            colonne.HeaderText = Localize.GetTranslation("DGV  ID column title");
            colonne.Visible = false;
            dgvPerson.Columns.Add(colonne);


            colonne = new DataGridViewTextBoxColumn();
            colonne.Name = "Name";
            colonne.HeaderText = Localize.GetTranslation("DGV  Name column title");
            colonne.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvPerson.Columns.Add(colonne);

            colonne = new DataGridViewTextBoxColumn();
            colonne.Name = "Surname";
            colonne.HeaderText = Localize.GetTranslation("DGV  Surname column title");
            colonne.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvPerson.Columns.Add(colonne);


            DataGridViewButtonColumn bout = new DataGridViewButtonColumn();
            bout.Name = "Delete";
            bout.HeaderText = "";
            bout.Visible = true;
            bout.Text = Localize.GetTranslation("DGV  delete button text");
            bout.Width = 45;
            bout.UseColumnTextForButtonValue = true;
            dgvPerson.Columns.Add(bout);

        }

        /// <summary>
        /// Variant used while a beneficiary's check is still changing: the combo gets every checked
        /// item plus the changing one when it is being checked, or every checked item but that one
        /// when it is being unchecked. Example: A checked, B being checked gives A and B; A and B
        /// checked, B being unchecked gives A.
        /// </summary>
        public void ConfigDgvDepPerso(string newCheckedItem, bool Checked)
        {
            dgvDepPerso.Rows.Clear();
            dgvDepPerso.Columns.Clear();
            dgvDepPerso.ResumeLayout();

            DataGridViewTextBoxColumn colonne = new DataGridViewTextBoxColumn();

            colonne.Name = "ID";
            colonne.HeaderText = Localize.GetTranslation("DGV  ID column title");
            colonne.Visible = false;
            dgvDepPerso.Columns.Add(colonne);

            DataGridViewComboBoxColumn colonne2 = new DataGridViewComboBoxColumn();
            colonne2.Name = "Person";
            colonne2.HeaderText = Localize.GetTranslation("DGV  For column title");

            for (int i = 0; i < ckbDebiteurs.Items.Count; i++)
            {
                if (ckbDebiteurs.GetItemChecked(i) && Checked == true || ((ckbDebiteurs.GetItemChecked(i)) && Checked == false && ((string)ckbDebiteurs.Items[i]) != newCheckedItem || (((string)ckbDebiteurs.Items[i]) == newCheckedItem && Checked != false)))
                {
                    colonne2.Items.Add(ckbDebiteurs.Items[i]);

                }
            }

            dgvDepPerso.Columns.Add(colonne2);

            colonne = new DataGridViewTextBoxColumn();
            colonne.Name = "Amount";
            colonne.HeaderText = Localize.GetTranslation("DGV  Amount column title");
            colonne.Width = 58;
            dgvDepPerso.Columns.Add(colonne);


            DataGridViewButtonColumn bout = new DataGridViewButtonColumn();
            bout.Name = "Delete";
            bout.HeaderText = "";
            bout.Visible = true;
            bout.Text = Localize.GetTranslation("DGV  delete button text");
            bout.Width = 45;
            bout.UseColumnTextForButtonValue = true;
            dgvDepPerso.Columns.Add(bout);
        }

        #endregion

        /// <summary>
        /// Config Dgv
        /// </summary>
        public void ConfigDgv()
        {

            // Rebuilds the columns of all three grids; CreateNewBook and LoadBook call it.
            this.ConfigDgvDebts();
            this.ConfigDgvDepPerso();
            this.ConfigDgvPerson();

        }

        #endregion

        #region Remplisage des dgv (à partir des tables)

        #region Remplissage individuel de chaque dgv

        /// <summary>
        /// Redraws dgvDebts from the table: columns are rebuilt, then one row per expense with the
        /// payer's full name, the amount followed by ' €' and the short date.
        /// </summary>
        public void FillDgvDebts(DataTable dtt)
        {
            this.ConfigDgvDebts();

            foreach (DataRow r in dtt.Rows)
            {
                // Values follow the column order; the last one fills the Modify cell, whose button
                // shows the column text anyway.
                object[] row = { (int)r["ID"], (string)r["Label"], ListPersons.FindById((string)r["Payer"]).GetCompleteName(), ((float)r["Amount"]).ToString() + " €", ((DateTime)(r["Date"])).ToShortDateString(), false };
                dgvDebts.Rows.Add(row);

            }
            // Mono may begin editing the first row before its values are set: the editor takes
            // them now, so that ending the edit does not write an empty value back.
            dgvDebts.RefreshEdit();

        }

        /// <summary>
        /// Redraws dgvDepPerso from the personal parts table, keeping each row's ID in the hidden
        /// cell so edits and deletes find their table row.
        /// </summary>
        public void FillDgvDepPerso(DataTable dtt)
        {
            ConfigDgvDepPerso();

            foreach (DataRow r in dtt.Rows)
            {
                Person p = ListPersons.FindById((string)r["Person"]);

                object[] row = { r["ID"], p.GetCompleteName(), ((float)r["Amount"]).ToString() + " €" };
                dgvDepPerso.Rows.Add(row);

            }
            dgvDepPerso.RefreshEdit();

        }

        /// <summary>
        /// Rebuilds the grid during a beneficiary change, with the combo computed from the pending
        /// state. Its caller in this form clears ListDepPersoTemp first, so the loop adds no rows
        /// there.
        /// </summary>
        public void FillDgvDepPerso(DataTable dtt, string newCheckedItem, bool Checked)
        {
            ConfigDgvDepPerso(newCheckedItem, Checked);

            foreach (DataRow r in dtt.Rows)
            {

                object[] row = { ListPersons.FindById((string)r["Person"]).Prenom + " " + ListPersons.FindById((string)r["Person"]).Nom, ((float)r["Amount"]).ToString() + " €" };
                dgvDepPerso.Rows.Add(row);

            }

        }

        /// <summary>
        /// Appends one row per participant with Id, first name and surname; it does not clear the
        /// grid, so callers first run ConfigDgvPerson, directly or through ConfigDgv.
        /// </summary>
        public void FillDgvPerson(ListeParticipants Persons)
        {
            foreach (Person p in Persons)
            {

                object[] row = { p.Id, p.Prenom, p.Nom };
                dgvPerson.Rows.Add(row);

            }

        }
        #endregion
        /// <summary>
        /// Fill Dgvs
        /// </summary>
        public void FillDgv(DataTable dtt)
        {
            // Fills the debts and participants grids; the personal parts grid stays empty.
            this.FillDgvDebts(dtt);
            this.FillDgvPerson(ListPersons);
        }
        #endregion

        #region Evement manip dgvs
        /// <summary>
        /// Evenement - comboBox montre la personne compléte
        /// </summary>
        private void dgvDebts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            // Writes an edited cell of dgvDebts back into ListDebits, chosen by column name. A bad
            // value restores the cell from the table and sets err, whose Message stays null when
            // the edit is accepted.
            string s = dgvDebts.Columns[e.ColumnIndex].Name;

            Error err = new Error();

            switch (s)
            {
                case ("Payer"):
                    // The hidden ID gives the table row through the primary key, and the edit is
                    // applied through that row's index.
                    int id1 = (int)dgvDebts.Rows[e.RowIndex].Cells["ID"].Value;
                    int index1 = ListDebits.Rows.IndexOf(ListDebits.Rows.Find(id1));
                    // A name matching a participant stores that participant's Id as payer; any
                    // other value puts the current payer's name back.
                    if (ListPersons.Contains(ListPersons.Find((string)dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                    {
                        ListDebits.Rows[index1]["Payer"] = ListPersons.Find((string)dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Id;
                    }
                    else
                    {
                        dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ListPersons.FindById((string)ListDebits.Rows[index1]["Payer"]).GetCompleteName();
                        err.Control = this.dgvDebts;
                        err.Message = Localize.GetTranslation("Error Wrong person from list");
                        err.Type = TypeError.WrongPersonName;

                    }
                    break;
                case ("Amount"):

                    int id2 = (int)dgvDebts.Rows[e.RowIndex].Cells["ID"].Value;
                    int index2 = ListDebits.Rows.IndexOf(ListDebits.Rows.Find(id2));

                    float f = 0;
                    try
                    {
                        // The raw text is parsed first; text ending in '€', like '12,5 €', fails
                        // and is retried on the part before '€', giving 12.5. If both fail, the
                        // old amount is shown again.
                        f = float.Parse((string)dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    }
                    catch
                    {
                        try
                        {

                            string fdf = (string)dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                            f = float.Parse(fdf.Substring(0, fdf.IndexOf("€")));

                        }
                        catch
                        {


                            dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ((float)ListDebits.Rows[index2]["Amount"]).ToString() + " €";

                            err.Control = this.dgvDebts;
                            err.Message = Localize.GetTranslation("Error non valid amount");
                            err.Type = TypeError.NonNumericValue;

                        }

                    }

                    // Negative amounts are refused, while 0 is accepted here.
                    if (f < 0)
                    {
                        dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ((float)ListDebits.Rows[index2]["Amount"]).ToString() + " €";
                        err.Control = this.dgvDebts;
                        err.Message = Localize.GetTranslation("Error non valid amount");
                        err.Type = TypeError.WrongNumericValue;
                    }

                    // Only an accepted value reaches the table, and the cell is rewritten in the
                    // 'number €' form.
                    if (err.Message == null)
                    {
                        ListDebits.Rows[index2]["Amount"] = f;
                        dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = f.ToString() + " €";
                    }
                    
                    break;

                case ("Label"):
                    int id3 = (int)dgvDebts.Rows[e.RowIndex].Cells["ID"].Value;
                    int index3 = ListDebits.Rows.IndexOf(ListDebits.Rows.Find(id3));
                    try
                    {
                        ListDebits.Rows[index3]["Label"] = dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                    }
                    catch
                    {
                        dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ListDebits.Rows[index3]["Label"];

                        err.Control = this.dgvDebts;
                        err.Message = Localize.GetTranslation("Error non valid label");
                        err.Type = TypeError.UnknownError;

                    }


                    break;

                case ("Date"):
                    int id4 = (int)dgvDebts.Rows[e.RowIndex].Cells["ID"].Value;
                    int index4 = ListDebits.Rows.IndexOf(ListDebits.Rows.Find(id4));
                    try
                    {
                        // The typed text is parsed with the current culture and shown back as a
                        // short date.
                        DateTime dt = DateTime.Parse((string)dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        ListDebits.Rows[index4]["Date"] = dt;
                        dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dt.ToShortDateString();

                    }
                    catch
                    {
                        dgvDebts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ((DateTime)(ListDebits.Rows[index4]["Date"])).ToShortDateString();
                        err.Control = this.dgvDebts;
                        err.Message = Localize.GetTranslation("Error non valid date");
                        err.Type = TypeError.WrongDate;

                    }


                    break;
            }

            // The summaries are recomputed and the .tmp copy written whether or not the edit was
            // refused; Calculate runs once more when no error occurred.
            RefreshDatas();

            Calculate(false);

            
            SaveBookTemp();

            NotSavedYet = true;

            //Show erreurs
            if (err.Message != null)
            {
                MessageBox.Show(err.Message, Localize.GetTranslation("DGV Error window title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Calculate(false);
            }
        }


        /// <summary>
        /// Event gestion boutons delete dans dgv DEBTS
        /// </summary>
        private void dgvDebts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Column 5 is Modify: edit mode starts, the Add page opens with the other pages
            // disabled, and the expense's payer, beneficiaries, personal parts, amount, label and
            // date are copied into the Add page controls.
            if (e.ColumnIndex == 5)
            {

                ModifiedIndex = e.RowIndex;
                ModifiedID = (int)dgvDebts.Rows[e.RowIndex].Cells["ID"].Value;

                MenuLeft.SelectNavigationPage(Add);
                ModifiedByProg = true;
                Modifing = true;

                btnAddDep.Visible = !Modifing;
                btnCancelDep.Visible = Modifing;
                btnModifDep.Visible = Modifing;
                Add.Text = Localize.GetTranslation("Add tab text when editing debt");

                SumUp.Enabled = false;
                Recapit.Enabled = false;
                BookSetup.Enabled = false;

                MenuLeft.Refresh();


                DataRow rDebits = ListDebits.Rows.Find(ModifiedID);


                //Remplir les champs

                foreach (Person p in ListPersons)
                {
                    string name = p.GetCompleteName();

                    // SetItemChecked raises ckbPayeur_ItemCheck, which keeps only one payer
                    // checked.
                    if (p.Id == rDebits["Payer"].ToString())
                    {
                        ckbPayeur.SetItemChecked(ckbPayeur.Items.IndexOf(name), true);
                    }
                    else
                    {
                        ckbPayeur.SetItemChecked(ckbPayeur.Items.IndexOf(name), false);
                    }



                    // Indexes are taken from ckbPayeur's items; every place that fills one list
                    // fills the other with the same names in the same order.
                    ckbDebiteurs.SetItemChecked(ckbPayeur.Items.IndexOf(name), false);


                    // Each change raises ckbDebiteurs_ItemCheck, which clears ListDepPersoTemp, so
                    // the personal parts are rebuilt only after all checks are set, in the next
                    // loop.
                    if (rDebits[p.Id].ToString() != "")
                    {
                        ckbDebiteurs.SetItemChecked(ckbPayeur.Items.IndexOf(name), true);
                    }
                }

                foreach (Person p in ListPersons)
                {

                    // Only non-zero parts get a row; 0 marks a beneficiary without a personal
                    // part.
                    if (rDebits[p.Id].ToString() != "" && (float)rDebits[p.Id] != 0)
                    {
                        DataRow r = ListDepPersoTemp.NewRow();

                        r["Person"] = p.Id;
                        r["Amount"] = (float)rDebits[p.Id];
                        ListDepPersoTemp.Rows.Add(r);
                    }
                }



                FillDgvDepPerso(ListDepPersoTemp);


                // The amount is shown in 'number €' form; entering the box empties it for
                // retyping.
                this.tbxAmount.Text = (rDebits["Amount"]).ToString() + " €";
                this.tbxLibl.Text = rDebits["Label"].ToString();
                this.dateTimePicker1.Value = (DateTime)rDebits["Date"];

            }

            // Column 6 is Delete: after confirmation the row is removed from ListDebits by its ID
            // and from the grid, then debts are recalculated and the grid redrawn.
            if (e.ColumnIndex == 6)
            {

                if (MessageBox.Show(Localize.GetTranslation("Delete debt from table text"),
                    Localize.GetTranslation("Delete debt from table window title"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {

                    ListDebits.Rows.Remove(ListDebits.Rows.Find(dgvDebts.Rows[e.RowIndex].Cells["ID"].Value));
                    dgvDebts.Rows.RemoveAt(e.RowIndex);

                    Calculate(true);

                    SaveBookTemp();

                    NotSavedYet = true;


                }


            }


        }

        /// <summary>
        /// Event - Fin d'édition d'une ligen dans dgvDepuserPerso !!
        /// </summary>
        private void dgvDepPerso_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Writes an edited personal-part cell into ListDepPersoTemp through the row's hidden
            // ID, with the same validation as the debts grid: unknown names and unreadable or
            // negative amounts restore the cell and show an error.
            string s = dgvDepPerso.Columns[e.ColumnIndex].Name;

            Error err = new Error();

            // Any exception raised in the switch, for example from a row whose ID cell is still
            // empty, is caught at the end and the edit is not recorded.
            try
            {
                switch (s)
                {

                    case ("Person"):
                        int id2 = (int)dgvDepPerso.Rows[e.RowIndex].Cells["ID"].Value;
                        int index2 = ListDepPersoTemp.Rows.IndexOf(ListDepPersoTemp.Rows.Find(id2));
                        // The combo holds full names, while the table stores the Id.
                        Person person2 = ListPersons.Find((string)dgvDepPerso.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                        if (ListPersons.Contains(person2))
                        {
                            ListDepPersoTemp.Rows[index2]["Person"] = person2.Id;
                        }
                        else
                        {
                            dgvDepPerso.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ListDepPersoTemp.Rows[index2]["Person"];

                            err.Control = this.dgvDepPerso;
                            err.Message = Localize.GetTranslation("Error Wrong person from list");
                            err.Type = TypeError.WrongPersonName;

                        }
                        break;

                    case ("Amount"):
                        int id3 = (int)dgvDepPerso.Rows[e.RowIndex].Cells["ID"].Value;
                        int index3 = ListDepPersoTemp.Rows.IndexOf(ListDepPersoTemp.Rows.Find(id3));
                        float f = 0;
                        try
                        {
                            // Parsing tries the raw text, then the part before '€', as in
                            // dgvDebts_CellEndEdit.
                            f = float.Parse((string)dgvDepPerso.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        }
                        catch
                        {
                            try
                            {

                                string fdf = (string)dgvDepPerso.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                                f = float.Parse(fdf.Substring(0, fdf.IndexOf("€")));

                            }
                            catch
                            {


                                dgvDepPerso.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ((float)ListDepPersoTemp.Rows[index3]["Amount"]).ToString() + " €";
                                err.Control = this.dgvDepPerso;
                                err.Message = Localize.GetTranslation("Error non valid amount");
                                err.Type = TypeError.NonNumericValue;
                            }
                        }

                        if (f < 0)
                        {
                            dgvDepPerso.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ((float)ListDepPersoTemp.Rows[index3]["Amount"]).ToString() + " €";
                            err.Control = this.dgvDepPerso;
                            err.Message = Localize.GetTranslation("Error non valid amount");
                            err.Type = TypeError.WrongNumericValue;
                        }

                        if (err.Message == null)
                        {
                            ListDepPersoTemp.Rows[index3]["Amount"] = f;
                            dgvDepPerso.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = f.ToString() + " €";
                            
                        }

                        break;
                }

                // dgvRepPerso 
                if (err.Message != null)
                {
                    MessageBox.Show(err.Message, Localize.GetTranslation("DGV Error window title"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch { }

        }

        /// <summary>
        /// Event - ajout nouvelle ligne dans dgv DepPerso
        /// </summary>
        private void dgvDepPerso_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {

            // e.Row is the new row under the one added. Windows raises this once the user begins
            // the row; Mono also when the cursor enters the new row, and adds the row only after
            // its first edit has ended, when that edit is read here. The added row gets its own
            // temporary row, found through its ID; the person defaults to the first beneficiary.
            int rowIndex = e.Row.Index - 1;
            if (rowIndex < 0 || dgvDepPerso.Rows[rowIndex].Cells["ID"].Value != null)
            {
                return;
            }

            // A temporary row is created for the new grid row, and its auto-increment ID goes into
            // the hidden cell so later edits reach it. Its person defaults to the first checked
            // beneficiary, so at least one beneficiary has to be checked.
            DataRow r = ListDepPersoTemp.NewRow();
            r["Person"] = ListPersons.Find((string)this.ckbDebiteurs.CheckedItems[0]).Id;
            r["Amount"] = 0;
            ListDepPersoTemp.Rows.Add(r);
            dgvDepPerso.Rows[rowIndex].Cells["ID"].Value = r["ID"];

            // A cell left empty gets its default, the first beneficiary or '0 €'; a cell already
            // typed in is passed through dgvDepPerso_CellEndEdit, column 1 for Person and 2 for
            // Amount, so the table row takes its value.
            if (string.IsNullOrEmpty(dgvDepPerso.Rows[rowIndex].Cells["Person"].Value as string))
            {
                dgvDepPerso.Rows[rowIndex].Cells["Person"].Value = this.ckbDebiteurs.CheckedItems[0];
            }
            else
            {
                dgvDepPerso_CellEndEdit(sender, new DataGridViewCellEventArgs(1, rowIndex));
            }
            if (string.IsNullOrEmpty(dgvDepPerso.Rows[rowIndex].Cells["Amount"].Value as string))
            {
                dgvDepPerso.Rows[rowIndex].Cells["Amount"].Value = 0 + " €";
            }
            else
            {
                dgvDepPerso_CellEndEdit(sender, new DataGridViewCellEventArgs(2, rowIndex));
            }


        }

        /// <summary>
        /// Event - bouton delete dans dgvDepPerso
        /// </summary>
        private void dgvDepPerso_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Delete removes the part from ListDepPersoTemp by the hidden ID, then the grid row.
            if (e.ColumnIndex == 3)
            {

                ListDepPersoTemp.Rows.Remove(ListDepPersoTemp.Rows.Find(dgvDepPerso.Rows[e.RowIndex].Cells["ID"].Value));
                dgvDepPerso.Rows.RemoveAt(e.RowIndex);

            }
        }
        /// <summary>
        /// Evenement - Bouton delete sur le dgv des participants
        /// </summary>
        private void dgvPerson_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //3 = deleteButton
            if (e.ColumnIndex == 3)
            {

                // Only the grid row goes; the book loses the participant when btnModifyName_Click
                // runs.
                dgvPerson.Rows.RemoveAt(e.RowIndex);

            }
        }





        /// <summary>
        /// Evenement - nouvelle ligne dans le dgv personne
        /// </summary>
        private void dgvPerson_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // e.Row is the new row under the one added. Windows raises this once the user begins
            // the row, before its first edit ends. Mono ends that edit while the row still reads
            // empty, and raises this once the row holds what was typed: the edit is read here.
            int rowIndex = e.Row.Index - 1;
            // Runs the end-of-edit checks for the row above once it holds a first name or surname.
            if (rowIndex >= 0 && (dgvPerson.Rows[rowIndex].Cells["Name"].Value != null
                    || dgvPerson.Rows[rowIndex].Cells["Surname"].Value != null))
            {
                dgvPerson_CellEndEdit(sender, new DataGridViewCellEventArgs(1, rowIndex));
            }
        }

        /// <summary>
        /// Retire la ligne d'un participant déjà présent et le signale (ici et dans NewBook)
        /// </summary>
        internal static void RemoveDuplicatePerson(DataGridView grid, int rowIndex, Localization localize)
        {
            // The grid must still have a row 0 with a Name cell for the step below, which the
            // other row holding the same name provides.
            grid.Rows.RemoveAt(rowIndex);
            // Mono leaves the grid scrolled by the removed row; the current cell's trip to the
            // first row scrolls it back.
            DataGridViewCell current = grid.CurrentCell;
            grid.CurrentCell = grid.Rows[0].Cells["Name"];
            grid.CurrentCell = current;
            MessageBox.Show(localize.GetTranslation("Name already in use"),
                localize.GetTranslation("Name already in use window title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Id d'un nouveau participant
        /// </summary>
        private string NewPersonId()
        {
            //Get highest Id
            int maxId = -1;
            // A new participant gets the highest Id of the grid and of the book plus one, so a
            // removed participant's Id is not given again. Ids are numeric strings, so Id "2" and
            // "10" compare as numbers here.
            foreach (DataGridViewRow row in dgvPerson.Rows)
            {
                if (row.Cells["Id"].Value != null)
                {
                    // Ids must be integer strings; int.Parse throws on anything else.
                    maxId = Math.Max(int.Parse((string)row.Cells["Id"].Value), maxId);
                }
            }
            foreach (Person p in ListPersons)
            {
                maxId = Math.Max(int.Parse(p.Id), maxId);
            }

            // Example: grid Ids 0 and 2, book Ids 0, 1 and 2: the highest is 2, so the new Id is
            // '3'.
            return (maxId + 1).ToString();
        }

        /// <summary>
        /// Evenement - modification d'une noom/prénom dans le dgv personne
        /// </summary>
        private void dgvPerson_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            // Checks the edited participant row: it gets an Id if missing, a first name and
            // surname pair already in another row removes it, a surname without a first name is
            // replaced by the '*' placeholder, and spaces become underscores.
            string name = (string)dgvPerson.Rows[e.RowIndex].Cells["Name"].Value;
            string surname = (string)dgvPerson.Rows[e.RowIndex].Cells["Surname"].Value;

            //Get ID

            if (dgvPerson.Rows[e.RowIndex].Cells["Id"].Value == null
                    || (string)dgvPerson.Rows[e.RowIndex].Cells["Id"].Value == "")
            {
                dgvPerson.Rows[e.RowIndex].Cells["Id"].Value = NewPersonId();
            }

            if (name != null)
            {
                foreach (DataGridViewRow r in dgvPerson.Rows)
                {
                    //Si nom déja utilisé par usr
                    if (r.Index != e.RowIndex)
                    {
                        string s1 = (string)r.Cells["Name"].Value;
                        string s2 = (string)r.Cells["Surname"].Value;
                        // A duplicate first name and surname pair is rejected, because full names
                        // must stay unique to work as lookup keys. A surname left empty reads null
                        // in the grid and "" in the book's participants, and both are the same.
                        if (s1 == name && (s2 ?? "") == (surname ?? ""))
                        {
                            // The edited row is removed once the grid has moved to the next cell.
                            BeginInvoke((MethodInvoker)delegate
                            {
                                RemoveDuplicatePerson(dgvPerson, e.RowIndex, Localize);
                            });
                            // The edited row is going, so nothing is left to check or correct.
                            return;
                        }
                    }

                }
            }

            // A surname alone is not allowed: the first name becomes '*', the surname is emptied
            // and the user is told.
            if (name == null && surname != null)
            {
                dgvPerson.Rows[e.RowIndex].Cells["Name"].Value = "*";
                dgvPerson.Rows[e.RowIndex].Cells["Surname"].Value = "";
                MessageBox.Show(Localize.GetTranslation("Must ahave a name"),
                    Localize.GetTranslation("Name already in use window title"), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }


            //Remplacer les ' ' par des '_'
            // An empty cell stays empty. Under Mono a cell of the new row reads empty even when
            // it holds what the user typed, which writing it back would erase.
            if (name != null)
            {
                // The cell is read again here rather than the local copy.
                dgvPerson.Rows[e.RowIndex].Cells["Name"].Value = ((string)dgvPerson.Rows[e.RowIndex].Cells["Name"].Value).Replace(" ", "_");
            }
            if (surname != null)
            {
                dgvPerson.Rows[e.RowIndex].Cells["Surname"].Value = ((string)dgvPerson.Rows[e.RowIndex].Cells["Surname"].Value).Replace(" ", "_");
            }

        }
        #endregion

        #region Gestion du choix d'action sur la page d'accueil

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Same dialog as the New Book menu item.
            NewBook f = new NewBook(Localize);
            f.ShowDialog(this);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Same as the Load Book menu item.
            openFileDialog1.InitialDirectory = Path;
            openFileDialog1.ShowDialog(this);
        }

        #endregion

        #region Gestion des boutons de navigation

        /// <summary>
        /// Hides the navigation pane and shows the home buttons behind it; the book stays in
        /// memory.
        /// </summary>
        private void gradientNavigationButton1_Click(object sender, EventArgs e)
        {
            // buton_retour_accueil
            MenuLeft.Visible = false;
        }


        /// <summary>
        /// Shows the pane again; this button becomes visible only once a book is open.
        /// </summary>
        private void btnBackToMyBook_Click(object sender, EventArgs e)
        {
            // btnBackToMyBook
            MenuLeft.Visible = true;
        }

        #endregion

        /// <summary>
        /// Event - Exiting app !
        /// </summary>
        private void MoneyBack_Closing(object sender, FormClosingEventArgs e)
        {         

            
            // With unsaved changes, Cancel keeps the window open, Yes saves and then closes, No
            // closes without saving.
            if (NotSavedYet)
            {
                DialogResult result = MessageBox.Show(Localize.GetTranslation("Before closing text"),
                    Localize.GetTranslation("Before closing window title"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.Cancel)
                {

                    e.Cancel = true;
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    SaveBook();

                }
            }

        }

        #region Menu Features
        private void calculetteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the Windows calculator from the system folder, found by expanding
            // %systemroot%.
            System.Diagnostics.Process.Start(Environment.ExpandEnvironmentVariables(@"%systemroot%\System32\calc.exe"));
        }

        private void traducteurToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The translator dialog gets the program folder and the current translations.
            Translator translator = new Translator(Path, Localize);


            translator.ShowDialog(this);
        }

        private void quitterToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same prompt as closing the window. Close then raises FormClosing; once answered, the
            // flag is cleared so that the question is not asked again.
            if (NotSavedYet)
            {
                DialogResult result = MessageBox.Show(Localize.GetTranslation("Before closing text"),
                    Localize.GetTranslation("Before closing window title"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.Cancel)
                {

                    return;
                }
                if (result == DialogResult.Yes)
                {
                    SaveBook();

                }
                NotSavedYet = false;
                this.Close();
            }
            else { this.Close(); }
        }
        #endregion

        #region Menu Langage

        private void françaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each language item relabels the window and moves the check mark to itself; grid
            // headers keep the old language until the grids are rebuilt.
            InitialLocalizeMe("fr-FR");
            françaisToolStripMenuItem.Checked = true;
            anglaisToolStripMenuItem.Checked = false;
            italienToolStripMenuItem.Checked = false;
            espagnolToolStripMenuItem.Checked = false;
        }

        private void anglaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
             InitialLocalizeMe("en-US");
             françaisToolStripMenuItem.Checked = false;
             anglaisToolStripMenuItem.Checked = true;
             italienToolStripMenuItem.Checked = false;
             espagnolToolStripMenuItem.Checked = false;
        }

        private void italienToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitialLocalizeMe("it-IT");
             françaisToolStripMenuItem.Checked = false;
             anglaisToolStripMenuItem.Checked = false;
             italienToolStripMenuItem.Checked = true;
             espagnolToolStripMenuItem.Checked = false;
        }

        private void espagnolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitialLocalizeMe("es-ES");
             françaisToolStripMenuItem.Checked = false;
             anglaisToolStripMenuItem.Checked = false;
             italienToolStripMenuItem.Checked = false;
             espagnolToolStripMenuItem.Checked = true;
        
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing managed objects and when it has been set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Moneyback));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nouveauCahierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chargerCahierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sauvegarderCahierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.françaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.espagnolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.avancéToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traducteurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.synthéseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculetteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aProposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.MenuLeft = new Ascend.Windows.Forms.NavigationPane();
            this.Add = new Ascend.Windows.Forms.NavigationPanePage();
            this.gbDepPersos = new System.Windows.Forms.GroupBox();
            this.dgvDepPerso = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbPayeur = new System.Windows.Forms.CheckedListBox();
            this.btnAddDep = new Ascend.Windows.Forms.GradientNavigationButton();
            this.btnCancelDep = new Ascend.Windows.Forms.GradientNavigationButton();
            this.btnModifDep = new Ascend.Windows.Forms.GradientNavigationButton();
            this.tbxLibl = new System.Windows.Forms.TextBox();
            this.lblLibl = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.tbxAmount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbDebiteurs = new System.Windows.Forms.CheckedListBox();
            this.lblDebiteur = new System.Windows.Forms.Label();
            this.lblAPaye = new System.Windows.Forms.Label();
            this.BookSetup = new Ascend.Windows.Forms.NavigationPanePage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.dgvPerson = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSaveChangedPref = new Ascend.Windows.Forms.GradientNavigationButton();
            this.tbxBookName = new System.Windows.Forms.TextBox();
            this.lblBookName = new System.Windows.Forms.Label();
            this.Recapit = new Ascend.Windows.Forms.NavigationPanePage();
            this.navigationPane1 = new Ascend.Windows.Forms.NavigationPane();
            this.navigationPanePage3 = new Ascend.Windows.Forms.NavigationPanePage();
            this.rtbPerso = new System.Windows.Forms.RichTextBox();
            this.navigationPanePage2 = new Ascend.Windows.Forms.NavigationPanePage();
            this.rtbGlobal = new System.Windows.Forms.RichTextBox();
            this.navigationPanePage1 = new Ascend.Windows.Forms.NavigationPanePage();
            this.rtbRemb = new System.Windows.Forms.RichTextBox();
            this.SumUp = new Ascend.Windows.Forms.NavigationPanePage();
            this.dgvDebts = new System.Windows.Forms.DataGridView();
            this.btnLoad = new Ascend.Windows.Forms.GradientNavigationButton();
            this.btnCreate = new Ascend.Windows.Forms.GradientNavigationButton();
            this.gradientNavigationButton1 = new Ascend.Windows.Forms.GradientNavigationButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnBackToMyBook = new Ascend.Windows.Forms.GradientNavigationButton();
            this.menuStrip1.SuspendLayout();
            this.MenuLeft.SuspendLayout();
            this.Add.SuspendLayout();
            this.gbDepPersos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDepPerso)).BeginInit();
            this.BookSetup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).BeginInit();
            this.Recapit.SuspendLayout();
            this.navigationPane1.SuspendLayout();
            this.navigationPanePage3.SuspendLayout();
            this.navigationPanePage2.SuspendLayout();
            this.navigationPanePage1.SuspendLayout();
            this.SumUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDebts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Honeydew;
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.menuStrip1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem,
            this.synthéseToolStripMenuItem,
            this.calculetteToolStripMenuItem,
            this.aProposToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(485, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nouveauCahierToolStripMenuItem,
            this.chargerCahierToolStripMenuItem,
            this.sauvegarderCahierToolStripMenuItem,
            this.langueToolStripMenuItem,
            this.avancéToolStripMenuItem,
            this.quitterToolStripMenuItem});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.menuToolStripMenuItem.Text = "Fichier";
            // 
            // nouveauCahierToolStripMenuItem
            // 
            this.nouveauCahierToolStripMenuItem.Name = "nouveauCahierToolStripMenuItem";
            this.nouveauCahierToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.nouveauCahierToolStripMenuItem.Text = "Nouveau Cahier";
            this.nouveauCahierToolStripMenuItem.Click += new System.EventHandler(this.nouveauCahierToolStripMenuItem_Click);
            // 
            // chargerCahierToolStripMenuItem
            // 
            this.chargerCahierToolStripMenuItem.Name = "chargerCahierToolStripMenuItem";
            this.chargerCahierToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.chargerCahierToolStripMenuItem.Text = "Charger Cahier";
            this.chargerCahierToolStripMenuItem.Click += new System.EventHandler(this.chargerCahierToolStripMenuItem_Click);
            // 
            // sauvegarderCahierToolStripMenuItem
            // 
            this.sauvegarderCahierToolStripMenuItem.Enabled = false;
            this.sauvegarderCahierToolStripMenuItem.Name = "sauvegarderCahierToolStripMenuItem";
            this.sauvegarderCahierToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.sauvegarderCahierToolStripMenuItem.Text = "Sauvegarder Cahier";
            this.sauvegarderCahierToolStripMenuItem.Click += new System.EventHandler(this.sauvegarderCahierToolStripMenuItem_Click);
            // 
            // langueToolStripMenuItem
            // 
            this.langueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.françaisToolStripMenuItem,
            this.anglaisToolStripMenuItem,
            this.italienToolStripMenuItem,
            this.espagnolToolStripMenuItem});
            this.langueToolStripMenuItem.Name = "langueToolStripMenuItem";
            this.langueToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.langueToolStripMenuItem.Text = "Langue...";
            // 
            // françaisToolStripMenuItem
            // 
            this.françaisToolStripMenuItem.Checked = true;
            this.françaisToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.françaisToolStripMenuItem.Name = "françaisToolStripMenuItem";
            this.françaisToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.françaisToolStripMenuItem.Text = "Français";
            this.françaisToolStripMenuItem.Click += new System.EventHandler(this.françaisToolStripMenuItem_Click);
            // 
            // anglaisToolStripMenuItem
            // 
            this.anglaisToolStripMenuItem.Name = "anglaisToolStripMenuItem";
            this.anglaisToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.anglaisToolStripMenuItem.Text = "Anglais";
            this.anglaisToolStripMenuItem.Click += new System.EventHandler(this.anglaisToolStripMenuItem_Click);
            // 
            // italienToolStripMenuItem
            // 
            this.italienToolStripMenuItem.Name = "italienToolStripMenuItem";
            this.italienToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.italienToolStripMenuItem.Text = "Italien";
            this.italienToolStripMenuItem.Click += new System.EventHandler(this.italienToolStripMenuItem_Click);
            // 
            // espagnolToolStripMenuItem
            // 
            this.espagnolToolStripMenuItem.Name = "espagnolToolStripMenuItem";
            this.espagnolToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.espagnolToolStripMenuItem.Text = "Espagnol";
            this.espagnolToolStripMenuItem.Click += new System.EventHandler(this.espagnolToolStripMenuItem_Click);
            // 
            // avancéToolStripMenuItem
            // 
            this.avancéToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.traducteurToolStripMenuItem});
            this.avancéToolStripMenuItem.Name = "avancéToolStripMenuItem";
            this.avancéToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.avancéToolStripMenuItem.Text = "Avancé...";
            // 
            // traducteurToolStripMenuItem
            // 
            this.traducteurToolStripMenuItem.Name = "traducteurToolStripMenuItem";
            this.traducteurToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.traducteurToolStripMenuItem.Text = "Traducteur";
            this.traducteurToolStripMenuItem.Click += new System.EventHandler(this.traducteurToolStripMenuItem_Click);
            // 
            // quitterToolStripMenuItem
            // 
            this.quitterToolStripMenuItem.Name = "quitterToolStripMenuItem";
            this.quitterToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.quitterToolStripMenuItem.Text = "Quitter";
            this.quitterToolStripMenuItem.Click += new System.EventHandler(this.quitterToolStripMenuItem_Click);
            // 
            // synthéseToolStripMenuItem
            // 
            this.synthéseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphsToolStripMenuItem,
            this.excelToolStripMenuItem});
            this.synthéseToolStripMenuItem.Enabled = false;
            this.synthéseToolStripMenuItem.Name = "synthéseToolStripMenuItem";
            this.synthéseToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.synthéseToolStripMenuItem.Text = "Exporter...";
            // 
            // graphsToolStripMenuItem
            // 
            this.graphsToolStripMenuItem.Name = "graphsToolStripMenuItem";
            this.graphsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.graphsToolStripMenuItem.Text = "Exporter en Image...";
            this.graphsToolStripMenuItem.Click += new System.EventHandler(this.graphsToolStripMenuItem_Click);
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.excelToolStripMenuItem.Text = "Exporter en Excel...";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // calculetteToolStripMenuItem
            // 
            this.calculetteToolStripMenuItem.Name = "calculetteToolStripMenuItem";
            this.calculetteToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.calculetteToolStripMenuItem.Text = "Calculette";
            this.calculetteToolStripMenuItem.Click += new System.EventHandler(this.calculetteToolStripMenuItem_Click);
            // 
            // aProposToolStripMenuItem
            // 
            this.aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            this.aProposToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.aProposToolStripMenuItem.Text = "A propos...";
            this.aProposToolStripMenuItem.Click += new System.EventHandler(this.aProposToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "mnb";
            this.openFileDialog1.FileName = "Mon cahier";
            this.openFileDialog1.Filter = "Fichier MoneyBack (*.mnb)|*.mnb|Fichier Xml (*.xml)|*.xml|Tout les fichiers|*.*";
            this.openFileDialog1.Title = "Choisissez le fichier à charger";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_Ok);
            // 
            // MenuLeft
            // 
            this.MenuLeft.AllowOptions = false;
            this.MenuLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MenuLeft.Border = new Ascend.Border(0);
            this.MenuLeft.ButtonActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            this.MenuLeft.ButtonActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.MenuLeft.ButtonBorderColor = System.Drawing.Color.Orange;
            this.MenuLeft.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.MenuLeft.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.MenuLeft.ButtonGradientHighColor = System.Drawing.Color.SeaShell;
            this.MenuLeft.ButtonGradientLowColor = System.Drawing.Color.SeaShell;
            this.MenuLeft.ButtonHighlightGradientHighColor = System.Drawing.Color.Moccasin;
            this.MenuLeft.ButtonHighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.MenuLeft.CaptionBorderColor = System.Drawing.Color.MidnightBlue;
            this.MenuLeft.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.MenuLeft.CaptionForeColor = System.Drawing.Color.White;
            this.MenuLeft.CaptionGradientHighColor = System.Drawing.Color.LightSkyBlue;
            this.MenuLeft.CaptionGradientLowColor = System.Drawing.Color.DodgerBlue;
            this.MenuLeft.Controls.Add(this.Add);
            this.MenuLeft.Controls.Add(this.BookSetup);
            this.MenuLeft.Controls.Add(this.Recapit);
            this.MenuLeft.Controls.Add(this.SumUp);
            this.MenuLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.MenuLeft.FooterGradientHighColor = System.Drawing.Color.White;
            this.MenuLeft.FooterGradientLowColor = System.Drawing.Color.Transparent;
            this.MenuLeft.FooterHeight = 25;
            this.MenuLeft.FooterHighlightGradientHighColor = System.Drawing.Color.White;
            this.MenuLeft.FooterHighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.MenuLeft.ImageInCaption = true;
            this.MenuLeft.Location = new System.Drawing.Point(0, 24);
            this.MenuLeft.Margin = new System.Windows.Forms.Padding(0);
            this.MenuLeft.Name = "MenuLeft";
            this.MenuLeft.NavigationPages.AddRange(new Ascend.Windows.Forms.NavigationPanePage[] {
            this.Add,
            this.SumUp,
            this.Recapit,
            this.BookSetup});
            this.MenuLeft.RenderMode = Ascend.Windows.Forms.RenderMode.XPOrange;
            this.MenuLeft.Size = new System.Drawing.Size(485, 701);
            this.MenuLeft.SplitBarBorderColor = System.Drawing.Color.RoyalBlue;
            this.MenuLeft.SplitBarGradientHighColor = System.Drawing.Color.AliceBlue;
            this.MenuLeft.SplitBarGradientLowColor = System.Drawing.Color.DodgerBlue;
            this.MenuLeft.TabIndex = 2;
            this.MenuLeft.Visible = false;
            this.MenuLeft.VisibleButtonCount = 4;
            // 
            // Add
            // 
            this.Add.ActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            this.Add.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.Add.AutoScroll = true;
            this.Add.BackColor = System.Drawing.Color.AliceBlue;
            this.Add.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.Add.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.Add.Controls.Add(this.gbDepPersos);
            this.Add.Controls.Add(this.ckbPayeur);
            this.Add.Controls.Add(this.btnAddDep);
            this.Add.Controls.Add(this.btnCancelDep);
            this.Add.Controls.Add(this.btnModifDep);
            this.Add.Controls.Add(this.tbxLibl);
            this.Add.Controls.Add(this.lblLibl);
            this.Add.Controls.Add(this.dateTimePicker1);
            this.Add.Controls.Add(this.lblDate);
            this.Add.Controls.Add(this.tbxAmount);
            this.Add.Controls.Add(this.label1);
            this.Add.Controls.Add(this.ckbDebiteurs);
            this.Add.Controls.Add(this.lblDebiteur);
            this.Add.Controls.Add(this.lblAPaye);
            this.Add.GradientHighColor = System.Drawing.Color.SeaShell;
            this.Add.GradientLowColor = System.Drawing.Color.SeaShell;
            this.Add.HighlightGradientHighColor = System.Drawing.Color.Moccasin;
            this.Add.HighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.Add.Image = global::MoneyBack.Properties.Resources.add;
            this.Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Add.ImageFooter = null;
            this.Add.ImageIndex = -1;
            this.Add.ImageIndexFooter = -1;
            this.Add.ImageKey = "";
            this.Add.ImageKeyFooter = "";
            this.Add.ImageList = null;
            this.Add.ImageListFooter = null;
            this.Add.Key = "Ajouter une dépense";
            this.Add.Location = new System.Drawing.Point(0, 26);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(485, 515);
            this.Add.TabIndex = 0;
            this.Add.Text = "Ajouter une dépense";
            this.Add.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Add.ToolTipText = null;
            // 
            // gbDepPersos
            // 
            this.gbDepPersos.Controls.Add(this.dgvDepPerso);
            this.gbDepPersos.Location = new System.Drawing.Point(247, 116);
            this.gbDepPersos.Name = "gbDepPersos";
            this.gbDepPersos.Size = new System.Drawing.Size(218, 158);
            this.gbDepPersos.TabIndex = 55;
            this.gbDepPersos.TabStop = false;
            this.gbDepPersos.Text = "Dépenses Perso : ";
            // 
            // dgvDepPerso
            // 
            this.dgvDepPerso.AllowUserToDeleteRows = false;
            this.dgvDepPerso.AllowUserToOrderColumns = true;
            this.dgvDepPerso.AllowUserToResizeColumns = false;
            this.dgvDepPerso.AllowUserToResizeRows = false;
            this.dgvDepPerso.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDepPerso.BackgroundColor = System.Drawing.Color.White;
            this.dgvDepPerso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDepPerso.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDepPerso.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvDepPerso.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDepPerso.Location = new System.Drawing.Point(6, 17);
            this.dgvDepPerso.Name = "dgvDepPerso";
            this.dgvDepPerso.RowHeadersVisible = false;
            this.dgvDepPerso.RowHeadersWidth = 20;
            this.dgvDepPerso.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDepPerso.Size = new System.Drawing.Size(206, 135);
            this.dgvDepPerso.TabIndex = 50;
            this.dgvDepPerso.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvDepPerso_UserAddedRow);
            this.dgvDepPerso.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDepPerso_CellEndEdit);
            this.dgvDepPerso.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDepPerso_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // ckbPayeur
            // 
            this.ckbPayeur.CheckOnClick = true;
            this.ckbPayeur.FormattingEnabled = true;
            this.ckbPayeur.Location = new System.Drawing.Point(20, 24);
            this.ckbPayeur.Name = "ckbPayeur";
            this.ckbPayeur.Size = new System.Drawing.Size(218, 79);
            this.ckbPayeur.TabIndex = 53;
            this.ckbPayeur.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckbPayeur_ItemCheck);
            // 
            // btnAddDep
            // 
            this.btnAddDep.ActiveOnClick = false;
            this.btnAddDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnAddDep.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnAddDep.Image = global::MoneyBack.Properties.Resources.basket_add;
            this.btnAddDep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDep.Location = new System.Drawing.Point(164, 465);
            this.btnAddDep.Name = "btnAddDep";
            this.btnAddDep.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnAddDep.Size = new System.Drawing.Size(176, 26);
            this.btnAddDep.TabIndex = 52;
            this.btnAddDep.Text = "Ajouter la dépense";
            this.btnAddDep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddDep.Click += new System.EventHandler(this.btnAddDep_Click);
            // 
            // btnCancelDep
            // 
            this.btnCancelDep.ActiveOnClick = false;
            this.btnCancelDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCancelDep.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnCancelDep.Image = global::MoneyBack.Properties.Resources.arrow_redo;
            this.btnCancelDep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelDep.Location = new System.Drawing.Point(247, 465);
            this.btnCancelDep.Name = "btnCancelDep";
            this.btnCancelDep.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCancelDep.Size = new System.Drawing.Size(156, 26);
            this.btnCancelDep.TabIndex = 51;
            this.btnCancelDep.Text = "Annuler";
            this.btnCancelDep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancelDep.Click += new System.EventHandler(this.btnCancelDep_Click);
            // 
            // btnModifDep
            // 
            this.btnModifDep.ActiveOnClick = false;
            this.btnModifDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnModifDep.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnModifDep.Image = global::MoneyBack.Properties.Resources.accept;
            this.btnModifDep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModifDep.Location = new System.Drawing.Point(82, 465);
            this.btnModifDep.Name = "btnModifDep";
            this.btnModifDep.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnModifDep.Size = new System.Drawing.Size(156, 26);
            this.btnModifDep.TabIndex = 50;
            this.btnModifDep.Text = "Modifier";
            this.btnModifDep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnModifDep.Click += new System.EventHandler(this.btnModifDep_Click);
            // 
            // tbxLibl
            // 
            this.tbxLibl.Location = new System.Drawing.Point(20, 189);
            this.tbxLibl.Name = "tbxLibl";
            this.tbxLibl.Size = new System.Drawing.Size(218, 20);
            this.tbxLibl.TabIndex = 36;
            // 
            // lblLibl
            // 
            this.lblLibl.AutoSize = true;
            this.lblLibl.Location = new System.Drawing.Point(17, 173);
            this.lblLibl.Name = "lblLibl";
            this.lblLibl.Size = new System.Drawing.Size(108, 13);
            this.lblLibl.TabIndex = 35;
            this.lblLibl.Text = "Intitulé de la dépense";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(20, 134);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(218, 20);
            this.dateTimePicker1.TabIndex = 27;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(17, 118);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(79, 13);
            this.lblDate.TabIndex = 26;
            this.lblDate.Text = "Date de l\'achat";
            // 
            // tbxAmount
            // 
            this.tbxAmount.Location = new System.Drawing.Point(20, 243);
            this.tbxAmount.Name = "tbxAmount";
            this.tbxAmount.Size = new System.Drawing.Size(218, 20);
            this.tbxAmount.TabIndex = 25;
            this.tbxAmount.Leave += new System.EventHandler(this.tbxAmount_Leave);
            this.tbxAmount.Enter += new System.EventHandler(this.tbxAmount_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 227);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Montant de l\'achat [€]";
            // 
            // ckbDebiteurs
            // 
            this.ckbDebiteurs.CheckOnClick = true;
            this.ckbDebiteurs.FormattingEnabled = true;
            this.ckbDebiteurs.Location = new System.Drawing.Point(247, 24);
            this.ckbDebiteurs.Name = "ckbDebiteurs";
            this.ckbDebiteurs.Size = new System.Drawing.Size(215, 79);
            this.ckbDebiteurs.TabIndex = 23;
            this.ckbDebiteurs.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckbDebiteurs_ItemCheck);
            // 
            // lblDebiteur
            // 
            this.lblDebiteur.AutoSize = true;
            this.lblDebiteur.Location = new System.Drawing.Point(244, 8);
            this.lblDebiteur.Name = "lblDebiteur";
            this.lblDebiteur.Size = new System.Drawing.Size(76, 13);
            this.lblDebiteur.TabIndex = 22;
            this.lblDebiteur.Text = "En ont profité :";
            // 
            // lblAPaye
            // 
            this.lblAPaye.AutoSize = true;
            this.lblAPaye.Location = new System.Drawing.Point(17, 8);
            this.lblAPaye.Name = "lblAPaye";
            this.lblAPaye.Size = new System.Drawing.Size(47, 13);
            this.lblAPaye.TabIndex = 20;
            this.lblAPaye.Text = "A Payé :";
            // 
            // BookSetup
            // 
            this.BookSetup.ActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            this.BookSetup.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.BookSetup.AutoScroll = true;
            this.BookSetup.BackColor = System.Drawing.Color.AliceBlue;
            this.BookSetup.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.BookSetup.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.BookSetup.Controls.Add(this.groupBox1);
            this.BookSetup.Controls.Add(this.btnSaveChangedPref);
            this.BookSetup.Controls.Add(this.tbxBookName);
            this.BookSetup.Controls.Add(this.lblBookName);
            this.BookSetup.GradientHighColor = System.Drawing.Color.SeaShell;
            this.BookSetup.GradientLowColor = System.Drawing.Color.SeaShell;
            this.BookSetup.HighlightGradientHighColor = System.Drawing.Color.White;
            this.BookSetup.HighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.BookSetup.Image = global::MoneyBack.Properties.Resources.book_edit;
            this.BookSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BookSetup.ImageFooter = null;
            this.BookSetup.ImageIndex = -1;
            this.BookSetup.ImageIndexFooter = -1;
            this.BookSetup.ImageKey = "";
            this.BookSetup.ImageKeyFooter = "";
            this.BookSetup.ImageList = null;
            this.BookSetup.ImageListFooter = null;
            this.BookSetup.Key = "Configuration de mon cahier";
            this.BookSetup.Location = new System.Drawing.Point(0, 26);
            this.BookSetup.Name = "BookSetup";
            this.BookSetup.Size = new System.Drawing.Size(485, 515);
            this.BookSetup.TabIndex = 3;
            this.BookSetup.Text = "Gérer mon cahier";
            this.BookSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BookSetup.ToolTipText = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.dgvPerson);
            this.groupBox1.Location = new System.Drawing.Point(18, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 158);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "       Gérer les participants";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MoneyBack.Properties.Resources.user_add;
            this.pictureBox2.Location = new System.Drawing.Point(7, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 17);
            this.pictureBox2.TabIndex = 63;
            this.pictureBox2.TabStop = false;
            // 
            // dgvPerson
            // 
            this.dgvPerson.AllowUserToDeleteRows = false;
            this.dgvPerson.AllowUserToOrderColumns = true;
            this.dgvPerson.AllowUserToResizeColumns = false;
            this.dgvPerson.AllowUserToResizeRows = false;
            this.dgvPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPerson.BackgroundColor = System.Drawing.Color.White;
            this.dgvPerson.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPerson.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgvPerson.Location = new System.Drawing.Point(6, 17);
            this.dgvPerson.Name = "dgvPerson";
            this.dgvPerson.RowHeadersVisible = false;
            this.dgvPerson.RowHeadersWidth = 20;
            this.dgvPerson.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPerson.Size = new System.Drawing.Size(208, 135);
            this.dgvPerson.TabIndex = 50;
            this.dgvPerson.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPerson_CellEndEdit);
            this.dgvPerson.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPerson_CellContentClick);
            this.dgvPerson.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvPerson_UserAddedRow);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // btnSaveChangedPref
            // 
            this.btnSaveChangedPref.ActiveOnClick = false;
            this.btnSaveChangedPref.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnSaveChangedPref.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnSaveChangedPref.Image = global::MoneyBack.Properties.Resources.accept;
            this.btnSaveChangedPref.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveChangedPref.Location = new System.Drawing.Point(367, 476);
            this.btnSaveChangedPref.Name = "btnSaveChangedPref";
            this.btnSaveChangedPref.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnSaveChangedPref.Size = new System.Drawing.Size(106, 26);
            this.btnSaveChangedPref.TabIndex = 53;
            this.btnSaveChangedPref.Text = "Modifier";
            this.btnSaveChangedPref.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSaveChangedPref.Click += new System.EventHandler(this.btnModifyName_Click);
            // 
            // tbxBookName
            // 
            this.tbxBookName.Location = new System.Drawing.Point(113, 21);
            this.tbxBookName.Name = "tbxBookName";
            this.tbxBookName.Size = new System.Drawing.Size(125, 20);
            this.tbxBookName.TabIndex = 12;
            // 
            // lblBookName
            // 
            this.lblBookName.AutoSize = true;
            this.lblBookName.Location = new System.Drawing.Point(21, 24);
            this.lblBookName.Name = "lblBookName";
            this.lblBookName.Size = new System.Drawing.Size(83, 13);
            this.lblBookName.TabIndex = 11;
            this.lblBookName.Text = "Nom du Cahier :";
            // 
            // Recapit
            // 
            this.Recapit.ActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            this.Recapit.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.Recapit.AutoScroll = true;
            this.Recapit.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.Recapit.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.Recapit.Controls.Add(this.navigationPane1);
            this.Recapit.GradientHighColor = System.Drawing.Color.SeaShell;
            this.Recapit.GradientLowColor = System.Drawing.Color.SeaShell;
            this.Recapit.HighlightGradientHighColor = System.Drawing.Color.Moccasin;
            this.Recapit.HighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.Recapit.Image = global::MoneyBack.Properties.Resources.calculator;
            this.Recapit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Recapit.ImageFooter = null;
            this.Recapit.ImageIndex = -1;
            this.Recapit.ImageIndexFooter = -1;
            this.Recapit.ImageKey = "";
            this.Recapit.ImageKeyFooter = "";
            this.Recapit.ImageList = null;
            this.Recapit.ImageListFooter = null;
            this.Recapit.Key = "Recapitulatif";
            this.Recapit.Location = new System.Drawing.Point(0, 26);
            this.Recapit.Name = "Recapit";
            this.Recapit.Size = new System.Drawing.Size(485, 515);
            this.Recapit.TabIndex = 2;
            this.Recapit.Text = "Bilan";
            this.Recapit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Recapit.ToolTipText = null;
            // 
            // navigationPane1
            // 
            this.navigationPane1.AllowOptions = false;
            this.navigationPane1.Border = new Ascend.Border(0);
            this.navigationPane1.ButtonActiveGradientHighColor = System.Drawing.Color.AntiqueWhite;
            this.navigationPane1.ButtonActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.navigationPane1.ButtonBorderColor = System.Drawing.Color.Silver;
            this.navigationPane1.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navigationPane1.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.navigationPane1.ButtonGradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPane1.ButtonGradientLowColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPane1.ButtonHeight = 20;
            this.navigationPane1.ButtonHighlightGradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPane1.ButtonHighlightGradientLowColor = System.Drawing.Color.DarkGray;
            this.navigationPane1.CaptionBorderColor = System.Drawing.Color.Black;
            this.navigationPane1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.navigationPane1.CaptionForeColor = System.Drawing.Color.White;
            this.navigationPane1.CaptionGradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPane1.CaptionGradientLowColor = System.Drawing.Color.DarkGray;
            this.navigationPane1.Controls.Add(this.navigationPanePage3);
            this.navigationPane1.Controls.Add(this.navigationPanePage2);
            this.navigationPane1.Controls.Add(this.navigationPanePage1);
            this.navigationPane1.Cursor = System.Windows.Forms.Cursors.Default;
            this.navigationPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPane1.FooterGradientHighColor = System.Drawing.Color.White;
            this.navigationPane1.FooterGradientLowColor = System.Drawing.Color.Transparent;
            this.navigationPane1.FooterHeight = 0;
            this.navigationPane1.FooterHighlightGradientHighColor = System.Drawing.Color.White;
            this.navigationPane1.FooterHighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.navigationPane1.ImageInCaption = true;
            this.navigationPane1.Location = new System.Drawing.Point(0, 0);
            this.navigationPane1.Margin = new System.Windows.Forms.Padding(0);
            this.navigationPane1.Name = "navigationPane1";
            this.navigationPane1.NavigationPages.AddRange(new Ascend.Windows.Forms.NavigationPanePage[] {
            this.navigationPanePage1,
            this.navigationPanePage2,
            this.navigationPanePage3});
            this.navigationPane1.RenderMode = Ascend.Windows.Forms.RenderMode.XPOrange;
            this.navigationPane1.Size = new System.Drawing.Size(485, 515);
            this.navigationPane1.SplitBarBorderColor = System.Drawing.Color.Black;
            this.navigationPane1.SplitBarGradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPane1.SplitBarGradientLowColor = System.Drawing.Color.DimGray;
            this.navigationPane1.TabIndex = 3;
            this.navigationPane1.VisibleButtonCount = 3;
            // 
            // navigationPanePage3
            // 
            this.navigationPanePage3.ActiveGradientHighColor = System.Drawing.Color.AntiqueWhite;
            this.navigationPanePage3.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.navigationPanePage3.AutoScroll = true;
            this.navigationPanePage3.BackColor = System.Drawing.Color.AliceBlue;
            this.navigationPanePage3.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navigationPanePage3.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.navigationPanePage3.Controls.Add(this.rtbPerso);
            this.navigationPanePage3.GradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage3.GradientLowColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage3.HighlightGradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage3.HighlightGradientLowColor = System.Drawing.Color.DarkGray;
            this.navigationPanePage3.Image = null;
            this.navigationPanePage3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePage3.ImageFooter = null;
            this.navigationPanePage3.ImageIndex = -1;
            this.navigationPanePage3.ImageIndexFooter = -1;
            this.navigationPanePage3.ImageKey = "";
            this.navigationPanePage3.ImageKeyFooter = "";
            this.navigationPanePage3.ImageList = null;
            this.navigationPanePage3.ImageListFooter = null;
            this.navigationPanePage3.Key = "Bilan par personne";
            this.navigationPanePage3.Location = new System.Drawing.Point(0, 26);
            this.navigationPanePage3.Name = "navigationPanePage3";
            this.navigationPanePage3.Size = new System.Drawing.Size(485, 422);
            this.navigationPanePage3.TabIndex = 0;
            this.navigationPanePage3.Text = "Par personne";
            this.navigationPanePage3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePage3.ToolTipText = null;
            // 
            // rtbPerso
            // 
            this.rtbPerso.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbPerso.BackColor = System.Drawing.Color.AliceBlue;
            this.rtbPerso.Location = new System.Drawing.Point(-1, 0);
            this.rtbPerso.Name = "rtbPerso";
            this.rtbPerso.Size = new System.Drawing.Size(485, 422);
            this.rtbPerso.TabIndex = 0;
            this.rtbPerso.Text = "";
            // 
            // navigationPanePage2
            // 
            this.navigationPanePage2.ActiveGradientHighColor = System.Drawing.Color.AntiqueWhite;
            this.navigationPanePage2.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.navigationPanePage2.AutoScroll = true;
            this.navigationPanePage2.BackColor = System.Drawing.Color.AliceBlue;
            this.navigationPanePage2.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navigationPanePage2.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.navigationPanePage2.Controls.Add(this.rtbGlobal);
            this.navigationPanePage2.GradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage2.GradientLowColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage2.HighlightGradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage2.HighlightGradientLowColor = System.Drawing.Color.DarkGray;
            this.navigationPanePage2.Image = null;
            this.navigationPanePage2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePage2.ImageFooter = null;
            this.navigationPanePage2.ImageIndex = -1;
            this.navigationPanePage2.ImageIndexFooter = -1;
            this.navigationPanePage2.ImageKey = "";
            this.navigationPanePage2.ImageKeyFooter = "";
            this.navigationPanePage2.ImageList = null;
            this.navigationPanePage2.ImageListFooter = null;
            this.navigationPanePage2.Key = "Bilan global";
            this.navigationPanePage2.Location = new System.Drawing.Point(0, 26);
            this.navigationPanePage2.Name = "navigationPanePage2";
            this.navigationPanePage2.Size = new System.Drawing.Size(485, 422);
            this.navigationPanePage2.TabIndex = 0;
            this.navigationPanePage2.Text = "Global";
            this.navigationPanePage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePage2.ToolTipText = null;
            // 
            // rtbGlobal
            // 
            this.rtbGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbGlobal.BackColor = System.Drawing.Color.AliceBlue;
            this.rtbGlobal.Location = new System.Drawing.Point(-1, 0);
            this.rtbGlobal.Name = "rtbGlobal";
            this.rtbGlobal.Size = new System.Drawing.Size(485, 422);
            this.rtbGlobal.TabIndex = 0;
            this.rtbGlobal.Text = "";
            // 
            // navigationPanePage1
            // 
            this.navigationPanePage1.ActiveGradientHighColor = System.Drawing.Color.AntiqueWhite;
            this.navigationPanePage1.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.navigationPanePage1.AutoScroll = true;
            this.navigationPanePage1.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navigationPanePage1.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.navigationPanePage1.Controls.Add(this.rtbRemb);
            this.navigationPanePage1.GradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage1.GradientLowColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage1.HighlightGradientHighColor = System.Drawing.Color.WhiteSmoke;
            this.navigationPanePage1.HighlightGradientLowColor = System.Drawing.Color.DarkGray;
            this.navigationPanePage1.Image = null;
            this.navigationPanePage1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePage1.ImageFooter = null;
            this.navigationPanePage1.ImageIndex = -1;
            this.navigationPanePage1.ImageIndexFooter = -1;
            this.navigationPanePage1.ImageKey = "";
            this.navigationPanePage1.ImageKeyFooter = "";
            this.navigationPanePage1.ImageList = null;
            this.navigationPanePage1.ImageListFooter = null;
            this.navigationPanePage1.Key = "Remboursements";
            this.navigationPanePage1.Location = new System.Drawing.Point(0, 26);
            this.navigationPanePage1.Name = "navigationPanePage1";
            this.navigationPanePage1.Size = new System.Drawing.Size(485, 422);
            this.navigationPanePage1.TabIndex = 2;
            this.navigationPanePage1.Text = "Remboursements";
            this.navigationPanePage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePage1.ToolTipText = null;
            // 
            // rtbRemb
            // 
            this.rtbRemb.BackColor = System.Drawing.Color.AliceBlue;
            this.rtbRemb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbRemb.Location = new System.Drawing.Point(0, 0);
            this.rtbRemb.Name = "rtbRemb";
            this.rtbRemb.Size = new System.Drawing.Size(485, 422);
            this.rtbRemb.TabIndex = 0;
            this.rtbRemb.Text = "";
            // 
            // SumUp
            // 
            this.SumUp.ActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(155)))));
            this.SumUp.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.SumUp.AutoScroll = true;
            this.SumUp.BackColor = System.Drawing.Color.AliceBlue;
            this.SumUp.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.SumUp.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.SumUp.Controls.Add(this.dgvDebts);
            this.SumUp.GradientHighColor = System.Drawing.Color.SeaShell;
            this.SumUp.GradientLowColor = System.Drawing.Color.SeaShell;
            this.SumUp.HighlightGradientHighColor = System.Drawing.Color.Moccasin;
            this.SumUp.HighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.SumUp.Image = global::MoneyBack.Properties.Resources.application_view_list;
            this.SumUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SumUp.ImageFooter = null;
            this.SumUp.ImageIndex = -1;
            this.SumUp.ImageIndexFooter = -1;
            this.SumUp.ImageKey = "";
            this.SumUp.ImageKeyFooter = "";
            this.SumUp.ImageList = null;
            this.SumUp.ImageListFooter = null;
            this.SumUp.Key = "Bilan de vos dépenses";
            this.SumUp.Location = new System.Drawing.Point(0, 26);
            this.SumUp.Name = "SumUp";
            this.SumUp.Size = new System.Drawing.Size(485, 515);
            this.SumUp.TabIndex = 0;
            this.SumUp.Text = "Liste des débits";
            this.SumUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SumUp.ToolTipText = null;
            // 
            // dgvDebts
            // 
            this.dgvDebts.AllowUserToAddRows = false;
            this.dgvDebts.AllowUserToDeleteRows = false;
            this.dgvDebts.AllowUserToOrderColumns = true;
            this.dgvDebts.AllowUserToResizeColumns = false;
            this.dgvDebts.AllowUserToResizeRows = false;
            this.dgvDebts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDebts.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgvDebts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDebts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDebts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDebts.Location = new System.Drawing.Point(0, 0);
            this.dgvDebts.Name = "dgvDebts";
            this.dgvDebts.RowHeadersWidth = 20;
            this.dgvDebts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDebts.Size = new System.Drawing.Size(485, 2220);
            this.dgvDebts.TabIndex = 0;
            this.dgvDebts.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDebts_CellEndEdit);
            this.dgvDebts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDebts_CellContentClick);
            // 
            // btnLoad
            // 
            this.btnLoad.ActiveOnClick = false;
            this.btnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnLoad.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnLoad.Image = global::MoneyBack.Properties.Resources.book_edit;
            this.btnLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoad.Location = new System.Drawing.Point(168, 195);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnLoad.Size = new System.Drawing.Size(152, 41);
            this.btnLoad.TabIndex = 55;
            this.btnLoad.Text = "Charger un cahier";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.ActiveOnClick = false;
            this.btnCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCreate.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnCreate.Image = global::MoneyBack.Properties.Resources.book_add;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreate.Location = new System.Drawing.Point(168, 126);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCreate.Size = new System.Drawing.Size(152, 41);
            this.btnCreate.TabIndex = 54;
            this.btnCreate.Text = "Créer un cahier";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // gradientNavigationButton1
            // 
            this.gradientNavigationButton1.ActiveOnClick = false;
            this.gradientNavigationButton1.Border = new Ascend.Border(1, 0, 0, 1);
            this.gradientNavigationButton1.BorderColor = new Ascend.BorderColor(System.Drawing.Color.SandyBrown);
            this.gradientNavigationButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gradientNavigationButton1.GradientHighColor = System.Drawing.Color.Moccasin;
            this.gradientNavigationButton1.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.gradientNavigationButton1.HighlightBorder = true;
            this.gradientNavigationButton1.Image = global::MoneyBack.Properties.Resources.house;
            this.gradientNavigationButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.gradientNavigationButton1.Location = new System.Drawing.Point(400, 0);
            this.gradientNavigationButton1.Name = "gradientNavigationButton1";
            this.gradientNavigationButton1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.gradientNavigationButton1.RenderMode = Ascend.Windows.Forms.RenderMode.XPOrange;
            this.gradientNavigationButton1.Size = new System.Drawing.Size(85, 24);
            this.gradientNavigationButton1.TabIndex = 53;
            this.gradientNavigationButton1.Text = "Accueil";
            this.gradientNavigationButton1.Click += new System.EventHandler(this.gradientNavigationButton1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MoneyBack.Properties.Resources.MBfond2;
            this.pictureBox1.Location = new System.Drawing.Point(-14, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(498, 476);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // btnBackToMyBook
            // 
            this.btnBackToMyBook.ActiveOnClick = false;
            this.btnBackToMyBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnBackToMyBook.HighlightGradientLowColor = System.Drawing.Color.LightSkyBlue;
            this.btnBackToMyBook.Image = global::MoneyBack.Properties.Resources.book_go;
            this.btnBackToMyBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackToMyBook.Location = new System.Drawing.Point(168, 269);
            this.btnBackToMyBook.Name = "btnBackToMyBook";
            this.btnBackToMyBook.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnBackToMyBook.Size = new System.Drawing.Size(152, 41);
            this.btnBackToMyBook.TabIndex = 56;
            this.btnBackToMyBook.Text = "Retour...";
            this.btnBackToMyBook.Visible = false;
            this.btnBackToMyBook.Click += new System.EventHandler(this.btnBackToMyBook_Click);
            // 
            // Moneyback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(485, 722);
            this.Controls.Add(this.MenuLeft);
            this.Controls.Add(this.btnBackToMyBook);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.gradientNavigationButton1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Moneyback";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Moneyback";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MoneyBack_Closing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.MenuLeft.ResumeLayout(false);
            this.Add.ResumeLayout(false);
            this.Add.PerformLayout();
            this.gbDepPersos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDepPerso)).EndInit();
            this.BookSetup.ResumeLayout(false);
            this.BookSetup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).EndInit();
            this.Recapit.ResumeLayout(false);
            this.navigationPane1.ResumeLayout(false);
            this.navigationPanePage3.ResumeLayout(false);
            this.navigationPanePage2.ResumeLayout(false);
            this.navigationPanePage1.ResumeLayout(false);
            this.SumUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDebts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
