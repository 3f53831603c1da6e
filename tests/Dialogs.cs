using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalbeVik.Tests
{
    /// <summary>Answers the message boxes that an action opens, as a user would.</summary>
    public static class Dialogs
    {
        /// <summary>Runs the action, presses the button <paramref name="answer"/> on each message box it opens
        /// (OK where it has none), hands each other dialog to <paramref name="dialog"/>, and returns the boxes'
        /// captions.</summary>
        public static List<string> Answer(DialogResult answer, Action action, Action<Form> dialog = null)
        {
            List<string> captions = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                    if (form.GetType().FullName.Contains("MessageBox") && form.Visible)
                    {
                        captions.Add(form.Text);
                        // Mono's message box names its buttons after their results; a box without the
                        // button asked for is closed with OK, so that the test goes on and fails.
                        Button[] buttons = form.Controls.OfType<Button>().ToArray();
                        (buttons.FirstOrDefault(button => button.Text == answer.ToString())
                            ?? buttons.First(button => button.Text == "OK")).PerformClick();
                    }
                    else if (form.Modal && form.Visible && dialog != null)
                        dialog(form);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return captions;
        }
    }
}
