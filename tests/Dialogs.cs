using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Ad760x.Tests
{
    /// <summary>
    /// Finds controls in a control tree and answers the modal dialogs (message boxes, file
    /// pickers) that a handler opens, as a user would.
    /// </summary>
    public static class Dialogs
    {
        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>Runs an action that opens modal dialogs and answers them in turn; returns their captions.</summary>
        public static List<string> Answering(Action action, params Action<Form>[] answers)
        {
            var captions = new List<string>();
            var answered = new HashSet<Form>();
            var clock = Stopwatch.StartNew();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                    {
                        answered.Add(dialog);
                        captions.Add(dialog.Text);
                        if (captions.Count <= answers.Length && clock.Elapsed.TotalSeconds < 20) answers[captions.Count - 1](dialog);
                        else dialog.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        public static Action<Form> Click(string button) => dialog => All(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();

        /// <summary>Fills a file picker's name box and presses its Save/Open button.</summary>
        public static Action<Form> Pick(string path) => dialog =>
        {
            All(dialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        };
    }
}
