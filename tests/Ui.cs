using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Acts on a modal window once it is open: a timer on the test's thread runs inside the
    /// window's message loop and hands the open form with that name or caption to the action.
    /// </summary>
    static class Ui
    {
        public static void WhenShown(string name, Action<Form> action)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if ((form.Name == name || form.Text == name) && form.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        action(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next save dialog with that file.
        /// </summary>
        public static void SaveAs(string file)
        {
            WhenShown("Save As", form =>
            {
                Find<ComboBox>(form, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Find<Button>(form, b => b.Text == "Save").PerformClick();
            });
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T && match((T)child)) return (T)child;
                T found = Find(child, match);
                if (found != null) return found;
            }
            return null;
        }
    }
}
