using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TelnoRel.Tests.Helpers
{
    /// <summary>
    /// Answers the dialogs the program opens, as a user would: each open message box is read and
    /// closed with OK. Under Mono a box keeps its message in the field msgbox_text and its kind
    /// (Warning, Error) in alert_type.
    /// </summary>
    public static class UserDialogs
    {
        public static List<(string Text, string Kind)> Answer(Action action)
        {
            var seen = new List<(string, string)>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        seen.Add(((string)Field(form, "msgbox_text"), Field(form, "alert_type").ToString()));
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        private static object Field(Form form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// What the host's TaskDialog writes while the action runs.
        /// </summary>
        public static string TaskDialogs(Action action)
        {
            var original = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }
            return output.ToString();
        }
    }
}
