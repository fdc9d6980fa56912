// Stands in for DevExpress DevExpress.XtraEditors.CheckedListBoxControl and
// DevExpress.XtraEditors.Controls.CheckedListBoxItem: a WinForms CheckedListBox whose items
// carry a value, a check state and an enabled flag.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// An item of the list. While it is in a list its check state is the list's; out of a list
    /// it keeps the state it had.
    /// </summary>
    public class CheckedListBoxItem
    {
        private CheckState checkState;
        internal CheckedListBoxControl Owner;

        public CheckedListBoxItem(object value, CheckState checkState, bool enabled)
        {
            Value = value;
            this.checkState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public bool Enabled { get; set; }

        public CheckState CheckState
        {
            get
            {
                int index = Owner == null ? -1 : Owner.Items.IndexOf(this);
                return index >= 0 ? Owner.GetItemCheckState(index) : checkState;
            }
            set
            {
                checkState = value;
                int index = Owner == null ? -1 : Owner.Items.IndexOf(this);
                if (index >= 0) Owner.SetItemCheckState(index, value);
            }
        }

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxItemCollection : ICollection, IEnumerable<CheckedListBoxItem>
    {
        private readonly CheckedListBoxControl owner;

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
        {
            this.owner = owner;
        }

        private ListBox.ObjectCollection Inner { get { return ((CheckedListBox)owner).Items; } }

        public int Count { get { return Inner.Count; } }

        public CheckedListBoxItem this[int index]
        {
            get { return (CheckedListBoxItem)Inner[index]; }
            set
            {
                value.Owner = owner;
                Inner[index] = value;
            }
        }

        public int Add(object value, CheckState checkState, bool enabled)
        {
            CheckedListBoxItem item = new CheckedListBoxItem(value, checkState, enabled);
            Insert(Count, item);
            return Count - 1;
        }

        public void Insert(int index, CheckedListBoxItem item)
        {
            CheckState state = item.CheckState;
            Inner.Insert(index, item);
            item.Owner = owner;
            owner.SetItemCheckState(index, state);
        }

        public void Remove(CheckedListBoxItem item)
        {
            int index = IndexOf(item);
            if (index < 0) return;
            item.CheckState = owner.GetItemCheckState(index);
            item.Owner = null;
            Inner.RemoveAt(index);
        }

        public void Clear()
        {
            foreach (CheckedListBoxItem item in this) item.Owner = null;
            Inner.Clear();
        }

        internal int IndexOf(CheckedListBoxItem item)
        {
            return Inner.IndexOf(item);
        }

        /// <summary>The values of the checked items, in list order.</summary>
        public List<object> GetCheckedValues()
        {
            List<object> values = new List<object>();
            for (int i = 0; i < Count; i++)
            {
                if (owner.GetItemChecked(i)) values.Add(this[i].Value);
            }
            return values;
        }

        public IEnumerator<CheckedListBoxItem> GetEnumerator()
        {
            List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();
            foreach (object o in Inner) items.Add((CheckedListBoxItem)o);
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)Inner).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }

    /// <summary>A checked list; items that are not Enabled keep their check state.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private readonly CheckedListBoxItemCollection items;
        /// <summary>
        /// LookAndFeel settings are only kept in this stub; DevExpress paints the control by them.
        /// </summary>
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public CheckedListBoxControl()
        {
            items = new CheckedListBoxItemCollection(this);
            CheckOnClick = true;
            IntegralHeight = false;
        }

        public new CheckedListBoxItemCollection Items { get { return items; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        /// <summary>
        /// Only kept in this stub; DevExpress draws the border style it names.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }

        private bool setting;

        public new void SetItemChecked(int index, bool value)
        {
            SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);
        }

        public new void SetItemCheckState(int index, CheckState value)
        {
            setting = true;
            try { base.SetItemCheckState(index, value); }
            finally { setting = false; }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            CheckedListBoxItem item = ice.Index >= 0 && ice.Index < items.Count ? items[ice.Index] : null;
            if (item != null && !item.Enabled && !setting) ice.NewValue = ice.CurrentValue;
            base.OnItemCheck(ice);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
