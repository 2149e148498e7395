using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TrainingManager.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens while it runs: each step acts on the next modal window
    /// that comes to the top, and the captions of the windows met are kept.
    /// </summary>
    internal sealed class ModalScript : IDisposable
    {
        private readonly Queue<Action<Form>> steps;
        private readonly Timer timer = new Timer();
        private Form lastForm;
        public readonly List<string> Captions = new List<string>();

        public ModalScript(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (steps.Count == 0 || Application.OpenForms.Count == 0)
            {
                return;
            }
            Form top = Application.OpenForms[Application.OpenForms.Count - 1];
            if (!top.Modal || top == lastForm || !top.Visible)
            {
                return;
            }
            lastForm = top;
            Captions.Add(top.Text);
            // The step runs after this tick returns: a window it opens then has its own modal
            // loop, in which the timer ticks again.
            top.BeginInvoke(steps.Dequeue(), top);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            Assert.Empty(steps);
        }

        /// <summary>
        /// A step that closes a message box or dialog with the given answer.
        /// </summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return delegate(Form form) { form.DialogResult = result; };
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks a control the way the mouse does, for controls without PerformClick.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the job and pumps messages until the script's steps are used up.
        /// </summary>
        public void Run(Action job)
        {
            job();
            DateTime end = DateTime.Now.AddSeconds(20);
            while (steps.Count > 0 && DateTime.Now < end)
            {
                Application.DoEvents();
            }
        }
    }
}
