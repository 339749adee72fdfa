using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WelraVia;
using Xunit;

// Tests share one screen and TestUi's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelraVia.Tests
{
    /// <summary>
    /// Shared test plumbing: runs a test on an STA thread with a shown Form1, answers every modal
    /// message box (recording its text) and closes every other modal dialog, so no test hangs.
    /// </summary>
    public static class TestUi
    {
        /// <summary>Path of the test Notes database Data/sample.xml next to the test assembly.</summary>
        public static string SamplePath => Path.Combine(Path.GetDirectoryName(new Uri(typeof(TestUi).Assembly.CodeBase).LocalPath), "Data", "sample.xml");

        /// <summary>Texts of the message boxes answered during the current Run (lock it to read while running).</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>The button a message box gets (Yes by default; reset by each Run).</summary>
        public static DialogResult Answer = DialogResult.Yes;

        /// <summary>
        /// Called on the dialog's thread for each other modal dialog once it shows; it must close the dialog.
        /// When null (the default; reset by each Run) the dialog is closed with Cancel.
        /// </summary>
        public static Action<Form> OnDialog;

        private static readonly HashSet<Form> seen = new HashSet<Form>();

        /// <summary>Creates and shows a Form1 on an STA thread, runs test with it, then disposes it.</summary>
        public static void Run(Action<Form1> test, int timeoutSeconds = 180)
        {
            lock (Messages) Messages.Clear();
            Answer = DialogResult.Yes;
            OnDialog = null;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                Form1 form = null;
                try
                {
                    form = new Form1();
                    form.Show();
                    Application.DoEvents();
                    test(form);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    timer.Stop();
                    form?.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(timeoutSeconds)))
                throw new TimeoutException("UI test did not finish in " + timeoutSeconds + " s");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Opens a database the way a user does: the toolbar's Open button, the file dialog
        /// filled in with path, then waits for the load's completion message. chosen, if given,
        /// runs once the dialog has accepted the file, before the program goes on with it.
        /// </summary>
        public static void Open(Form1 form, string path, Action chosen = null)
        {
            OnDialog = dialog =>
            {
                Control[] controls = dialog.Controls.Cast<Control>().ToArray();
                Control label = controls.First(c => c is Label && c.Text == "File name:");
                controls.OfType<ComboBox>().First(c => c.Top == label.Top).Text = path;
                controls.OfType<Button>().First(c => c.Text == "Open").PerformClick();
                chosen?.Invoke();
            };
            lock (Messages) Messages.Clear();
            Get<ToolStripButton>(form, "openToolButton").PerformClick();
            WaitFor(() => { lock (Messages) return Messages.Contains(EntryPrg.LoadingComplete); });
            OnDialog = null;
        }

        /// <summary>Writes a database with one view (named view) of documents numbered "Item 1" to "Item n"; returns its path.</summary>
        public static string BigDatabase(int documents, string view = "Big")
        {
            string path = Path.Combine(Path.GetTempPath(), "big-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<database><view name=\"" + view + "\">" + string.Concat(Enumerable.Range(1, documents).Select(i =>
                "<document><item name=\"Subject\"><value>Item " + i + "</value></item><item name=\"Body\"><value>x</value></item></document>")) + "</view></database>");
            return path;
        }

        /// <summary>Processes window messages until condition holds; throws after timeoutMs.</summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met in " + timeoutMs + " ms");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Reads a field or property (any access) of obj.</summary>
        public static T Get<T>(object obj, string name)
        {
            MemberInfo member = Member(obj, name);
            return (T)(member is FieldInfo f ? f.GetValue(obj) : ((PropertyInfo)member).GetValue(obj));
        }

        /// <summary>Writes a field or property (any access) of obj.</summary>
        public static void Set(object obj, string name, object value)
        {
            MemberInfo member = Member(obj, name);
            if (member is FieldInfo f)
                f.SetValue(obj, value);
            else
                ((PropertyInfo)member).SetValue(obj, value);
        }

        private static MemberInfo Member(object obj, string name)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                MemberInfo member = t.GetMember(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly).FirstOrDefault();
                if (member != null)
                    return member;
            }
            throw new MissingMemberException(obj.GetType().Name, name);
        }

        private static void AnswerDialogs()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form form in forms)
            {
                if (form is Form1 || !form.Visible || !form.IsHandleCreated || !(form.Modal || form.GetType().Name == "MessageBoxForm") || !seen.Add(form))
                    continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    lock (Messages) Messages.Add((string)text.GetValue(form));
                    DialogResult answer = Answer;
                    form.BeginInvoke((MethodInvoker)(() => form.DialogResult = answer));
                }
                else if (OnDialog != null)
                {
                    Action<Form> handler = OnDialog;
                    form.BeginInvoke((MethodInvoker)(() => handler(form)));
                }
                else
                    form.BeginInvoke((MethodInvoker)(() => form.DialogResult = DialogResult.Cancel));
            }
        }
    }
}
