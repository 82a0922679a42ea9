using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FDTD.Tests
{
    /// <summary>Answers the next modal dialog a handler opens, as a user would, from a timer on the UI thread.</summary>
    public static class Dialogs
    {
        /// <summary>Calls <paramref name="answer"/> on the next open modal form that <paramref name="match"/> accepts.</summary>
        public static void Answer(Func<Form, bool> match, Action<Form> answer)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && match(f));
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Types <paramref name="path"/> into the next Mono open/save file dialog and accepts it.</summary>
        public static void AnswerFile(string path) => Answer(f => f.AcceptButton != null && All(f).OfType<ComboBox>().Any(), f =>
        {
            All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            f.AcceptButton.PerformClick();
        });

        /// <summary>Closes the next message box (or other modal form whose text is <paramref name="caption"/>) with <paramref name="result"/>.</summary>
        public static void AnswerMessage(string caption, DialogResult result) => Answer(f => f.Text == caption, f => f.DialogResult = result);

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
