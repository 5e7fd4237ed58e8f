using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Runs a test's window work on one STA thread and answers the message boxes it raises:
/// each box is recorded in Messages and closed with the next answer (Yes/OK when none is queued).
/// </summary>
public static class Ui
{
    public static readonly List<string> Messages = new List<string>();
    public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
    /// <summary>Called on each tick for every other open modal form (e.g. to fill and close a dialog).</summary>
    public static Func<Form, bool> OnDialog;

    public static void Run(Action body)
    {
        Exception error = null;
        Messages.Clear();
        Answers.Clear();
        OnDialog = null;
        var t = new Thread(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => Answer();
            timer.Start();
            try { body(); }
            catch (Exception ex) { error = ex; }
            finally
            {
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Dispose();
            }
        });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        if (!t.Join(TimeSpan.FromMinutes(2)))
            throw new TimeoutException("the window work did not finish");
        if (error != null)
            throw new Exception("window work failed: " + error.Message + " [messages: " + string.Join(" | ", Messages) + "]", error);
    }

    /// <summary>Lets queued window events run (timers, Load handlers of shown forms).</summary>
    public static void Pump(int ms = 200)
    {
        var until = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    static void Answer()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f.GetType().Name == "MessageBoxForm")
            {
                Messages.Add(MessageText(f));
                var answer = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.None;
                if (answer == DialogResult.None)
                    answer = HasButton(f, "Yes") ? DialogResult.Yes : DialogResult.OK;
                f.DialogResult = answer;
            }
            else if (f.Modal && OnDialog != null && OnDialog(f))
            {
                // handled by the test
            }
        }
    }

    static string MessageText(Form f)
    {
        foreach (var field in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            if (field.FieldType == typeof(string) && field.Name.Contains("text"))
                return (string)field.GetValue(f);
        return f.Text;
    }

    static bool HasButton(Form f, string name)
    {
        foreach (var field in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            if (field.FieldType == typeof(MessageBoxButtons))
            {
                var b = (MessageBoxButtons)field.GetValue(f);
                return b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel;
            }
        return false;
    }
}
