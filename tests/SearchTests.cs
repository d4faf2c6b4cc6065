/*
 * Drives the screen's fiscal-year search dialogs through Screen.Run. Each dialog is answered by a
 * handler that is registered before the button that opens it is clicked. One test picks a row and
 * accepts, then cancels a second search and checks that the earlier values stay. The other seeds
 * calendar rows whose ID holds a quote and checks which years are offered.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CopyBudget.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Each search dialog is expected to hold exactly one ListView, and Single throws if there
        /// are none or several.
        /// </summary>
        private static ListView Years(Form dialog) => dialog.Controls.OfType<ListView>().Single();

        [Fact]
        public void The_source_search_writes_the_picked_year_and_a_cancel_changes_nothing() => Screen.Run(s =>
        {
            Screen.WhenDialogOpens(dialog =>
            {
                // Picks the row by its third column, the suffix; Single fails the test if no row
                // or more than one row shows ADJ.
                Years(dialog).Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "ADJ").Selected = true;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            s.Control<Button>("btnSourceYr").PerformClick();

            // Both the data row and the bound text boxes are checked, so the pick must reach the
            // row and the display.
            Assert.Equal(2026, s.Row["SourceFiscalYear"]);
            Assert.Equal("ADJ", s.Row["SourceFiscalYearSuffix"]);
            Assert.Equal("2026", s.Control<TextBox>("numSourceFiscalYr").Text);
            Assert.Equal("ADJ", s.Control<TextBox>("txtSourceFiscalYrSuf").Text);

            bool asked = false;
            Screen.WhenDialogOpens(dialog =>
            {
                asked = true;
                // A row is selected before cancelling, so the unchanged values below show that
                // cancel ignores the selection.
                Years(dialog).Items[0].Selected = true;
                ((Button)dialog.CancelButton).PerformClick();
            });
            s.Control<Button>("btnSourceYr").PerformClick();

            Assert.True(asked);
            Assert.Equal(2026, s.Row["SourceFiscalYear"]);
            Assert.Equal("ADJ", s.Row["SourceFiscalYearSuffix"]);
        });

        [Fact]
        public void The_search_offers_only_the_years_of_the_rows_calendar_even_with_a_quote_in_its_ID() => Screen.Run(s =>
        {
            // The calendar ID holds a single quote, and the search must still match it exactly.
            s.Row["FiscalCalendarID"] = "Q'CAL";
            string[] offered = null;
            Screen.WhenDialogOpens(dialog =>
            {
                offered = Years(dialog).Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
                ((Button)dialog.CancelButton).PerformClick();
            });
            s.Control<Button>("btnTargetYr").PerformClick();

            // The prepared rows were added 2031 before 2030, so this expected order is not their
            // insertion order.
            Assert.Equal(new[] { "Q'CAL 2030", "Q'CAL 2031" }, offered);
            // Cancelling leaves the target year as DBNull.
            Assert.Equal(System.DBNull.Value, s.Row["TargetFiscalYear"]);
        }, prepare: data =>
        {
            data.Tables["FiscalYr"].Rows.Add("Q'CAL", 2031, "");
            data.Tables["FiscalYr"].Rows.Add("Q'CAL", 2030, "");
        });
    }
}
