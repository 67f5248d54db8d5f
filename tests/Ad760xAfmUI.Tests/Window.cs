using System;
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
    /// window is up; closes the window afterwards. Helpers find controls by field name.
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
    }
}
