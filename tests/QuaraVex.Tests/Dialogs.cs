using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QuaraVex.Tests
{
    /// <summary>
    /// Answers the message boxes and modal dialogs a screen opens while a test drives it, so that no
    /// test waits on a human, and reaches the screens' private controls and handlers as a user would.
    /// A timer on the test's thread ticks inside each modal loop: a message box is recorded in
    /// <see cref="Messages"/> and answered with the next of <see cref="Answers"/> (its first button
    /// when none is queued); another modal form goes to the next handler queued for it by <see cref="OnModal"/>.
    /// </summary>
    public static class Dialogs
    {
        public static readonly List<string> Messages = new List<string>();
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        private static readonly List<KeyValuePair<Type, Action<Form>>> handlers = new List<KeyValuePair<Type, Action<Form>>>();
        private static readonly FieldInfo messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly FieldInfo firstButton = messageText.DeclaringType.GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance);
        [ThreadStatic]
        private static Timer timer;

        /// <summary>Clears what an earlier test left and starts answering on this thread.</summary>
        public static void Reset()
        {
            Messages.Clear();
            Answers.Clear();
            handlers.Clear();
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 30;
                timer.Tick += delegate { Tick(); };
                timer.Start();
            }
        }

        /// <summary>Queues what to do with the next modal form of type T (a lookup, a picker).</summary>
        public static void OnModal<T>(Action<T> handler) where T : Form
        {
            handlers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), form => handler((T)form)));
        }

        private static void Tick()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                if (messageText.DeclaringType.IsInstanceOfType(form))
                {
                    Messages.Add((string)messageText.GetValue(form));
                    DialogResult answer = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.None;
                    if (answer == DialogResult.None)
                        ((Button[])firstButton.GetValue(form))[0].PerformClick();
                    else
                        form.DialogResult = answer;
                    return;
                }
                int index = handlers.FindIndex(h => h.Key.IsInstanceOfType(form));
                if (index >= 0)
                {
                    Action<Form> handler = handlers[index].Value;
                    handlers.RemoveAt(index);
                    handler(form);
                    return;
                }
            }
        }

        /// <summary>The private field (a control, a flag) of a screen.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs a private handler or method of a screen, as its event would.</summary>
        public static object Call(object form, string name, params object[] args)
        {
            try
            {
                return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs an event handler of a screen with empty arguments.</summary>
        public static void Raise(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>Opens the screen that a menu row names, as the main menu does.</summary>
        public static T OpenFromMenu<T>(string menuText) where T : Form
        {
            using (MainMenu menu = new MainMenu())
                Call(menu, "SelectedChildMenu_OnClick", new ToolStripMenuItem(menuText), EventArgs.Empty);
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Types into a text box and tabs out of it.</summary>
        public static void Type(Form form, string control, string text)
        {
            TextBox box = Field<TextBox>(form, control);
            box.Focus();
            box.Text = text;
            form.SelectNextControl(box, true, true, true, true);
        }

        /// <summary>Goes to a cell, types into it and ends the edit, as Tab does.</summary>
        public static void Type(DataGridView grid, string column, int row, string text)
        {
            grid.Focus();
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
        }

        /// <summary>Types a value into a grid cell and ends the edit, as leaving the cell does.</summary>
        public static void Cell(Form form, int row, string column, object value)
        {
            DataGridView grid = Field<DataGridView>(form, "dataGridView1");
            grid.CurrentCell = grid[column, row];
            grid.CurrentCell.Value = value;
            Call(form, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }
    }
}
