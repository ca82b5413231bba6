using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GalriVo.Tests
{
    /// <summary>
    /// Works the windows as a person would: clicks menu items by their text and answers every
    /// modal box or dialog that opens meanwhile by typing a name, ticking boxes and pressing Enter.
    /// </summary>
    internal static class Person
    {
        public static void Click(Form form, string text)
        {
            Find(form.MainMenuStrip.Items, text).PerformClick();
        }

        public static ToolStripMenuItem Find(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                if (item.Text == text)
                    return item;
                ToolStripMenuItem inner = Find(item.DropDownItems, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>
        /// Lets the windows handle what arrives for the given time, as they do while a person waits.
        /// </summary>
        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action and answers each dialog it opens; returns the dialogs' titles.
        /// </summary>
        public static List<string> Answering(Action action, string typed = null, params string[] ticked)
        {
            List<string> titles = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    titles.Add(dialog.Text);
                    Control box = dialog.Controls.Cast<Control>().FirstOrDefault(c => c is TextBox || (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown));
                    if (typed != null && box != null)
                        box.Text = typed;
                    foreach (CheckBox check in dialog.Controls.OfType<CheckBox>())
                        check.Checked = ticked.Contains(check.Text);
                    dialog.AcceptButton.PerformClick();
                }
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
            return titles;
        }
    }
}
