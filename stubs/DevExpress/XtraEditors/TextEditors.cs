// Stands in for DevExpress DevExpress.XtraEditors text-like editors (TextEdit, MemoEdit,
// MemoExEdit, ComboBoxEdit, DateEdit, TimeEdit, SpinEdit, CheckEdit, RadioGroup), each on the
// plain WinForms control closest to it. They hold and show their values and raise their events;
// MemoEdit, MemoExEdit, TimeEdit, SpinEdit, CheckEdit and RadioGroup are only named by the code.
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum HighlightStyle { Default, Skinned }

    public enum ImageLocation { Default, MiddleCenter, MiddleLeft }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public RepositoryItemTextEdit Properties { get { return properties; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public new BorderStyles BorderStyle { get; set; }
    }

    public class MemoEdit : TextEdit
    {
    }

    public class MemoExEdit : TextEdit
    {
    }

    /// <summary>
    /// A combo box. Properties.Items are its items; TextEditStyle other than Standard makes it a
    /// pick-only list. SelectedValueChanged follows every change of the selected item.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;

        public new event EventHandler SelectedValueChanged;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(this);
            properties.TextEditStyleChanged += delegate
            {
                DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            };
        }

        public RepositoryItemComboBox Properties { get { return properties; } }
        public bool EnterMoveNextControl { get; set; }

        public object EditValue
        {
            get { return SelectedItem ?? (object)Text; }
            set
            {
                int index = value == null ? -1 : Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index;
                else
                {
                    SelectedIndex = -1;
                    if (DropDownStyle != ComboBoxStyle.DropDownList) Text = value == null ? "" : value.ToString();
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedValueChanged != null) SelectedValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A date picker that can also hold no date (EditValue null): then it shows nothing and
    /// DateTime is DateTime.MinValue. Properties.DisplayFormat.FormatString is its display format.
    /// </summary>
    public class DateEdit : DateTimePicker
    {
        private readonly RepositoryItemDateEdit properties = new RepositoryItemDateEdit();
        private bool empty;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            properties.DisplayFormat.Changed += delegate { ShowFormat(); };
            ShowFormat();
        }

        public RepositoryItemDateEdit Properties { get { return properties; } }

        public DateTime DateTime
        {
            get { return empty ? DateTime.MinValue : Value; }
            set { EditValue = value; }
        }

        public object EditValue
        {
            get { return empty ? null : (object)Value; }
            set
            {
                empty = !(value is DateTime && (DateTime)value >= MinDate && (DateTime)value <= MaxDate);
                if (!empty) Value = (DateTime)value;
                ShowFormat();
            }
        }

        private void ShowFormat()
        {
            string format = properties.DisplayFormat.FormatString;
            CustomFormat = empty ? " " : (string.IsNullOrEmpty(format) ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : format);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            // A date picked by the user fills an empty editor.
            if (empty && Focused)
            {
                empty = false;
                ShowFormat();
            }
        }

        protected override void OnCloseUp(EventArgs e)
        {
            base.OnCloseUp(e);
            // Picking the date the empty editor already held still fills it.
            if (empty)
            {
                empty = false;
                ShowFormat();
            }
        }
    }

    public class TimeEdit : DateTimePicker
    {
        private readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties { get { return properties; } }
    }

    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItem properties = new RepositoryItem();

        public RepositoryItem Properties { get { return properties; } }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public RepositoryItemCheckEdit Properties { get { return properties; } }
    }

    public class RadioGroup : Panel
    {
        private readonly RepositoryItem properties = new RepositoryItem();

        public RepositoryItem Properties { get { return properties; } }
    }
}
