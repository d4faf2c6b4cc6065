/*
 * These tests check the Generate process of the Copy Budget screen. Each one opens the screen
 * through Screen.Run on a fresh copy of the sample data and fills the parameter row, through the
 * editors or straight into the row. It starts Generate from the toolbar, from the File menu or
 * through Trans.RunDirect. The tests then read the data file back and compare the budget lines
 * with fixed expectations. Refused runs must throw a BusinessObjectException naming the field and
 * leave the file byte for byte as it was.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ice.Common;
using Xunit;

namespace CopyBudget.Tests
{
    public class GenerateTests
    {
        /// <summary>The budget lines of book MAIN in that year, suffix and budget code, as "account/period amount".</summary>
        private static string[] Lines(Screen s, int year, string suffix, string code) => s.Data().Tables["GLBudgetDtl"].Rows.Cast<DataRow>()
            .Where(r => (string)r["BookID"] == "MAIN" && (int)r["FiscalYear"] == year && (string)r["FiscalYearSuffix"] == suffix && (string)r["BudgetCodeID"] == code)
            .Select(r => $"{r["BalanceAcct"]}/{r["FiscalPeriod"]} {r["BudgetAmt"]:0.00}").OrderBy(l => l).ToArray();

        private static void Set(Screen s, object sourceYear, string sourceCode, object targetYear, string targetSuffix, string targetCode)
        {
            s.Row["SourceFiscalYear"] = sourceYear;
            s.Row["SourceBudgetCode"] = sourceCode;
            s.Row["TargetFiscalYear"] = targetYear;
            s.Row["TargetFiscalYearSuffix"] = targetSuffix;
            s.Row["TargetBudgetCode"] = targetCode;
        }

        [Fact]
        public void Generate_copies_the_source_budget_into_the_target_raised_by_the_adjustment() => Screen.Run(s =>
        {
            // These values go through the editors and combo boxes, not into the row, so the
            // bindings that carry them into the parameter row are tested too.
            s.Control<TextBox>("numSourceFiscalYr").Text = "2025";
            s.Control<ComboBox>("cmbBudgetCode").SelectedValue = "MAIN";
            s.Control<TextBox>("numTargetFiscalYr").Text = "2026";
            s.Control<ComboBox>("cmbToBudgetCode").SelectedValue = "FCST";
            s.Control<TextBox>("numAdjustment").Text = "10";

            // The figures below fit a source line of 12100.00 for 4000/1 raised by 10 percent:
            // 12100 × 1.10 = 13310.00.
            s.Item("&Generate").PerformClick();

            Assert.Equal(new[] { "4000/1 13310.00", "4000/2 13420.00", "5000/1 8360.00", "5000/2 8470.00", "6000/1 1468.01", "6000/2 1578.01" },
                Lines(s, 2026, "", "FCST"));
            // After a successful run both the root tool and its File menu item must be disabled,
            // since the item follows the tool's SharedProps.
            Assert.False(s.Tools["GenerateTool"].SharedProps.Enabled);
            Assert.False(s.Item("&File", "&Generate").Enabled);
        });

        [Fact]
        public void Actuals_are_copied_from_the_period_balances() => Screen.Run(s =>
        {
            Set(s, 2025, "", 2026, "ADJ", "MAIN");
            s.Row["BudgetActual"] = "A";

            s.Item("&File", "&Generate").PerformClick();

            Assert.Equal(new[] { "4000/1 11810.00", "4000/2 11820.00", "5000/1 7722.40", "5000/2 7732.40", "6000/1 1200.05", "6000/2 1210.05" },
                Lines(s, 2026, "ADJ", "MAIN"));
        });

        [Fact]
        public void A_line_already_in_the_target_is_replaced_not_doubled() => Screen.Run(s =>
        {
            // Source and target are the same year, suffix and code. 4000/1 must come out as 12100
            // × 1.50 = 18150.00, the same base as the 10 percent test, and not 12100 + 18150.
            Set(s, 2025, "MAIN", 2025, "", "MAIN");
            s.Row["Adjustment"] = 50m;

            // RunDirect is called on the transaction itself, with no toolbar or menu item in
            // between.
            s.Trans.RunDirect("Generate");

            Assert.Equal(new[] { "4000/1 18150.00", "4000/2 18300.00", "5000/1 11400.00", "5000/2 11550.00", "6000/1 2001.83", "6000/2 2151.83" },
                Lines(s, 2025, "", "MAIN"));
        });

        [Fact]
        public void A_refusal_names_the_field_leaves_the_data_as_it_was_and_Generate_enabled() => Screen.Run(s =>
        {
            byte[] before = File.ReadAllBytes(s.DataFile);
            // Each tuple changes one value of a valid setup (2025, MAIN, 2026, "", FCST), and the
            // error message must begin with the name of that field and a colon.
            var refusals = new (string field, object sourceYear, string sourceCode, object targetYear, string targetSuffix, string targetCode)[]
            {
                ("SourceFiscalYear", 2030, "MAIN", 2026, "", "FCST"),
                ("TargetFiscalYear", 2025, "MAIN", 2026, "XX", "FCST"),
                ("TargetBudgetCode", 2025, "MAIN", 2026, "", ""),
                ("SourceBudgetCode", 2025, "", 2026, "", "FCST"),
            };
            foreach (var r in refusals)
            {
                Set(s, r.sourceYear, r.sourceCode, r.targetYear, r.targetSuffix, r.targetCode);
                Assert.StartsWith(r.field + ":", Assert.Throws<BusinessObjectException>(() => s.Trans.RunDirect("Generate")).Message);
            }

            bool shown = false;
            // The message box is modal, so PerformClick does not return until the box is closed.
            // The timer must therefore be set before the click, or the test would hang.
            Screen.WhenDialogOpens(box => { shown = true; box.Close(); });
            s.Item("&Generate").PerformClick();

            Assert.True(shown);
            Assert.True(s.Item("&Generate").Enabled);
            // The file is compared byte for byte with its copy from before the refusals. This
            // proves that no refused run, including this last one through the toolbar, wrote
            // anything.
            Assert.Equal(before, File.ReadAllBytes(s.DataFile));
            Assert.False(s.Form.IsDisposed);
        });
    }
}
