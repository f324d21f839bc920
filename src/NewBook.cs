/*
 * Form for creating a book. The user enters a book name and lists participants in a grid with a
 * hidden ID column, Name, Surname and a delete button. The constructor replaces the designer's
 * grid columns and sets every text through Localize. Each edit is checked against the other rows
 * for a matching name and surname, and the edited row is removed through
 * Moneyback.RemoveDuplicatePerson. On validation, each row with a name becomes a Person, and the
 * list goes to the owning Moneyback form's CreateNewBook.
 */
using System;
using System.Windows.Forms;

namespace MoneyBack
{
    public partial class NewBook : Form
    {
        #region Attributs
        /// <summary>
        /// The constructor calls GetTranslation on this at once, so it must not be null.
        /// </summary>
        public Localization Localize;
        #endregion

        // Constructeur
        public NewBook(Localization Loca)
        {
            Localize = Loca;
            
            InitializeComponent();

            // The designer's column is discarded and rebuilt so that the cells named Name and
            // Surname exist for the handlers. The add order gives indexes 0 ID, 1 Name, 2 Surname
            // and 3 Delete, and CellContentClick relies on these.
            dgvPerson.Rows.Clear();
            dgvPerson.Columns.Clear();
            DataGridViewTextBoxColumn colonne = new DataGridViewTextBoxColumn();
            colonne.Name = "ID";
            // Lookup strings must match dictionary.xml terms character for character, including
            // the double space, or the text shows "Term not found.".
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
            DataGridViewButtonColumn Delete = new DataGridViewButtonColumn();
            Delete.Name = "Delete";
            Delete.HeaderText = "";
            Delete.Visible = true;
            Delete.Text = Localize.GetTranslation("DGV  delete button text");
            lblNom.Text = Localize.GetTranslation("Name of the book NB win");
            label2.Text = Localize.GetTranslation("warning text NB win");
            btnValidAdding.Text = Localize.GetTranslation("validate button text NB win");
            this.btnCancelAdding.Text = Localize.GetTranslation("Cancel");
            // The leading spaces keep the title clear of the icon that the designer places at the
            // group box's top-left corner.
            gbDepPersos.Text = "       " + Localize.GetTranslation("Participant text NB win");
            this.Text = Localize.GetTranslation("NB win title");
            Delete.Width = 45;
            // Every button in the column shows Delete.Text, not a per-cell value.
            Delete.UseColumnTextForButtonValue = true;
            dgvPerson.Columns.Add(Delete);

        }

        #region Méthodes Mineures (MouseEnter, Leave...etc)


        #endregion
        
        #region Métodes Majeures
        private void dgvPerson_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is Delete. Header clicks (row -1) and the uncommitted new row are excluded,
            // since removing the new row throws.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0 && !dgvPerson.Rows[e.RowIndex].IsNewRow)
            {
                dgvPerson.Rows.RemoveAt(e.RowIndex);
            }
        }

        private void dgvPerson_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Empty cells read as null. Only a null Name skips the check, and a null Surname
            // matches another row's null Surname.
            string Name = (string)dgvPerson.Rows[e.RowIndex].Cells["Name"].Value;
            string SurName = (string)dgvPerson.Rows[e.RowIndex].Cells["Surname"].Value;
            if (Name != null)
            {
                foreach (DataGridViewRow DGVR in dgvPerson.Rows)
                {
                    if (DGVR.Index != e.RowIndex && (string)DGVR.Cells["Name"].Value == Name
                        && (string)DGVR.Cells["Surname"].Value == SurName)
                    {
                        // The edited row is removed, not the older one, once the grid has moved
                        // to the next cell; the loop stops there.
                        BeginInvoke((MethodInvoker)delegate
                        {
                            Moneyback.RemoveDuplicatePerson(dgvPerson, e.RowIndex, Localize);
                        });
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// CellEndEdit uses only the row index, so the column index passed has no effect.
        /// </summary>
        private void dgvPerson_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // e.Row is the new row under the one added. Mono ends that row's first edit while it
            // still reads empty, and raises this once it holds what was typed: the edit is read here.
            if (e.Row.Index > 0)
                dgvPerson_CellEndEdit(sender, new DataGridViewCellEventArgs(1, e.Row.Index - 1));
        }

        /// <summary>
        /// Needs the form to have a Moneyback owner for the cast before Close. The book name is
        /// passed as typed, even if empty.
        /// </summary>
        private void btnValidAdding_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its value is in Value before the rows are read.
            dgvPerson.EndEdit();
            ListeParticipants ListOfPersonsToCreate = new ListeParticipants();
            foreach(DataGridViewRow DGVR in dgvPerson.Rows)
            {
                // Rows without a name are skipped, including the new-row placeholder.
                if((string)DGVR.Cells["Name"].Value != null)
                {
                    string SurnameToCreate = "";

                    // Gère le cas où il n'y aurait pas de surname
                    if ((string)DGVR.Cells["Surname"].Value != null)
                        SurnameToCreate = ((string)DGVR.Cells["Surname"].Value).Replace(' ', '_');

                    // The id is the position in the created list, so kept rows get "0", "1" and so
                    // on without gaps. Spaces become underscores, so "Jean Paul" gives
                    // "Jean_Paul".
                    ListOfPersonsToCreate.Add(new Person(ListOfPersonsToCreate.Count.ToString(),
                    ((string)DGVR.Cells["Name"].Value).Replace(' ', '_'),
                    SurnameToCreate));
                }
            }
            ((Moneyback)Owner).CreateNewBook(tbxNameNewBook.Text, ListOfPersonsToCreate);
            this.Close();
        }

        private void btnCancelAdding_Click(object sender, EventArgs e)
        {
            // Closes without calling the owner, so no book is created.
            Close();
        }
        #endregion        
    }
}
