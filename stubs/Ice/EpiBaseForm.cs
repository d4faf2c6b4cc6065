// Stand-in for the client framework's base form (Ice.Lib.Framework.EpiBaseForm): the host program
// is not to be had here. On load it binds the controls to the transaction's views, routes buttons
// and toolbar tools, then asks the screen to set its display.
using System;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
    public class EpiBaseForm : Form
    {
        private readonly EpiTransaction transaction;

        protected EpiBaseForm() { }

        protected EpiBaseForm(EpiTransaction transaction) { this.transaction = transaction; }

        public string EpiGuid { get; set; }
        public LaunchFormOptions LaunchFormOpts { get; set; }
        public LaunchFormOptions LaunchFormOptions { get => LaunchFormOpts; set => LaunchFormOpts = value; }

        /// <summary>Runs the Load handlers, binds every control below the form, then SetDisplay and OnFormLoaded.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (transaction != null)
                Bind(Controls);
            SetDisplay();
            OnFormLoaded();
        }

        private void Bind(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is EpiButton button)
                    button.Click += (s, e) => Run(() => transaction.OnButtonClick(button.EpiBinding));
                else if (control is IEpiBound bound && bound.EpiBinding != null)
                {
                    string[] names = bound.EpiBinding.Split('.');
                    (control as EpiCombo)?.Fill((Session)transaction.Session);
                    transaction.View(names[0])?.Bind(bound, names[1]);
                }
                Bind(control.Controls);
            }
        }

        /// <summary>Shows an exception from the screen's code instead of letting it leave the message loop.</summary>
        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }

        /// <summary>Routes the manager's tool clicks to the form's handlers. Toolbar images are left out.</summary>
        protected void SetupToolbarImages(UltraToolbarsManager manager)
        {
            manager.ToolClick += (s, e) => Run(() =>
            {
                switch (e.Tool.Key)
                {
                    case "ExitTool": Close(); break;
                    case "ClearTool": OnClickClear(); break;
                    case "NewTool": OnClickNew(); break;
                    case "SaveTool": OnClickSave(); break;
                    case "DeleteTool": OnClickDelete(); break;
                    case "UndoTool": OnClickUndo(); break;
                    case "PrimarySearchTool": OnClickSearch(new SearchOptions(SearchMode.ShowDialog)); break;
                    default: OnClickMiscTool(e.Tool.Key); break;
                }
            });
        }

        protected virtual void SetDisplay() { }
        protected virtual void OnFormLoaded() { }
        protected virtual void OnClickNew() { }
        protected virtual void OnClickNew(string newButtonText) { }
        protected virtual void OnClickUndo() { }
        protected virtual void OnClickSave() { }
        protected virtual void OnClickDelete() { }
        protected virtual void OnClickSearch(SearchOptions options) { }
        protected virtual void OnClickClear() { }
        protected virtual void OnClickMiscTool(string ToolKey) { }
    }
}
