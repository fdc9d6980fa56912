// Stands in for DevExpress DevExpress.XtraGrid.GridControl: a DataGridView that shows the
// DataSource (a list of objects or a DataTable) through the columns of its MainView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Custom }

    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private readonly List<BaseView> viewCollection = new List<BaseView>();
        private readonly BindingSource binding = new BindingSource();
        private object dataSource;
        private BaseView mainView;

        internal readonly DataGridView Grid = new DataGridView();
        internal BindingSource Binding { get { return binding; } }

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.RowHeadersVisible = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.DataSource = binding;
            Controls.Add(Grid);
            EventHandler leave = (s, e) => OnMouseLeave(e);
            Grid.MouseLeave += leave;
            foreach (Control c in Grid.Controls) c.MouseLeave += leave;
        }

        /// <summary>Raised only when the mouse leaves the whole grid, not when it moves onto its parts.</summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (!ClientRectangle.Contains(PointToClient(MousePosition))) base.OnMouseLeave(e);
        }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public List<BaseView> ViewCollection { get { return viewCollection; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (mainView != null) mainView.OnDataSourceChanging();
                // Back to the first row first: Mono's grid fails on a shorter list while a later row is current.
                binding.Position = 0;
                binding.DataSource = value;
                if (mainView != null) mainView.OnDataSourceChanged();
            }
        }

        /// <summary>Shows the rows of the DataSource again after it was changed in place.</summary>
        public void RefreshDataSource()
        {
            binding.ResetBindings(false);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
