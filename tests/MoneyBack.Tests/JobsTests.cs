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
    }
}
