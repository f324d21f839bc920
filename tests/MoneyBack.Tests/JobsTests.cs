using System.Data;
using System.Windows.Forms;
using Xunit;

namespace MoneyBack.Tests
{
    public class JobsTests
    {
        [Fact]
        public void Start_OpensInFrenchWithTheHomeButtons()
        {
            Moneyback app = Ui.NewProgram();
            Assert.Equal("Fichier", Ui.Get<ToolStripMenuItem>(app, "menuToolStripMenuItem").Text);
            Assert.Equal("Créer un cahier", Ui.Get<Control>(app, "btnCreate").Text);
            Assert.Equal("Charger un cahier", Ui.Get<Control>(app, "btnLoad").Text);
            Assert.False(Ui.Get<Control>(app, "MenuLeft").Visible);
        }

        [Fact]
        public void NewBook_FromTheMenuCreatesTheBook()
        {
            Moneyback app = Book.Three();
            Assert.Equal("Vacances", app.BookName);
            Assert.Equal(new[] { "0", "1", "2" }, app.ListPersons.ConvertAll(p => p.Id).ToArray());
            Assert.Equal(Book.Chloe, app.ListPersons[2].GetCompleteName());
            Assert.True(Ui.Get<Control>(app, "MenuLeft").Visible);
            Assert.Equal(3, Ui.Get<CheckedListBox>(app, "ckbPayeur").Items.Count);
        }

        [Fact]
        public void NewBook_FromTheHomeButtonRefusesADuplicateAndCancelCloses()
        {
            Moneyback app = Ui.NewProgram();
            System.Collections.Generic.List<string> messages = null;
            Ui.Run(() => Ui.Call(app, "btnCreate_Click"), form =>
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dgvPerson");
                grid.Rows.Add(null, "Alice", "Martin");
                grid.Rows.Add(null, "Alice", "Martin");
                messages = Ui.Run(() => Ui.Call(form, "dgvPerson_CellEndEdit", grid, new DataGridViewCellEventArgs(1, 1)),
                    Ui.Press(DialogResult.OK));
                Assert.Equal(2, grid.Rows.Count);
                Ui.Get<Button>(form, "btnCancelAdding").PerformClick();
            });
            Assert.Equal(new[] { "Ce participant existe déjà." }, messages);
            Assert.Null(app.BookName);
        }

        [Fact]
        public void AddExpense_KeepsThePersonalPartAndWritesTheAutosave()
        {
            Moneyback app = Book.Three();
            var messages = Book.Expense(app, "Restaurant", "90", Book.Alice, new[] { Book.Alice, Book.Bruno }, "30");
            Assert.Equal(new[] { "Votre dépense a été ajoutée au cahier." }, messages);
            DataRow row = app.ListDebits.Rows[0];
            Assert.Equal("0", row["Payer"]);
            Assert.Equal(90f, row["Amount"]);
            Assert.Equal(30f, row["0"]);
            Assert.Equal(0f, row["1"]);
            Assert.Equal(System.DBNull.Value, row["2"]);
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(app.Path, "Vacances.tmp")));
            Assert.True(app.NotSavedYet);
        }

        [Fact]
        public void AddExpense_ListsEachMissingField()
        {
            Moneyback app = Book.Three();
            var messages = Book.Expense(app, "", "", null, new string[0]);
            Assert.Equal(new[] { "Veuillez séléctionner un payeur\rVeuillez séléctionner au moins un débiteur\r"
                + "Veuillez entrer une valeur correcte pour le montant\rVeuillez entrer un titre pour votre dépense\r" }, messages);
            Assert.Equal(0, app.ListDebits.Rows.Count);
        }
    
        [Fact]
        public void ModifyExpense_FromTheListThenCancelAnotherAndDeleteOne()
        {
            Moneyback app = Book.ThreeWithExpenses();
            DataGridView list = Ui.Get<DataGridView>(app, "dgvDebts");
            Ui.Click(app, "dgvDebts", 5, 1);
            Assert.Equal("Essence", Ui.Get<TextBox>(app, "tbxLibl").Text);
            Assert.Equal("Modifier une dépense", Ui.Get<Control>(app, "Add").Text);
            Ui.Get<TextBox>(app, "tbxAmount").Text = "75";
            Ui.Call(app, "btnModifDep_Click");
            Assert.Equal(75f, app.ListDebits.Rows.Find(1)["Amount"]);
            Assert.False(app.Modifing);
            Assert.True(Ui.Get<Control>(app, "SumUp").Enabled);

            Ui.Click(app, "dgvDebts", 5, 0);
            Assert.False(Ui.Get<Control>(app, "Recapit").Enabled);
            Ui.Get<TextBox>(app, "tbxLibl").Text = "Autre";
            Ui.Call(app, "btnCancelDep_Click");
            Assert.Equal("Restaurant", app.ListDebits.Rows.Find(0)["Label"]);
            Assert.Equal("", Ui.Get<TextBox>(app, "tbxLibl").Text);

            Ui.Run(() => Ui.Click(app, "dgvDebts", 6, 0), Ui.Press(DialogResult.OK));
            Assert.Null(app.ListDebits.Rows.Find(0));
            Assert.Equal(2, list.Rows.Count);
        }

        [Fact]
        public void EditInTheList_ChangesTitlePayerAmountAndDateAndRefusesAWrongAmount()
        {
            Moneyback app = Book.ThreeWithExpenses();
            DataGridView list = Ui.Get<DataGridView>(app, "dgvDebts");
            System.Action<int, object> edit = (column, value) =>
            {
                list.Rows[0].Cells[column].Value = value;
                Ui.Call(app, "dgvDebts_CellEndEdit", list, new DataGridViewCellEventArgs(column, 0));
            };
            edit(1, "Dîner");
            edit(2, Book.Bruno);
            edit(4, "02/03/2026");
            edit(3, "120");
            DataRow row = app.ListDebits.Rows.Find(0);
            Assert.Equal("Dîner", row["Label"]);
            Assert.Equal("1", row["Payer"]);
            Assert.Equal(new System.DateTime(2026, 3, 2), row["Date"]);
            Assert.Equal(120f, row["Amount"]);
            var messages = Ui.Run(() => edit(3, "douze"), Ui.Press(DialogResult.OK));
            Assert.Equal(new[] { "Le montant saisi n'est pas valide." }, messages);
            Assert.Equal(120f, row["Amount"]);
            Assert.Equal("120 €", list.Rows[0].Cells[3].Value);
        }

        [Fact]
        public void Balance_ShowsTheOptimisedRepaymentsAndEachBalance()
        {
            Moneyback app = Book.ThreeWithExpenses();
            string repayments = Ui.Get<RichTextBox>(app, "rtbRemb").Text;
            string perPerson = Ui.Get<RichTextBox>(app, "rtbPerso").Text;
            string overall = Ui.Get<RichTextBox>(app, "rtbGlobal").Text;
            Assert.True(app.Optimizer2000.OptimisationDoneWithoutErrors);
            Assert.Equal(2, app.Optimizer2000.ListOfLink.Count);
            Assert.Contains("Chloe Petit doit à Bruno Durand : 10€", repayments);
            Assert.Contains("Bruno Durand doit à Alice Martin : 5€", repayments);
            Assert.Contains("Total Dépenses : 85€", perPerson);
            Assert.Contains("Balance : -10 €", perPerson);
            Assert.Contains("Total Dépenses : 180 €", overall);
        }
    }
}
