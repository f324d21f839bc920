/*
 * Tests the debt optimizer, the language files and two rules of the expense book, each through the
 * program's own types or windows. OptimizerTests fill an Optimizer with links, run it, and compare
 * the remaining arcs and the nonzero balances as sorted "from>to amount" and "name amount"
 * strings. LocalizationTests work on a fresh temporary copy of the program's XML language files,
 * made by Ui.NewFolder for each test. BookRulesTests drive the main window through Book and
 * Ui.Run, which answers each modal box and returns the texts of the message boxes it met.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MoneyBack.Tests
{
    public class OptimizerTests
    {
        /// <summary>
        /// The links must already be in ListOfLink when Optimize runs; the optimizer is returned so
        /// a test can read its lists and its error flag.
        /// </summary>
        static Optimizer Optimize(params Link[] links)
        {
            Optimizer optimizer = new Optimizer();
            optimizer.ListOfLink.AddRange(links);
            optimizer.Optimize();
            return optimizer;
        }

        static string[] Links(Optimizer optimizer)
        {
            // Sorting makes the comparison independent of the order in which Optimize leaves the
            // arcs.
            return optimizer.ListOfLink.Select(l => l.Depart + ">" + l.Fin + " " + l.Valeur).OrderBy(s => s).ToArray();
        }

        static string[] Balances(ListLinks links)
        {
            // Zero balances are dropped, so a person whom the remaining arcs settle does not
            // appear.
            return links.GetNodes().Where(n => n.Valeur != 0).Select(n => n.Nom + " " + n.Valeur).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void ACycleLosesItsSmallestAmountAndEachBalanceStays()
        {
            // The cycle's smallest arc is 5: A>B 10-5=5, B>C 15-5=10, and C>A 5-5=0 disappears. A
            // still nets -5 (paid 10, got 5), B -5, C +10.
            Optimizer optimizer = Optimize(new Link("A", "B", 10), new Link("B", "C", 15), new Link("C", "A", 5));
            Assert.Equal(new[] { "A>B 5", "B>C 10" }, Links(optimizer));
            Assert.Equal(new[] { "A -5", "B -5", "C 10" }, Balances(optimizer.ListOfLink));
            Assert.True(optimizer.OptimisationDoneWithoutErrors);
        }

        [Fact]
        public void AClosedCycleOfEqualAmountsVanishes()
        {
            // Subtracting the smallest amount, 10, from each arc leaves nothing.
            Optimizer optimizer = Optimize(new Link("A", "B", 10), new Link("B", "C", 10), new Link("C", "A", 10));
            Assert.Empty(optimizer.ListOfLink);
            Assert.True(optimizer.OptimisationDoneWithoutErrors);
        }

        [Fact]
        public void OppositeArcsAreNetted()
        {
            // 30 one way and 10 back net to a single arc of 20, and OriginalListOfLink holds the
            // netted arc too; equal opposite amounts leave both lists empty.
            Optimizer optimizer = Optimize(new Link("A", "B", 30), new Link("B", "A", 10));
            Assert.Equal(new[] { "A>B 20" }, Links(optimizer));
            Assert.Equal(new[] { "A>B 20" }, optimizer.OriginalListOfLink.Select(l => l.Depart + ">" + l.Fin + " " + l.Valeur));
            optimizer = Optimize(new Link("A", "B", 10), new Link("B", "A", 10));
            Assert.Empty(optimizer.ListOfLink);
            Assert.Empty(optimizer.OriginalListOfLink);
        }

        [Fact]
        public void TheBalancesAreReadFromTheLinksBeforeOptimizingAndAfterClean()
        {
            // ListOfNode is read from links added directly, without Optimize; after Clean it
            // reflects only the links added later.
            Optimizer optimizer = new Optimizer();
            optimizer.ListOfLink.Add(new Link("A", "B", 10));
            // A link's start gets minus its amount and its end plus, in the order the names are
            // met.
            Assert.Equal(new[] { "A -10", "B 10" }, optimizer.ListOfNode.Select(n => n.Nom + " " + n.Valeur));
            optimizer.Clean();
            optimizer.ListOfLink.Add(new Link("C", "A", 4));
            Assert.Equal(new[] { "C -4", "A 4" }, optimizer.ListOfNode.Select(n => n.Nom + " " + n.Valeur));
        }

        [Fact]
        public void BalancesAreComparedToWithinHalfACent()
        {
            // 0.3 reached by another float sum lands just below it.
            ListNodes balances = new ListNodes { new Node("A", 0.3f), new Node("B", -0.3f) };
            // 0.29999998 is within half a cent of 0.3, while 0.31 is a full cent off.
            Assert.True(balances.Compare(new ListNodes { new Node("A", 0.29999998f), new Node("B", -0.29999998f) }));
            Assert.False(balances.Compare(new ListNodes { new Node("A", 0.31f), new Node("B", -0.31f) }));
        }

        [Fact]
        public void ADirectArcBesideAPathIsAddedToThePath()
        {
            // The 4 from A to C is routed through B: A>B 5+4=9, B>C 7+4=11. Balances stay A -9, B
            // 9-11=-2, C +11.
            Optimizer optimizer = Optimize(new Link("A", "B", 5), new Link("B", "C", 7), new Link("A", "C", 4));
            Assert.Equal(new[] { "A>B 9", "B>C 11" }, Links(optimizer));
            Assert.Equal(new[] { "A -9", "B -2", "C 11" }, Balances(optimizer.ListOfLink));
            Assert.True(optimizer.OptimisationDoneWithoutErrors);
        }

        [Fact]
        public void ListLinksComparesArcsByValueAndFindsThemByEnds()
        {
            ListLinks list = new ListLinks { new Link("A", "B", 5), new Link("B", "C", 7) };
            // Copy holds the same Link objects; Equals ignores order but not amounts; FindSimilar
            // matches on ends alone, while Find also needs the amount; GetMinValue gives 5, the
            // smaller of 5 and 7.
            ListLinks copy = list.Copy();
            Assert.Same(list[0], copy[0]);
            Assert.True(list.Equals(new ListLinks { new Link("B", "C", 7), new Link("A", "B", 5) }));
            Assert.False(list.Equals(new ListLinks { new Link("A", "B", 5), new Link("B", "C", 8) }));
            Assert.Same(list[1], list.FindSimilar(new Link("B", "C", 1)));
            Assert.Null(list.Find(new Link("B", "C", 1)));
            Assert.Equal(5, list.GetMinValue());
        }
    }

    public class LocalizationTests
    {
        [Fact]
        public void AnUnknownTermAndAMissingLanguageAreReported()
        {
            // Before any language is loaded every lookup gives "Term not found."; de-DE comes back
            // as a ParsingError with a message, then fr-FR loads without one.
            Localization localize = new Localization(Ui.NewFolder());
            Assert.Equal("Term not found.", localize.GetTranslation("File"));
            Error error = localize.LoadTranslation(new CultureInfo("de-DE"));
            Assert.Equal(TypeError.ParsingError, error.Type);
            Assert.NotNull(error.Message);
            Assert.Null(localize.LoadTranslation(new CultureInfo("fr-FR")).Message);
            Assert.Equal("Fichier", localize.GetTranslation("File"));
            Assert.Equal("Term not found.", localize.GetTranslation("No such term"));
        }

        [Fact]
        public void ALanguageFileNamesItsOwnCulture()
        {
            string folder = Ui.NewFolder();
            Localization localize = new Localization(folder);
            // The culture comes from the file's name, it-IT.xml, and CurrentCulture follows it.
            Assert.Null(localize.LoadUnknownCultureTranslation(Path.Combine(folder, "it-IT.xml")).Message);
            Assert.Equal("it-IT", localize.CurrentCulture.Name);
            Assert.Equal("Calcolatrice", localize.GetTranslation("Calculator"));
        }

        [Fact]
        public void AFolderWithoutDictionaryCannotBeUsed()
        {
            // A new empty folder has no dictionary.xml, so the constructor throws an IOException.
            string empty = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            Assert.ThrowsAny<IOException>(() => new Localization(empty));
        }

        [Fact]
        public void EveryTermHasATextInEveryLanguage()
        {
            string folder = Ui.NewFolder();
            foreach (string culture in new[] { "fr-FR", "en-US", "it-IT", "es-ES" })
            {
                // A new Localization for each culture; each LookupTerm of dictionary.xml must
                // translate in each of the four.
                Localization localize = new Localization(folder);
                Assert.Null(localize.LoadTranslation(new CultureInfo(culture)).Message);
                foreach (var term in System.Xml.Linq.XDocument.Load(Path.Combine(folder, "dictionary.xml")).Descendants("LookupTerm"))
                    Assert.NotEqual("Term not found.", localize.GetTranslation(term.Value));
            }
        }
    }

    public class BookRulesTests
    {
        [Fact]
        public void AnAmountMustBePositiveAndCoverThePersonalParts()
        {
            Moneyback app = Book.Three();
            // Both rules fail at once: -5 is not positive, and a personal sum of 0 still exceeds
            // -5. The two messages come in one box, each ended by \r.
            var messages = Book.Expense(app, "Pain", "-5", Book.Alice, new[] { Book.Alice });
            Assert.Equal(new[] { "Veuillez entrer une valeur positive pour le montant\r"
                + "La somme des dépenses perso ne peut exéder le montant total de la dépense. \r" }, messages);
            // Unchecks the first beneficiary left by the call above; the payer stays checked, so
            // the next call passes none.
            Ui.Get<CheckedListBox>(app, "ckbDebiteurs").SetItemChecked(0, false);
            // The amount as the field shows it once left.
            messages = Book.Expense(app, "Pain", "20 €", null, new[] { Book.Alice }, "30");
            // A personal part of 30 exceeds the total of 20, so only that message shows, and
            // neither attempt added a row.
            Assert.Equal(new[] { "La somme des dépenses perso ne peut exéder le montant total de la dépense. \r" }, messages);
            Assert.Equal(0, app.ListDebits.Rows.Count);
        }

        [Fact]
        public void LoadingOverUnsavedChangesCanBeCancelled()
        {
            Moneyback app = Book.ThreeWithExpenses();
            string other = Path.Combine(app.Path, "other.mnb");
            // A copy of the book's .tmp file gives another book to load.
            File.Copy(Path.Combine(app.Path, "Vacances.tmp"), other);
            // Cancel at the save prompt leaves the current book loaded, unsaved, with its three
            // rows.
            var messages = Ui.Run(() => app.LoadBook(other), Ui.Press(DialogResult.Cancel));
            Assert.Equal(new[] { "Voulez-vous enregistrer les modifications du cahier en cours ?" }, messages);
            Assert.True(app.NotSavedYet);
            Assert.Equal(3, app.ListDebits.Rows.Count);
        }
    }
}
