using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace RENLEREN.Tests.SetupUI
{
    /// <summary>
    /// Runs the installer's dialogs on a UI thread of their own and drives them from the test's
    /// thread: controls by name, buttons by click, message boxes by their text.
    /// </summary>
    internal class Ui : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        private static Thread thread;
        private readonly ManualResetEvent done = new ManualResetEvent(false);
        private Exception error;

        /// <summary>
        /// Runs the given work, e.g. a ShowDialog or the program's Main, on the UI thread. All
        /// tests share one UI thread, since Mono keeps the synchronization context of the first.
        /// </summary>
        public Ui(Action run)
        {
            if (thread == null)
            {
                thread = new Thread(() =>
                {
                    foreach (var work in Work.GetConsumingEnumerable())
                        work();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
            }

            Work.Add(() =>
            {
                try { run(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
        }

        public bool Finished(TimeSpan? timeout = null)
        {
            var finished = done.WaitOne(timeout ?? Timeout);
            if (error != null) throw new Exception("The UI thread failed", error);
            return finished;
        }

        public static T Form<T>() where T : Form
        {
            var shown = typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance);
            var form = (T)WaitFor(() => OpenForms().FirstOrDefault(f => f is T && f.IsHandleCreated && (bool)shown.GetValue(f)));
            // Mono marks the form shown as it raises Shown; this runs once the handlers are done.
            Do(form, () => { });
            return form;
        }

        public static T Do<T>(Control control, Func<T> action)
        {
            return (T)control.Invoke(action);
        }

        public static void Do(Control control, Action action)
        {
            control.Invoke(action);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return Do(form, () => (T)form.Controls.Find(name, true).Single());
        }

        public static void Click(Form form, string button)
        {
            var control = Find<Button>(form, button);
            Do(form, () => control.PerformClick());
        }

        public static void SetText(Form form, string name, string text)
        {
            var control = Find<Control>(form, name);
            Do(form, () => control.Text = text);
        }

        public static string Text(Form form, string name)
        {
            var control = Find<Control>(form, name);
            return Do(form, () => control.Text);
        }

        /// <summary>
        /// Clicks the button without waiting, for a click that opens a modal dialog.
        /// </summary>
        public static void ClickLater(Form form, string button)
        {
            var control = Find<Button>(form, button);
            form.BeginInvoke((Action)(() => control.PerformClick()));
        }

        /// <summary>
        /// Waits for a message box, answers it and returns its text.
        /// </summary>
        public static string Message(DialogResult answer = DialogResult.OK)
        {
            var box = (Form)WaitFor(() => OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
            var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            Do(box, () => box.DialogResult = answer);
            WaitFor(() => OpenForms().Contains(box) ? null : box);
            return text;
        }

        public static T WaitFor<T>(Func<T> probe) where T : class
        {
            var end = DateTime.Now + Timeout;
            while (DateTime.Now < end)
            {
                T value = null;
                try { value = probe(); }
                catch (InvalidOperationException) { }
                if (value != null) return value;
                Thread.Sleep(100);
            }
            var open = OpenForms().Select(f => f.GetType().Name + " '" + f.Text + "' "
                + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
            throw new TimeoutException("Nothing came up on the screen in time; open: " + string.Join(", ", open));
        }

        public static void WaitUntil(Func<bool> condition)
        {
            WaitFor(() => condition() ? new object() : null);
        }

        private static Form[] OpenForms()
        {
            return Application.OpenForms.Cast<Form>().ToArray();
        }

        /// <summary>
        /// Closes what is left open, answering Yes to a confirmation.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < 100 && !done.WaitOne(100); i++)
            {
                foreach (var form in OpenForms().Reverse())
                {
                    try
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                            form.BeginInvoke((Action)(() => form.DialogResult = DialogResult.Yes));
                        else if (i % 10 == 0)
                            form.BeginInvoke((Action)(() => form.Close()));
                    }
                    catch (InvalidOperationException) { }
                }
            }
        }
    }
}
