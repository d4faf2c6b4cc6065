// Stand-in for the client framework's controls (Ice.Lib.Framework.Epi*): the control library is
// not to be had here. Windows Forms controls that keep the designer's values; the ones with an
// EpiBinding show the bound column of the view's current row and write a user's edit back into it.
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Ice.Core;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;

namespace Ice.Lib.Framework
{
    /// <summary>A control bound to one column of a view.</summary>
    internal interface IEpiBound
    {
        string EpiBinding { get; }

        /// <summary>Takes the action that writes a user's edit into the row.</summary>
        void Bind(Action<object> write);

        /// <summary>Shows the row's value (null for none) without writing it back.</summary>
        void Show(object value, bool readOnly);
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        protected UltraDockManager baseDockManager = new UltraDockManager();
        public string EpiSelectedSheet { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class EpiLabel : Label
    {
        /// <summary>
        /// Appearance is only stored by this label, the text box and the numeric editor, so setting
        /// it changes nothing on screen. The framework's controls are built on Infragistics
        /// editors, which draw their colours and fonts from their Appearance.
        /// </summary>
        public Infragistics.Win.Appearance Appearance { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiButton : Button
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiTextBox : TextBox, ISupportInitialize, IEpiBound
    {
        private Action<object> write;
        private bool showing;

        public Infragistics.Win.Appearance Appearance { get; set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        void IEpiBound.Bind(Action<object> write) => this.write = write;

        void IEpiBound.Show(object value, bool readOnly)
        {
            showing = true;
            string text = Convert.ToString(value);
            if (Text != text)
                Text = text;
            ReadOnly = readOnly;
            showing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!showing)
                write?.Invoke(Text);
        }
    }

    /// <summary>A whole-number editor: MaskInput bounds its length, MinValue and MaxValue its value;
    /// an entry outside them is refused and the last accepted text comes back.</summary>
    public class EpiNumericEditor : TextBox, ISupportInitialize, IEpiBound
    {
        private Action<object> write;
        private bool showing;
        private string accepted = string.Empty;
        private string maskInput;

        public EpiNumericEditor() { TextAlign = HorizontalAlignment.Right; }

        public bool AlwaysInEditMode { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        /// <summary>
        /// FormatString, PromptChar and AlwaysInEditMode are only kept here, and the box always
        /// shows the value's plain current-culture text. An Infragistics numeric editor formats the
        /// value with FormatString outside edit mode and shows PromptChar in unfilled mask places.
        /// </summary>
        public string FormatString { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public bool Nullable { get; set; }
        public char PromptChar { get; set; }

        /// <summary>
        /// Only the mask's length is used here, as MaxLength. An Infragistics mask also fixes which
        /// character each place accepts, such as digits or a sign.
        /// </summary>
        public string MaskInput
        {
            get => maskInput;
            set { maskInput = value; MaxLength = value.Length; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        void IEpiBound.Bind(Action<object> write) => this.write = write;

        void IEpiBound.Show(object value, bool readOnly)
        {
            accepted = Convert.ToString(value, CultureInfo.CurrentCulture);
            ShowText(accepted);
            ReadOnly = readOnly;
        }

        private void ShowText(string text)
        {
            showing = true;
            if (Text != text)
                Text = text;
            SelectionStart = Text.Length;
            showing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (showing || Text == "-")
                return;
            decimal number = 0;
            bool fits = Text.Length == 0
                ? Nullable
                : decimal.TryParse(Text, NumberStyles.AllowLeadingSign, CultureInfo.CurrentCulture, out number)
                    && (MinValue == null || number >= Convert.ToDecimal(MinValue))
                    && (MaxValue == null || number <= Convert.ToDecimal(MaxValue));
            try
            {
                if (fits)
                    write?.Invoke(Text.Length == 0 ? null : (object)number);
            }
            catch (ArgumentException)
            {
                fits = false; // more than the column's type holds
            }
            if (fits)
                accepted = Text;
            else
                ShowText(accepted);
        }
    }

    public class EpiRadioButton : RadioButton, IEpiBound
    {
        private Action<object> write;
        private bool showing;

        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string EpiRadioText { get; set; }
        public bool UseAppStyling { get; set; }

        void IEpiBound.Bind(Action<object> write) => this.write = write;

        void IEpiBound.Show(object value, bool readOnly)
        {
            showing = true;
            Checked = Convert.ToString(value) == EpiRadioText;
            Enabled = !readOnly;
            showing = false;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!showing && Checked)
                write?.Invoke(EpiRadioText);
        }
    }

    /// <summary>A drop-down list of server rows; the value is the row's key, the text its description.</summary>
    public abstract class EpiCombo : ComboBox, ISupportInitialize, IEpiBound
    {
        private Action<object> write;
        private bool showing;

        protected EpiCombo() { DropDownStyle = ComboBoxStyle.DropDownList; }

        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public string DBColumn { get; set; }
        /// <summary>
        /// DisplayLayout, AutoCompleteMode and EpiAltSearchMethod are only held. The list is a
        /// plain drop-down showing the single text column, whereas a combo exposing an
        /// UltraGridLayout shows its rows as a grid laid out by DisplayLayout.
        /// </summary>
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public object EpiAltSearchMethod { get; set; }
        public string EpiBinding { get; set; }
        public string[] EpiFiltersAppend { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }

        /// <summary>The list's rows from the server's data; the value and text columns name its columns.</summary>
        protected abstract DataTable List(DataSet serverData, out string valueColumn, out string textColumn);

        /// <summary>Lists the server's rows that pass every filter of EpiFiltersAppend.</summary>
        internal void Fill(Session session)
        {
            DataTable list = List(session.LoadData(), out string valueColumn, out string textColumn);
            ValueMember = valueColumn;
            DisplayMember = textColumn;
            DataSource = new DataView(list, string.Join(" AND ", EpiFiltersAppend ?? new string[0]), textColumn, DataViewRowState.CurrentRows);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        void IEpiBound.Bind(Action<object> write) => this.write = write;

        void IEpiBound.Show(object value, bool readOnly)
        {
            showing = true;
            if (value == null || value == DBNull.Value)
                SelectedIndex = -1;
            else
                SelectedValue = value;
            Enabled = !readOnly;
            showing = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!showing)
                write?.Invoke(SelectedValue);
        }
    }
}
