using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ovulation.Predict.Tests
{
    static class TestUtil
    {
        /// <summary>
        /// A control of a form by the Name its InitializeComponent gives it.
        /// </summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Select(ComboBox box, Enum value)
        {
            box.SelectedItem = ComboItem.FindItem(value, box);
        }

        /// <summary>
        /// Runs an action that shows a message box, closes the box once it is up and tells
        /// whether one came up.
        /// </summary>
        public static bool DismissMessageBox(Action action)
        {
            bool shown = false;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        timer.Stop();
                        shown = true;
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return shown;
        }
    }
}
