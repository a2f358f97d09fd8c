// The library's example: a two-page Wizard, then a ComputerBrowser to pick several machines.
using System;
using System.Windows.Forms;
using GarmeRia;

static class Program
{
    /// <summary>
    /// Windows Forms dialogs need a single-threaded apartment on the main thread.
    /// </summary>
    [STAThread]
    static void Main()
    {
        WizardPage first = new WizardPage();
        first.HeaderTitle = "Welcome";
        first.HeaderDescription = "This wizard shows two pages.";
        WizardPage last = new WizardPage();
        last.HeaderTitle = "Ready";
        last.HeaderDescription = "Press Finish to close the wizard.";
        last.ShowButtonFinish = true;

        using (Wizard wizard = new Wizard())
        {
            wizard.Text = "Example";
            wizard.WizardPages = new WizardPage[] { first, last };
            // Prints OK after Finish, or Cancel after Cancel.
            Console.WriteLine(wizard.ShowDialog());
        }

        using (ComputerBrowser browser = new ComputerBrowser())
        {
            browser.AllowMultiSelect = true;
            browser.ShowDialog();
            // Empty when the dialog is cancelled.
            foreach (string machine in browser.SelectedMachines)
                Console.WriteLine(machine);
        }
    }
}
