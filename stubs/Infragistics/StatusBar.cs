// Stand-in for the Infragistics.Win.UltraWinStatusBar status bar: the library is not to be had
// here. A Windows Forms status strip with its panels by key; a panel's text is shown at once, and
// Date and Time panels show the current date and time.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Automatic, Spring }
    public enum PanelStyle { Text, Date, Time }

    /// <summary>
    /// This stub's UltraStatusBar is a Windows Forms StatusStrip, and each panel is a
    /// ToolStripStatusLabel in its Items. Infragistics' UltraStatusBar is a control of its own, not
    /// a StatusStrip, so code that finds the bar as a StatusStrip works only with this stub.
    /// </summary>
    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        private readonly Timer clock = new Timer { Interval = 1000, Enabled = true };

        public UltraStatusBar()
        {
            Panels = new UltraStatusPanelsCollection(this);
            clock.Tick += (s, e) => { foreach (UltraStatusPanel p in Panels) p.ShowClock(); };
        }

        public UltraStatusPanelsCollection Panels { get; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                clock.Dispose();
            base.Dispose(disposing);
        }
    }

    public class UltraStatusPanelsCollection : KeyedCollection<string, UltraStatusPanel>
    {
        private readonly UltraStatusBar bar;

        internal UltraStatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }

        public void AddRange(UltraStatusPanel[] panels) { foreach (UltraStatusPanel p in panels) Add(p); }

        protected override string GetKeyForItem(UltraStatusPanel item) => item.Key;

        protected override void InsertItem(int index, UltraStatusPanel item)
        {
            base.InsertItem(index, item);
            bar.Items.Insert(index, item.Label);
            item.ShowClock();
        }
    }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };

        public string Key { get; set; }
        public PanelStyle Style { get; set; }
        public string Text { get => Label.Text; set => Label.Text = value; }

        public PanelSizingMode SizingMode
        {
            get => Label.Spring ? PanelSizingMode.Spring : PanelSizingMode.Automatic;
            set => Label.Spring = value == PanelSizingMode.Spring;
        }

        internal void ShowClock()
        {
            if (Style == PanelStyle.Date)
                Text = DateTime.Now.ToShortDateString();
            else if (Style == PanelStyle.Time)
                Text = DateTime.Now.ToShortTimeString();
        }
    }
}
