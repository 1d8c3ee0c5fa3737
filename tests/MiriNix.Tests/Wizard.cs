using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MiriNix.Tests
{
    /// <summary>
    /// Drives the wizard's forms as a user does: finds controls by name and clicks them.
    /// </summary>
    public static class Wizard
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return form.Controls.Find(name, true).OfType<T>().First();
        }

        public static object[] Items(Form form, string name)
        {
            return Find<ListBox>(form, name).Items.Cast<object>().ToArray();
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>
        /// Pumps this thread's messages until done holds.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs action while a timer on this thread answers each modal window it opens, from any
        /// thread: a message box is answered with its first button (OK, Yes) and its text kept;
        /// a dialog gets the next answer, which fills it and names the button to click.
        /// </summary>
        public static List<string> Answering(Action action, params Func<Form, string>[] answers)
        {
            List<string> messages = new List<string>();
            int next = 0;
            bool busy = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                List<Form> modal;
                try
                {
                    modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                if (busy || modal.Count == 0) return;
                Form top = modal.FirstOrDefault(IsMessageBox) ?? modal.Last();
                Button button;
                if (IsMessageBox(top))
                {
                    messages.Add((string)Field(top, "msgbox_text"));
                    button = ((Button[])Field(top, "buttons"))[0];
                }
                else
                {
                    button = Find<Button>(top, answers[next++](top));
                }
                busy = true;
                top.BeginInvoke((MethodInvoker)delegate { busy = false; button.PerformClick(); });
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// Closes what a test left open.
        /// </summary>
        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        private static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        private static object Field(Form form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
