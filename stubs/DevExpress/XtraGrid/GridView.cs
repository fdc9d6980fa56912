// Stands in for DevExpress DevExpress.XtraGrid.Views (Base, Grid), DevExpress.XtraGrid.Columns
// and the selection event of DevExpress.Data: the view turns its columns into the columns of the
// grid's DataGridView and reports and changes the focused and selected rows. Row handles are
// the rows' positions in the grid. Looks-only options are only kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// This stub carries no data, while the DevExpress arguments also tell the change made (Action)
    /// and the row it concerns (ControllerRow).
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// This stub carries no data, while the DevExpress arguments give the previous and the new
    /// focused row handles.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public event EventHandler MouseLeave;

        public string Name { get; set; }
        public BorderStyles BorderStyle { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value == null) return;
                if (value.MainView != this) value.MainView = this;
                value.MouseLeave += delegate { if (MouseLeave != null) MouseLeave(this, EventArgs.Empty); };
                Attach(value.Grid);
            }
        }

        public void Focus()
        {
            if (gridControl != null) gridControl.Grid.Focus();
        }

        protected abstract void Attach(DataGridView grid);
        internal abstract void OnDataSourceChanging();
        internal abstract void OnDataSourceChanged();

        public void BeginInit() { }

        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, RowFocus }

    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }

    public class GridViewAppearances
    {
        private readonly AppearanceObject empty = new AppearanceObject();
        private readonly AppearanceObject fixedLine = new AppearanceObject();
        private readonly AppearanceObject footerPanel = new AppearanceObject();
        private readonly AppearanceObject headerPanel = new AppearanceObject();
        private readonly AppearanceObject row = new AppearanceObject();
        private readonly AppearanceObject selectedRow = new AppearanceObject();
        private readonly AppearanceObject viewCaption = new AppearanceObject();

        public AppearanceObject Empty { get { return empty; } }
        public AppearanceObject FixedLine { get { return fixedLine; } }
        public AppearanceObject FooterPanel { get { return footerPanel; } }
        public AppearanceObject HeaderPanel { get { return headerPanel; } }
        public AppearanceObject Row { get { return row; } }
        public AppearanceObject SelectedRow { get { return selectedRow; } }
        public AppearanceObject ViewCaption { get { return viewCaption; } }
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// These start false here and reach no grid, while in DevExpress column moving, grouping and
    /// sorting are allowed by default.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowFilterIncrementalSearch { get; set; }
        public bool AllowMRUFilterList { get; set; }
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; }
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; }
        public bool ShowClearButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowFindButton { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceHideSelection { get; set; }
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
    }

    /// <summary>
    /// Only ShowColumnHeaders reaches the grid; ShowGroupPanel and ShowIndicator start false here
    /// and are only kept, while in DevExpress both default to true.
    /// </summary>
    public class GridOptionsView
    {
        public GridOptionsView()
        {
            ShowColumnHeaders = true;
        }

        public bool ShowColumnHeaders { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }

    /// <summary>
    /// The grid's view. With MultiSelectMode CheckBoxRowSelect a check box column leads the grid
    /// and the checked rows are the selected rows (kept by their data item across refreshes);
    /// otherwise the grid's selected rows are.
    /// </summary>
    public class GridView : BaseView
    {
        private const int InvalidRowHandle = -2147483648;
        private readonly GridColumnCollection columns;
        private readonly GridViewAppearances appearance = new GridViewAppearances();
        private readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        private readonly GridOptionsDetail optionsDetail = new GridOptionsDetail();
        private readonly GridOptionsFilter optionsFilter = new GridOptionsFilter();
        private readonly GridOptionsFind optionsFind = new GridOptionsFind();
        private readonly GridOptionsMenu optionsMenu = new GridOptionsMenu();
        private readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly HashSet<object> checkedItems = new HashSet<object>();
        private DataGridView grid;
        private DataGridViewCheckBoxColumn checkColumn;
        private int focusedHandle = InvalidRowHandle;

        public event Data.SelectionChangedEventHandler SelectionChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public GridView()
        {
            columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get { return columns; } }
        public GridViewAppearances Appearance { get { return appearance; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsDetail OptionsDetail { get { return optionsDetail; } }
        public GridOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public GridOptionsFind OptionsFind { get { return optionsFind; } }
        public GridOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsView OptionsView { get { return optionsView; } }

        private bool CheckBoxMode
        {
            get { return optionsSelection.MultiSelect && optionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect; }
        }

        protected override void Attach(DataGridView grid)
        {
            this.grid = grid;
            grid.CurrentCellChanged += delegate { CheckFocusedRow(); };
            grid.SelectionChanged += delegate
            {
                if (!CheckBoxMode) RaiseSelectionChanged();
            };
            grid.DataBindingComplete += delegate { ShowChecks(); };
            grid.CellMouseClick += (s, e) =>
            {
                if (!CheckBoxMode || e.RowIndex < 0) return;
                object item = grid.Rows[e.RowIndex].DataBoundItem;
                if (checkColumn != null && e.ColumnIndex == checkColumn.Index)
                {
                    if (!checkedItems.Remove(item)) checkedItems.Add(item);
                }
                else if (optionsSelection.ResetSelectionClickOutsideCheckboxSelector)
                {
                    checkedItems.Clear();
                    checkedItems.Add(item);
                }
                else return;
                ShowChecks();
                RaiseSelectionChanged();
            };
            RebuildColumns();
        }

        public override void EndInit()
        {
            RebuildColumns();
        }

        internal override void OnDataSourceChanging()
        {
            checkedItems.Clear();
        }

        internal override void OnDataSourceChanged()
        {
            // The columns are made again once the grid holds the new rows, so they bind to them.
            RebuildColumns();
            CheckFocusedRow();
        }

        /// <summary>Makes the grid's columns from the visible columns, in VisibleIndex order.</summary>
        internal void RebuildColumns()
        {
            if (grid == null) return;
            grid.Columns.Clear();
            grid.ColumnHeadersVisible = optionsView.ShowColumnHeaders;
            grid.MultiSelect = optionsSelection.MultiSelect && !CheckBoxMode;
            checkColumn = null;
            if (CheckBoxMode)
            {
                checkColumn = new DataGridViewCheckBoxColumn { ReadOnly = true, HeaderText = "", AutoSizeMode = DataGridViewAutoSizeColumnMode.None };
                checkColumn.Width = optionsSelection.CheckBoxSelectorColumnWidth > 0 ? optionsSelection.CheckBoxSelectorColumnWidth : 30;
                grid.Columns.Add(checkColumn);
            }
            foreach (GridColumn col in columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewTextBoxColumn gc = new DataGridViewTextBoxColumn();
                gc.DataPropertyName = col.FieldName;
                gc.HeaderText = col.OptionsColumn.ShowCaption ? col.Caption : "";
                // Every column is read-only whatever OptionsBehavior.Editable and
                // OptionsColumn.AllowEdit say, and both start false here, while in DevExpress both
                // default to true and cells can be edited.
                gc.ReadOnly = true;
                gc.Tag = col;
                // Width only weighs the column's share of the filled grid width here: columns of
                // widths 100 and 50 take two thirds and one third, while in DevExpress Width is in
                // pixels.
                if (col.Width > 0) gc.FillWeight = col.Width;
                grid.Columns.Add(gc);
            }
            ShowChecks();
        }

        internal void UpdateCaption(GridColumn col)
        {
            if (grid == null) return;
            foreach (DataGridViewColumn gc in grid.Columns)
            {
                if (gc.Tag == col) gc.HeaderText = col.OptionsColumn.ShowCaption ? col.Caption : "";
            }
        }

        private void ShowChecks()
        {
            if (checkColumn == null) return;
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Cells[checkColumn.Index].Value = checkedItems.Contains(row.DataBoundItem);
            }
        }

        private void CheckFocusedRow()
        {
            int handle = FocusedRowHandle;
            if (handle == focusedHandle) return;
            focusedHandle = handle;
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs());
        }

        private void RaiseSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, new Data.SelectionChangedEventArgs());
        }

        /// <summary>Rows added to or removed from a list data source count at once, as the view reads the list.</summary>
        private void SyncRows()
        {
            if (grid != null && grid.Rows.Count != GridControl.Binding.Count) GridControl.Binding.ResetBindings(false);
        }

        private bool IsValid(int rowHandle)
        {
            return grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count;
        }

        public int FocusedRowHandle
        {
            get { return grid != null && grid.CurrentCell != null ? grid.CurrentCell.RowIndex : InvalidRowHandle; }
            set
            {
                SyncRows();
                if (!IsValid(value)) return;
                DataGridViewColumn first = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (first != null) grid.CurrentCell = grid.Rows[value].Cells[first.Index];
                CheckFocusedRow();
            }
        }

        public object GetFocusedRow()
        {
            return IsValid(FocusedRowHandle) ? grid.Rows[FocusedRowHandle].DataBoundItem : null;
        }

        /// <summary>The index of the row in the data source: its DataTable row, or its list position.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (!IsValid(rowHandle)) return -1;
            DataRowView view = grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return view != null ? view.Row.Table.Rows.IndexOf(view.Row) : rowHandle;
        }

        public int GetFocusedDataSourceRowIndex()
        {
            return GetDataSourceRowIndex(FocusedRowHandle);
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            if (grid == null) return InvalidRowHandle;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (GetDataSourceRowIndex(i) == dataSourceIndex) return i;
            }
            return InvalidRowHandle;
        }

        /// <summary>Removes the row from the data source (a DataTable row is deleted).</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsValid(rowHandle)) return;
            GridControl.Binding.RemoveAt(rowHandle);
            GridControl.Binding.ResetBindings(false);
            CheckFocusedRow();
        }

        public int[] GetSelectedRows()
        {
            if (grid == null) return new int[0];
            List<int> rows = new List<int>();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (CheckBoxMode ? checkedItems.Contains(grid.Rows[i].DataBoundItem) : grid.Rows[i].Selected) rows.Add(i);
            }
            return rows.ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            SyncRows();
            if (!IsValid(rowHandle)) return;
            if (CheckBoxMode)
            {
                checkedItems.Add(grid.Rows[rowHandle].DataBoundItem);
                ShowChecks();
                RaiseSelectionChanged();
            }
            else grid.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection()
        {
            if (grid == null) return;
            if (CheckBoxMode)
            {
                checkedItems.Clear();
                ShowChecks();
                RaiseSelectionChanged();
            }
            else grid.ClearSelection();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn()
        {
            ShowCaption = true;
        }

        /// <summary>
        /// AllowEdit starts false here and is never read, while in DevExpress it defaults to true.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public new void AddRange(IEnumerable<GridColumn> items)
        {
            foreach (GridColumn col in items)
            {
                col.View = view;
                Add(col);
            }
            view.RebuildColumns();
        }
    }

    /// <summary>A column: FieldName is the property or DataTable column it shows, Caption its header.</summary>
    public class GridColumn : Component
    {
        private readonly OptionsColumn optionsColumn = new OptionsColumn();
        private readonly AppearanceObject appearanceCell = new AppearanceObject();
        private readonly AppearanceObject appearanceHeader = new AppearanceObject();
        private string caption = "";
        private string fieldName = "";
        private bool visible;
        private int visibleIndex = -1;

        internal GridView View { get; set; }

        public string Name { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// SortMode is only kept, because this grid does not sort.
        /// </summary>
        public ColumnSortMode SortMode { get; set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }

        public string Caption
        {
            get { return caption; }
            set { caption = value; if (View != null) View.UpdateCaption(this); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        private void Changed()
        {
            if (View != null) View.RebuildColumns();
        }
    }
}
