/*
 * Connects the copy-budget procedure screen to its adapter. TransactionLoad creates the adapter,
 * binds ReportParmsView to the adapter's parameter table, connects the business object and loads
 * default parameters. The base class's adapter* overrides forward run, submit, save, token and
 * agent calls to that adapter. Each fiscal-year search button opens a search limited to the
 * current row's fiscal calendar and writes the chosen year and suffix into the source or target
 * columns. Any edit to a parameter column turns the GenerateTool button on again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Erp.Adapters;
using Ice;
using Ice.Core;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinToolbars;
using Ice.Lib.Searches;
using Erp.BO;


namespace Erp.UI.Proc.CopybudgetProc
{
	/// <summary>
	/// Description of Transaction.
	/// This class handles the UI logic for the data handling for the process.
	/// </summary>
	public class Transaction : Ice.Lib.Framework.EpiProcedureTrans
	{
		/// <summary>
		/// Set in TransactionLoad, and every adapter* override and Dispose use it after that.
		/// </summary>
		private Erp.Adapters.CopyBudgetProcAdapter adapter;
		/// <summary>
		/// Set to true only when SubmitToAgent throws. TransactionLoad resets it to false.
		/// </summary>
		public bool processNotStarted = false;
        /// <summary>
        /// This must be set before any parameter column changes, because ProcParam_ColumnChanged
        /// looks up "GenerateTool" in it.
        /// </summary>
        private RootToolsCollection tc;

        /// <summary>
        /// Creates a new instance of Transaction
        /// </summary>
        public Transaction(System.Object Sender) : base(Sender)
		{
        }

        public RootToolsCollection TC
        {
            get { return tc; }
            set { tc = value; }
        }

        /// <summary>
        /// Handles the adapter creation.
        /// The procedure parameter table is loaded into ReportParmsView and a default set of parameters is retrieved.
        /// </summary>
        public override void TransactionLoad()
		{
			// The adapter gets this transaction as its sender. BOConnect throws unless the sender
			// is an ILaunch with a Session.
			adapter = new CopyBudgetProcAdapter(this);

			this.PreTransactionLoad(this);

			// The view binds to the same table that GetNewParameters later merges into, so the
			// default row appears in the view.
			this.loadEpiDataView(ReportParmsView, "ProcParam", adapter.ProcData.CopyBudgetProcParam, false);

			// BOConnect throws on failure instead of returning false, so the load stops here.
			adapter.BOConnect();

			//getting the parameters
			GetNewParameters();

			// Subscribed only after the defaults are loaded. Dispose removes it.
			adapter.ProcData.CopyBudgetProcParam.ColumnChanged += ProcParam_ColumnChanged;

			// The flag goes on the column of the underlying table, so it applies to every row in
			// the view.
			ReportParmsView.dataView.Table.Columns["BookID"].ExtendedProperties["ReadOnly"] = true;
			this.processNotStarted = false;
		}

		protected override void OnButtonClick(string EpiBinding)
		{
			int fiscalYear = 0;
			string fiscalYearSuffix = String.Empty;

			// The two cases differ only in which columns they fill. Any other binding does
			// nothing.
			switch (EpiBinding)
			{
				case "ProcParam.SourceFYSearch":
                    if (ReportParmsView.HasRow)
                    {
                        string fiscalCalId = ReportParmsView.dataView[ReportParmsView.Row]["FiscalCalendarID"].ToString();
                        this.InvokeFiscalYrSearch(fiscalCalId, out fiscalYear, out fiscalYearSuffix);
                        // The search leaves the year at 0 when the dialog is cancelled or returns
                        // no rows, so in that case the row stays unchanged.
                        if (fiscalYear != 0)
                        {
                            // BeginEdit and EndEdit commit the year and suffix as one edit.
                            ReportParmsView.dataView[ReportParmsView.Row].BeginEdit();
                            ReportParmsView.dataView[ReportParmsView.Row]["SourceFiscalYear"] = fiscalYear.ToString();
                            ReportParmsView.dataView[ReportParmsView.Row]["SourceFiscalYearSuffix"] = fiscalYearSuffix;
                            ReportParmsView.dataView[ReportParmsView.Row].EndEdit();
                        }
                    }
                    break;
				case "ProcParam.TargetFYSearch":
                    if (ReportParmsView.HasRow)
                    {
                        string fiscalCalId = ReportParmsView.dataView[ReportParmsView.Row]["FiscalCalendarID"].ToString();
                        this.InvokeFiscalYrSearch(fiscalCalId, out fiscalYear, out fiscalYearSuffix);
                        if (fiscalYear != 0)
                        {
                            ReportParmsView.dataView[ReportParmsView.Row].BeginEdit();
                            ReportParmsView.dataView[ReportParmsView.Row]["TargetFiscalYear"] = fiscalYear.ToString();
                            ReportParmsView.dataView[ReportParmsView.Row]["TargetFiscalYearSuffix"] = fiscalYearSuffix;
                            ReportParmsView.dataView[ReportParmsView.Row].EndEdit();
                        }
                    }
					break;
			}
		}



		/// <summary>
		/// Used when we clicked GetTokenList button
		/// </summary>
		protected override string adapterGetTokenList(string tokenDataType)
		{
			return adapter.GetTokenList(tokenDataType);
		}

		/// <summary>
		/// Used to run process direct
		/// </summary>
		protected override void adapterRunDirect()
		{
			adapter.RunDirect();
		}

		/// <summary>
		/// For the SubmitToAgent button.
		/// </summary>
		protected override void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			try
			{
				adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
			}
			catch (Exception)
			{
				// The flag is set before the exception is rethrown, so the caller still sees the
				// failure.
				this.processNotStarted = true;
				throw;
			}
		}

		protected override void adapterGetParamsFromAgent (string agentID, long agentSchedNum, int agentTaskNum)
		{
			adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
		}

        public override void Dispose(bool disposing)
        {
            if(disposing)
            {
                adapter.ProcData.CopyBudgetProcParam.ColumnChanged -= ProcParam_ColumnChanged;
            }
            base.Dispose(disposing);
        }


		/// <summary>
		/// Clears all of the datasets
		/// </summary>
		protected override void adapterClearDataSets()
		{
			try
			{
				adapter.ClearData();
			}
			catch (Exception exc)
			{
				// A failure to clear is shown in a message box and is not passed on to the caller.
				Ice.Lib.ExceptionBox.Show(exc);
			}
		}

		/// <summary>
		/// returns a default set of parameters
		/// </summary>
		protected override bool adapterGetNewParameters()
		{
			return adapter.GetNewParameters();
		}

		/// <summary>
		/// Gets the task definition parameter
		/// </summary>
		protected override void adapterGetParamTaskDef()
		{
			adapter.GetParamTaskDef();
		}

		/// <summary>
		/// used to save the process task
		/// </summary>
		protected override void adapterSaveProcessTask()
		{
			adapter.SaveProcessTask();
		}

        private void InvokeFiscalYrSearch(string fiscalCalID, out int fiscalYear, out string fiscalYearSuffix)
        {
            fiscalYear = 0;
            fiscalYearSuffix = string.Empty;
            Ice.Lib.Searches.SearchOptions searchOptions;
            Erp.Adapters.FiscalYrSearchAdapter fiscalYrSearchAdapter = new Erp.Adapters.FiscalYrSearchAdapter(this);

            searchOptions = new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.ShowDialog);
            searchOptions.DataSetMode = Ice.Lib.Searches.DataSetMode.RowsDataSet;
            searchOptions.SelectMode = Ice.Lib.Searches.SelectMode.SingleSelect;
            // Single quotes are doubled, and a null calendar becomes empty. For example, A'B gives
            // FiscalCalendarID = 'A''B'.
            searchOptions.PreLoadSearchFilter = "FiscalCalendarID = '" + (fiscalCalID ?? string.Empty).Replace("'", "''") + "'";

            // The status is pushed before the search and popped in the finally block, so it is
            // removed and the adapter is disposed even if the search throws.
            this.PushStatusText(Ice.Lib.Framework.EpiString.GetString("retrievingData"), true);
            try
            {
                if (fiscalYrSearchAdapter.InvokeSearch(searchOptions) == System.Windows.Forms.DialogResult.OK)
                {
                    // In single-select mode only row 0 is read. int.Parse throws if its FiscalYear
                    // text is not an integer.
                    if (fiscalYrSearchAdapter.FiscalYrSearchList.FiscalYrList.Count > 0)
                    {
                        fiscalYear = int.Parse(fiscalYrSearchAdapter.FiscalYrSearchList.FiscalYrList.Rows[0]["FiscalYear"].ToString());
                        fiscalYearSuffix = fiscalYrSearchAdapter.FiscalYrSearchList.FiscalYrList.Rows[0]["FiscalYearSuffix"].ToString();
                    }
                }
            }
            finally
            {
                this.PopStatus();
                fiscalYrSearchAdapter.Dispose();
            }
        }

        /// <summary>
        /// Any change to any parameter column sets the status to Ready and enables GenerateTool.
        /// </summary>
        private void ProcParam_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            this.PushStatusText(Ice.Lib.Framework.EpiString.GetString("Ready"), false);
            this.tc["GenerateTool"].SharedProps.Enabled = true;
        }
    }
}
