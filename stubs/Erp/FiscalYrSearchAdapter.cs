// Stand-in for the client's fiscal-year search adapter (Erp.Adapters.FiscalYrSearchAdapter) and its
// list dataset (Erp.BO): not to be had here. The search opens a real dialog of the server's fiscal
// years that pass the search filter; OK returns the picked row, Cancel an empty list.
using System;
using System.Data;
using System.Windows.Forms;
using Erp.BO;
using Ice.Core;
using Ice.Lib.Framework;
using Ice.Lib.Searches;

namespace Erp.BO
{
    public class FiscalYrListDataSet : DataSet
    {
        public FiscalYrListDataSet() { Tables.Add(FiscalYrList); }
        public FiscalYrListDataTable FiscalYrList { get; } = new FiscalYrListDataTable();
    }

    public class FiscalYrListDataTable : DataTable
    {
        public FiscalYrListDataTable() : base("FiscalYrList")
        {
            Columns.Add("FiscalCalendarID", typeof(string));
            Columns.Add("FiscalYear", typeof(int));
            Columns.Add("FiscalYearSuffix", typeof(string));
        }

        public int Count => Rows.Count;
    }
}

namespace Erp.Adapters
{
    public class FiscalYrSearchAdapter : IDisposable
    {
        private readonly Session session;

        public FiscalYrSearchAdapter(object sender) { session = (Session)((ILaunch)sender).Session; }

        public FiscalYrListDataSet FiscalYrSearchList { get; private set; } = new FiscalYrListDataSet();

        public DialogResult InvokeSearch(SearchOptions options)
        {
            FiscalYrSearchList = new FiscalYrListDataSet();
            // Of the search options only PreLoadSearchFilter is read here. The list is always
            // single-select and is filled on OK whatever SelectMode and DataSetMode say, while the
            // framework's search honours those settings.
            DataView years = new DataView(session.LoadData().Tables["FiscalYr"], options.PreLoadSearchFilter, "FiscalYear, FiscalYearSuffix", DataViewRowState.CurrentRows);
            using (Form dialog = new Form { Text = EpiString.GetString("FiscalYrSearch"), StartPosition = FormStartPosition.CenterScreen, ClientSize = new System.Drawing.Size(360, 240), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
                foreach (DataColumn column in FiscalYrSearchList.FiscalYrList.Columns)
                    list.Columns.Add(EpiString.GetString(column.ColumnName), 110);
                foreach (DataRowView year in years)
                    list.Items.Add(new ListViewItem(new[] { year["FiscalCalendarID"].ToString(), year["FiscalYear"].ToString(), year["FiscalYearSuffix"].ToString() }) { Tag = year.Row });
                Button ok = new Button { Text = EpiString.GetString("OK"), DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = EpiString.GetString("Cancel"), DialogResult = DialogResult.Cancel };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                dialog.Controls.AddRange(new Control[] { list, buttons });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    foreach (ListViewItem item in list.SelectedItems)
                        FiscalYrSearchList.FiscalYrList.ImportRow((DataRow)item.Tag);
                return result;
            }
        }

        public void Dispose() => FiscalYrSearchList.Dispose();
    }
}
