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

        public static Moneyback NewProgram()
        {
            return new Moneyback(NewFolder());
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
                throw e.InnerException;
            }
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
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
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
                    failure = "unanswered window " + form.Text;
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
