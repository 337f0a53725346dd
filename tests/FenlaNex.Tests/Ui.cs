/*
 * Test helpers for driving the WinForms programs. Modals runs a background thread that polls
 * Application.OpenForms every 100 ms and answers each new modal window once, on that window's own
 * thread. Ui writes a temporary device file, points FENLANEX_DEVICES at it, finds controls and
 * menu items by name, and pumps window messages. The assembly attribute turns off parallel test
 * runs because that variable and the open-forms list are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenlaNex.Tests
{
    /// <summary>
    /// Answers the modal windows that the programs open while a test runs, from a background
    /// thread, so that no test waits on one: a message box is recorded and answered from
    /// Answers (OK when empty); any other modal form goes to OnForm, which must close it.
    /// </summary>
    sealed class Modals : IDisposable
    {
        /// <summary>
        /// Reads the non-public text field of the nested MessageBoxForm type by reflection. Answer
        /// also uses its DeclaringType to tell a message box apart from any other form.
        /// </summary>
        static readonly FieldInfo MessageText = typeof(Form).Assembly
            .GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public readonly List<string> Messages = new List<string>();
        public readonly List<string> FormsSeen = new List<string>();
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>
        /// Runs on the form's own thread through BeginInvoke, so a replacement may touch the form
        /// directly.
        /// </summary>
        public Action<Form> OnForm = form => form.Close();
        /// <summary>
        /// A form for which this returns true is only recorded in FormsSeen and is never answered,
        /// because m_Handled already holds it.
        /// </summary>
        public Func<Form, bool> LeaveOpen = form => false;
        /// <summary>
        /// Only the watcher thread touches this set. It stops a form that stays open across later
        /// polls from being answered twice.
        /// </summary>
        readonly HashSet<Form> m_Handled = new HashSet<Form>();
        readonly Thread m_Thread;
        volatile bool m_bStop;

        public Modals(params DialogResult[] answers)
        {
            foreach (DialogResult answer in answers)
                Answers.Enqueue(answer);
            m_Thread = new Thread(Watch) { IsBackground = true };
            m_Thread.Start();
        }

        void Watch()
        {
            while (!m_bStop)
            {
                // The first poll happens after 100 ms, and Dispose can take up to one poll
                // interval to return.
                Thread.Sleep(100);
                Form[] forms;
                // The list is copied first. If enumeration fails because a form opened or closed
                // meanwhile, the catch skips to the next poll.
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form form in forms)
                {
                    // Add comes last, so a form that is hidden or has no handle yet isn't marked
                    // and is picked up on a later poll. Add returning false means the form was
                    // handled in an earlier poll.
                    if (!form.Modal || !form.Visible || !form.IsHandleCreated || !m_Handled.Add(form))
                        continue;
                    lock (FormsSeen) FormsSeen.Add(form.GetType().Name);
                    if (LeaveOpen(form))
                        continue;
                    // Answer must run on the thread that owns the form, and BeginInvoke queues it
                    // there without blocking the watcher.
                    form.BeginInvoke((Action)(() => Answer(form)));
                }
            }
        }

        void Answer(Form form)
        {
            if (MessageText.DeclaringType.IsInstanceOfType(form))
            {
                lock (Messages) Messages.Add((string)MessageText.GetValue(form));
                // Setting DialogResult on a modal form closes it and makes ShowDialog return that
                // value. Queued answers are used in the order the boxes appear.
                form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
            }
            else
                OnForm(form);
        }

        public void Dispose()
        {
            m_bStop = true;
            // After Join the polling loop has ended, so no further answers are queued.
            m_Thread.Join();
        }
    }

    static class Ui
    {
        /// <summary>Writes a device file (devices in README's format) and points the library at it.</summary>
        public static string UseDevices(params string[] devices)
        {
            string path = Path.Combine(Path.GetTempPath(), "fenlanex-test-" + Guid.NewGuid().ToString("N") + ".txt");
            // Each block becomes "[device]", its trimmed text and a newline, with the blocks
            // joined by newlines. The tests address devices by their position here, starting at 0.
            File.WriteAllText(path, string.Join("\n", devices.Select(d => "[device]\n" + d.Trim() + "\n")));
            Environment.SetEnvironmentVariable("FENLANEX_DEVICES", path);
            return path;
        }

        public static void NoDevices()
        {
            // Clears the variable that UseDevices sets.
            Environment.SetEnvironmentVariable("FENLANEX_DEVICES", null);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem Menu(Form form, string name)
        {
            // Looks only one level below the top menu items. Cast throws if a top item is not a
            // ToolStripMenuItem.
            return form.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                .SelectMany(top => top.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(item => item.Name == name);
        }

        /// <summary>Pumps the window messages for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Each pass handles pending messages and then sleeps 20 ms, so Pump(100) runs about
            // five passes. Zero or a negative time pumps nothing.
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
