/*
 * Gives tests access to private fields and methods of the forms and clears away message boxes
 * while a test runs. Tests run one at a time because each helper scans and disposes every open
 * form, which would cut across tests running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUADATOR.Tests
{
    /// <summary>
    /// Reaches the forms' private members, and answers the message boxes a test runs into: a timer
    /// closes each one and keeps its text, since MessageBox.Show waits for the user.
    /// </summary>
    public sealed class FormHelper : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A WinForms timer ticks through the message loop, so it fires while a modal box waits on
        /// the same thread.
        /// </summary>
        private Timer timer = new Timer();

        public FormHelper()
        {
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Any open form with a private msgbox_text field counts as a message box: its
                    // text is recorded, then it is closed. The ToList copy is taken because
                    // closing changes OpenForms.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(form));
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        public void Dispose()
        {
            timer.Dispose();
            // Disposes every open form, including ones the test never opened itself.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }
    }
}
