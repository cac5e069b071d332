using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SmartKeyTool.Tests
{
    /// <summary>
    /// Runs a form on a UI thread of its own (under Xvfb in the tests), as a user would have it
    /// open: start runs once it is shown, every message box or dialog it opens (but the progress
    /// form) is closed and its text kept, unless answer, which may work the dialog, keeps it open
    /// for now; the form is closed once done says so.
    /// </summary>
    internal static class FormRunner
    {
        public static List<string> Run(Func<Form> create, Action<Form> start, Func<Form, List<string>, bool> done, Func<Form, List<string>, bool> answer = null, int timeoutSeconds = 120)
        {
            List<string> messages = new List<string>();
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    Form form = create();
                    System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer { Interval = 100 };
                    poll.Tick += (sender, e) =>
                    {
                        List<Form> boxes = Application.OpenForms.Cast<Form>().Where(f => f != form && !(f is ProgressForm) && f.Visible).ToList();
                        boxes.RemoveAll(open => answer != null && !answer(open, messages));
                        foreach (Form open in boxes)
                        {
                            FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            messages.Add(text != null ? (string)text.GetValue(open) : open.GetType().Name + ": " + open.Text);
                            open.Close();
                        }
                        // The form closes only from Application.Run's own loop: closed from a
                        // nested one (a dialog's, or DoEvents while the program waits),
                        // Application.Run goes on under Mono with no form.
                        string[] calls = new StackTrace().GetFrames().Select(frame => frame.GetMethod().Name).ToArray();
                        bool nested = calls.Count(call => call == "RunLoop") > 1 || calls.Contains("DoEvents");
                        if (boxes.Count == 0 && !nested && !Application.OpenForms.OfType<ProgressForm>().Any() && done(form, messages))
                        {
                            poll.Stop();
                            form.Close();
                        }
                    };
                    form.Shown += (sender, e) =>
                    {
                        poll.Start();
                        try
                        {
                            start(form);
                        }
                        catch (Exception exception)
                        {
                            failure = exception;
                            poll.Stop();
                            form.Close();
                        }
                    };
                    Application.Run(form);
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(timeoutSeconds)))
            {
                throw new TimeoutException("the form did not finish; messages: " + string.Join(" | ", messages));
            }
            if (failure != null)
            {
                throw failure;
            }
            return messages;
        }

        public static T Find<T>(this Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Keeps the UI thread's messages flowing until the condition holds.
        /// </summary>
        public static void WaitUntil(Func<bool> condition, int timeoutSeconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(timeoutSeconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
