// Stand-in for the Infragistics.Win.UltraWinToolbars toolbars manager: the library is not to be had
// here. It builds a real menu bar and toolbar (Windows Forms strips) in the top dock area from the
// toolbars' tools. A tool on a toolbar or in a popup menu is resolved by its key to the root tool in
// Tools, whose shared properties it shows and follows; a click raises ToolClick with that root tool.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Left, Right, Top, Bottom }
    public enum DropDownArrowStyle { None, Segmented }
    public enum StateButtonMenuDisplayStyle { DisplayToolImage }
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();

        public UltraToolbarsManager(IContainer container) { container.Add(this); }

        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarsCollection Toolbars { get; } = new ToolbarsCollection();
        public RootToolsCollection Tools { get; } = new RootToolsCollection();

        public event EventHandler<ToolClickEventArgs> ToolClick;

        internal void Register(UltraToolbarsDockArea area) => dockAreas.Add(area);

        void ISupportInitialize.BeginInit() { }

        /// <summary>Builds the toolbars into the top dock area, the lowest docked row on top.</summary>
        void ISupportInitialize.EndInit()
        {
            UltraToolbarsDockArea top = dockAreas.FirstOrDefault(a => a.DockedPosition == DockedPosition.Top);
            if (top == null)
                return;
            // Every toolbar goes into the top dock area, and toolbars are read only once, here, so
            // a toolbar added after EndInit never appears. Infragistics shows each toolbar at its
            // own docked position and takes toolbars added at any time.
            foreach (UltraToolbar toolbar in Toolbars.OrderByDescending(t => t.DockedRow))
            {
                // The stub picks a menu bar when every tool on the toolbar is a popup menu, which
                // holds for an empty toolbar too. Infragistics marks a toolbar as the main menu
                // bar with its IsMainMenuBar property instead.
                bool menuBar = toolbar.NonInheritedTools.All(t => t is PopupMenuTool);
                ToolStrip strip = menuBar ? new MenuStrip() : new ToolStrip();
                strip.Dock = DockStyle.Top;
                strip.Text = toolbar.Text;
                foreach (ToolBase tool in toolbar.NonInheritedTools)
                    strip.Items.Add(CreateItem(tool, menuBar));
                toolbar.NonInheritedTools.Inserted += (index, tool) => strip.Items.Insert(index, CreateItem(tool, menuBar));
                top.Controls.Add(strip);
            }
            top.Height = top.Controls.Cast<Control>().Sum(c => c.PreferredSize.Height);
        }

        private ToolStripItem CreateItem(ToolBase instance, bool inMenu)
        {
            ToolBase tool = Tools[instance.Key];
            ToolStripItem item;
            if (tool is PopupMenuTool popup)
            {
                ToolStripDropDownItem dropDown = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
                foreach (ToolBase child in popup.Tools)
                    dropDown.DropDownItems.Add(CreateItem(child, true));
                item = dropDown;
            }
            else
            {
                item = inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
                item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
            }
            Action show = () =>
            {
                item.Text = tool.SharedProps.Caption;
                item.Enabled = tool.SharedProps.Enabled;
                item.Available = tool.SharedProps.Visible;
                if (item is ToolStripMenuItem menuItem && !(tool is PopupMenuTool))
                    menuItem.ShortcutKeys = (Keys)tool.SharedProps.Shortcut;
            };
            show();
            tool.SharedProps.Changed += show;
            return item;
        }
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class ToolbarsCollection : KeyedCollection<string, UltraToolbar>
    {
        public void AddRange(UltraToolbar[] toolbars) { foreach (UltraToolbar t in toolbars) Add(t); }
        protected override string GetKeyForItem(UltraToolbar item) => item.Key;
    }

    /// <summary>The manager's tools by key; a missing key throws.</summary>
    public class RootToolsCollection : KeyedCollection<string, ToolBase>
    {
        public void AddRange(ToolBase[] tools) { foreach (ToolBase t in tools) Add(t); }
        protected override string GetKeyForItem(ToolBase item) => item.Key;
    }

    /// <summary>The tools placed on a toolbar or in a popup menu.</summary>
    public class ToolsCollection : Collection<ToolBase>
    {
        internal event Action<int, ToolBase> Inserted;

        public void AddRange(ToolBase[] tools) { foreach (ToolBase t in tools) Add(t); }

        protected override void InsertItem(int index, ToolBase item)
        {
            base.InsertItem(index, item);
            Inserted?.Invoke(index, item);
        }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key) { Key = key; }
        public string Key { get; }
        public SharedProps SharedProps { get; } = new SharedProps();
        public SharedProps SharedPropsInternal => SharedProps;
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }
    }

    /// <summary>The properties that every placement of a root tool shows; a change is shown at once.</summary>
    public class SharedProps
    {
        private string caption;
        private bool enabled = true, visible = true;
        private Shortcut shortcut;

        internal event Action Changed;

        public string Caption { get => caption; set { caption = value; Changed?.Invoke(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
        public Shortcut Shortcut { get => shortcut; set { shortcut = value; Changed?.Invoke(); } }
        /// <summary>
        /// DisplayStyle and both appearance holders are only kept here, so no tool image reaches a
        /// strip item. Infragistics draws a tool's image from these settings.
        /// </summary>
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
    }

    public class AppearancesHolder
    {
        public Appearance Appearance { get; set; }
    }

    public class InstanceProps
    {
        /// <summary>
        /// IsFirstInGroup adds no separator to the strip in this stub, unlike Infragistics, which
        /// draws a separator before such a tool.
        /// </summary>
        public bool IsFirstInGroup { get; set; }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class StateButtonTool : ButtonTool
    {
        /// <summary>
        /// The stub drops optionSetKey and keeps no checked state, so a state button here acts as a
        /// plain button. In Infragistics it toggles, and the state buttons of one option set
        /// exclude each other.
        /// </summary>
        public StateButtonTool(string key, string optionSetKey) : base(key) { }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    public class ControlContainerTool : ToolBase
    {
        /// <summary>
        /// This stub hosts no control and becomes a plain button or menu item, unlike Infragistics,
        /// which shows a control inside the tool.
        /// </summary>
        public ControlContainerTool(string key) : base(key) { }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
    }

    /// <summary>The strip of the form's edge the manager docks its toolbars in.</summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public DockedPosition DockedPosition
        {
            get => dockedPosition;
            set { dockedPosition = value; Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString()); }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get => toolbarsManager;
            set { toolbarsManager = value; value.Register(this); }
        }
    }
}
