/*
 * Base for the UI tests: each test instance shows a fresh main window, and helpers click menu
 * items and pump the message loop so forms open and update. Dispose tears down every open form,
 * and reflection helpers reach private members by name. The assembly attribute runs tests one at a
 * time, since they share Application.OpenForms and the static log box.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Charger_IOT_Tools.Tests
{
    /// <summary>Drives the program's forms as a user would: opens them from the main window, pumps the message loop.</summary>
    public abstract class Ui : IDisposable
    {
        protected readonly ToolWare Main = new ToolWare();

        protected Ui()
        {
            Main.Show();
            Pump();
        }

        public void Dispose()
        {
            // ToList copies the set first, since disposing a form removes it from OpenForms during
            // the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            Pump();
        }

        protected static string Log { get { return ToolWare.log_tBox.Text; } }

        /// <summary>Clicks a menu item of the main window and gives the window it opened.</summary>
        protected T Open<T>(string menu_item) where T : Form
        {
            Field<ToolStripMenuItem>(Main, menu_item).PerformClick();
            Pump();
            // Last picks the newest form of that type and throws if the click opened none.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Clicks a menu item that opens a dialog; gives what <paramref name="read"/> read once <paramref name="until"/> held, then closes it.</summary>
        protected string OpenDialog<T>(string menu_item, Func<T, bool> until, Func<T, string> read) where T : Form
        {
            string text = null;
            // The callback is queued before the click because the click does not return until the
            // dialog closes. It runs inside the dialog's message loop, waits, reads and closes the
            // dialog, which lets the click return with text set.
            Main.BeginInvoke(new Action(() =>
            {
                T dialog = null;
                Assert.True(WaitFor(() => (dialog = Application.OpenForms.OfType<T>().LastOrDefault()) != null && until(dialog)));
                text = read(dialog);
                dialog.Close();
            }));
            Field<ToolStripMenuItem>(Main, menu_item).PerformClick();
            return text;
        }

        protected static void Pump()
        {
            // Five rounds of DoEvents with a 10 ms sleep, roughly 50 ms in all.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static bool WaitFor(Func<bool> done, int timeout_ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
            while (!done())
            {
                // The condition is tested before the deadline, so one that already holds returns
                // true even late.
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        protected static T Field<T>(object target, string name)
        {
            // A name that matches no field leaves Member null and GetValue throws; a field of
            // another type fails the cast.
            return (T)Member(target, name).GetValue(target);
        }

        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        static FieldInfo Member(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        }
    }
}
