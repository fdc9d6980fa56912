/*
 * A report filter control: on load it fills the From and To date editors from stored calculation
 * dates and builds the employee-group combo list (All, Custom, then one entry per group). The cis
 * list backs the combo, and each change to it goes through SetSelectItems, which refills the combo
 * and selects the first entry. The select button opens an employee selector seeded from the
 * current choice. The selector's group events edit cis, and an OK result stores the chosen ids in
 * selectedEmps and switches the combo to Custom. GetFilter turns the dates and the current choice
 * into a Filter1Class holding both employee ids and employee objects.
 */
using System;
using System.Collections.Generic;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using System.Windows.Forms;
using BelviFen.Language;
using BelviFen.Global.Utilities;

namespace UI.Reports
{
    public partial class UCReportFilter1 : UserControl, IUCReportFilter
    {
        GroupBLL groupBll = new GroupBLL();
        private List<ComboxItem> cis = new List<ComboxItem>();
        /// <summary>
        /// Ids chosen when the employee dialog last closed with OK; they are read only while Custom
        /// is selected.
        /// </summary>
        private List<int> selectedEmps = new List<int>();

        public UCReportFilter1()
        {
            InitializeComponent();
        }

        private void UCReportFilter1_Load(object sender, EventArgs e)
        {
            // Skips the settings and business-layer lookups while the control is hosted in the
            // designer.
            if (!this.DesignMode)
            {
                LoadDate();
                LoadEmpGroup();
            }
        }

        private void LoadDate()
        {
            string strFromTime = string.Empty;
            string strToTime = string.Empty;

            AppSettingHelper.GetCalculateDate(ref strFromTime, ref strToTime);

            DateTime dtFrom = DateTime.Now.Date;
            DateTime dtTo = DateTime.Now.Date;

            // Parsing uses the invariant culture. On failure TryParse sets the out value to
            // DateTime.MinValue, so the explicit reset to today is needed.
            if (!(DateTime.TryParse(strFromTime, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtFrom)))
            {
                dtFrom = DateTime.Now.Date;
            }

            if (!(DateTime.TryParse(strToTime, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtTo)))
            {
                dtTo = DateTime.Now.Date;
            }

            dtReportDateFrom.DateTime = dtFrom;
            dtReportDateTo.DateTime = dtTo;
        }

        /// <summary>
        /// Load employee groups 
        /// </summary>
        private void LoadEmpGroup()
        {
            // Clearing first keeps a repeated load from duplicating entries.
            cis.Clear();
            cis.Add(new ComboxItem(0, "All"));
            cis.Add(new ComboxItem(-1, "Custom"));
            // Each group item keeps the Group object itself, and that object's type is what later
            // code uses to tell groups apart from All and Custom.
            var groups = groupBll.GetAllGroup().ConvertAll(item => new ComboxItem(item.id, item));
            cis.AddRange(groups);
            SetSelectItems(cis);
        }

        private void btnSelectEmps_Click(object sender, EventArgs e)
        {
            // The dialog is seeded from the selection: All passes null, Custom passes the last
            // chosen ids, and a group passes its Group. Any other selection opens nothing.
            if (SelectedItem is ComboxItem)
            {
                FormEmployeeSelecter empSelecter = null;
                ComboxItem ci = SelectedItem as ComboxItem;
                if (ci.@object is string)
                {
                    if (ci.Value == 0)
                    {
                        empSelecter = new FormEmployeeSelecter((List<int>)null);
                    }
                    else
                    {
                        empSelecter = new FormEmployeeSelecter(selectedEmps);
                    }
                }
                else if (ci.@object is Group)
                {
                    empSelecter = new FormEmployeeSelecter(ci.@object as Group);
                }

                if (empSelecter != null)
                {
                    // Group edits made in the open dialog are mirrored into cis through these
                    // handlers.
                    empSelecter.AddGroup += new FormEmployeeSelecter.AddGroupEvent(AddGroup);
                    empSelecter.UpdateGroup += new FormEmployeeSelecter.UpdateGroupEvent(UpdateGroup);
                    empSelecter.DeleteGroup += new FormEmployeeSelecter.DeleteGroupEvent(DeleteGroup);
                    if (empSelecter.ShowDialog() == DialogResult.OK)
                    {
                        this.selectedEmps = empSelecter.GetSelectedEmployeeID();
                        // After OK the combo is set to Custom (cis[1]), so the filter uses the new
                        // selectedEmps. This overrides any group that AddGroup selected while the
                        // dialog was open.
                        SelectedItem = cis[1];
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    empSelecter.Dispose();
                }
            }
        }

        private void DeleteGroup(Group group)
        {
            // Groups are matched by id, not by reference. Removing one refills the combo, which
            // resets the selection to All.
            var ci = cis.Find(item => item.@object is Group && (item.@object as Group).id == group.id);
            if (ci != null)
            {
                cis.Remove(ci);
                SetSelectItems(cis);
            }
        }

        private void UpdateGroup(Group group)
        {
            var ci = cis.Find(item => item.@object is Group && (item.@object as Group).id == group.id);
            if (ci != null)
            {
                // Only the stored object is swapped here; unlike add and delete, the combo list is
                // not rebuilt.
                ci.@object = group;

            }
        }

        private void AddGroup(Group group)
        {
            ComboxItem ci = new ComboxItem(group.id, group);
            cis.Add(ci);
            // The refill selects All, so the new group is selected afterwards.
            SetSelectItems(cis);
            SelectedItem = ci;
        }

        /// <summary>
        /// Replaces every combo item and, when the list is non-empty, selects the first entry
        /// (All). Callers that want a different selection must set it afterwards.
        /// </summary>
        private void SetSelectItems(List<ComboxItem> value)
        {
            cmbEmployeeGroup.Properties.Items.Clear();
            cmbEmployeeGroup.Properties.Items.AddRange(value);
            if ((value != null) && (value.Count > 0))
            {
                cmbEmployeeGroup.SelectedItem = value[0];
            }
        }

        public void SetSelectAllText(string text)
        {

            // Relabels the All entry by replacing its text. The entry is found by Value 0, and All
            // comes before any group, so All is found first. The refill resets the selection.
            cis.Find(c => c.Value == 0).@object = text;
            SetSelectItems(cis);
        }

        public void SetSelectCustomText(string text)
        {
            cis.Find(c => c.Value == -1).@object = text;
            SetSelectItems(cis);
        }

        public string Button1Text
        {
            get
            {
                return this.btnSelectEmps.Text;
            }
            set
            {
                this.btnSelectEmps.Text = value;
            }
        }

        public string Label1Text
        {
            get
            {
                return this.lblTimeFrom.Text;
            }
            set
            {
                this.lblTimeFrom.Text = value;
            }
        }

        public string Label2Text
        {
            get
            {
                return this.lblTimeTo.Text;
            }
            set
            {
                this.lblTimeTo.Text = value;
            }
        }

        public object SelectedItem
        {
            // The getter is private, so outside code can set the selection but not read it.
            private get
            {
                return this.cmbEmployeeGroup.SelectedItem;
            }
            set
            {
                cmbEmployeeGroup.SelectedItem = value;
            }
        }

        public BaseFilterClass GetFilter()
        {
            Filter1Class filter = new Filter1Class();
            filter.DateFrom = this.dtReportDateFrom.DateTime.Date;
            // Extends the end of the range to the last second of the chosen day: a To date of day
            // D becomes D at 23:59:59.
            filter.DateTo = this.dtReportDateTo.DateTime.Date.AddDays(1).AddSeconds(-1);
            // Both lookups read the current selection independently and each queries the business
            // layer.
            filter.SelectedEmpIds = GetSelectedEmpIds();
            filter.SelectedEmps = GetSelectedEmps();
            return filter;
        }

        /// <summary>
        /// Get selected employee id list
        /// </summary>
        private List<int> GetSelectedEmpIds()
        {
            if (SelectedItem is ComboxItem)
            {
                ComboxItem ci = SelectedItem as ComboxItem;
                if (ci.@object is string)
                {
                    if (ci.Value == 0)
                    {
                        // All: the ids of every employee returned by GetEmployeeForTree(""). A
                        // null result gives an empty list.
                        return (new EmployeeBLL().GetEmployeeForTree("") ?? new List<Employee>()).ConvertAll(emp => emp.id);
                    }
                    else
                    {
                        return selectedEmps;
                    }
                }
                else if (ci.@object is Group)
                {
                    List<int> idlist = new List<int>();
                    // The group is reloaded by id, so its current member list is used rather than
                    // the copy held in the combo item. If the group is not found, the result is an
                    // empty list.
                    Group group = new GroupBLL().GetGroupByID((ci.@object as Group).id);
                    if (group != null)
                    {
                        // The employees field is a comma-separated id string. Entries that don't
                        // parse as int are skipped, so "3,,x,7" gives [3, 7].
                        var stringEmpIDList = GlobalExtend.ToListExt<string>(group.employees.Split(','));
                        if (stringEmpIDList.Count > 0)
                        {
                            stringEmpIDList.ForEach(id =>
                                {
                                    int i;
                                    if (int.TryParse(id, out i))
                                    {
                                        idlist.Add(i);
                                    }
                                }
                            );
                        }
                    }

                    return idlist;
                }
            }

            // No selection, or an item that is neither text nor a Group, gives an empty list.
            return new List<int>();

        }

        /// <summary>
        /// Get selected employee objects
        /// </summary>
        private List<Employee> GetSelectedEmps()
        {
            if (SelectedItem is ComboxItem)
            {
                ComboxItem ci = SelectedItem as ComboxItem;
                if (ci.@object is string)
                {
                    if (ci.Value == 0)
                    {
                        // All uses GetAllEmployee(true) here, while the id list uses
                        // GetEmployeeForTree, so the ids and the objects come from different
                        // queries.
                        return new EmployeeBLL().GetAllEmployee(true) ?? new List<Employee>();
                    }
                    else
                    {
                        return new EmployeeBLL().GetSelectedEmployees(this.selectedEmps);
                    }
                }
                else if (ci.@object is Group)
                {
                    // The group's members are parsed the same way as in GetSelectedEmpIds, then
                    // resolved to Employee objects.
                    List<int> idlist = new List<int>();
                    Group group = new GroupBLL().GetGroupByID((ci.@object as Group).id);
                    if (group != null)
                    {
                        var stringEmpIDList = GlobalExtend.ToListExt<string>(group.employees.Split(','));
                        if (stringEmpIDList.Count > 0)
                        {
                            stringEmpIDList.ForEach(id =>
                                {
                                    int i;
                                    if (int.TryParse(id, out i))
                                    {
                                        idlist.Add(i);
                                    }
                                }
                            );
                        }
                    }

                    return new EmployeeBLL().GetSelectedEmployees(idlist);
                }
            }

            // No usable selection gives an empty list.
            return new List<Employee>();
        }
    }
}
