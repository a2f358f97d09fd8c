/*
 * Drives a ComputerBrowser through its private designer controls as a user would: it fills the
 * context and name filter, clicks Search, reads the result list, then selects or cancels. The
 * Search helper also catches any message box the search raises. Each test checks one behaviour:
 * which machines the name filter and the agent radio buttons list, what Select and Cancel return,
 * which button is the default, and what a directory that can't be reached shows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace GarmeRia.Tests
{
    // Runs against the directory stand-in (stubs/directory/run), whose example.org holds DB01 and
    // WEB01 with the agent and MAIL01 and WEB02 without it.
    public class ComputerBrowserTests
    {
        /// <summary>
        /// Showing the form and pumping events lets it load and lay out before a test touches its
        /// controls.
        /// </summary>
        static ComputerBrowser Open()
        {
            return Forms.Show(new ComputerBrowser());
        }

        // Searches as a user would and returns the text of the message box the search showed, or
        // null; the box (a form under Mono) is closed as soon as it shows.
        static string Search(ComputerBrowser browser, string context, string filter)
        {
            Forms.Get<TextBox>(browser, "m_txtContext").Text = context;
            Forms.Get<TextBox>(browser, "m_txtNameFilter").Text = filter;
            string message = null;
            // The message box is modal, so the click below does not return until the box closes;
            // the timer ticks inside the box's own message loop, finds it and closes it.
            using (Timer closer = new Timer())
            {
                closer.Interval = 50;
                closer.Tick += delegate
                {
                    // The box is matched by type name, and its text is read from its private
                    // msgbox_text field through the same reflection helper.
                    foreach (Form open in Application.OpenForms)
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            message = Forms.Get<string>(open, "msgbox_text");
                            open.Close();
                            break;
                        }
                };
                closer.Start();
                Forms.Click(browser, "m_btnSearch");
            }
            return message;
        }

        static List<string> Listed(ComputerBrowser browser)
        {
            List<string> rows = new List<string>();
            foreach (ListViewItem item in Forms.Get<ListView>(browser, "m_lstResults").Items)
                rows.Add(item.Text + " " + item.SubItems[1].Text);
            return rows;
        }

        [Fact]
        public void SearchAndSelectReturnTheChosenMachines()
        {
            ComputerBrowser browser = Open();
            browser.AllowMultiSelect = true;
            Assert.Null(Search(browser, "example.org", ""));
            // The test expects the rows in name order.
            Assert.Equal(new List<string> { "DB01 Yes", "MAIL01 No", "WEB01 Yes", "WEB02 No" }, Listed(browser));

            ListView results = Forms.Get<ListView>(browser, "m_lstResults");
            // Clearing first makes items 1 and 3 (MAIL01 and WEB02) the only selection, whatever
            // the list selected after the search.
            results.SelectedItems.Clear();
            results.Items[1].Selected = true;
            results.Items[3].Selected = true;
            Forms.Click(browser, "m_btnSelect");
            // Select hides the browser and leaves exactly the two chosen names in
            // SelectedMachines.
            Assert.Equal(new object[] { "MAIL01", "WEB02" }, browser.SelectedMachines.ToArray());
            Assert.False(browser.Visible);

            browser = Open();
            Search(browser, "example.org", "");
            Forms.Get<ListView>(browser, "m_lstResults").Items[0].Selected = true;
            // A selection made before Cancel is not returned.
            Forms.Click(browser, "m_btnCancel");
            Assert.Empty(browser.SelectedMachines);
        }

        [Fact]
        public void TheNameFilterIsASubstringUnlessItHoldsAStar()
        {
            ComputerBrowser browser = Open();
            // "web" matches WEB01 and WEB02 anywhere in the name, regardless of case; "m*" acts as
            // a pattern and lists only MAIL01; "ail*" lists nothing because a star turns off
            // substring matching.
            Search(browser, "example.org", "web");
            Assert.Equal(new List<string> { "WEB01 Yes", "WEB02 No" }, Listed(browser));
            Search(browser, "example.org", "m*");
            Assert.Equal(new List<string> { "MAIL01 No" }, Listed(browser));
            Search(browser, "example.org", "ail*");
            Assert.Empty(Listed(browser));
            browser.Dispose();
        }

        [Fact]
        public void TheResultsFilterAppliesAtTheNextSearch()
        {
            ComputerBrowser browser = Open();
            Search(browser, "example.org", "");
            // Changing the radio button alone does not refilter: all four rows stay until the next
            // search.
            Forms.Get<RadioButton>(browser, "m_rbAgentInstalled").Checked = true;
            Assert.Equal(4, Listed(browser).Count);

            Search(browser, "example.org", "");
            Assert.Equal(new List<string> { "DB01 Yes", "WEB01 Yes" }, Listed(browser));
            Forms.Get<RadioButton>(browser, "m_rbAgentNotInstalled").Checked = true;
            Search(browser, "example.org", "");
            Assert.Equal(new List<string> { "MAIL01 No", "WEB02 No" }, Listed(browser));
            browser.Dispose();
        }

        [Fact]
        public void TheDefaultButtonFollowsTheResults()
        {
            ComputerBrowser browser = Open();
            Search(browser, "example.org", "db");
            // With results listed, Select is the default button, so Enter takes the selection.
            Assert.Same(Forms.Get<Button>(browser, "m_btnSelect"), browser.AcceptButton);
            Assert.True(Forms.Get<Button>(browser, "m_btnSelect").Enabled);

            // Focusing either text box hands the default back to Search, so Enter there searches
            // again; DoEvents lets the focus change run.
            Forms.Get<TextBox>(browser, "m_txtNameFilter").Focus();
            Application.DoEvents();
            Assert.Same(Forms.Get<Button>(browser, "m_btnSearch"), browser.AcceptButton);

            Search(browser, "example.org", "db");
            Forms.Get<TextBox>(browser, "m_txtContext").Focus();
            Application.DoEvents();
            Assert.Same(Forms.Get<Button>(browser, "m_btnSearch"), browser.AcceptButton);

            // An empty result leaves Search as the default and disables Select.
            Search(browser, "example.org", "nothing");
            Assert.Same(Forms.Get<Button>(browser, "m_btnSearch"), browser.AcceptButton);
            Assert.False(Forms.Get<Button>(browser, "m_btnSelect").Enabled);
            browser.Dispose();
        }

        [Fact]
        public void ADirectoryThatCannotBeReachedShowsTheErrorAndListsNothing()
        {
            ComputerBrowser browser = Open();
            // The first search fills the list, so the empty list afterwards shows that the failed
            // search cleared the old rows.
            Search(browser, "example.org", "");
            string message = Search(browser, "nowhere.invalid", "");
            // The box shows the ERR_MSG_SELECT_MACHINES text from the string table.
            Assert.Equal(StringTable.GetString(Str.ERR_MSG_SELECT_MACHINES), message);
            Assert.Empty(Listed(browser));
            browser.Dispose();
        }
    }
}
