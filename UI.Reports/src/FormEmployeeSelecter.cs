/*
 * Lets the user pick employees by checking them in a tree, and can also switch to a group mode
 * that edits named groups of employees stored through GroupBLL. On load, the tree is placed and
 * built first, and then InitCheckedEmp checks the starting employees, taken from a stored group,
 * an id list, or every employee when neither is given. The mode button alternates between
 * InitCheckedEmp and InitGroupModule, which show or hide the group panels and change the form
 * width to match. In group mode, grid selection, the Add/Save/Delete labels and the shared fields
 * currentGroup, historyGroup and groupList together decide which group is being edited, and the
 * Add, Update and Delete events fire after each change to storage. The caller reads the result
 * with GetSelectedEmployeeID once the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.ZKControl;
using BelviFen.UI.Base;

namespace UI.Reports
{
    /// <summary>
    /// Dialog for picking employees from a checkable tree. The toggle button switches to a group
    /// mode, which adds a group list on the left and a toolbar for adding, saving and deleting
    /// named groups.
    /// </summary>
    public class FormEmployeeSelecter : ServiceHelper.FrmBase
    {
        #region Constructors

        /// <summary>
        /// Raised by SaveData once GroupBLL.CreateGroup has returned, with the same Group object
        /// that was just appended to groupList.
        /// </summary>
        public event AddGroupEvent AddGroup;
        /// <summary>
        /// Raised by SaveData after GroupBLL.UpdateGroup, with the edited Group.
        /// </summary>
        public event UpdateGroupEvent UpdateGroup;
        /// <summary>
        /// Raised by DeleteData after GroupBLL.DeleteGroup and before the group is removed from
        /// groupList.
        /// </summary>
        public event DeleteGroupEvent DeleteGroup;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="group">已选择的分组</param>
        public FormEmployeeSelecter(Group group)
        {
            InitializeComponent();

            // Only _group is set here and _emps stays null, so InitCheckedEmp takes the group
            // branch and checks the group's stored employees.
            this._group = group;
            treelistModel1.ShowSearchBox = true;
            treelistModel1.ShowCheckBoxes = true;
        }

        /// <summary>
        /// A call with no arguments lands here. It leaves both _group and _emps null, so the load
        /// checks every employee.
        /// </summary>
        public FormEmployeeSelecter(List<int> emps = null)
        {
            InitializeComponent();
            this._emps = emps;
            treelistModel1.ShowSearchBox = true;
            treelistModel1.ShowCheckBoxes = true;
        }

        #endregion

        #region fields

        /// <summary>
        /// Created at field initialisation rather than in InitializeComponent, and attached to
        /// pnlTreelist only when the form loads. It is public, so callers can reach the tree
        /// directly.
        /// </summary>
        public BelviFen.ZKControl.TreeListModule treelistModel1 = new BelviFen.ZKControl.TreeListModule();
        private GroupBLL groupBLL = new GroupBLL();
        /// <summary>
        /// The group shown before Add was pressed, so that cancelling the unsaved group can return
        /// to it.
        /// </summary>
        Group historyGroup = null;
        /// <summary>
        /// The group being edited in group mode. Null means none is loaded, and an id of 0 means it
        /// has not been stored yet.
        /// </summary>
        Group currentGroup = null;

        /// <summary>
        /// Filled by InitCheckedEmp from _group or _emps. Only id is set on each entry.
        /// </summary>
        List<Employee> selectedEmpList = new List<Employee>();

        /// <summary>
        /// Set by the first constructor, then replaced in InitCheckedEmp by the copy read back from
        /// storage.
        /// </summary>
        private Group _group = null;
        private List<int> _emps = null;

        /// <summary>
        /// Bound to gridView1 by InitGroupModule and null until group mode is first opened. Row
        /// handles are used as indexes into this list.
        /// </summary>
        List<Group> groupList;

        /// <summary>
        /// Owns imageCollection1 and errorProvider1, which are built with this container and
        /// released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlGroupLeft;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.Windows.Forms.Panel pnlGroupRight;
        private System.Windows.Forms.Panel pnlGroupList;
        private System.Windows.Forms.Panel pnlTreelist;
        private DevExpress.XtraEditors.SimpleButton btnConventModel;
        private System.Windows.Forms.Panel pnlGroupBtn;
        private System.Windows.Forms.Panel pnlGroupContent;
        private DevExpress.XtraEditors.LabelControl lblGroupName;
        private DevExpress.XtraEditors.TextEdit txtGroupName;
        private System.Windows.Forms.Panel pnlToolList;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private BelviFen.UI.Base.SimpleButton btnCancel;
        private BelviFen.UI.Base.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.PanelControl pnlLine;
        private System.Windows.Forms.Panel panel9;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.LabelControl barbtnDelete;
        private System.Windows.Forms.Panel panel8;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.LabelControl barbtnSave;
        private System.Windows.Forms.Panel panel7;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl barbtnAdd;
        private System.Windows.Forms.ErrorProvider errorProvider1;

        #endregion

        #region 事件

        /// <summary>
        /// The tree must be parented and generated before InitCheckedEmp applies checks to it.
        /// Relanguage runs last and overwrites the designer's captions.
        /// </summary>
        private void SelectedEmployeeForm_Load(object sender, EventArgs e)
        {
            treelistModel1.Parent = this.pnlTreelist;
            treelistModel1.Dock = DockStyle.Fill;
            treelistModel1.generateTreeList(true, true, null);
            this.InitCheckedEmp();
            this.Relanguage();
        }

        private void Relanguage()
        {
            // Captions come from the crm resource lookup, replacing the placeholder text set in
            // InitializeComponent.
            this.gridColumn2.Caption = this.crm.GetString("colGroupName");
            this.barbtnAdd.Text = this.crm.GetString("barbtnAdd.Caption");
            this.barbtnSave.Text = this.crm.GetString("barbtnSave.Caption");
            this.barbtnDelete.Text = this.crm.GetString("barbtnDelete.Caption");
        }

        /// <summary>
        /// Sets up plain check mode by hiding the group list, toolbar and name box, showing OK and
        /// Cancel, and applying the starting checks. It runs on load and each time the mode button
        /// switches back.
        /// </summary>
        private void InitCheckedEmp()
        {
            pnlGroupLeft.Visible = pnlToolList.Visible = pnlGroupContent.Visible = false;
            pnlGroupBtn.Visible = true;
            // Check mode shrinks the form by the group list's width and InitGroupModule grows it
            // by the same amount. The two must run alternately, as btnConventModel_Click does, or
            // the width drifts by 140 pixels per extra call.
            this.Width -= pnlGroupLeft.Width;

            if (this._group != null)
            {
                // Reloads the group by id so its employee list is the stored one, not the copy the
                // caller passed in.
                _group = groupBLL.GetGroupByID(_group.id);
                // The employees field holds comma-separated ids with a trailing comma. For
                // example, "3,7," splits into "3", "7" and "", so empty parts are skipped.
                foreach (var item in _group.employees.Split(','))
                {
                    if (item != string.Empty)
                    {
                        // A part that is not a number makes Convert.ToInt32 throw, so the load
                        // fails on a malformed employees string.
                        selectedEmpList.Add(new Employee { id = Convert.ToInt32(item) });
                    }
                }
            }
            else if (this._emps != null)
            {
                // Ids are copied as given, including any repeats.
                this._emps.ForEach(empId => selectedEmpList.Add(new Employee { id = empId }));
            }

            // With neither a group nor an id list given, every employee starts checked.
            if (this._group == null && this._emps == null)
            {
                this.treelistModel1.CheckAll();
            }
            else
            {
                // The Employee objects passed here carry only an id, so the tree gets ids alone.
                this.treelistModel1.SetCheckedEmployees(selectedEmpList);
            }
        }

        /// <summary>
        /// Returns the ids of the employees checked in the tree, in the order the tree reports
        /// them. The list is empty when nothing is checked.
        /// </summary>
        public List<int> GetSelectedEmployeeID()
        {
            List<int> emps = new List<int>();

            // CheckedEmps is read afresh on each call, so the result reflects the tree at the
            // moment of the call, including any group loaded in group mode.
            IList<Employee> checkedEmpList = treelistModel1.CheckedEmps;

            for (int i = 0, j = checkedEmpList.Count; i < j; i++)
            {
                emps.Add(checkedEmpList[i].id);
            }

            return emps;
        }

        /// <summary>
        /// Sets up group mode. It reverses the layout of InitCheckedEmp and reloads every stored
        /// group on each switch, so the grid shows the current storage state.
        /// </summary>
        private void InitGroupModule()
        {
            pnlGroupLeft.Visible = pnlToolList.Visible = pnlGroupContent.Visible = true;
            pnlGroupBtn.Visible = false;
            this.Width += pnlGroupLeft.Width;

            groupList = groupBLL.GetAllGroup();
            gridControl1.DataSource = groupList;

            if (this._group != null)
            {
                // Focuses the group the dialog was opened with, if it is still among the stored
                // groups.
                var index = groupList.FindIndex(g => g.id == this._group.id);
                if (index > -1)
                {
                    // A row handle equals the list index here because the grid allows no sorting,
                    // grouping or filtering.
                    this.gridView1.FocusedRowHandle = index;
                }
            }
        }

        /// <summary>
        /// Shows currentGroup in the editor. It is called when the grid selection changes and when
        /// an unsaved group is cancelled, and it always puts the Delete label back into delete
        /// mode.
        /// </summary>
        private void LoadGroup()
        {
            this.ShowCancel(false);
            this.barbtnAdd.Enabled = true;

            // With no group focused there is nothing to delete, so Delete is turned off.
            if (this.currentGroup == null)
            {
                // With no group, the name box and the tree checks are left as they are, not
                // cleared.
                this.barbtnDelete.Enabled = false;
            }
            else
            {
                this.barbtnDelete.Enabled = true;

                // Clears any earlier checks and errors before applying the group's own employees,
                // so checks from the previous group do not carry over.
                this.ClearTextEditValue();

                this.txtGroupName.Text = currentGroup.group_name;
                List<Employee> checkEmps = new List<Employee>();
                // Uses the same trailing-comma parsing as InitCheckedEmp, for example "3,7,"
                // checks ids 3 and 7.
                foreach (var item in currentGroup.employees.Split(','))
                {
                    if (item != string.Empty)
                    {
                        checkEmps.Add(new Employee { id = Convert.ToInt32(item) });
                    }
                }
                this.treelistModel1.SetCheckedEmployees(checkEmps);
            }
        }

        /// <summary>
        /// Shared reset used by LoadGroup, AppendNewData and DeleteData. It removes the error icon,
        /// unchecks every employee and empties the name.
        /// </summary>
        private void ClearTextEditValue()
        {
            this.errorProvider1.Clear();
            this.treelistModel1.UnCheckAll();
            this.txtGroupName.Text = string.Empty;
        }

        /// <summary>
        /// Starts a new, unsaved group. The Delete label turns into Cancel until the group is saved
        /// or cancelled.
        /// </summary>
        private void AppendNewData()
        {
            // Keeps the group that was on show so that cancelling the new one can return to it.
            historyGroup = currentGroup;
            // SaveData creates rather than updates this object as long as its id is 0.
            currentGroup = new Group();
            barbtnSave.Enabled = true;
            barbtnAdd.Enabled = false;
            this.ShowCancel(true);
            this.txtGroupName.Focus();
            // Clearing comes after focusing the name box, so the box is empty when the user starts
            // typing.
            this.ClearTextEditValue();
        }

        /// <summary>
        /// Stores the name and the checked employees into currentGroup, then creates or updates it
        /// depending on its id. Nothing is stored when the trimmed name is empty.
        /// </summary>
        private void SaveData()
        {
            if (this.ValidateInputData())
            {
                // Reached when Save is pressed with no group loaded, for example right after a
                // delete. A fresh Group is then stored as a new one.
                if (this.currentGroup == null)
                {
                    this.currentGroup = new Group();
                }

                if (this.txtGroupName.Text.Trim() != string.Empty)
                {
                    this.currentGroup.group_name = this.txtGroupName.Text.Trim();
                    string employees = string.Empty;
                    // Writes the same trailing-comma format that InitCheckedEmp and LoadGroup read
                    // back. Ids 3 and 7 become "3,7,", and no checked employees give an empty
                    // string.
                    this.GetSelectedEmployeeID().ForEach(empId => employees += empId + ",");
                    this.currentGroup.employees = employees;

                    // An id of 0 marks a group that has not been stored yet, so it is created
                    // instead of updated.
                    if (this.currentGroup.id.Equals(0))
                    {
                        this.groupBLL.CreateGroup(currentGroup);
                        // The new group goes to the end of the list, so its row index is Count -
                        // 1. Sorting is turned off in the grid, so row handles match list indexes.
                        // The grid is refreshed first, so that it has the new row to focus.
                        this.groupList.Add(currentGroup);
                        this.gridControl1.RefreshDataSource();
                        this.gridView1.ClearSelection();
                        this.gridView1.FocusedRowHandle = groupList.Count - 1;
                        this.gridView1.SelectRow(groupList.Count - 1);

                        // Listeners hear about the group only after the business layer has stored
                        // it.
                        if (this.AddGroup != null) this.AddGroup(currentGroup);
                    }
                    else
                    {
                        // The grid is only refreshed, because currentGroup is the same object
                        // already held in groupList.
                        this.groupBLL.UpdateGroup(currentGroup);
                        this.gridControl1.RefreshDataSource();

                        if (this.UpdateGroup != null) this.UpdateGroup(currentGroup);
                    }
                }
            }
        }

        /// <summary>
        /// The name must have at least one non-space character, so "   " fails. The error icon is
        /// cleared first, so an earlier error does not stay once the name is fixed.
        /// </summary>
        private bool ValidateInputData()
        {
            this.errorProvider1.Clear();

            if (this.txtGroupName.Text.Trim() == string.Empty)
            {
                this.errorProvider1.SetError(this.txtGroupName, this.crm.GetString("MsgShouldInput"));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when a stored group was deleted after the user confirmed. Cancelling
        /// an unsaved group or answering No returns false, so btnDeleteGroup_Click refocuses the
        /// grid only after a real delete.
        /// </summary>
        private bool DeleteData()
        {
            bool bSuccess = false;

            if (this.currentGroup != null)
            {
                // A group with id 0 is one just started with Add, so Delete acts as Cancel here.
                // It goes back to the group that was shown before, or to an empty editor if there
                // was none.
                if (this.currentGroup.id.Equals(0))
                {
                    if (this.historyGroup != null)
                    {
                        this.currentGroup = historyGroup;
                        this.gridView1.SelectRow(this.gridView1.FocusedRowHandle);
                        // LoadGroup puts back historyGroup's name and checks.
                        this.LoadGroup();
                    }
                    else
                    {
                        this.currentGroup = null;
                        this.ClearTextEditValue();
                    }

                    // Restores the Delete caption and image that ShowCancel swapped out while the
                    // new group was being edited.
                    this.barbtnDelete.Text = barbtnDelete.ToolTip = this.crm.GetString("barbtnDelete.Caption");
                    barbtnDelete.Appearance.ImageIndex = 2;
                    this.barbtnAdd.Enabled = true;

                }
                else
                {
                    // Only stored groups need a confirmation before they are deleted.
                    if (XtraMessageBoxHelper.ConfirmYesNo(this.crm.GetString("MsgBeSureToDelete")) == DialogResult.Yes)
                    {
                        // Storage is updated first, then listeners are told, and only then is the
                        // local list and grid changed.
                        this.groupBLL.DeleteGroup(this.currentGroup);
                        if (this.DeleteGroup != null) this.DeleteGroup(currentGroup);
                        // Removes by focused row handle. This matches the list index only because
                        // the grid cannot be sorted, grouped or filtered.
                        this.groupList.RemoveAt(this.gridView1.FocusedRowHandle);
                        this.gridControl1.RefreshDataSource();
                        // With currentGroup null, a later Save goes down the create path in
                        // SaveData.
                        this.currentGroup = null;
                        this.ClearTextEditValue();
                        bSuccess = true;
                    }
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// The Delete label doubles as Cancel while a new group is being edited. Image 1 is the
        /// cancel icon and image 2 is the delete icon in imageCollection1.
        /// </summary>
        private void ShowCancel(bool bShow)
        {
            if (bShow)
            {
                this.barbtnDelete.Text = this.barbtnDelete.ToolTip = this.crm.GetString("barbtnCancel.Caption");
                barbtnDelete.Appearance.ImageIndex = 1;
            }
            else
            {
                this.barbtnDelete.Text = this.barbtnDelete.ToolTip = this.crm.GetString("barbtnDelete.Caption");
                barbtnDelete.Appearance.ImageIndex = 2;
            }
        }

        /// <summary>
        /// The designer starts Tag at "1", meaning check mode. "2" means group mode. Switching back
        /// reruns InitCheckedEmp, which applies the dialog's starting checks again from _group,
        /// _emps or CheckAll.
        /// </summary>
        private void btnConventModel_Click(object sender, EventArgs e)
        {
            if (btnConventModel.Tag.ToString() == "1")
            {
                btnConventModel.Tag = "2";
                this.InitGroupModule();
            }
            else
            {
                btnConventModel.Tag = "1";
                this.InitCheckedEmp();
            }
        }

        /// <summary>
        /// Each toolbar label forwards its click to one of the editing methods above.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            this.AppendNewData();
        }

        private void btnSaveGroup_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }

        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            if (this.DeleteData())
            {
                // After a delete, the row now at the old focused position is selected again, so
                // the neighbouring group is loaded. This is skipped when the list is empty.
                int current = this.gridView1.GetFocusedDataSourceRowIndex();
                this.gridView1.ClearSelection();
                if (groupList.Count > 0)
                {
                    this.gridView1.FocusedRowHandle = current;
                    this.gridView1.SelectRow(current);
                }
                this.gridControl1.RefreshDataSource();
            }
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The buttons' own DialogResult is None, so closing happens here instead.
            DialogResult = DialogResult.OK;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog, and the caller sees
            // Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            // The cast holds because only the three toolbar labels, barbtnAdd, barbtnSave and
            // barbtnDelete, are wired to this handler.
            DevExpress.XtraEditors.LabelControl btn = (DevExpress.XtraEditors.LabelControl)sender;
            // Moves the label's panel down one pixel for a pressed look. btn_MouseUp moves it back
            // up.
            btn.Parent.Top += 1;
        }

        private void btn_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraEditors.LabelControl btn = (DevExpress.XtraEditors.LabelControl)sender;
            // Undoes the one-pixel shift from btn_MouseDown, so the panel goes back to its
            // designed position.
            btn.Parent.Top -= 1;
        }

        /// <summary>
        /// When no row is focused, the cast gives null, and LoadGroup then disables Delete.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Any change of selection makes the focused row the group being edited and reloads its
            // name and checked employees.
            currentGroup = (Group)gridView1.GetFocusedRow();
            this.LoadGroup();
        }

        #endregion

        #region members

        /// <summary>
        /// Each handler receives the Group object that was just created, deleted or updated.
        /// </summary>
        public delegate void AddGroupEvent(Group group);
        public delegate void DeleteGroupEvent(Group group);
        public delegate void UpdateGroupEvent(Group group);

        #endregion

        #region Dispose()

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param> 
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the image collection and error provider that
            // were registered with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        

        #endregion
       
        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmployeeSelecter));
            this.pnlGroupLeft = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlGroupRight = new System.Windows.Forms.Panel();
            this.pnlGroupList = new System.Windows.Forms.Panel();
            this.pnlTreelist = new System.Windows.Forms.Panel();
            this.btnConventModel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlGroupBtn = new System.Windows.Forms.Panel();
            this.pnlLine = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new BelviFen.UI.Base.SimpleButton();
            this.btnConfirm = new BelviFen.UI.Base.SimpleButton();
            this.pnlGroupContent = new System.Windows.Forms.Panel();
            this.lblGroupName = new DevExpress.XtraEditors.LabelControl();
            this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.pnlToolList = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.barbtnDelete = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.barbtnSave = new DevExpress.XtraEditors.LabelControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.barbtnAdd = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlGroupLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.pnlGroupRight.SuspendLayout();
            this.pnlGroupList.SuspendLayout();
            this.pnlTreelist.SuspendLayout();
            this.pnlGroupBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).BeginInit();
            this.pnlGroupContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
            this.pnlToolList.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGroupLeft
            // 
            this.pnlGroupLeft.Controls.Add(this.gridControl1);
            this.pnlGroupLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGroupLeft.Location = new System.Drawing.Point(3, 33);
            this.pnlGroupLeft.Name = "pnlGroupLeft";
            this.pnlGroupLeft.Size = new System.Drawing.Size(140, 389);
            this.pnlGroupLeft.TabIndex = 12;
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(140, 389);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsFind.ShowClearButton = false;
            this.gridView1.OptionsFind.ShowCloseButton = false;
            this.gridView1.OptionsFind.ShowFindButton = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsSelection.MultiSelect = true;           
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "colGroupName";
            this.gridColumn2.FieldName = "group_name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // pnlGroupRight
            // 
            this.pnlGroupRight.Controls.Add(this.pnlGroupList);
            this.pnlGroupRight.Controls.Add(this.pnlGroupContent);
            this.pnlGroupRight.Controls.Add(this.pnlToolList);
            this.pnlGroupRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupRight.Location = new System.Drawing.Point(143, 33);
            this.pnlGroupRight.Name = "pnlGroupRight";
            this.pnlGroupRight.Size = new System.Drawing.Size(339, 389);
            this.pnlGroupRight.TabIndex = 13;
            // 
            // pnlGroupList
            // 
            this.pnlGroupList.Controls.Add(this.pnlTreelist);
            this.pnlGroupList.Controls.Add(this.pnlGroupBtn);
            this.pnlGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupList.Location = new System.Drawing.Point(0, 75);
            this.pnlGroupList.Name = "pnlGroupList";
            this.pnlGroupList.Size = new System.Drawing.Size(339, 314);
            this.pnlGroupList.TabIndex = 2;
            // 
            // pnlTreelist
            // 
            this.pnlTreelist.BackColor = System.Drawing.Color.White;
            this.pnlTreelist.Controls.Add(this.btnConventModel);
            this.pnlTreelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreelist.Location = new System.Drawing.Point(0, 0);
            this.pnlTreelist.Name = "pnlTreelist";
            this.pnlTreelist.Size = new System.Drawing.Size(339, 272);
            this.pnlTreelist.TabIndex = 5;
            // 
            // btnConventModel
            // 
            this.btnConventModel.AllowFocus = false;
            this.btnConventModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConventModel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnConventModel.Image = global::UI.Reports.Resource.Ico28_Mode;
            this.btnConventModel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnConventModel.Location = new System.Drawing.Point(311, 248);
            this.btnConventModel.Name = "btnConventModel";
            this.btnConventModel.Size = new System.Drawing.Size(24, 24);
            this.btnConventModel.TabIndex = 0;
            this.btnConventModel.Tag = "1";
            this.btnConventModel.Click += new System.EventHandler(this.btnConventModel_Click);
            // 
            // pnlGroupBtn
            // 
            this.pnlGroupBtn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlGroupBtn.Controls.Add(this.pnlLine);
            this.pnlGroupBtn.Controls.Add(this.btnCancel);
            this.pnlGroupBtn.Controls.Add(this.btnConfirm);
            this.pnlGroupBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGroupBtn.Location = new System.Drawing.Point(0, 272);
            this.pnlGroupBtn.Name = "pnlGroupBtn";
            this.pnlGroupBtn.Size = new System.Drawing.Size(339, 42);
            this.pnlGroupBtn.TabIndex = 6;
            // 
            // pnlLine
            // 
            this.pnlLine.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.pnlLine.Appearance.Options.UseBackColor = true;
            this.pnlLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine.Location = new System.Drawing.Point(0, 0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(339, 1);
            this.pnlLine.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Location = new System.Drawing.Point(218, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Appearance.Options.UseBackColor = true;
            this.btnConfirm.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConfirm.Location = new System.Drawing.Point(97, 6);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // pnlGroupContent
            // 
            this.pnlGroupContent.BackColor = System.Drawing.Color.White;
            this.pnlGroupContent.Controls.Add(this.lblGroupName);
            this.pnlGroupContent.Controls.Add(this.txtGroupName);
            this.pnlGroupContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGroupContent.Location = new System.Drawing.Point(0, 36);
            this.pnlGroupContent.Name = "pnlGroupContent";
            this.pnlGroupContent.Size = new System.Drawing.Size(339, 39);
            this.pnlGroupContent.TabIndex = 1;
            this.pnlGroupContent.Visible = false;
            // 
            // lblGroupName
            // 
            this.lblGroupName.Location = new System.Drawing.Point(27, 14);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(68, 14);
            this.lblGroupName.TabIndex = 7;
            this.lblGroupName.Text = "Group Name";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(144, 11);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(100, 20);
            this.txtGroupName.TabIndex = 6;
            // 
            // pnlToolList
            // 
            this.pnlToolList.BackColor = System.Drawing.Color.White;
            this.pnlToolList.Controls.Add(this.panel9);
            this.pnlToolList.Controls.Add(this.panel8);
            this.pnlToolList.Controls.Add(this.panel7);
            this.pnlToolList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolList.Location = new System.Drawing.Point(0, 0);
            this.pnlToolList.Name = "pnlToolList";
            this.pnlToolList.Size = new System.Drawing.Size(339, 36);
            this.pnlToolList.TabIndex = 0;
            this.pnlToolList.Visible = false;
            // 
            // panel9
            // 
            this.panel9.AutoSize = true;
            this.panel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel9.Controls.Add(this.panelControl10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(125, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(73, 36);
            this.panel9.TabIndex = 62;
            // 
            // panelControl10
            // 
            this.panelControl10.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl10.Appearance.Options.UseBackColor = true;
            this.panelControl10.AutoSize = true;
            this.panelControl10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl10.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelControl10.Controls.Add(this.barbtnDelete);
            this.panelControl10.Location = new System.Drawing.Point(3, 6);
            this.panelControl10.LookAndFeel.SkinMaskColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.panelControl10.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Cyan;
            this.panelControl10.LookAndFeel.SkinName = "Visual Studio 2013 Blue";
            this.panelControl10.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(67, 26);
            this.panelControl10.TabIndex = 0;
            this.panelControl10.UseDisabledStatePainter = false;
            // 
            // barbtnDelete
            // 
            this.barbtnDelete.Appearance.BackColor = System.Drawing.Color.White;
            this.barbtnDelete.Appearance.ImageIndex = 2;
            this.barbtnDelete.Appearance.ImageList = this.imageCollection1;
            this.barbtnDelete.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barbtnDelete.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barbtnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.barbtnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barbtnDelete.HtmlImages = this.imageCollection1;
            this.barbtnDelete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.barbtnDelete.IndentBetweenImageAndText = 3;
            this.barbtnDelete.Location = new System.Drawing.Point(2, 2);
            this.barbtnDelete.LookAndFeel.SkinMaskColor = System.Drawing.Color.Red;
            this.barbtnDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barbtnDelete.LookAndFeel.UseWindowsXPTheme = true;
            this.barbtnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.barbtnDelete.Name = "barbtnDelete";
            this.barbtnDelete.Padding = new System.Windows.Forms.Padding(1, 1, 5, 1);
            this.barbtnDelete.Size = new System.Drawing.Size(63, 22);
            this.barbtnDelete.TabIndex = 0;
            this.barbtnDelete.Text = "Delete";
            this.barbtnDelete.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            this.barbtnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.barbtnDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "barAdd_16.png");
            this.imageCollection1.Images.SetKeyName(1, "barCancel_16.png");
            this.imageCollection1.Images.SetKeyName(2, "barDelete_16.png");
            this.imageCollection1.Images.SetKeyName(3, "barSave_16.png");
            // 
            // panel8
            // 
            this.panel8.AutoSize = true;
            this.panel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel8.Controls.Add(this.panelControl9);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(62, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(63, 36);
            this.panel8.TabIndex = 61;
            // 
            // panelControl9
            // 
            this.panelControl9.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl9.Appearance.Options.UseBackColor = true;
            this.panelControl9.AutoSize = true;
            this.panelControl9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl9.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelControl9.Controls.Add(this.barbtnSave);
            this.panelControl9.Location = new System.Drawing.Point(3, 6);
            this.panelControl9.LookAndFeel.SkinMaskColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.panelControl9.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Cyan;
            this.panelControl9.LookAndFeel.SkinName = "Visual Studio 2013 Blue";
            this.panelControl9.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(57, 26);
            this.panelControl9.TabIndex = 0;
            this.panelControl9.UseDisabledStatePainter = false;
            // 
            // barbtnSave
            // 
            this.barbtnSave.Appearance.BackColor = System.Drawing.Color.White;
            this.barbtnSave.Appearance.ImageIndex = 3;
            this.barbtnSave.Appearance.ImageList = this.imageCollection1;
            this.barbtnSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barbtnSave.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barbtnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.barbtnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barbtnSave.HtmlImages = this.imageCollection1;
            this.barbtnSave.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.barbtnSave.IndentBetweenImageAndText = 3;
            this.barbtnSave.Location = new System.Drawing.Point(2, 2);
            this.barbtnSave.LookAndFeel.SkinMaskColor = System.Drawing.Color.Red;
            this.barbtnSave.LookAndFeel.UseWindowsXPTheme = true;
            this.barbtnSave.Margin = new System.Windows.Forms.Padding(0);
            this.barbtnSave.Name = "barbtnSave";
            this.barbtnSave.Padding = new System.Windows.Forms.Padding(1, 1, 5, 1);
            this.barbtnSave.Size = new System.Drawing.Size(53, 22);
            this.barbtnSave.TabIndex = 0;
            this.barbtnSave.Text = "Save";
            this.barbtnSave.Click += new System.EventHandler(this.btnSaveGroup_Click);
            this.barbtnSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.barbtnSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // panel7
            // 
            this.panel7.AutoSize = true;
            this.panel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel7.Controls.Add(this.panelControl8);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(62, 36);
            this.panel7.TabIndex = 60;
            // 
            // panelControl8
            // 
            this.panelControl8.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl8.Appearance.Options.UseBackColor = true;
            this.panelControl8.AutoSize = true;
            this.panelControl8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelControl8.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelControl8.Controls.Add(this.barbtnAdd);
            this.panelControl8.Location = new System.Drawing.Point(6, 6);
            this.panelControl8.LookAndFeel.SkinMaskColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.panelControl8.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Cyan;
            this.panelControl8.LookAndFeel.SkinName = "Visual Studio 2013 Blue";
            this.panelControl8.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(53, 26);
            this.panelControl8.TabIndex = 0;
            this.panelControl8.UseDisabledStatePainter = false;
            // 
            // barbtnAdd
            // 
            this.barbtnAdd.Appearance.BackColor = System.Drawing.Color.White;
            this.barbtnAdd.Appearance.ImageIndex = 0;
            this.barbtnAdd.Appearance.ImageList = this.imageCollection1;
            this.barbtnAdd.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barbtnAdd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barbtnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.barbtnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barbtnAdd.HtmlImages = this.imageCollection1;
            this.barbtnAdd.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.barbtnAdd.IndentBetweenImageAndText = 3;
            this.barbtnAdd.Location = new System.Drawing.Point(2, 2);
            this.barbtnAdd.LookAndFeel.SkinMaskColor = System.Drawing.Color.Red;
            this.barbtnAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barbtnAdd.LookAndFeel.UseWindowsXPTheme = true;
            this.barbtnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.barbtnAdd.Name = "barbtnAdd";
            this.barbtnAdd.Padding = new System.Windows.Forms.Padding(1, 1, 5, 1);
            this.barbtnAdd.Size = new System.Drawing.Size(49, 22);
            this.barbtnAdd.TabIndex = 0;
            this.barbtnAdd.Text = "Add";
            this.barbtnAdd.Click += new System.EventHandler(this.btnAddGroup_Click);
            this.barbtnAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_MouseDown);
            this.barbtnAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_MouseUp);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FormEmployeeSelecter
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 425);
            this.Controls.Add(this.pnlGroupRight);
            this.Controls.Add(this.pnlGroupLeft);
            this.Name = "SelectedEmployeeForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.SelectedEmployeeForm_Load);
            this.Controls.SetChildIndex(this.pnlGroupLeft, 0);
            this.Controls.SetChildIndex(this.pnlGroupRight, 0);
            this.pnlGroupLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.pnlGroupRight.ResumeLayout(false);
            this.pnlGroupList.ResumeLayout(false);
            this.pnlTreelist.ResumeLayout(false);
            this.pnlGroupBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).EndInit();
            this.pnlGroupContent.ResumeLayout(false);
            this.pnlGroupContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).EndInit();
            this.pnlToolList.ResumeLayout(false);
            this.pnlToolList.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.panelControl9.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
