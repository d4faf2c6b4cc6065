// Opens the Copy Budget screen as the host example does, on a copy of the sample data, and drives it
// on a UI thread of its own.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Erp.UI.Proc.CopybudgetProc;
using Ice.Core;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CopyBudget.Tests
{
    /// <summary>The program's Launch, its transaction in reach of the tests.</summary>
    class TestLaunch : Ice.Lib.App.Launch
    {
        public Transaction Trans => (Transaction)lTrans;
    }

    sealed class Screen
    {
        public string DataFile;
        public TestLaunch Launch;
        public Form Form;

        public Transaction Trans => Launch.Trans;
        public DataRow Row => Trans.ReportParmsView.dataView[0].Row;
        public RootToolsCollection Tools => Trans.TC;

        /// <summary>Runs the body with the screen open on a copy of the sample, after prepare has changed that copy.</summary>
        public static void Run(Action<Screen> body, LaunchFormOptions options = null, Action<DataSet> prepare = null)
        {
            Screen screen = new Screen { DataFile = Path.GetTempFileName() };
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleData.xml"), screen.DataFile, true);
            if (prepare != null)
            {
                DataSet data = screen.Data();
                prepare(data);
                data.WriteXml(screen.DataFile, XmlWriteMode.WriteSchema);
            }
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    screen.Open(options);
                    body(screen);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    if (screen.Form != null && !screen.Form.IsDisposed)
                        screen.Form.Close();
                    File.Delete(screen.DataFile);
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Closes the screen if it is open and opens it again on the same data.</summary>
        public void Open(LaunchFormOptions options)
        {
            if (Form != null && !Form.IsDisposed)
                Form.Close();
            Launch = new TestLaunch { Session = new Session(DataFile), LaunchFormOptions = options };
            Form = Launch.LaunchForm();
            Application.DoEvents();
        }

        public DataSet Data()
        {
            DataSet data = new DataSet();
            data.ReadXml(DataFile, XmlReadMode.ReadSchema);
            return data;
        }

        public T Control<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        /// <summary>The menu or toolbar item reached through the captions, as a user would find it.</summary>
        public ToolStripItem Item(params string[] captions)
        {
            IEnumerable<ToolStripItem> items = Control<Control>("_TemplateReportForm_Toolbars_Dock_Area_Top").Controls
                .Cast<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>());
            ToolStripItem item = null;
            foreach (string caption in captions)
            {
                item = items.Single(i => i.Text == caption);
                items = (item as ToolStripDropDownItem)?.DropDownItems.Cast<ToolStripItem>();
            }
            return item;
        }

        /// <summary>Answers the next modal dialog once it is open.</summary>
        public static void WhenDialogOpens(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }
    }
}
