/*
 * Exercises the copy-budget screen's task handling through Screen.Run: preset launch values,
 * restoring parameters saved to an agent or under a process, the token list, Clear, a refused
 * submit and Exit. Each test sets values on s.Row, the parameter row, then calls a transaction
 * method or clicks a menu item. It then checks the row and, where shown, the bound controls.
 * Lookups for a key that was never saved are expected to throw BusinessObjectException.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Erp.Adapters;
using Ice.Common;
using Ice.Lib.Framework;
using Ice.UI.FormFunctions;
using Xunit;

namespace CopyBudget.Tests
{
    public class TaskTests
    {
        [Fact]
        public void Preset_values_are_shown() => Screen.Run(s =>
        {
            Assert.Equal(2025, s.Row["SourceFiscalYear"]);
            Assert.Equal("2025", s.Control<TextBox>("numSourceFiscalYr").Text);
            Assert.Equal("FCST", s.Control<ComboBox>("cmbToBudgetCode").SelectedValue);
            Assert.True(s.Control<RadioButton>("radActuals").Checked);
        }, new LaunchFormOptions { ValueIn = new Hashtable { ["SourceFiscalYear"] = "2025", ["TargetBudgetCode"] = "FCST", ["BudgetActual"] = "A" } });

        [Fact]
        public void A_task_submitted_to_an_agent_is_shown_again_from_its_ReportArgs() => Screen.Run(s =>
        {
            s.Row["TargetFiscalYear"] = 2024;
            s.Row["SourceBudgetCode"] = "OLD";
            // Stores the current parameters under agent AGENT1, schedule 5, task 2; the ReportArgs
            // below must name the same three keys to find them.
            s.Trans.SubmitToAgent("AGENT1", 5, 2);

            s.Open(new ReportArgs { agentID = "AGENT1", angetSchedNum = 5, agentTaskNum = 2 });

            Assert.Equal(2024, s.Row["TargetFiscalYear"]);
            Assert.Equal("2024", s.Control<TextBox>("numTargetFiscalYr").Text);
            Assert.Equal("OLD", s.Control<ComboBox>("cmbBudgetCode").SelectedValue);
            // Task 3 was never submitted under this agent and schedule, so this lookup must fail.
            Assert.Throws<BusinessObjectException>(() => s.Trans.GetParamsFromAgent("AGENT1", 5, 3));

            // A separate adapter on the same launch reads the saved task, so the parameters must
            // have been stored beyond the screen's own row.
            var adapter = new CopyBudgetProcAdapter(s.Launch);
            adapter.BOConnect();
            adapter.GetParamsFromAgent("AGENT1", 5, 2);
            Assert.Equal("OLD", adapter.ProcData.CopyBudgetProcParam.Rows[0]["SourceBudgetCode"]);
        });

        [Fact]
        public void A_task_saved_under_a_process_is_shown_again_from_its_ProcessArgs() => Screen.Run(s =>
        {
            s.Row["ProcessID"] = "P1";
            s.Row["ProcessTaskNum"] = 3;
            s.Row["TargetFiscalYearSuffix"] = "ADJ";
            // Saves under process P1, task 3; the ProcessArgs below name the same process and
            // task.
            s.Trans.SaveProcessTask();

            s.Open(new ProcessArgs { processCompany = "C001", processSystemCode = "ERP", processID = "P1", taskNum = 3 });

            Assert.Equal("ADJ", s.Row["TargetFiscalYearSuffix"]);
            Assert.Equal("ADJ", s.Control<TextBox>("txtTargetFiscalYrSuf").Text);
            // Task 4 was never saved for P1, so this lookup must fail.
            Assert.Throws<BusinessObjectException>(() => s.Trans.GetParamTaskDef("C001", "ERP", "P1", 4));
        });

        [Fact]
        public void The_token_list_holds_the_data_types_tokens() => Screen.Run(s =>
        {
            Assert.Equal("Today~Yesterday~FirstDayOfCurrentMonth", s.Trans.GetTokenList("Date"));
            // A data type with no tokens gives an empty string rather than null.
            Assert.Equal("", s.Trans.GetTokenList("Integer"));
        });

        [Fact]
        public void Clear_brings_back_the_defaults() => Screen.Run(s =>
        {
            s.Control<TextBox>("numSourceFiscalYr").Text = "2025";
            s.Control<RadioButton>("radActuals").Checked = true;
            // Both tools are made visible before the click so that the Actions menu and its Clear
            // item are shown.
            s.Tools["ActionsMenu"].SharedProps.Visible = s.Tools["ClearTool"].SharedProps.Visible = true;

            s.Item("Actions", "Clear").PerformClick();

            // Clear leaves exactly one parameter row, with the year emptied, Budget selected again
            // and Adjustment set to zero.
            Assert.Single(s.Trans.ReportParmsView.dataView);
            Assert.Equal(DBNull.Value, s.Row["SourceFiscalYear"]);
            Assert.Equal("", s.Control<TextBox>("numSourceFiscalYr").Text);
            Assert.True(s.Control<RadioButton>("radBudget").Checked);
            Assert.Equal(0m, s.Row["Adjustment"]);
        });

        [Fact]
        public void A_refused_submit_sets_processNotStarted_and_the_next_Generate_resets_it() => Screen.Run(s =>
        {
            // An empty agent ID is refused, and the refusal leaves processNotStarted set.
            Assert.Throws<BusinessObjectException>(() => s.Trans.SubmitToAgent("", 0, 1));
            Assert.True(s.Trans.processNotStarted);

            // All four source and target fields are filled before Generate, which then clears the
            // flag.
            s.Row["SourceFiscalYear"] = 2025;
            s.Row["SourceBudgetCode"] = "MAIN";
            s.Row["TargetFiscalYear"] = 2026;
            s.Row["TargetBudgetCode"] = "FCST";
            s.Item("&Generate").PerformClick();

            Assert.False(s.Trans.processNotStarted);
        });

        [Fact]
        public void Exit_closes_the_form_and_the_transaction_no_longer_follows_the_parameters() => Screen.Run(s =>
        {
            // The table is kept in a local so it can still be changed after the form is disposed.
            var parameters = s.Row.Table;
            s.Item("&File", "E&xit").PerformClick();

            Assert.True(s.Form.IsDisposed);
            // Generate is disabled by hand, then a parameter change checks that nothing turns it
            // back on after Exit.
            s.Tools["GenerateTool"].SharedProps.Enabled = false;
            parameters.Rows[0]["Adjustment"] = 5m;
            Assert.False(s.Tools["GenerateTool"].SharedProps.Enabled);
        });
    }
}
