// Stand-in for the client's combo controls (Erp.UI.Controls.Combos): not to be had here. Each lists
// its rows from the server's data through the session.
using System.Data;
using Ice.Lib.Framework;

namespace Erp.UI.Controls.Combos
{
    /// <summary>The budget codes, by description.</summary>
    public class BudgetCodeCombo : EpiCombo
    {
        protected override DataTable List(DataSet serverData, out string valueColumn, out string textColumn)
        {
            valueColumn = "BudgetCodeID";
            textColumn = "Description";
            return serverData.Tables["BudgetCode"];
        }
    }

    /// <summary>The GL books, showing each book's description under DescColumnName.</summary>
    public class GLBookCombo : EpiCombo
    {
        public string DescColumnName { get; set; }

        protected override DataTable List(DataSet serverData, out string valueColumn, out string textColumn)
        {
            DataTable books = serverData.Tables["GLBook"];
            books.Columns["Description"].ColumnName = DescColumnName;
            valueColumn = "BookID";
            textColumn = DescColumnName;
            return books;
        }
    }
}
