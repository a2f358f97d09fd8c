using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display and message loop: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarmeRia.Tests
{
    // Reaches a form's designer controls, which are private, and clicks them as a user would.
    static class Forms
    {
        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
