// Test helpers: a program window made as Program makes it, reflection on its handlers and
// controls, and a timer that answers the modal boxes and dialogs that a handler opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MoneyBack.Tests
{
    static class Ui
    {
        static int depth;
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A folder holding a copy of the program's language files.</summary>
        public static string NewFolder()
        {
            string program = Path.GetDirectoryName(new Uri(typeof(Moneyback).Assembly.CodeBase).LocalPath);
            string folder = Path.Combine(Path.GetTempPath(), "mnb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(program, "*.xml"))
                System.IO.File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            return folder;
        }

        /// <summary>A shown program window on the folder, or on a new one.</summary>
        public static Moneyback NewProgram(string folder = null)
        {
            Moneyback app = new Moneyback(folder ?? NewFolder());
            app.Show();
            return app;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, All);
            if (m == null)
                throw new MissingMethodException(o.GetType().Name, name);
            try
            {
                m.Invoke(o, m.GetParameters().Length == 2 && args.Length == 0 ? new object[] { o, EventArgs.Empty } : args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Clicks a button cell of one of the window's grids.</summary>
        public static void Click(object o, string grid, int column, int row)
        {
            DataGridView view = Get<DataGridView>(o, grid);
            view.CurrentCell = view.Rows[row].Cells[column];
            Call(o, grid + "_CellContentClick", view, new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>
        /// Runs the action; each modal window that it opens is handed in turn to the next
        /// answer. Returns the texts of the message boxes met. Fails when a window is left
        /// without an answer.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            List<string> messages = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            string failure = null;
            int level = ++depth;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Only the innermost run answers, so an answer may itself open windows.
                if (level != depth)
                    return;
                Form form = null;
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal && open.Visible && !seen.Contains(open))
                        form = open;
                }
                if (form == null)
                    return;
                seen.Add(form);
                if (form.GetType().Name == "MessageBoxForm")
                    messages.Add((string)form.GetType().GetField("msgbox_text", All).GetValue(form));
                if (queue.Count == 0)
                {
                    failure = "unanswered window " + form.Text + " after " + string.Join(" | ", messages);
                    form.DialogResult = DialogResult.Cancel;
                    return;
                }
                queue.Dequeue()(form);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                depth--;
                timer.Stop();
                timer.Dispose();
            }
            Assert.Null(failure);
            Assert.Empty(queue);
            return messages;
        }

        /// <summary>Answers a message box with this button.</summary>
        public static Action<Form> Press(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>Answers an open or save dialog with this file.</summary>
        public static Action<Form> File(string path)
        {
            return form =>
            {
                object dialog = form.GetType().GetField("owner", All).GetValue(form);
                Type type = typeof(FileDialog);
                ((ComboBox)type.GetField("fileNameComboBox", All).GetValue(dialog)).Text = path;
                ((Button)type.GetField("openSaveButton", All).GetValue(dialog)).PerformClick();
            };
        }
    }
}

namespace MoneyBack.Tests
{
    /// <summary>
    /// Books made through the program's own windows and handlers, as a user makes them.
    /// </summary>
    static class Book
    {
        public const string Alice = "Alice Martin", Bruno = "Bruno Durand", Chloe = "Chloe Petit";

        /// <summary>"Vacances", with Alice, Bruno and Chloe, made through the NewBook window.</summary>
        public static Moneyback Three()
        {
            Moneyback app = Ui.NewProgram();
            Ui.Run(() => Ui.Call(app, "nouveauCahierToolStripMenuItem_Click"), form => Fill(form, "Vacances", Alice, Bruno, Chloe));
            return app;
        }

        public static void Fill(System.Windows.Forms.Form form, string name, params string[] persons)
        {
            Ui.Get<System.Windows.Forms.TextBox>(form, "tbxNameNewBook").Text = name;
            System.Windows.Forms.DataGridView grid = Ui.Get<System.Windows.Forms.DataGridView>(form, "dgvPerson");
            // A person given as a first name alone leaves the surname cell empty.
            foreach (string p in persons)
                grid.Rows.Add(null, p.Split(' ')[0], p.Contains(" ") ? p.Split(' ')[1] : null);
            Ui.Get<System.Windows.Forms.Button>(form, "btnValidAdding").PerformClick();
        }

        /// <summary>
        /// Fills the Add page and clicks its button; a personal part goes to the first checked
        /// beneficiary, as the grid's new row gives it. Returns the message boxes' texts.
        /// </summary>
        public static System.Collections.Generic.List<string> Expense(Moneyback app, string label, string amount,
            string payer, string[] beneficiaries, string personal = null)
        {
            Ui.Get<System.Windows.Forms.TextBox>(app, "tbxLibl").Text = label;
            Ui.Get<System.Windows.Forms.TextBox>(app, "tbxAmount").Text = amount;
            System.Windows.Forms.CheckedListBox payers = Ui.Get<System.Windows.Forms.CheckedListBox>(app, "ckbPayeur");
            if (payer != null)
                payers.SetItemChecked(payers.Items.IndexOf(payer), true);
            System.Windows.Forms.CheckedListBox debtors = Ui.Get<System.Windows.Forms.CheckedListBox>(app, "ckbDebiteurs");
            foreach (string b in beneficiaries)
                debtors.SetItemChecked(debtors.Items.IndexOf(b), true);
            if (personal != null)
                Personal(app, personal);
            return Ui.Run(() => Ui.Call(app, "btnAddDep_Click"), Ui.Press(System.Windows.Forms.DialogResult.OK));
        }

        /// <summary>
        /// Types an amount in a new row of the personal parts' grid, with the events in the order
        /// that Windows raises them: the row is added, then its amount cell is edited.
        /// </summary>
        public static void Personal(Moneyback app, string amount)
        {
            System.Windows.Forms.DataGridView grid = Ui.Get<System.Windows.Forms.DataGridView>(app, "dgvDepPerso");
            grid.CurrentCell = null;
            int row = grid.Rows.Add();
            grid.CurrentCell = null;
            Ui.Call(app, "dgvDepPerso_UserAddedRow", grid, new System.Windows.Forms.DataGridViewRowEventArgs(grid.Rows[grid.NewRowIndex]));
            grid.Rows[row].Cells["Amount"].Value = amount;
            Ui.Call(app, "dgvDepPerso_CellEndEdit", grid, new System.Windows.Forms.DataGridViewCellEventArgs(2, row));
        }

        /// <summary>Three expenses: Alice pays 90 for all with 30 of her own, Bruno 60 for all, Chloe 30 for Alice and Bruno.</summary>
        public static Moneyback ThreeWithExpenses()
        {
            Moneyback app = Three();
            Expense(app, "Restaurant", "90", Alice, new[] { Alice, Bruno, Chloe }, "30");
            Expense(app, "Essence", "60", Bruno, new[] { Alice, Bruno, Chloe });
            Expense(app, "Musée", "30", Chloe, new[] { Alice, Bruno });
            return app;
        }
    }
}
