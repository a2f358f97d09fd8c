/*
 * Drives a Wizard through its private buttons and labels, using a Page subclass that counts
 * activations and can refuse any move. The tests walk Next, Back, Finish and Cancel and check that
 * a refusing page keeps the wizard on it. They also check that a headerless page swaps the header
 * panel for the watermark. Finally, button changes from a page must redraw the wizard only while
 * that page is shown.
 */
using System.Windows.Forms;
using Xunit;

namespace GarmeRia.Tests
{
    public class WizardTests
    {
        class Page : WizardPage
        {
            /// <summary>
            /// Every navigation override returns Allow, so setting it false makes the page refuse
            /// Back, Next, Finish and Cancel; Close keeps the base answer.
            /// </summary>
            public bool Allow = true;
            public int Activated;
            public Page(string title) { HeaderTitle = title; HeaderDescription = title + " description"; }
            public override bool Back() { return Allow; }
            public override bool Next() { return Allow; }
            public override bool Finish() { return Allow; }
            public override bool Cancel() { return Allow; }
            /// <summary>
            /// Counting lets a test see that opening the wizard activated the first page exactly
            /// once.
            /// </summary>
            public override void Activate() { Activated++; }
        }

        static Wizard Open(params WizardPage[] pages)
        {
            Wizard wizard = new Wizard();
            wizard.WizardPages = pages;
            return Forms.Show(wizard);
        }

        static bool Shown(Wizard wizard, string control)
        {
            return Forms.Get<Control>(wizard, control).Visible;
        }

        [Fact]
        public void NextBackAndFinishStepThroughThePages()
        {
            Page first = new Page("One"), last = new Page("Two");
            // Only the last page asks for Finish, so there Next is hidden and Finish becomes the
            // default button.
            last.ShowButtonFinish = true;
            Wizard wizard = Open(first, last);

            Assert.True(first.Visible);
            Assert.Equal(1, first.Activated);
            Assert.Equal("One", Forms.Get<Label>(wizard, "m_labelHeaderTitle").Text);
            Assert.Equal("One description", Forms.Get<Label>(wizard, "m_labelHeaderDescription").Text);
            // Back is disabled on the first page even though the page asks to show it.
            Assert.False(Forms.Get<Button>(wizard, "m_btnBack").Enabled);
            Assert.Same(Forms.Get<Button>(wizard, "m_btnNext"), wizard.AcceptButton);

            Forms.Click(wizard, "m_btnNext");
            Assert.True(last.Visible && !first.Visible);
            Assert.Equal("Two", Forms.Get<Label>(wizard, "m_labelHeaderTitle").Text);
            Assert.False(Shown(wizard, "m_btnNext"));
            Assert.True(Shown(wizard, "m_btnFinish"));
            Assert.Same(Forms.Get<Button>(wizard, "m_btnFinish"), wizard.AcceptButton);

            Forms.Click(wizard, "m_btnBack");
            Assert.True(first.Visible && !last.Visible);

            Forms.Click(wizard, "m_btnNext");
            Forms.Click(wizard, "m_btnFinish");
            // Finish closes the wizard with OK once the last page allows it.
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            Assert.False(wizard.Visible);
        }

        [Fact]
        public void CancelClosesWithCancel()
        {
            Wizard wizard = Open(new Page("One"), new Page("Two"));
            Forms.Click(wizard, "m_btnCancel");
            Assert.Equal(DialogResult.Cancel, wizard.DialogResult);
            Assert.False(wizard.Visible);
        }

        [Fact]
        public void APageThatSaysNoKeepsTheWizardWhereItIs()
        {
            Page first = new Page("One"), middle = new Page("Two"), last = new Page("Three");
            last.ShowButtonFinish = true;
            Wizard wizard = Open(first, middle, last);
            Forms.Click(wizard, "m_btnNext");

            middle.Allow = false;
            // While the middle page refuses, Next, Back and Cancel all leave the wizard open on
            // it, and DialogResult stays None.
            Forms.Click(wizard, "m_btnNext");
            Forms.Click(wizard, "m_btnBack");
            Forms.Click(wizard, "m_btnCancel");
            Assert.True(middle.Visible && wizard.Visible);
            Assert.Equal(DialogResult.None, wizard.DialogResult);

            middle.Allow = true;
            Forms.Click(wizard, "m_btnNext");
            last.Allow = false;
            // A refusing last page blocks Finish too.
            Forms.Click(wizard, "m_btnFinish");
            Assert.True(last.Visible && wizard.Visible);
            wizard.Dispose();
        }

        [Fact]
        public void APageWithoutHeaderShowsTheWatermark()
        {
            Page first = new Page("One"), plain = new Page("Two");
            // With ShowHeader false, the header panel is hidden and the watermark picture is shown
            // in its place.
            plain.ShowHeader = false;
            Wizard wizard = Open(first, plain);
            Assert.True(Shown(wizard, "m_panelHeader") && !Shown(wizard, "m_pictureBoxWatermark"));

            Forms.Click(wizard, "m_btnNext");
            Assert.False(Shown(wizard, "m_panelHeader"));
            Assert.True(Shown(wizard, "m_pictureBoxWatermark"));
            wizard.Dispose();
        }

        [Fact]
        public void OnlyTheShownPageRedrawsTheButtons()
        {
            Page first = new Page("One"), last = new Page("Two");
            Wizard wizard = Open(first, last);

            // A change on the shown page takes effect at once through RequiredButtonsChanged.
            first.ShowButtonFinish = true;
            Assert.True(Shown(wizard, "m_btnFinish"));
            first.ShowButtonCancel = false;
            // ShowButtonCancel false disables the Cancel button.
            Assert.False(Forms.Get<Button>(wizard, "m_btnCancel").Enabled);

            Forms.Click(wizard, "m_btnNext");
            Assert.False(Shown(wizard, "m_btnFinish"));
            // Once the first page is no longer shown, its changes leave the buttons alone, while
            // the shown page's changes still apply.
            first.ShowButtonClose = true;
            Assert.False(Shown(wizard, "m_btnClose"));
            last.ShowButtonClose = true;
            Assert.True(Shown(wizard, "m_btnClose"));
            wizard.Dispose();
        }
    }
}
