using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MoneyBack.Tests
{
    public class JobsTests
    {
        [Fact]
        public void Start_OpensInFrenchWithTheHomeButtons()
        {
            // A new program starts in French, with the book panel hidden until a book is made or
            // loaded.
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
            // The three persons get the ids "0", "1" and "2" in the order typed, and the payer
            // list holds all three.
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
                grid.Rows.Add(null, "Bruno");
                // The third row repeats the first in both names and is refused when its first-name
                // edit ends; a count of 3 after that expects the duplicate row gone.
                grid.Rows.Add(null, "Alice", "Martin");
                messages = Ui.Run(() =>
                {
                    Ui.Call(form, "dgvPerson_CellEndEdit", grid, new DataGridViewCellEventArgs(1, 2));
                    Application.DoEvents();
                }, Ui.Press(DialogResult.OK));
                Assert.Equal(3, grid.Rows.Count);
                // In Mono's order a first name typed alone in the new row reads empty when its
                // edit ends, and is there once the grid has added the row.
                int added = grid.Rows.Add();
                Ui.Call(form, "dgvPerson_CellEndEdit", grid, new DataGridViewCellEventArgs(1, added));
                // "Bruno" alone matches the row above, which has no surname, so this second try is
                // refused with the same message.
                grid.Rows[added].Cells["Name"].Value = "Bruno";
                messages.AddRange(Ui.Run(() =>
                {
                    Ui.Call(form, "dgvPerson_UserAddedRow", grid, new DataGridViewRowEventArgs(grid.Rows[grid.NewRowIndex]));
                    Application.DoEvents();
                }, Ui.Press(DialogResult.OK)));
                Assert.Equal(3, grid.Rows.Count);
                Ui.Get<Button>(form, "btnCancelAdding").PerformClick();
            });
            Assert.Equal(new[] { "Ce participant existe déjà.", "Ce participant existe déjà." }, messages);
            // Cancel closes the window without making a book.
            Assert.Null(app.BookName);
        }

        [Fact]
        public void AddExpense_KeepsThePersonalPartAndWritesTheAutosave()
        {
            Moneyback app = Book.Three();
            var messages = Book.Expense(app, "Restaurant", "90", Book.Alice, new[] { Book.Alice, Book.Bruno }, "30");
            // Only one message box is expected: the confirmation.
            Assert.Equal(new[] { "Votre dépense a été ajoutée au cahier." }, messages);
            DataRow row = app.ListDebits.Rows[0];
            Assert.Equal("0", row["Payer"]);
            Assert.Equal(90f, row["Amount"]);
            // Of the 90, Alice's personal part of 30 stays in her column "0"; Bruno, a beneficiary
            // with no part, gets 0.
            Assert.Equal(30f, row["0"]);
            Assert.Equal(0f, row["1"]);
            // Chloe is not a beneficiary, so her column stays DBNull rather than 0.
            Assert.Equal(System.DBNull.Value, row["2"]);
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(app.Path, "Vacances.tmp")));
            Assert.True(app.NotSavedYet);
        }

        [Fact]
        public void AddExpense_TakesThePersonalPartsTypedInMonosEventOrder()
        {
            Moneyback app = Book.Three();
            CheckedListBox debtors = Ui.Get<CheckedListBox>(app, "ckbDebiteurs");
            // All three are checked first, so a personal part may name any of them.
            for (int i = 0; i < 3; i++)
                debtors.SetItemChecked(i, true);
            DataGridView grid = Ui.Get<DataGridView>(app, "dgvDepPerso");
            foreach (string[] part in new[] { new[] { null, "30" }, new[] { Book.Chloe, "15" } })
            {
                // Mono raises UserAddedRow as the cursor enters the new row, ends the row's first
                // edit before adding it, then raises UserAddedRow for the new row under it.
                Ui.Call(app, "dgvDepPerso_UserAddedRow", grid, new DataGridViewRowEventArgs(grid.Rows[grid.NewRowIndex]));
                Ui.Call(app, "dgvDepPerso_CellEndEdit", grid, new DataGridViewCellEventArgs(2, grid.NewRowIndex));
                int added = grid.Rows.Add();
                grid.CurrentCell = null;
                grid.Rows[added].Cells["Person"].Value = part[0];
                grid.Rows[added].Cells["Amount"].Value = part[1];
                Ui.Call(app, "dgvDepPerso_UserAddedRow", grid, new DataGridViewRowEventArgs(grid.Rows[grid.NewRowIndex]));
            }
            // Unchecking a beneficiary would clear the parts: refused, Chloe stays checked.
            Assert.Single(Ui.Run(() => debtors.SetItemChecked(2, false), Ui.Press(DialogResult.Cancel)));
            Assert.True(debtors.GetItemChecked(2));
            Book.Expense(app, "Courses", "90", Book.Alice, new string[0]);
            DataRow row = app.ListDebits.Rows[0];
            // The part typed with no person ends up in column "0", Chloe's 15 in "2", and Bruno,
            // checked without a part, gets 0.
            Assert.Equal(new object[] { 30f, 0f, 15f }, new[] { row["0"], row["1"], row["2"] });
        }

        [Fact]
        public void AddExpense_ListsEachMissingField()
        {
            Moneyback app = Book.Three();
            var messages = Book.Expense(app, "", "", null, new string[0]);
            // All four faults come in one message, each line ended by "\r", in the order payer,
            // beneficiary, amount, title; nothing is added to the book.
            Assert.Equal(new[] { "Veuillez séléctionner un payeur\rVeuillez séléctionner au moins un débiteur\r"
                + "Veuillez entrer une valeur correcte pour le montant\rVeuillez entrer un titre pour votre dépense\r" }, messages);
            Assert.Equal(0, app.ListDebits.Rows.Count);
        }
    
        [Fact]
        public void ModifyExpense_FromTheListThenCancelAnotherAndDeleteOne()
        {
            Moneyback app = Book.ThreeWithExpenses();
            DataGridView list = Ui.Get<DataGridView>(app, "dgvDebts");
            // Column 5 of a row opens that expense for modifying; row 1 holds Essence.
            Ui.Click(app, "dgvDebts", 5, 1);
            Assert.Equal("Essence", Ui.Get<TextBox>(app, "tbxLibl").Text);
            Assert.Equal("Modifier une dépense", Ui.Get<Control>(app, "Add").Text);
            Ui.Get<TextBox>(app, "tbxAmount").Text = "75";
            Ui.Call(app, "btnModifDep_Click");
            // The change is written to the expense found by its id, and leaving modify mode
            // enables the balance tab again.
            Assert.Equal(75f, app.ListDebits.Rows.Find(1)["Amount"]);
            Assert.False(app.Modifing);
            Assert.True(Ui.Get<Control>(app, "SumUp").Enabled);

            Ui.Click(app, "dgvDebts", 5, 0);
            // While an expense is being modified the balance tab stays disabled.
            Assert.False(Ui.Get<Control>(app, "Recapit").Enabled);
            Ui.Get<TextBox>(app, "tbxLibl").Text = "Autre";
            // Cancel drops the typed title, so Restaurant keeps its label and the form is emptied.
            Ui.Call(app, "btnCancelDep_Click");
            Assert.Equal("Restaurant", app.ListDebits.Rows.Find(0)["Label"]);
            Assert.Equal("", Ui.Get<TextBox>(app, "tbxLibl").Text);

            // Column 6 deletes the expense after a confirmation answered with OK.
            Ui.Run(() => Ui.Click(app, "dgvDebts", 6, 0), Ui.Press(DialogResult.OK));
            Assert.Null(app.ListDebits.Rows.Find(0));
            Assert.Equal(2, list.Rows.Count);
        }

        [Fact]
        public void DeleteExpense_RecomputesAndAutosavesAndANewExpenseGetsAFreeId()
        {
            Moneyback app = Book.ThreeWithExpenses();
            Ui.Call(app, "sauvegarderCahierToolStripMenuItem_Click");
            // The book is saved first, so NotSavedYet can only be true again because of the
            // deletion.
            Ui.Run(() => Ui.Click(app, "dgvDebts", 6, 0), Ui.Press(DialogResult.OK));
            Assert.True(app.NotSavedYet);
            // The total drops from 180 to 90 once the 90 € restaurant expense is gone, and the
            // autosave no longer holds it.
            Assert.Contains("Total Dépenses : 90 €", Ui.Get<RichTextBox>(app, "rtbGlobal").Text);
            Assert.DoesNotContain("Restaurant", System.IO.File.ReadAllText(System.IO.Path.Combine(app.Path, "Vacances.tmp")));

            Assert.Equal(new[] { "Votre dépense a été ajoutée au cahier." }, Book.Expense(app, "Cinéma", "24", Book.Alice, new[] { Book.Alice }));
            // Ids 1 and 2 remain; the new expense takes 3 rather than reusing the freed 0.
            Assert.Equal("Cinéma", app.ListDebits.Rows.Find(3)["Label"]);
            Assert.Equal("Cinéma", Ui.Get<DataGridView>(app, "dgvDebts").Rows[2].Cells["Label"].Value);
            Assert.Contains("Balance : -35 €", Ui.Get<RichTextBox>(app, "rtbPerso").Text);
        }

        [Fact]
        public void ModifyExpense_InASortedListKeepsItsDateAndPersonalPart()
        {
            Moneyback app = Book.ThreeWithExpenses();
            DataGridView list = Ui.Get<DataGridView>(app, "dgvDebts");
            // Sorted by title (Essence, Musée, Restaurant), grid row 2 is the expense with id 0,
            // so the handlers have to find the expense by id rather than by row position.
            list.Sort(list.Columns["Label"], System.ComponentModel.ListSortDirection.Ascending);
            list.Rows[2].Cells["Date"].Value = "01/12/2026";
            Ui.Call(app, "dgvDebts_CellEndEdit", list, new DataGridViewCellEventArgs(4, 2));
            Ui.Click(app, "dgvDebts", 5, 2);
            Assert.Equal("Restaurant", Ui.Get<TextBox>(app, "tbxLibl").Text);
            // The personal part read back from the book is shown with its currency sign.
            Assert.Equal("30 €", Ui.Get<DataGridView>(app, "dgvDepPerso").Rows[0].Cells["Amount"].Value);
            Ui.Get<TextBox>(app, "tbxAmount").Text = "100";
            Ui.Call(app, "btnModifDep_Click");
            DataRow row = app.ListDebits.Rows.Find(0);
            // The date edited in the list survives the modification, as does Alice's part of 30.
            Assert.Equal(new System.DateTime(2026, 12, 1), row["Date"]);
            Assert.Equal(30f, row["0"]);
            Assert.Equal(100f, row["Amount"]);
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
            // Columns 1 to 4 are title, payer, amount and date; each edit is ended through the
            // same handler the grid calls.
            edit(1, "Dîner");
            edit(2, Book.Bruno);
            edit(4, "02/03/2026");
            edit(3, "120");
            DataRow row = app.ListDebits.Rows.Find(0);
            Assert.Equal("Dîner", row["Label"]);
            Assert.Equal("1", row["Payer"]);
            Assert.Equal(new System.DateTime(2026, 3, 2), row["Date"]);
            Assert.Equal(120f, row["Amount"]);
            // A wrong amount gives one message, leaves 120 in the book and puts "120 €" back in
            // the cell.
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
            // Two links are left after optimisation, one per creditor of Chloe.
            Assert.Equal(2, app.Optimizer2000.ListOfLink.Count);
            // Alice and Bruno owe each other 20, which cancels out: no repayment of 0 is left.
            Assert.Contains("Chloe Petit doit à Alice Martin : 5€", repayments);
            Assert.Contains("Chloe Petit doit à Bruno Durand : 5€", repayments);
            Assert.DoesNotContain(": 0€", repayments);
            Assert.Contains("Total Dépenses : 85€", perPerson);
            // Chloe's balance is -10: she owes 5 to each of the others.
            Assert.Contains("Balance : -10 €", perPerson);
            Assert.Contains("Total Dépenses : 180 €", overall);
        }
    
        [Fact]
        public void ManageBook_RenamesItAndAddsRenamesAndRemovesParticipantsOrCancels()
        {
            Moneyback app = Book.ThreeWithExpenses();
            Book.Expense(app, "Taxi", "20", Book.Alice, new[] { Book.Alice, Book.Bruno });
            DataGridView persons = Ui.Get<DataGridView>(app, "dgvPerson");
            Ui.Get<TextBox>(app, "tbxBookName").Text = "Voyage";
            persons.Rows[0].Cells["Name"].Value = "Alicia";
            persons.Rows.RemoveAt(2);
            // The first name is typed and ended alone, then the surname.
            int added = persons.Rows.Add(null, "David");
            Ui.Call(app, "dgvPerson_CellEndEdit", persons, new DataGridViewCellEventArgs(1, added));
            persons.Rows[added].Cells["Surname"].Value = "Leroy";
            Ui.Call(app, "dgvPerson_CellEndEdit", persons, new DataGridViewCellEventArgs(2, added));
            // Two boxes are answered: the warning about deleted expenses, then the confirmation.
            var messages = Ui.Run(() => Ui.Call(app, "btnModifyName_Click"), Ui.Press(DialogResult.OK), Ui.Press(DialogResult.OK));
            Assert.Equal(new[] { "Les dépenses payées par les participants supprimés ou dont ils ont profité seront effacées. Continuer ?",
                "Les modifications du cahier ont été prises en compte." }, messages);
            Assert.Equal("Voyage", app.BookName);
            Assert.Equal(new[] { "Alicia Martin", "Bruno Durand", "David Leroy" },
                app.ListPersons.ConvertAll(p => p.GetCompleteName()).ToArray());
            Assert.Equal("3", app.ListPersons[2].Id);
            // Chloe paid the museum and benefited from the others: only the taxi is left.
            Assert.Equal(new object[] { "Taxi" }, app.ListDebits.Rows.Cast<DataRow>().Select(r => r["Label"]).ToArray());
            // The expense column of the removed person goes and one for the new person comes.
            Assert.False(app.ListDebits.Columns.Contains("2"));
            Assert.True(app.ListDebits.Columns.Contains("3"));
            Assert.Contains("Alicia Martin", Ui.Get<CheckedListBox>(app, "ckbPayeur").Items.Cast<string>());

            // Cancel on the warning leaves the book as it was.
            string saved = System.IO.File.ReadAllText(System.IO.Path.Combine(app.Path, "Voyage.tmp"));
            Ui.Get<TextBox>(app, "tbxBookName").Text = "Autre";
            persons.Rows.RemoveAt(1);
            messages = Ui.Run(() => Ui.Call(app, "btnModifyName_Click"), Ui.Press(DialogResult.Cancel));
            Assert.Single(messages);
            Assert.Equal("Voyage", app.BookName);
            Assert.Equal(3, app.ListPersons.Count);
            Assert.Equal(1, app.ListDebits.Rows.Count);
            // Cancel also puts the removed row back into the grid.
            Assert.Equal(Book.Bruno, persons.Rows[1].Cells["Name"].Value + " " + persons.Rows[1].Cells["Surname"].Value);
            Assert.Equal(saved, System.IO.File.ReadAllText(System.IO.Path.Combine(app.Path, "Voyage.tmp")));

            // In Mono's order a surname typed alone in the new row reads empty when its edit
            // ends, and is there once the grid has added the row.
            added = persons.Rows.Add();
            Ui.Call(app, "dgvPerson_CellEndEdit", persons, new DataGridViewCellEventArgs(2, added));
            persons.Rows[added].Cells["Surname"].Value = "Leroy";
            messages = Ui.Run(() => Ui.Call(app, "dgvPerson_UserAddedRow", persons,
                new DataGridViewRowEventArgs(persons.Rows[persons.NewRowIndex])), Ui.Press(DialogResult.OK));
            Assert.Equal(new[] { "Un participant doit avoir un prénom." }, messages);
            // The refused row is reset to "*" and an empty surname.
            Assert.Equal(new object[] { "*", "" }, new[] { persons.Rows[added].Cells["Name"].Value, persons.Rows[added].Cells["Surname"].Value });

            // A book made with a first name alone keeps "" for its surname, and the new row null:
            // that first name typed alone again is refused all the same.
            app = Ui.NewProgram();
            Ui.Run(() => Ui.Call(app, "nouveauCahierToolStripMenuItem_Click"), form => Book.Fill(form, "Amis", "Bruno"));
            persons = Ui.Get<DataGridView>(app, "dgvPerson");
            added = persons.Rows.Add(null, "Bruno");
            messages = Ui.Run(() =>
            {
                Ui.Call(app, "dgvPerson_CellEndEdit", persons, new DataGridViewCellEventArgs(1, added));
                Application.DoEvents();
            }, Ui.Press(DialogResult.OK));
            Assert.Equal(new[] { "Ce participant existe déjà." }, messages);
            // A new row index of 1 means the refused row was taken out, leaving the Bruno row
            // alone.
            Assert.Equal(1, persons.NewRowIndex);
        }

        [Fact]
        public void SaveAndLoad_FromTheMenuGivesBackTheSameBook()
        {
            Moneyback app = Book.ThreeWithExpenses();
            Ui.Call(app, "sauvegarderCahierToolStripMenuItem_Click");
            // Saving clears the unsaved flag and writes Vacances.mnb next to the autosave.
            Assert.False(app.NotSavedYet);
            string file = System.IO.Path.Combine(app.Path, "Vacances.mnb");
            Moneyback loaded = Ui.NewProgram(app.Path);
            Ui.Run(() => Ui.Call(loaded, "chargerCahierToolStripMenuItem_Click"), Ui.File(file));
            Assert.Equal("Vacances", loaded.BookName);
            Assert.Equal(app.ListPersons.ConvertAll(p => p.Id + p.GetCompleteName()), loaded.ListPersons.ConvertAll(p => p.Id + p.GetCompleteName()));
            Assert.Equal(3, loaded.ListDebits.Rows.Count);
            for (int i = 0; i < 3; i++)
                Assert.Equal(app.ListDebits.Rows[i].ItemArray, loaded.ListDebits.Rows[i].ItemArray);
            Assert.Equal(Ui.Get<RichTextBox>(app, "rtbPerso").Text, Ui.Get<RichTextBox>(loaded, "rtbPerso").Text);
            Assert.Equal(Ui.Get<RichTextBox>(app, "rtbRemb").Text, Ui.Get<RichTextBox>(loaded, "rtbRemb").Text);
        }

        [Fact]
        public void ExportToPicture_ShowsTheThreeGraphs()
        {
            Moneyback app = Book.ThreeWithExpenses();
            Ui.Call(app, "graphsToolStripMenuItem_Click");
            Form window = Application.OpenForms.Cast<Form>().Last(f => f is Graphs);
            Assert.Equal("Graphes des dettes", window.Text);
            var graphs = new[] { "gViewerDebts", "gViewerUnop", "gViewerOp" }
                .Select(n => Ui.Get<Microsoft.Glee.GraphViewerGDI.GViewer>(window, n).Graph).ToArray();
            // The debts graph names its nodes by full name, in the order of the persons.
            Assert.Equal(new[] { Book.Alice, Book.Bruno, Book.Chloe }, graphs[0].Nodes.Select(n => n.Id));
            Assert.Contains(graphs[0].Edges, e => e.Source.Id == Book.Bruno && e.Target.Id == Book.Alice && e.Label == "20€ pour Restaurant");
            Assert.Contains(graphs[0].Edges, e => e.Source.Id == Book.Alice && e.Target.Id == Book.Chloe && e.Label == "15€ pour Musée");
            // Six edges: one per debt between two persons, before any netting.
            Assert.Equal(6, graphs[0].Edges.Count);
            // Opposite debts are netted before the optimisation: Alice and Bruno owe each other 20,
            // which cancels out.
            string[] netted = { "Chloe Petit 5 € Alice Martin", "Chloe Petit 5 € Bruno Durand" };
            // Both the unoptimised and the optimised graph hold the same two netted debts; the
            // edges are sorted because their order is not part of what is checked.
            Assert.Equal(netted, graphs[1].Edges.Select(e => e.Source.Id + " " + e.Label + " " + e.Target.Id).OrderBy(t => t));
            Assert.Equal(netted, graphs[2].Edges.Select(e => e.Source.Id + " " + e.Label + " " + e.Target.Id).OrderBy(t => t));
            window.Close();
        }

        [Fact]
        public void ExportToExcel_WritesTheBalanceAndTheDetails()
        {
            Moneyback app = Book.ThreeWithExpenses();
            string file = System.IO.Path.Combine(app.Path, "export.xlsx");
            var messages = Ui.Run(() => Ui.Call(app, "excelToolStripMenuItem_Click"), Ui.File(file), Ui.Press(DialogResult.OK));
            Assert.Equal(new[] { "Export en fichier excel terminé" }, messages);
            // The export is an XML spreadsheet; rows are found by their ss:Index attribute, not by
            // their position.
            var doc = System.Xml.Linq.XDocument.Load(file);
            System.Xml.Linq.XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var sheets = doc.Root.Elements(ss + "Worksheet").ToList();
            Assert.Equal(new[] { "Bilan", "Details" }, sheets.Select(w => (string)w.Attribute(ss + "Name")));
            System.Func<int, int, string[]> row = (sheet, index) => sheets[sheet].Descendants(ss + "Row")
                .Single(r => (string)r.Attribute(ss + "Index") == index.ToString()).Elements(ss + "Cell").Select(c => c.Value).ToArray();
            // The last cell is the fifth less the third: Alice 90 − 85 = 5 €, Chloe 30 − 40 = −10
            // €, so with Bruno at 5 € the balances add up to 0.
            Assert.Equal(new[] { "Alice", "Martin", "85 €", "30 €", "90 €", "5 €" }, row(0, 3));
            Assert.Equal(new[] { "Chloe", "Petit", "40 €", "0 €", "30 €", "-10 €" }, row(0, 5));
            Assert.Equal(new[] { "Chloe Petit", "Alice Martin", "5 €" }, row(0, 9));
            // The first line of an expense gives its title, date, amount, payer and the first
            // beneficiary with a part; row 4 carries on with the next beneficiary.
            Assert.Equal(new[] { "Restaurant", System.DateTime.Today.ToString("dd/MM/yyyy"), "90 €", "Alice Martin", "Alice Martin", "30 €" }, row(1, 3));
            Assert.Equal(new[] { "Bruno Durand", "0 €" }, row(1, 4));
        }

        [Fact]
        public void Calculator_StartsTheCalculatorOfSystemroot()
        {
            Moneyback app = Ui.NewProgram();
            string root = Ui.NewFolder();
            string system32 = System.IO.Path.Combine(root, "System32");
            System.IO.Directory.CreateDirectory(system32);
            string marker = System.IO.Path.Combine(root, "ran");
            // A shell script stands in for calc.exe, so this test expects a Unix system with chmod
            // and sh.
            System.IO.File.WriteAllText(System.IO.Path.Combine(system32, "calc.exe"), "#!/bin/sh\ntouch '" + marker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + System.IO.Path.Combine(system32, "calc.exe")).WaitForExit();
            // The program builds the calculator path from the systemroot variable.
            System.Environment.SetEnvironmentVariable("systemroot", root);
            Ui.Call(app, "calculetteToolStripMenuItem_Click");
            // The process is started without waiting, so the marker is polled for up to 50 × 100
            // ms = 5 s.
            for (int i = 0; i < 50 && !System.IO.File.Exists(marker); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(System.IO.File.Exists(marker));
        }

        [Fact]
        public void About_ShowsItsTextsAndCloses()
        {
            Moneyback app = Ui.NewProgram();
            string[] texts = null;
            Ui.Run(() => Ui.Call(app, "aProposToolStripMenuItem_Click"), form =>
            {
                texts = new[] { form.Text, Ui.Get<Label>(form, "lblName").Text, Ui.Get<Label>(form, "lblDescription").Text };
                Ui.Get<Button>(form, "btnClose").PerformClick();
            });
            Assert.Equal("A propos", texts[0]);
            Assert.Equal("MoneyBack", texts[1]);
            Assert.StartsWith("Partage les dépenses d'un groupe", texts[2]);
        }

        [Fact]
        public void Language_EnglishThenSpanishRelabelsTheWindow()
        {
            Moneyback app = Book.Three();
            Ui.Call(app, "anglaisToolStripMenuItem_Click");
            Assert.Equal("File", Ui.Get<ToolStripMenuItem>(app, "menuToolStripMenuItem").Text);
            Assert.Equal("Add the expense", Ui.Get<Control>(app, "btnAddDep").Text);
            Assert.True(Ui.Get<ToolStripMenuItem>(app, "anglaisToolStripMenuItem").Checked);
            Assert.False(Ui.Get<ToolStripMenuItem>(app, "françaisToolStripMenuItem").Checked);
            Ui.Call(app, "espagnolToolStripMenuItem_Click");
            Assert.Equal("Balance", Ui.Get<Control>(app, "Recapit").Text);
            Assert.Equal("Añadir el gasto", Ui.Get<Control>(app, "btnAddDep").Text);
            Ui.Call(app, "italienToolStripMenuItem_Click");
            Assert.Equal("Aggiungi la spesa", Ui.Get<Control>(app, "btnAddDep").Text);
        }

        [Fact]
        public void Translator_SavesAnEditedLanguageFileAndRefusesABrokenOne()
        {
            Moneyback app = Ui.NewProgram();
            string broken = System.IO.Path.Combine(app.Path, "broken.xml");
            // "xx-nope" is not a known culture, so loading this file is refused.
            System.IO.File.WriteAllText(broken, "<Language><Culture>xx-nope</Culture></Language>");
            string culture = null;
            List<string> saved = null, refused = null;
            Ui.Run(() => Ui.Call(app, "traducteurToolStripMenuItem_Click"), form =>
            {
                Ui.Run(() => Ui.Get<Button>(form, "btnLoad").PerformClick(), Ui.File(System.IO.Path.Combine(app.Path, "en-US.xml")));
                culture = Ui.Get<TextBox>(form, "tbxCulture").Text;
                DataGridViewRow file = Ui.Get<DataGridView>(form, "dgvTerms").Rows.Cast<DataGridViewRow>()
                    .First(r => (string)r.Cells["TradText"].Value == "File");
                file.Cells["TradText"].Value = "Folder";
                saved = Ui.Run(() => Ui.Get<Button>(form, "btnSave").PerformClick(), Ui.Press(DialogResult.OK));
                // The refusal message comes in English, whatever the language of the window.
                refused = Ui.Run(() => Ui.Get<Button>(form, "btnLoad").PerformClick(), Ui.File(broken), Ui.Press(DialogResult.OK));
                form.Close();
            });
            Assert.Equal("en-US", culture);
            Assert.Equal(new[] { "Le fichier de langue a été enregistré." }, saved);
            Assert.Equal(new[] { "A problem occured during importation of the traduction. English language will be loaded." }, refused);
            // The main window keeps French until English is chosen; then the edited "Folder"
            // shows, and terms left alone, like Calculator, are unchanged.
            Assert.Equal("Fichier", Ui.Get<ToolStripMenuItem>(app, "menuToolStripMenuItem").Text);
            Ui.Call(app, "anglaisToolStripMenuItem_Click");
            Assert.Equal("Folder", Ui.Get<ToolStripMenuItem>(app, "menuToolStripMenuItem").Text);
            Assert.Equal("Calculator", Ui.Get<ToolStripMenuItem>(app, "calculetteToolStripMenuItem").Text);
        }

        [Fact]
        public void QuitAndClose_AskToSaveUnsavedChanges()
        {
            Moneyback app = Book.ThreeWithExpenses();
            var messages = Ui.Run(() => app.Close(), Ui.Press(DialogResult.Cancel));
            // Cancel on the question leaves the window open and saves nothing.
            Assert.Equal(new[] { "Le cahier n'est pas enregistré. Voulez-vous l'enregistrer avant de quitter ?" }, messages);
            Assert.True(app.Visible);
            Ui.Run(() => Ui.Call(app, "quitterToolStripMenuItem_Click"), Ui.Press(DialogResult.Yes));
            // Yes saves the book as Vacances.mnb before quitting.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(app.Path, "Vacances.mnb")));
            Assert.False(app.Visible);

            // No quits without saving, after one question.
            app = Book.ThreeWithExpenses();
            messages = Ui.Run(() => Ui.Call(app, "quitterToolStripMenuItem_Click"), Ui.Press(DialogResult.No));
            Assert.Single(messages);
            Assert.False(app.Visible);
            // No closes the window and writes no book file.
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(app.Path, "Vacances.mnb")));
        }

        [Fact]
        public void HomeAndBack_HideAndShowTheBook()
        {
            Moneyback app = Book.Three();
            Control book = Ui.Get<Control>(app, "MenuLeft");
            Ui.Call(app, "gradientNavigationButton1_Click");
            Assert.False(book.Visible);
            // Leaving the book for the home page shows a button to come back to it.
            Assert.True(Ui.Get<Control>(app, "btnBackToMyBook").Visible);
            Ui.Call(app, "btnBackToMyBook_Click");
            Assert.True(book.Visible);
        }
    }
}
