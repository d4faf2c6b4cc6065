// Stand-in for the client framework (Ice.Lib.Framework) that hosts a process screen: the host
// program is not to be had here. It launches the screen, keeps the transaction's data views and
// status text, and offers the host's calls into the procedure transaction.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ice.Contracts;
using Ice.Core;
using Infragistics.Win.UltraWinStatusBar;

namespace Ice.Lib.Framework
{
    public interface ILaunch
    {
        object Session { get; }
    }

    /// <summary>What the host hands a screen: a Session and the launch options.</summary>
    public abstract class EpiBaseLaunch : ILaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        public object Session { get; set; }
        public LaunchFormOptions LaunchFormOptions { get; set; }

        protected abstract void InitializeLaunch();

        /// <summary>Makes the transaction and form, loads the transaction and shows the form; closing
        /// the form disposes the transaction.</summary>
        public EpiBaseForm LaunchForm()
        {
            InitializeLaunch();
            lTrans.TransactionLoad();
            lForm.LaunchFormOpts = LaunchFormOptions;
            lForm.FormClosed += (s, e) => lTrans.Dispose();
            lForm.Show();
            return lForm;
        }
    }

    public class LaunchFormOptions
    {
        /// <summary>A Hashtable of parameter column to preset value.</summary>
        public object ValueIn { get; set; }
    }

    public class Win2WebArgs { }

    public enum TransactionEvent { FormClosing }

    public abstract class EpiTransaction : ILaunch, IDisposable
    {
        public enum NotifyType { Initialize }

        private readonly Dictionary<string, EpiDataView> views = new Dictionary<string, EpiDataView>();
        private readonly Stack<string> statusTexts = new Stack<string>();

        protected EpiTransaction(object sender)
        {
            Session = (sender as ILaunch)?.Session;
        }

        public object Session { get; }
        public UltraStatusPanel StatusPanel { get; set; }
        public TransactionEvent CurrentEvent { get; private set; }

        public abstract void TransactionLoad();

        protected internal virtual void OnButtonClick(string EpiBinding) { }

        public virtual void Delete() { }

        public void SetCurrentEvent(TransactionEvent transactionEvent) => CurrentEvent = transactionEvent;

        internal EpiDataView View(string name) => views.TryGetValue(name, out EpiDataView view) ? view : null;

        protected void loadEpiDataView(EpiDataView view, string name, DataTable table, bool keepExisting)
        {
            view.dataView = new DataView(table);
            view.dataView.ListChanged += (s, e) => view.Refresh();
            views[name] = view;
        }

        /// <summary>Shows the text in the status panel until it is popped; busy shows the wait cursor.</summary>
        public void PushStatusText(string text, bool busy)
        {
            statusTexts.Push(text);
            ShowStatus(busy);
        }

        public void PopStatus()
        {
            if (statusTexts.Count > 0)
                statusTexts.Pop();
            ShowStatus(false);
        }

        private void ShowStatus(bool busy)
        {
            if (StatusPanel != null)
                StatusPanel.Text = statusTexts.Count > 0 ? statusTexts.Peek() : string.Empty;
            Cursor.Current = busy ? Cursors.WaitCursor : Cursors.Default;
        }

        public void Dispose() => Dispose(true);

        public virtual void Dispose(bool disposing)
        {
            if (disposing)
                foreach (EpiDataView view in views.Values)
                    view.dataView?.Dispose();
        }
    }

    /// <summary>A process screen's transaction: the parameter view and one host call per adapter hook.</summary>
    public abstract class EpiProcedureTrans : EpiTransaction
    {
        protected EpiProcedureTrans(object sender) : base(sender) { }

        public EpiDataView ReportParmsView { get; private set; }

        /// <summary>Gives the transaction a fresh parameter view before its tables are loaded.</summary>
        protected void PreTransactionLoad(object sender) => ReportParmsView = new EpiDataView();

        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract void adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterClearDataSets();
        protected abstract bool adapterGetNewParameters();
        protected abstract void adapterGetParamTaskDef();
        protected abstract void adapterSaveProcessTask();

        public bool GetNewParameters()
        {
            adapterClearDataSets();
            return adapterGetNewParameters();
        }

        public void RunDirect(string name)
        {
            PushStatusText(name, true);
            try
            {
                adapterRunDirect();
            }
            finally
            {
                PopStatus();
            }
        }

        public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum) => adapterSubmitToAgent(agentID, agentSchedNum, agentTaskNum);

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum) => adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);

        /// <summary>Writes the process keys into the parameter row, then reads that task's parameters.</summary>
        public void GetParamTaskDef(string company, string systemCode, string processID, int taskNum)
        {
            DataRow row = ReportParmsView.dataView[ReportParmsView.Row].Row;
            row["ProcessCompany"] = company;
            row["ProcessSystemCode"] = systemCode;
            row["ProcessID"] = processID;
            row["ProcessTaskNum"] = taskNum;
            adapterGetParamTaskDef();
        }

        public void SaveProcessTask() => adapterSaveProcessTask();

        public string GetTokenList(string tokenDataType) => adapterGetTokenList(tokenDataType);
    }

    /// <summary>A named view of one transaction table; its bound controls follow the current row.</summary>
    public class EpiDataView
    {
        public DataView dataView;
        private readonly List<(IEpiBound control, string column)> bound = new List<(IEpiBound, string)>();

        public int Row => dataView != null && dataView.Count > 0 ? 0 : -1;
        public bool HasRow => Row >= 0;
        public int Column { get; set; }

        public void Notify(EpiNotifyArgs args) => Refresh();

        internal void Bind(IEpiBound control, string column)
        {
            bound.Add((control, column));
            control.Bind(value => { if (HasRow) dataView[Row].Row[column] = value ?? DBNull.Value; });
            Refresh();
        }

        internal void Refresh()
        {
            foreach ((IEpiBound control, string column) in bound)
                control.Show(HasRow ? dataView[Row][column] : null, dataView.Table.Columns[column].ExtendedProperties["ReadOnly"] as bool? == true);
        }
    }

    public class EpiNotifyArgs : EventArgs
    {
        public EpiNotifyArgs(object sender, int row, int column) { }
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType notifyType) { }
    }

    /// <summary>The client's string table is not here: a key stands for its own text.</summary>
    public static class EpiString
    {
        public static string GetString(string key) => key;
    }

    public static class EpiMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
    }

    public static class WCFServiceSupport
    {
        /// <summary>Makes the in-process server class for the session.</summary>
        public static T CreateImpl<T>(Session session, string uriPath) where T : ImplBase, new() => new T { Session = session };
    }
}
