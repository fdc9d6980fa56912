using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.ServiceHelper
{
    /// <summary>
    /// Drives modal dialogs from a WinForms timer on the test's own thread: each step waits for a
    /// shown form that it matches and then acts on it. After 20 s every open form is closed, so a
    /// dialog that never shows fails the test instead of hanging it.
    /// </summary>
    public static class Dialogs
    {
        public static void Drive(params Tuple<Func<Form, bool>, Action<Form>>[] steps)
        {
            int next = 0, ticks = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (next >= steps.Length) { timer.Stop(); return; }
                if (++ticks > 200) { timer.Stop(); foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) open.Close(); return; }
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && steps[next].Item1(f));
                if (form == null) return;
                Action<Form> act = steps[next++].Item2;
                // Acted on after this tick, so a dialog that the action opens gets its own ticks.
                form.BeginInvoke(new Action(() => act(form)));
            };
            timer.Start();
        }

        public static Tuple<Func<Form, bool>, Action<Form>> When<T>(Action<T> act) where T : Form
        {
            return Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f));
        }

        public static Tuple<Func<Form, bool>, Action<Form>> WhenMessageBox(Action<Form> act)
        {
            return Tuple.Create<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", act);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(c => name == null || c.Name == name);
        }

        /// <summary>Raises Click as a mouse click on the control would.</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }
    }
}
