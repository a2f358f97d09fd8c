/*
 * Hosts a ConsoleView in a plain form and checks that it shows with a real size and keeps exactly
 * what it was handed.
 */
using System.Windows.Forms;
using Xunit;

namespace GarmeRia.Tests
{
    public class ConsoleViewTests
    {
        [Fact]
        public void AHostedViewTakesWhatItsContainerGives()
        {
            ConsoleView view = new ConsoleView();
            ImageList images = new ImageList();
            string[] args = { "--server", "here" };
            // Assert.Same below checks that the view hands back these same instances.
            view.CommandLineArgs = args;
            view.ImageList = images;
            view.DisplayName = "Monitor";
            using (Form form = new Form())
            {
                form.Controls.Add(view);
                Forms.Show(form);

                Assert.True(view.Visible && view.Enabled && view.Width > 0 && view.Height > 0);
                Assert.Same(args, view.CommandLineArgs);
                Assert.Same(images, view.ImageList);
                Assert.Equal("Monitor", view.DisplayName);
                // Before any work is reported, the status has an empty description and zero
                // progress.
                Assert.Equal("", view.Status.Description);
                Assert.Equal(0, view.Status.Progress);
            }
        }
    }
}
