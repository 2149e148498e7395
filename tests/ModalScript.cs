using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TrainingManager.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens while it runs: each step acts on the modal window at
    /// the top once no step is at work on it, so a step may leave its window to the next one, and
    /// the captions of the windows met are kept. A window left when the steps are used up is
    /// closed and reported.
    /// </summary>
    internal sealed class ModalScript : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly Queue<Action<Form>> steps;
        private readonly Timer timer = new Timer();
        private readonly List<Form> acting = new List<Form>();
        public readonly List<string> Captions = new List<string>();
        private readonly List<string> unexpected = new List<string>();

        public ModalScript(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (Application.OpenForms.Count == 0)
            {
                return;
            }
            Form top = Application.OpenForms[Application.OpenForms.Count - 1];
            if (!top.Modal || acting.Contains(top) || !top.Visible || top.DialogResult != DialogResult.None)
            {
                return;
            }
            if (steps.Count == 0)
            {
                unexpected.Add(top.Text);
                top.DialogResult = DialogResult.Abort;
                return;
            }
            Captions.Add(top.Text);
            acting.Add(top);
            // The step runs after this tick returns: a window it opens then has its own modal
            // loop, in which the timer ticks again.
            top.BeginInvoke(new Action<Form, Action<Form>>(act), top, steps.Dequeue());
        }

        private void act(Form form, Action<Form> step)
        {
            try
            {
                step(form);
            }
            finally
            {
                acting.Remove(form);
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            Assert.Empty(unexpected);
            Assert.Empty(steps);
        }

        /// <summary>
        /// A step that closes a message box or dialog with the given answer.
        /// </summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return delegate(Form form) { form.DialogResult = result; };
        }

        /// <summary>
        /// A step that acts on the dialog and then presses its OK button.
        /// </summary>
        public static Action<Form> Accept(Action<Form> fill)
        {
            return delegate(Form form)
            {
                fill(form);
                Find<Button>(form, "buttonOk").PerformClick();
            };
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The value of a field of the owner, declared on its class or a base class.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, Members) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, Members).GetValue(owner);
        }

        /// <summary>
        /// Calls a method of the owner, declared on its class or a base class, such as an event handler.
        /// </summary>
        public static void Call(object owner, string method, params object[] args)
        {
            Type type = owner.GetType();
            while (type.GetMethod(method, Members) == null)
            {
                type = type.BaseType;
            }
            type.GetMethod(method, Members).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks a control the way the mouse does, for controls without PerformClick.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the job with a script of the steps, and checks that each step was used.
        /// </summary>
        public static void Play(Action job, params Action<Form>[] steps)
        {
            using (ModalScript script = new ModalScript(steps))
            {
                script.Run(job);
            }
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
