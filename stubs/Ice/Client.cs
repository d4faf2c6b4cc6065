// Stand-ins for the rest of the client framework the screen calls (session, launch arguments,
// search options, report toolbar, message boxes): the host program is not to be had here.
using System;
using System.Data;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Core
{
    /// <summary>Names the server's data file; there is no sign-in.</summary>
    public class Session
    {
        public Session(string dataFile) { DataFile = dataFile; }

        public string DataFile { get; }

        internal DataSet LoadData()
        {
            DataSet data = new DataSet();
            data.ReadXml(DataFile, XmlReadMode.ReadSchema);
            return data;
        }

        internal void SaveData(DataSet data) => data.WriteXml(DataFile, XmlWriteMode.WriteSchema);
    }
}

namespace Ice.Contracts
{
    /// <summary>An in-process server class working for one session.</summary>
    public abstract class ImplBase
    {
        internal Ice.Core.Session Session { get; set; }
    }

    public abstract class ImplBase<TContract> : ImplBase
    {
        public static string UriPath => typeof(TContract).FullName;
    }
}

namespace Ice.Common
{
    /// <summary>The server refused a call; the message says why.</summary>
    public class BusinessObjectException : Exception
    {
        public BusinessObjectException(string message) : base(message) { }
    }
}

namespace Ice.Lib
{
    public static class ExceptionBox
    {
        public static void Show(Exception ex) => MessageBox.Show(ex.Message, ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}

namespace Ice.UI.FormFunctions
{
    /// <summary>Opens a screen on an agent task's parameters.</summary>
    public class ReportArgs : LaunchFormOptions
    {
        public string agentID;
        public long angetSchedNum;
        public int agentTaskNum;
    }

    /// <summary>Opens a screen on a process-set task's parameters.</summary>
    public class ProcessArgs : LaunchFormOptions
    {
        public string processCompany;
        public string processSystemCode;
        public string processID;
        public int taskNum;
    }
}

namespace Ice.Lib.Searches
{
    public enum SearchMode { ShowDialog }
    public enum DataSetMode { RowsDataSet, NoDataSet }
    public enum SelectMode { SingleSelect }

    public class SearchOptions
    {
        public SearchOptions(SearchMode searchMode) { }
        public DataSetMode DataSetMode { get; set; }
        public SelectMode SelectMode { get; set; }
        /// <summary>A row filter on the search's rows, in DataView.RowFilter syntax.</summary>
        public string PreLoadSearchFilter { get; set; }
    }
}

namespace Ice.Lib.Report
{
    public static class EpiReportFunctions
    {
        /// <summary>Adds a process screen's Actions menu, with Clear and Process, to the main menu bar.</summary>
        public static void AdjustReportToolBar(UltraToolbarsManager manager)
        {
            PopupMenuTool actions = new PopupMenuTool("ActionsMenu");
            ButtonTool clear = new ButtonTool("ClearTool"), process = new ButtonTool("ProcessTool");
            actions.SharedProps.Caption = EpiString.GetString("Actions");
            clear.SharedProps.Caption = EpiString.GetString("Clear");
            process.SharedProps.Caption = EpiString.GetString("Process");
            actions.Tools.AddRange(new ToolBase[] { new ButtonTool("ClearTool"), new ButtonTool("ProcessTool") });
            manager.Tools.AddRange(new ToolBase[] { actions, clear, process });
            manager.Toolbars["MainMenu"].NonInheritedTools.Insert(1, new PopupMenuTool("ActionsMenu"));
        }
    }
}
