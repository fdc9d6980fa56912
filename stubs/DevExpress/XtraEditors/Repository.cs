// Stands in for DevExpress DevExpress.XtraEditors.Repository types: the Properties of the
// editors. Settings that change what an editor holds or shows are passed to it; looks-only
// settings are only kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly AppearanceObject appearanceReadOnly = new AppearanceObject();
        private readonly AppearanceObject appearanceFocused = new AppearanceObject();
        private readonly AppearanceObject appearanceDisabled = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceReadOnly { get { return appearanceReadOnly; } }
        public AppearanceObject AppearanceFocused { get { return appearanceFocused; } }
        public AppearanceObject AppearanceDisabled { get { return appearanceDisabled; } }
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// AutoHeight, AllowFocused and AllowMouseWheel start false here and change nothing on the
        /// editor, while in DevExpress all three default to true.
        /// </summary>
        public bool AutoHeight { get; set; }
        public bool AllowFocused { get; set; }
        public bool AllowMouseWheel { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class FormatInfo
    {
        private string formatString = "";
        internal event EventHandler Changed;

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly FormatInfo editFormat = new FormatInfo();

        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }
        public string EditMask { get; set; }
        public int EditValueChangedDelay { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly List<EditorButton> buttons = new List<EditorButton>();
        private TextEditStyles textEditStyle;
        internal event EventHandler TextEditStyleChanged;

        public List<EditorButton> Buttons { get { return buttons; } }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; if (TextEditStyleChanged != null) TextEditStyleChanged(this, EventArgs.Empty); }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly AppearanceObject appearanceDropDown = new AppearanceObject();
        private readonly ComboBoxItemCollection items;

        /// <summary>
        /// This stub must be given the WinForms combo box whose item list it shares, while the
        /// DevExpress class is made with no arguments and keeps its own items.
        /// </summary>
        public RepositoryItemComboBox(ComboBox owner)
        {
            items = new ComboBoxItemCollection(owner.Items);
        }

        /// <summary>The items of the editor's list.</summary>
        public ComboBoxItemCollection Items { get { return items; } }
        public AppearanceObject AppearanceDropDown { get { return appearanceDropDown; } }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public bool ShowPopupShadow { get; set; }
        public int DropDownItemHeight { get; set; }
        public Size PopupFormSize { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly RepositoryItemButtonEdit calendarTimeProperties = new RepositoryItemButtonEdit();

        public RepositoryItemButtonEdit CalendarTimeProperties { get { return calendarTimeProperties; } }
        public bool ShowClear { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public CheckStyles CheckStyle { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;
        internal event EventHandler SizeModeChanged;

        public bool ShowMenu { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set { sizeMode = value; if (SizeModeChanged != null) SizeModeChanged(this, EventArgs.Empty); }
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar owner;

        public RepositoryItemProgressBar(ProgressBar owner)
        {
            this.owner = owner;
        }

        public int Maximum { get { return owner.Maximum; } set { owner.Maximum = value; } }
        public int Step { get { return owner.Step; } set { owner.Step = value; } }
        public bool ShowTitle { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    using System.Collections;

    /// <summary>The items of a combo box editor: the items of its WinForms list.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBox.ObjectCollection inner;

        internal ComboBoxItemCollection(ComboBox.ObjectCollection inner)
        {
            this.inner = inner;
        }

        public object this[int index]
        {
            get { return inner[index]; }
            set { inner[index] = value; }
        }

        public int Add(object item)
        {
            return inner.Add(item);
        }

        public void AddRange(ICollection items)
        {
            if (items == null) return;
            object[] array = new object[items.Count];
            items.CopyTo(array, 0);
            inner.AddRange(array);
        }

        public void Clear()
        {
            inner.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return inner.GetEnumerator();
        }
    }
}
