// Stand-in for the application server's CopyBudgetProc service (Erp.Contracts, Erp.Proc and the
// proxy Erp.Proxy.Proc.CopyBudgetProcImpl): the server is not to be had here. A small working
// replacement that runs in-process on the session's data file (written by DataSet.WriteXml with
// its schema): it gives the default parameters, copies budgets, stores tasks and lists tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Erp.Contracts;
using Erp.Proc;
using Ice.Common;
using Ice.Contracts;

namespace Erp.Proc
{
    public class CopyBudgetProcDataSet : DataSet
    {
        public CopyBudgetProcDataSet() { Tables.Add(CopyBudgetProcParam); }
        public CopyBudgetProcParamDataTable CopyBudgetProcParam { get; } = new CopyBudgetProcParamDataTable();
    }

    public class CopyBudgetProcParamDataTable : DataTable
    {
        public CopyBudgetProcParamDataTable() : base("CopyBudgetProcParam")
        {
            foreach (string name in new[] { "BookID", "FiscalCalendarID", "BudgetActual", "SourceFiscalYearSuffix", "SourceBudgetCode",
                "TargetFiscalYearSuffix", "TargetBudgetCode", "ProcessCompany", "ProcessSystemCode", "ProcessID" })
                Columns.Add(name, typeof(string));
            Columns.Add("SourceFiscalYear", typeof(int));
            Columns.Add("TargetFiscalYear", typeof(int));
            Columns.Add("Adjustment", typeof(decimal));
            Columns.Add("ProcessTaskNum", typeof(int));
        }

        public int Count => Rows.Count;
    }
}

namespace Erp.Contracts
{
    public interface CopyBudgetProcSvcContract
    {
        CopyBudgetProcDataSet GetNewParameters();
        void RunDirect(CopyBudgetProcDataSet ds);
        void SubmitToAgent(CopyBudgetProcDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string programID);
        CopyBudgetProcDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
        void SaveProcessTask(string programID, CopyBudgetProcDataSet ds);
        void GetParamTaskDef(CopyBudgetProcDataSet ds);
        string GetTokenList(string tokenDataType);
    }
}

namespace Erp.Proxy.Proc
{
    /// <summary>
    /// The stored tasks are rows of the data file's CopyBudgetProcParam table: an agent task carries
    /// its AgentID, AgentSchedNum and AgentTaskNum, a process task its ProcessID and ProcessTaskNum
    /// and no AgentID; both carry the ProgramID that stored them.
    /// </summary>
    public class CopyBudgetProcImpl : ImplBase<CopyBudgetProcSvcContract>, CopyBudgetProcSvcContract
    {
        /// <summary>The main book and its calendar, copying budgets with no adjustment.</summary>
        public CopyBudgetProcDataSet GetNewParameters()
        {
            DataRow book = Rows(Session.LoadData(), "GLBook", r => (bool)r["MainBook"]).First();
            CopyBudgetProcDataSet ds = new CopyBudgetProcDataSet();
            ds.CopyBudgetProcParam.Rows.Add(ds.CopyBudgetProcParam.NewRow());
            DataRow row = ds.CopyBudgetProcParam.Rows[0];
            row["BookID"] = book["BookID"];
            row["FiscalCalendarID"] = book["FiscalCalendarID"];
            row["BudgetActual"] = "B";
            row["Adjustment"] = 0m;
            return ds;
        }

        /// <summary>
        /// Writes the source year's budget lines (BudgetActual "B") or actual balances ("A") of the
        /// book into the target year's budget, raised by Adjustment percent, replacing the lines
        /// already there under the same key.
        /// </summary>
        public void RunDirect(CopyBudgetProcDataSet ds)
        {
            DataSet data = Session.LoadData();
            DataRow p = ds.CopyBudgetProcParam.Rows[0];
            string book = Text(p, "BookID");
            string calendar = Rows(data, "GLBook", r => Text(r, "BookID") == book).Select(r => Text(r, "FiscalCalendarID")).FirstOrDefault();
            foreach (string side in new[] { "Source", "Target" })
                if (!Rows(data, "FiscalYr", r => Text(r, "FiscalCalendarID") == calendar && InYear(r, p, side)).Any())
                    throw new BusinessObjectException($"{side}FiscalYear: {p[side + "FiscalYear"]} {Text(p, side + "FiscalYearSuffix")} is not a fiscal year of book {book}.");
            if (Text(p, "TargetBudgetCode") == "")
                throw new BusinessObjectException("TargetBudgetCode: a target budget code is required.");
            bool budget = Text(p, "BudgetActual") == "B";
            if (budget && Text(p, "SourceBudgetCode") == "")
                throw new BusinessObjectException("SourceBudgetCode: a source budget code is required.");

            decimal factor = 1 + (p["Adjustment"] is decimal adjustment ? adjustment : 0) / 100;
            DataRow[] source = Rows(data, budget ? "GLBudgetDtl" : "GLPeriodBal", r => Text(r, "BookID") == book && InYear(r, p, "Source")
                && (!budget || Text(r, "BudgetCodeID") == Text(p, "SourceBudgetCode"))).ToArray();
            DataTable lines = data.Tables["GLBudgetDtl"];
            foreach (DataRow s in source)
            {
                DataRow line = Rows(data, "GLBudgetDtl", r => Text(r, "BookID") == book && InYear(r, p, "Target")
                    && Text(r, "BudgetCodeID") == Text(p, "TargetBudgetCode") && Text(r, "BalanceAcct") == Text(s, "BalanceAcct")
                    && Equals(r["FiscalPeriod"], s["FiscalPeriod"])).FirstOrDefault();
                if (line == null)
                {
                    line = lines.NewRow();
                    line["BookID"] = book;
                    line["BalanceAcct"] = s["BalanceAcct"];
                    line["FiscalYear"] = p["TargetFiscalYear"];
                    line["FiscalYearSuffix"] = Text(p, "TargetFiscalYearSuffix");
                    line["FiscalPeriod"] = s["FiscalPeriod"];
                    line["BudgetCodeID"] = p["TargetBudgetCode"];
                    lines.Rows.Add(line);
                }
                line["BudgetAmt"] = Math.Round((decimal)s[budget ? "BudgetAmt" : "BalanceAmt"] * factor, 2, MidpointRounding.AwayFromZero);
            }
            Session.SaveData(data);
        }

        public void SubmitToAgent(CopyBudgetProcDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string programID)
        {
            if (string.IsNullOrEmpty(agentID))
                throw new BusinessObjectException("AgentID: an agent is required.");
            DataSet data = Session.LoadData();
            Store(data, AgentTask(data, agentID, agentSchedNum, agentTaskNum), ds, programID, task =>
            {
                task["AgentID"] = agentID;
                task["AgentSchedNum"] = agentSchedNum;
                task["AgentTaskNum"] = agentTaskNum;
            });
        }

        public CopyBudgetProcDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            DataRow task = AgentTask(Session.LoadData(), agentID, agentSchedNum, agentTaskNum)
                ?? throw new BusinessObjectException($"AgentTaskNum: agent {agentID} has no task {agentSchedNum}/{agentTaskNum}.");
            CopyBudgetProcDataSet ds = new CopyBudgetProcDataSet();
            ds.CopyBudgetProcParam.Rows.Add(ds.CopyBudgetProcParam.NewRow());
            CopyValues(task, ds.CopyBudgetProcParam.Rows[0]);
            return ds;
        }

        public void SaveProcessTask(string programID, CopyBudgetProcDataSet ds)
        {
            DataSet data = Session.LoadData();
            Store(data, ProcessTask(data, ds.CopyBudgetProcParam.Rows[0]), ds, programID, task => { });
        }

        /// <summary>Fills the parameter row from the process task stored under its ProcessID and ProcessTaskNum.</summary>
        public void GetParamTaskDef(CopyBudgetProcDataSet ds)
        {
            DataRow row = ds.CopyBudgetProcParam.Rows[0];
            DataRow task = ProcessTask(Session.LoadData(), row)
                ?? throw new BusinessObjectException($"ProcessID: process {Text(row, "ProcessID")} has no task {row["ProcessTaskNum"]}.");
            CopyValues(task, row);
        }

        /// <summary>The data type's tokens, joined by "~".</summary>
        public string GetTokenList(string tokenDataType) =>
            string.Join("~", Rows(Session.LoadData(), "Token", r => Text(r, "DataType") == tokenDataType).Select(r => Text(r, "Token")));

        private static DataRow AgentTask(DataSet data, string agentID, long agentSchedNum, int agentTaskNum) =>
            Rows(data, "CopyBudgetProcParam", r => Text(r, "AgentID") == agentID && Equals(r["AgentSchedNum"], agentSchedNum)
                && Equals(r["AgentTaskNum"], agentTaskNum)).FirstOrDefault();

        private static DataRow ProcessTask(DataSet data, DataRow row) =>
            Rows(data, "CopyBudgetProcParam", r => Text(r, "AgentID") == "" && Text(r, "ProcessID") == Text(row, "ProcessID")
                && Equals(r["ProcessTaskNum"], row["ProcessTaskNum"])).FirstOrDefault();

        /// <summary>Stores the parameter row as a task in place of the one it replaces, then saves the file.</summary>
        private void Store(DataSet data, DataRow replaced, CopyBudgetProcDataSet ds, string programID, Action<DataRow> setKeys)
        {
            DataTable tasks = data.Tables["CopyBudgetProcParam"];
            if (replaced != null)
                tasks.Rows.Remove(replaced);
            DataRow task = tasks.NewRow();
            CopyValues(ds.CopyBudgetProcParam.Rows[0], task);
            setKeys(task);
            task["ProgramID"] = programID;
            tasks.Rows.Add(task);
            Session.SaveData(data);
        }

        private static void CopyValues(DataRow from, DataRow to)
        {
            foreach (DataColumn column in to.Table.Columns)
                if (from.Table.Columns.Contains(column.ColumnName))
                    to[column] = from[column.ColumnName];
        }

        private static bool InYear(DataRow r, DataRow p, string side) =>
            Equals(r["FiscalYear"], p[side + "FiscalYear"]) && Text(r, "FiscalYearSuffix") == Text(p, side + "FiscalYearSuffix");

        private static IEnumerable<DataRow> Rows(DataSet data, string table, Func<DataRow, bool> where) =>
            data.Tables[table].Rows.Cast<DataRow>().Where(where);

        private static string Text(DataRow row, string column) => Convert.ToString(row[column]);
    }
}
