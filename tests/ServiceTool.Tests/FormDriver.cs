/*
 * Gives tests one STA background thread for WinForms code. OnUiThread queues a body to that thread
 * and blocks until it ends, rethrowing any failure on the test thread. WithForm uses OnUiThread to
 * show a diag_form, pump its messages, run the test body and close the form. Get and Call reach
 * private fields and methods by reflection, and Type uses Call to raise a text box's protected
 * KeyPress handler. The assembly attribute turns off parallel test runs, and all of these calls
 * share the one thread and its static state.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DiagTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServiceTool.Tests
{
    /// <summary>
    /// Runs window code on one UI thread and reaches the form's private parts by name.
    /// </summary>
    internal static class FormDriver
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        public static readonly string AppData = Path.Combine(Path.GetTempPath(), "lingst-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        /// <summary>
        /// Runs before FormDriver is first used, so APPDATA already points at the per-process
        /// temporary folder before any form is made through it.
        /// </summary>
        static FormDriver()
        {
            Environment.SetEnvironmentVariable("APPDATA", AppData);
            Thread ui = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static string Recordings => Path.Combine(AppData, "Braratia Energy", "Lithium NG Service Tool", "Recordings");

        /// <summary>
        /// Runs body on the UI thread with a shown main window, and closes the window after.
        /// </summary>
        public static void WithForm(Action<diag_form> body)
        {
            OnUiThread(() =>
            {
                diag_form form = new diag_form();
                try
                {
                    form.Show();
                    Pump();
                    body(form);
                }
                finally
                {
                    // These recording flags are static, so they are cleared here before the next
                    // test builds its own form.
                    Module1.recording = false;
                    Module1.recordingBattDataMonitor = false;
                    form.Close();
                    form.Dispose();
                }
            });
        }

        public static void OnUiThread(Action body)
        {
            Exception failure = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    // Methods reached through Call throw wrapped in TargetInvocationException; the
                    // inner exception is kept so its message reaches the test.
                    failure = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                }
                finally
                {
                    done.Set();
                }
            });
            // Blocks the test thread until the queued body has run, whether it succeeded or
            // failed.
            done.Wait();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        public static void Pump()
        {
            // Processes messages for about 200 ms: 20 rounds of DoEvents with a 10 ms sleep after
            // each.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        /// <summary>
        /// Types text into a box and presses Enter, through the box's own KeyPress event.
        /// </summary>
        public static void Type(TextBox box, string text)
        {
            box.Text = text;
            // OnKeyPress is protected, so it is reached by reflection; '\r' is the key character
            // that Enter gives.
            Call(box, "OnKeyPress", new KeyPressEventArgs('\r'));
        }
    }
}
