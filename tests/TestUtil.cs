/*
 * Provides the harness the test classes share. A single background STA thread drains a queue of
 * test bodies, and a per-process copy of the data folder becomes Config's data path. Helpers reach
 * private fields and raise clicks, keys and dialog answers by reflection. Run queues a body and
 * blocks until that body and the disposal of every form it left open are done, then rethrows its
 * error on the caller's thread. Modal and RunMain act through WinForms timers, which tick only
 * while a message loop runs on that thread. Parallel test runs are switched off because every test
 * shares the thread, the Config instance and the data copy.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Gebaerdenschule;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Gebaerdenschule.Tests
{
    /// <summary>
    /// Runs every test body on one STA thread, as the program runs its forms, with Config's data
    /// path on a copy of the shipped data folder.
    /// </summary>
    internal static class TestUtil
    {
        /// <summary>
        /// Work items for the STA thread. GetConsumingEnumerable blocks while the queue is empty,
        /// so the thread waits for work for the whole process.
        /// </summary>
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        /// <summary>
        /// Last exception reported through Application.ThreadException during the current Run; Run
        /// clears it after each body.
        /// </summary>
        private static Exception threadError;

        static TestUtil()
        {
            // An exception in a handler that a message loop runs would otherwise open Mono's error
            // dialog and hang the test; it is kept and thrown at the end of the test.
            Application.ThreadException += (s, e) => threadError = e.Exception;
            // Items run strictly one after another, so a test body and every form it shows stay on
            // this thread.
            Thread thread = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
            // Background, so the waiting loop does not keep the test process alive after the tests
            // finish.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A new GUID-named folder per process, so data the tests change never touches the
            // shipped folder next to the test assembly.
            string data = Path.Combine(Path.GetTempPath(), "gebaerdenschule-test-" + Guid.NewGuid().ToString("N"));
            copyFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "daten"), data);
            // Kept with a trailing separator because callers append file names by plain
            // concatenation.
            dataPath = data + Path.DirectorySeparatorChar;
        }

        private static string dataPath;

        /// <summary>
        /// Recursive copy. File.Copy without overwrite throws if a target file exists, which the
        /// fresh folder rules out.
        /// </summary>
        private static void copyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string dir in Directory.GetDirectories(from))
                copyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                queue.Add(() =>
                {
                    try
                    {
                        // Sets the path only when it differs, so Config is left untouched on every
                        // Run after the first.
                        if (Config.Instance.getDataPath() != dataPath) Config.Instance.setDataPath(dataPath);
                        body();
                    }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        // Copied to a list first, because disposing a form removes it from
                        // Application.OpenForms during enumeration. Every open form, including the
                        // start form, is disposed, so the next test begins with none.
                        foreach (Form f in new List<Form>(openForms())) f.Dispose();
                        // An error from the body takes precedence over one caught by the
                        // ThreadException handler; either is rethrown with its original stack.
                        if (error == null) error = threadError;
                        threadError = null;
                        done.Set();
                    }
                });
                // Blocks the test runner's thread until the queued item has finished, cleanup
                // included.
                done.WaitOne();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        private static IEnumerable<Form> openForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>
        /// The start form as Program.Main sets it up, shown, with its start screen.
        /// </summary>
        public static StartScreen Start()
        {
            // Config gets this instance before Show, so the shown form is the one Config holds.
            StartForm startForm = new StartForm();
            Config.Instance.setStartForm(startForm);
            startForm.Show();
            return Get<StartScreen>(startForm, "startScreen1");
        }

        /// <summary>
        /// Runs Program.Main with args and calls whenShown with the first window it shows.
        /// </summary>
        public static void RunMain(string[] args, Action<Form> whenShown)
        {
            // Main is looked up as a non-public static method. Invoke runs it on the calling
            // thread, so RunMain must be called inside Run.
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Exception error = null;
            // A Forms timer ticks from the message loop Main runs, so the callback runs on this
            // thread while Main is still blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in openForms())
                {
                    // The first visible StartForm or Admin form counts as shown; hidden forms such
                    // as the splash screen are skipped.
                    if (f.Visible && (f is StartForm || f is Admin))
                    {
                        // Stopped before the callback, so the callback runs once even if it pumps
                        // messages itself.
                        timer.Stop();
                        try { whenShown(f); }
                        catch (Exception ex) { error = ex; }
                        // If the callback left the window undisposed, it is closed here.
                        if (!f.IsDisposed) f.Close();
                        return;
                    }
                }
            };
            timer.Start();
            main.Invoke(null, new object[] { args });
            timer.Dispose();
            // The callback's error is held until Main returns and rethrown here. An exception
            // thrown inside a tick would go to the ThreadException handler instead.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Get<T>(object owner, string field)
        {
            // Walks up the base types, because GetField does not return private fields declared on
            // a base class. A missing field throws ArgumentException with its name; a wrong T
            // fails at the cast.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new ArgumentException(field);
        }

        public static void Click(object owner, string field)
        {
            ClickOn(Get<object>(owner, field));
        }

        /// <summary>
        /// Tool strip items and buttons go through PerformClick. Other controls, such as labels and
        /// picture boxes, have their protected OnClick invoked directly to raise Click.
        /// </summary>
        public static void ClickOn(object item)
        {
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else if (item is Button) ((Button)item).PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
        }

        public static void Key(Control control, Keys key)
        {
            // Raises KeyDown through the protected OnKeyDown, without any real key message.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Runs trigger and answers the modal windows it opens: a message box is closed with
        /// answer and its text is returned; any other dialog is handed to onDialog.
        /// </summary>
        public static List<string> Modal(Action trigger, Action<Form> onDialog = null, DialogResult answer = DialogResult.OK)
        {
            // Texts of the message boxes answered during trigger, in the order they were seen.
            List<string> messages = new List<string>();
            // Forms open before trigger are ignored, so only windows that trigger opens are
            // answered.
            List<Form> before = new List<Form>(openForms());
            // Counts ticks per dialog. On the tick where the count is 0 the dialog is handled;
            // later ticks skip it. Once the count exceeds 100 (the 102nd tick, roughly five
            // seconds at 50 ms) a dialog that is still open is closed so the test cannot hang.
            Dictionary<Form, int> seen = new Dictionary<Form, int>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            bool running = true;
            Exception dialogError = null;
            timer.Tick += (s, e) =>
            {
                // Stopped while a dialog is handled, so that a nested Modal answers what the
                // handler opens.
                timer.Stop();
                foreach (Form f in new List<Form>(openForms()))
                {
                    if (before.Contains(f) || !f.Visible || !f.Modal) continue;
                    int ticks;
                    seen.TryGetValue(f, out ticks);
                    seen[f] = ticks + 1;
                    if (ticks > 100) f.Close();
                    else if (ticks > 0) continue;
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Reads the message box's private text field. Setting DialogResult on a
                        // modal form closes it and makes the message box return answer.
                        messages.Add(Get<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
                    else if (onDialog != null)
                    {
                        // A failing handler's exception is kept and its dialog closed so trigger
                        // can return; the exception is rethrown after trigger.
                        try { onDialog(f); }
                        catch (Exception ex) { dialogError = ex; f.Close(); }
                    }
                    else f.Close();
                }
                // Restarted only while trigger runs, so a tick that fires as trigger returns does
                // not revive the timer.
                if (running) timer.Start();
            };
            timer.Start();
            // trigger blocks inside ShowDialog, whose nested loop delivers the ticks. The finally
            // block disposes the timer even if trigger throws.
            try { trigger(); }
            finally { running = false; timer.Stop(); timer.Dispose(); }
            if (dialogError != null) ExceptionDispatchInfo.Capture(dialogError).Throw();
            return messages;
        }

        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int fflush(IntPtr stream);

        /// <summary>
        /// What native code (the sound stand-in) writes to standard error while action runs.
        /// </summary>
        public static string CaptureStderr(Action action)
        {
            string file = Path.GetTempFileName();
            // A duplicate of descriptor 2 is kept so standard error can be restored afterwards.
            int saved = dup(2);
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                // Points descriptor 2 at the temporary file. fflush with a null stream flushes
                // every C stdio stream, so buffered native output reaches the file before
                // descriptor 2 is restored.
                dup2((int)fs.SafeFileHandle.DangerousGetHandle(), 2);
                try { action(); }
                finally { fflush(IntPtr.Zero); dup2(saved, 2); }
            }
            // Read after the stream is closed; the temporary file is left in place.
            return File.ReadAllText(file);
        }
    }
}
