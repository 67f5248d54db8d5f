using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Ad760x.Afm.UI;
using Xunit;

// One window at a time: every test starts the program afresh.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ad760x.Afm.UI.Tests
{
    /// <summary>
    /// Starts the program through Program.Main and runs a test inside its message loop once the
    /// window is up; closes the window afterwards. Helpers find controls by field name and answer
    /// modal dialogs.
    /// </summary>
    public class Window
    {
        public readonly AfmView View;

        Window(AfmView view) { View = view; }

        public static void Run(Action<Window> test)
        {
            ExceptionDispatchInfo failure = null;
            var start = new Timer { Interval = 10 };
            start.Tick += (s, e) =>
            {
                var view = Application.OpenForms.OfType<AfmView>().FirstOrDefault();
                if (view == null || !view.Visible) return;
                start.Stop();
                try { test(new Window(view)); }
                catch (Exception x) { failure = ExceptionDispatchInfo.Capture(x); }
                view.Close();
            };
            start.Start();
            typeof(AfmView).Assembly.GetType("Ad760x.Afm.UI.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            start.Dispose();
            failure?.Throw();
        }

        /// <summary>A private field of the window (a control or a value).</summary>
        public T Get<T>(string field) => (T)typeof(AfmView).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(View);

        /// <summary>Lets the window handle what is queued (layout, paint, invoked work).</summary>
        public static void Pump() => Application.DoEvents();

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
