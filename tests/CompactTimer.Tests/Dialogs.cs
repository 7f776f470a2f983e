using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CompactTimer.Tests
{
    /// <summary>
    /// Reaches controls by name and answers the modal dialogs that the program opens, from
    /// inside the modal loop that shows them.
    /// </summary>
    static class Dialogs
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls answer with each form that opens from now on, until it returns true.
        /// </summary>
        public static void Answer(Func<Form, bool> answer)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).ToList())
                {
                    before.Add(form);
                    if (answer(form))
                        timer.Dispose();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Pumps messages until done holds or five seconds pass.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
