/*
 * These tests check that the screen's editors and its parameter row stay in step both ways. An
 * edit writes its column and re-enables Generate, and a change made straight in the row moves the
 * bound radio buttons. The budget code lists must drop the codes their filters exclude. The
 * numeric editors must refuse input that is not a number or falls outside its range.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CopyBudget.Tests
{
    public class ParameterTests
    {
        [Fact]
        public void An_edit_reaches_the_row_and_enables_Generate_again() => Screen.Run(s =>
        {
            // The tool is disabled through its shared properties, which updates the toolbar item
            // at once. A later edit must then be enough to enable it again.
            s.Tools["GenerateTool"].SharedProps.Enabled = false;
            Assert.False(s.Item("&Generate").Enabled);

            s.Control<TextBox>("txtSourceFiscalYrSuf").Text = "ADJ";

            Assert.Equal("ADJ", s.Row["SourceFiscalYearSuffix"]);
            Assert.True(s.Item("&Generate").Enabled);
            Assert.Equal("Ready", s.Control<StatusStrip>("baseStatusBar").Items[0].Text);
        });

        [Fact]
        public void Radio_buttons_show_and_write_BudgetActual() => Screen.Run(s =>
        {
            RadioButton budget = s.Control<RadioButton>("radBudget"), actuals = s.Control<RadioButton>("radActuals");
            Assert.True(budget.Checked);

            actuals.Checked = true;
            Assert.Equal("A", s.Row["BudgetActual"]);

            // Writing the row directly raises the DataView's ListChanged event, which refreshes
            // the bound controls. So the radio selection must move back to Budget.
            s.Row["BudgetActual"] = "B";
            Assert.True(budget.Checked);
            Assert.False(actuals.Checked);
        });

        [Fact]
        public void A_budget_code_list_leaves_out_the_codes_its_filters_exclude() => Screen.Run(s =>
        {
            ComboBox target = s.Control<ComboBox>("cmbToBudgetCode"), source = s.Control<ComboBox>("cmbBudgetCode");
            // The target list leaves out OLD, which the source list still offers.
            Assert.Equal(new[] { "FCST", "MAIN" }, target.Items.Cast<DataRowView>().Select(r => r["BudgetCodeID"]));
            Assert.Equal(new[] { "FCST", "MAIN", "OLD" }, source.Items.Cast<DataRowView>().Select(r => r["BudgetCodeID"]));

            target.SelectedValue = "MAIN";
            // Selecting a code by value shows its description in the box, while the row receives
            // the code itself.
            Assert.Equal("Main Budget", target.Text);
            Assert.Equal("MAIN", s.Row["TargetBudgetCode"]);
        });

        [Fact]
        public void Numeric_editors_take_a_year_and_refuse_an_adjustment_outside_0_to_100() => Screen.Run(s =>
        {
            s.Control<TextBox>("numSourceFiscalYr").Text = "2025";
            // The year is stored as an int, not as the text "2025"; Assert.Equal on objects would
            // fail for a string.
            Assert.Equal(2025, s.Row["SourceFiscalYear"]);

            TextBox adjustment = s.Control<TextBox>("numAdjustment");
            adjustment.Text = "100";
            Assert.Equal(100m, s.Row["Adjustment"]);
            // The three refused inputs are above 100, below 0 and not a number. Each must put the
            // text back to the last accepted "100" and leave the row's 100 untouched.
            foreach (string refused in new[] { "150", "-5", "1x" })
            {
                adjustment.Text = refused;
                Assert.Equal("100", adjustment.Text);
                Assert.Equal(100m, s.Row["Adjustment"]);
            }
        });
    }
}
