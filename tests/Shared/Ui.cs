// Test helper: runs Windows Forms code on its own STA thread (under Xvfb), answers the dialogs a
// job opens as a user would, and reaches the forms' private members.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

static class Ui
{
    static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

    /// <summary>Runs the action on the one UI thread of this test process (an STA thread with the
    /// Windows Forms synchronisation context, as Application.Run sets up), and waits for it.</summary>
    public static void Run(Action action)
    {
        lock (work)
            if (thread == null)
            {
                thread = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    foreach (Action a in work.GetConsumingEnumerable()) a();
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
        Exception error = null;
        var done = new ManualResetEventSlim();
        work.Add(() =>
        {
            try { action(); }
            catch (Exception e) { error = e; }
            finally { done.Set(); }
        });
        done.Wait();
        if (error != null) throw new Exception(error.Message, error);
    }

    static Thread thread;

    /// <summary>Answers the dialogs that open, in turn: a message box with the next result of
    /// answers, a folder browser with the folder and OK, any other dialog with OK. Returns the texts
    /// the dialogs showed.</summary>
    public static List<string> Answer(Form main, string folder, params DialogResult[] answers)
    {
        var queue = new Queue<DialogResult>(answers);
        var shown = new List<string>();
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Modal).ToList())
            {
                var browser = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(f) as FolderBrowserDialog;
                if (browser != null)
                {
                    browser.SelectedPath = folder;
                    f.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    shown.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string)));
                    f.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
                }
                else
                {
                    // Another dialog of the program: what its text boxes show, then closed.
                    shown.Add(f.Text + ": " + string.Join(" ", f.Controls.OfType<TextBox>().Select(t => t.Text)));
                    f.DialogResult = DialogResult.OK;
                }
            }
        };
        timer.Start();
        main.Disposed += (s, e) => timer.Dispose();
        return shown;
    }

    /// <summary>Pumps messages until the condition holds (or the time is up).</summary>
    public static bool WaitFor(Func<bool> condition, int ms = 20000)
    {
        var end = DateTime.Now.AddMilliseconds(ms);
        while (!condition())
        {
            if (DateTime.Now > end) return false;
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return true;
    }

    public static T Get<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

    public static object Call(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
}
