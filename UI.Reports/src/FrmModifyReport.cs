/*
 * Edits one report template in a modal dialog and writes the result back into a TableReport. The
 * caller stores the template with ShowDialog(TableReport). The Load handler then fills the paper,
 * font, size, date-option and report-type lists and selects a report type. That selection rebuilds
 * the checked column list from field attributes and lays the saved values over it. The user
 * reorders columns with the move controls, and Save copies the control values into the same
 * object, creating one if none was given. The report field is the state the methods share.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelviFen.Entities.Report;
using BelviFen.Entities.Report.Dynamic;
using BelviFen.Language;
using BelviFen.UI.Base;

namespace UI.Reports
{
    /// <summary>
    /// Dialog that edits one TableReport template: report type, name, date option, paper, row and
    /// header heights, and the checked, ordered column list. The caller passes the template in with
    /// ShowDialog(TableReport) and reads it back from Report after OK.
    /// </summary>
    public class FrmModifyReport : ServiceHelper.FrmBase
    {
        /// <summary>获取参数对象</summary>
        public TableReport Report
        {
            // This is the object given to ShowDialog, or a new one created by BindReport on Save
            // when none was given. It stays null if a new template is cancelled.
            get { return report; }
        }

        /// <summary>
        /// FrmModifyReport_Load, LoadReport and CheckFields read this field, and BindReport writes
        /// the control values into it in place. So the caller's object is changed only when Save is
        /// clicked.
        /// </summary>
        private TableReport report;

        /// <summary>
        /// Disposed together with the form in Dispose when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pan_right;
        private DevExpress.XtraEditors.GroupControl grpControlFields;
        /// <summary>
        /// Each item's Value is a CheckItem that wraps a CustomAttribute. The top-to-bottom order
        /// of the items is the column order that BindReport turns into Sort values.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl chkListBoxFields;
        private DevExpress.XtraEditors.TextEdit txtTemplateName;
        private DevExpress.XtraEditors.ComboBoxEdit cmbReportName;
        private DevExpress.XtraEditors.LabelControl lblCustomReportName;
        private DevExpress.XtraEditors.LabelControl labCReportName;
        private DevExpress.XtraEditors.LabelControl btnMoveDown;
        private DevExpress.XtraEditors.LabelControl btnMoveUp;
        private System.Windows.Forms.Panel pan_rightTop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label labTo;
        private DevExpress.XtraEditors.DateEdit dateTo;
        private DevExpress.XtraEditors.DateEdit dateFrom;
        private System.Windows.Forms.Label labFrom;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDateType;
        private DevExpress.XtraEditors.LabelControl labCDateType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPaperKind;
        private DevExpress.XtraEditors.LabelControl labPaper;
        /// <summary>
        /// The designer sets a minimum of 15 for both height controls, with defaults of 34 for the
        /// header and 30 for rows. A new template keeps these defaults because LoadReport sets the
        /// heights only when report is not null.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numColHeaderHeight;
        private System.Windows.Forms.NumericUpDown numRowHeight;
        private DevExpress.XtraEditors.LabelControl labColHeaderHeight;
        private DevExpress.XtraEditors.LabelControl labRowHeight;
        private DevExpress.XtraEditors.LabelControl labTextFont;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTextFont;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTextSize;
        private DevExpress.XtraEditors.LabelControl labTextSize;

        public FrmModifyReport()
        {
            // Only builds the controls. The lists are filled later in FrmModifyReport_Load, after
            // ShowDialog(TableReport) has had the chance to set report.
            InitializeComponent();
        }

        /// <summary>多语言</summary>
        private void LoadLanguage()
        {
            // Caption and group title are looked up by key, with the English text passed
            // alongside.
            this.FormCaption = crm.GetString(this.Name, "Modify Report");
            grpControlFields.Text = crm.GetString("grpControlFields.Text", "Fields");
        }
        /// <summary>加载用纸类型</summary>
        private void LoadPaperKind()
        {
            cmbPaperKind.Properties.Items.Clear();
            // Values are iterated as int so they can be compared with Custom and cast back. The
            // items added are boxed PaperKind values whose text is the enum name, which is what
            // BindReport parses later.
            foreach (int kind in System.Enum.GetValues(typeof(System.Drawing.Printing.PaperKind)))
            {
                // PaperKind.Custom is left out because it has no fixed size of its own.
                if (kind != (int)System.Drawing.Printing.PaperKind.Custom)
                {
                    cmbPaperKind.Properties.Items.Add((System.Drawing.Printing.PaperKind)kind);
                }
            }
        }
        /// <summary>加载文本字体</summary>
        private void LoadTextFont()
        {
            cmbTextFont.Properties.Items.Clear();
            // Lists every font family installed on the machine, by name.
            foreach (FontFamily font in FontFamily.Families)
            {
                cmbTextFont.Properties.Items.Add(font.Name);
            }
        }
        /// <summary>加载文本大小</summary>
        private void LoadTextSize()
        {
            cmbTextSize.Properties.Items.Clear();
            // These are the only sizes offered. LoadReport selects index 1, which is 10.
            foreach (float size in new float[] { 8f, 10f, 12f, 14f, 16f })
            {
                cmbTextSize.Properties.Items.Add(size);
            }
        }
        /// <summary>
        /// Fills all lists, applies the global date format to both date editors, then selects a
        /// report type. That selection drives the rest of the loading through
        /// cmbReportName_SelectedValueChanged.
        /// </summary>
        private void FrmModifyReport_Load(object sender, System.EventArgs e)
        {
            LoadLanguage();
            LoadPaperKind();
            LoadTextFont();
            LoadTextSize();
            // Display format, edit format and mask all use the same global format, so a date looks
            // the same whether or not it is being edited.
            dateFrom.Properties.DisplayFormat.FormatString = BelviFen.Global.Core.GlobaVaribles.DateFormatStr;
            dateFrom.Properties.EditFormat.FormatString = BelviFen.Global.Core.GlobaVaribles.DateFormatStr;
            dateFrom.Properties.EditMask = BelviFen.Global.Core.GlobaVaribles.DateFormatStr;

            dateTo.Properties.DisplayFormat.FormatString = BelviFen.Global.Core.GlobaVaribles.DateFormatStr;
            dateTo.Properties.EditFormat.FormatString = BelviFen.Global.Core.GlobaVaribles.DateFormatStr;
            dateTo.Properties.EditMask = BelviFen.Global.Core.GlobaVaribles.DateFormatStr;

            // Both lists must be filled before the report type is selected below. That selection
            // fires cmbReportName_SelectedValueChanged, and LoadReport looks up the date option in
            // cmbDateType.
            LoadDateType();
            LoadReportType();

            // Stays null for a new template, so the else branch below picks index 0.
            ComboxItem selItem = null;
            if (report != null)
            {
                foreach (var item in cmbReportName.Properties.Items)
                {
                    // Items are matched on the integer value of the enum, because each ComboxItem
                    // stores the type as an int. For example, a saved Statistics template selects
                    // the second item.
                    if (item is ComboxItem comboItem && comboItem.Value == (int)report.reportType)
                    {
                        selItem = comboItem;
                        break;
                    }
                }
            }
            // Setting the selection here triggers the first field load. With no report, or no
            // matching type, the first type (Attendance) is used.
            if (selItem != null)
            {
                cmbReportName.SelectedItem = selItem;
            }
            else
            {
                cmbReportName.SelectedIndex = 0;
            }
        }

        /// <summary>绑定日期选项</summary>
        private void LoadDateType()
        {
            // Adds one item per DateType value in enum order, so index 0, the default chosen by
            // LoadReport, is the first declared value. The text key is CustomDate_ plus the
            // number, so value 2 looks up CustomDate_2.
            foreach (DateType type in System.Enum.GetValues(typeof(DateType)))
            {
                cmbDateType.Properties.Items.Add(new ComboxItem((int)type, crm.GetString("CustomDate_" + (int)type, type.ToString())));
            }
        }

        /// <summary>绑定报表类型</summary>
        private void LoadReportType()
        {
            // Only these two types are offered, while LoadReportFields also handles None and
            // Daily. A template saved as Daily or None therefore reopens as Attendance, and Save
            // stores Attendance.
            cmbReportName.Properties.Items.Add(new ComboxItem((int)ReportDataSource.Attendance, crm.GetString("RepDS_" + ReportDataSource.Attendance.ToString(), ReportDataSource.Attendance.ToString())));
            cmbReportName.Properties.Items.Add(new ComboxItem((int)ReportDataSource.Statistics, crm.GetString("RepDS_" + ReportDataSource.Statistics.ToString(), ReportDataSource.Statistics.ToString())));
        }
        /// <summary>
        /// Changing the report type rebuilds the whole field list. LoadReport then reapplies the
        /// saved checks and order on top of it.
        /// </summary>
        private void cmbReportName_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Ignores a change that leaves no ComboxItem selected.
            if (cmbReportName.SelectedItem is ComboxItem item)
            {
                LoadReportFields((ReportDataSource)item.Value);
                // Runs after the fields are rebuilt, because CheckFields reorders the items that
                // LoadReportFields has just added. A type change made by the user also reloads the
                // name, dates, heights and paper from report, which replaces unsaved edits to
                // them.
                LoadReport();
            }
        }

        /// <summary>
        /// 绑定模板列
        /// </summary>
        /// <param name="reportType"></param>
        private void LoadReportFields(ReportDataSource reportType)
        {
            // Starting from an empty list means each call begins with the attribute defaults.
            // Saved state is applied only afterwards, by CheckFields.
            chkListBoxFields.Items.Clear();
            // Employee info columns are always listed first, ahead of the type-specific columns.
            var dic = CustomTableHelper.GetTableAttributes(typeof(CustomTableEmployeeInfo));
            foreach (var temp in dic)
            {
                // Entries with a blank key or no attribute are skipped, and the rest keep the
                // dictionary's order. Each item shows the translated TranslationName, with an
                // empty default, and keeps the attribute itself inside the CheckItem.
                if (!string.IsNullOrWhiteSpace(temp.Key) && temp.Value != null)
                {
                    // The third argument enables the item, so fields whose check state is fixed
                    // cannot be toggled by the user.
                    chkListBoxFields.Items.Add(new CheckItem(temp.Value, crm.GetString(temp.Value.TranslationName, "")), temp.Value.DefaultChecked ? CheckState.Checked : CheckState.Unchecked, temp.Value.CheckStateFixed == false);
                }
            }
            // A ReportDataSource value not named in a case adds no columns beyond the employee
            // info.
            switch (reportType)
            {
                // None is treated like Attendance and gets the same summary and count columns.
                case ReportDataSource.None://默认考勤报表
                case ReportDataSource.Attendance:
                    {
                        // For Attendance, the sum columns come before the count columns.
                        dic = CustomTableHelper.GetTableAttributes(typeof(CustomTableStatisticsSum));
                        foreach (var temp in dic)
                        {
                            if (!string.IsNullOrWhiteSpace(temp.Key) && temp.Value != null)
                            {
                                chkListBoxFields.Items.Add(new CheckItem(temp.Value, crm.GetString(temp.Value.TranslationName, "")), temp.Value.DefaultChecked ? CheckState.Checked : CheckState.Unchecked, temp.Value.CheckStateFixed == false);
                            }
                        }
                        dic = CustomTableHelper.GetTableAttributes(typeof(CustomTableStatisticsCount));
                        foreach (var temp in dic)
                        {
                            if (!string.IsNullOrWhiteSpace(temp.Key) && temp.Value != null)
                            {
                                chkListBoxFields.Items.Add(new CheckItem(temp.Value, crm.GetString(temp.Value.TranslationName, "")), temp.Value.DefaultChecked ? CheckState.Checked : CheckState.Unchecked, temp.Value.CheckStateFixed == false);
                            }
                        }
                    }
                    break;
                // Daily shares the Statistics column set: statistics, schedule and attendance
                // info.
                case ReportDataSource.Daily:
                case ReportDataSource.Statistics:
                    {
                        // For Statistics and Daily, the order is statistics, then schedule info,
                        // then attendance info.
                        dic = CustomTableHelper.GetTableAttributes(typeof(CustomTableStatistics));
                        foreach (var temp in dic)
                        {
                            if (!string.IsNullOrWhiteSpace(temp.Key) && temp.Value != null)
                            {
                                chkListBoxFields.Items.Add(new CheckItem(temp.Value, crm.GetString(temp.Value.TranslationName, "")), temp.Value.DefaultChecked ? CheckState.Checked : CheckState.Unchecked, temp.Value.CheckStateFixed == false);
                            }
                        }
                        dic = CustomTableHelper.GetTableAttributes(typeof(CustomTableScheduleInfo));
                        foreach (var temp in dic)
                        {
                            if (!string.IsNullOrWhiteSpace(temp.Key) && temp.Value != null)
                            {
                                chkListBoxFields.Items.Add(new CheckItem(temp.Value, crm.GetString(temp.Value.TranslationName, "")), temp.Value.DefaultChecked ? CheckState.Checked : CheckState.Unchecked, temp.Value.CheckStateFixed == false);
                            }
                        }
                        dic = CustomTableHelper.GetTableAttributes(typeof(CustomTablesAttendanceInfo));
                        foreach (var temp in dic)
                        {
                            if (!string.IsNullOrWhiteSpace(temp.Key) && temp.Value != null)
                            {
                                chkListBoxFields.Items.Add(new CheckItem(temp.Value, crm.GetString(temp.Value.TranslationName, "")), temp.Value.DefaultChecked ? CheckState.Checked : CheckState.Unchecked, temp.Value.CheckStateFixed == false);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>绑定报表参数</summary>
        private void LoadReport()
        {
            // A null report means a new template. Only the name, date option, paper, font and size
            // are reset here. The field list keeps the attribute defaults set by LoadReportFields.
            if (report == null)
            {
                txtTemplateName.Text = string.Empty;
                // Defaults for a new template: first date option, A4, and item 1 of the size list
                // (10).
                cmbDateType.SelectedIndex = 0;
                cmbPaperKind.SelectedItem = System.Drawing.Printing.PaperKind.A4;
                cmbTextFont.SelectedItem = "黑体";
                cmbTextSize.SelectedIndex = 1;
            }
            else
            {
                // The remaining values are copied from the saved template into the controls.
                txtTemplateName.Text = report.reportName;
                ComboxItem selItem = null;
                foreach (var item in cmbDateType.Properties.Items)
                {
                    // Matched on the integer value of DType, the same way the report type is
                    // matched in FrmModifyReport_Load.
                    if (item is ComboxItem comboItem && comboItem.Value == (int)report.DType)
                    {
                        selItem = comboItem;
                        break;
                    }
                }
                if (selItem != null)
                {
                    cmbDateType.SelectedItem = selItem;
                }
                else
                {
                    cmbDateType.SelectedIndex = 0;
                }
                // Set after the date option on purpose. Selecting the option runs
                // cmbDateFormat_SelectedValueChanged, which resets both dates to now for Custom,
                // so the saved dates must be written afterwards to survive.
                dateFrom.DateTime = report.DateFrom;
                dateTo.DateTime = report.DateTo;
                // NumericUpDown rejects values outside its range. Both heights have a minimum of
                // 15, so stored heights must be at least that.
                numColHeaderHeight.Value = (decimal)report.ColHeaderHeight;
                numRowHeight.Value = (decimal)report.RowHeight;
                // Boxing the enum matches the PaperKind items added by LoadPaperKind.
                cmbPaperKind.SelectedItem = report.paperKind;
                // Runs last so the saved checks and order apply to the list that was just rebuilt.
                CheckFields();
            }
        }

        /// <summary>显示已选择的列</summary>
        private void CheckFields()
        {
            // A template with no saved fields keeps the default checks from the field attributes.
            if (report == null || report.reportFieldList.ToListExt().Count == 0)
            {
                return;
            }
            //#一、默认列不选择
            foreach (CheckedListBoxItem item in chkListBoxFields.Items)
            {
                if (item.Value is CheckItem checkItem)
                {
                    if (!(checkItem.Value as CustomAttribute).CheckStateFixed)
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                }
            }

            //#二、加载已选择的列
            var list = report.reportFieldList.ToListExt();
            // Work over a snapshot copy, because the loop below removes and re-inserts items in
            // the live collection. Enumerating that collection while changing it would fail or
            // skip items.
            object[] cpArr = new object[chkListBoxFields.Items.Count];
            ((System.Collections.ICollection)chkListBoxFields.Items).CopyTo(cpArr, 0);
            // The saved fields are placed in the order of their Sort, so that no later insert
            // shifts a field that is already in its place.
            Func<object, int> savedSort = entry =>
            {
                var ca = entry is CheckedListBoxItem listItem && listItem.Value is CheckItem checkItem ? checkItem.Value as CustomAttribute : null;
                var sf = ca == null ? null : list.Find(si => si.fieldKey == ca.FieldKey);
                return sf == null ? int.MaxValue : sf.Sort;
            };
            // OrderBy is stable, so items that were not saved (int.MaxValue) keep their relative
            // order. Example: live items X, B, Y, A with saved A Sort 0 and B Sort 2. A is handled
            // first and lands at 0, giving A, X, B, Y. B is then removed and reinserted at 2, and
            // the order stays A, X, B, Y.
            cpArr = cpArr.OrderBy(savedSort).ToArray();
            foreach (var temp in cpArr)
            {
                if (temp != null)
                {
                    if (temp is CheckedListBoxItem item)
                    {
                        if (item.Value is CheckItem checkItem)
                        {
                            var ca = checkItem.Value as CustomAttribute;
                            if (ca != null)
                            {
                                // Only items with a saved entry are moved. The others stay where
                                // the earlier moves leave them.
                                var selField = list.Find(si => si.fieldKey == ca.FieldKey);
                                if (selField != null)
                                {
                                    // Remove the item before clamping, so the saved Sort counts
                                    // positions in the list without this item.
                                    chkListBoxFields.Items.Remove(item);
                                    // The saved Checked value is applied even to items whose check
                                    // state is fixed.
                                    item.CheckState = selField.Checked ? CheckState.Checked : CheckState.Unchecked;
                                    // Clamp Sort to the range 0 to Count. Insert at Count appends
                                    // the item. For example, with 4 items left after removal, a
                                    // saved Sort of 9 becomes 4 and the field goes last, and a
                                    // negative Sort goes first.
                                    int sort = selField.Sort < 0 ? 0 : (selField.Sort > chkListBoxFields.Items.Count ? chkListBoxFields.Items.Count : selField.Sort);
                                    chkListBoxFields.Items.Insert(sort, item);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示弹窗
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(TableReport report)
        {
            // The report must be stored before showing, because FrmModifyReport_Load reads it.
            this.report = report;
            // Returns OK only through btnSave_Click. Cancel, or closing the window, skips
            // BindReport, so report is left as it was.
            return this.ShowDialog();
        }

        /// <summary>日期类型</summary>
        private void cmbDateFormat_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // With no ComboxItem selected, the range is treated as editable, the same as Custom.
            if (cmbDateType.SelectedItem is ComboxItem dateItem)
            {
                DateType dType = (DateType)dateItem.Value;
                // Only the Custom option lets the user edit the range. Selecting it resets both
                // dates to now.
                if (dType == DateType.Custom)
                {
                    this.dateFrom.Enabled = true;
                    this.dateFrom.DateTime = DateTime.Now;
                    this.dateTo.Enabled = true;
                    this.dateTo.DateTime = DateTime.Now;
                }
                else
                {
                    // The dates keep their current values while disabled, and BindReport still
                    // saves them.
                    this.dateFrom.Enabled = false;
                    this.dateTo.Enabled = false;
                }
            }
            else
            {
                this.dateFrom.Enabled = true;
                this.dateFrom.DateTime = DateTime.Now;
                this.dateTo.Enabled = true;
                this.dateTo.DateTime = DateTime.Now;
            }
        }

        /// <summary>左右选择：上下移动</summary>
        private void SetCheckedListBoxControlIndex(CheckedListBoxControl checkedListBoxControl, bool setUp)
        {
            // Move by one: -1 for up, +1 for down. Moving up needs an index above 0. Moving down
            // needs a selection that is not the last row. A selection of -1 does nothing.
            int newIndex = setUp ? -1 : 1;
            int foundIndex = checkedListBoxControl.SelectedIndex;
            if ((setUp && foundIndex > 0) || (!setUp && foundIndex >= 0 && foundIndex < checkedListBoxControl.Items.Count - 1))
            {
                // Example: moving the item at index 3 up gives newIndex 2, and the items at 2 and
                // 3 swap along with their check states.
                newIndex = foundIndex + newIndex;
                CheckedListBoxItem temp = checkedListBoxControl.Items[foundIndex];
                // Read the check state before the item slot is overwritten, or the moved item
                // would take on its neighbour's state.
                CheckState tempState = checkedListBoxControl.GetItemCheckState(foundIndex);
                checkedListBoxControl.Items[foundIndex] = checkedListBoxControl.Items[newIndex];
                // The neighbour's state goes into the slot it moved to, so both rows keep their
                // own checks after the swap.
                checkedListBoxControl.SetItemChecked(foundIndex, checkedListBoxControl.GetItemChecked(newIndex));
                checkedListBoxControl.Items[newIndex] = temp;
                checkedListBoxControl.Items[newIndex].CheckState = tempState;
                // Keep the moved row selected, so repeated clicks keep moving the same field.
                checkedListBoxControl.SelectedIndex = newIndex;
            }
        }
        /// <summary>
        /// The move controls are image LabelControls. Their Click events, wired in
        /// InitializeComponent, are the only callers of SetCheckedListBoxControlIndex.
        /// </summary>
        private void btnMoveUp_Click(object sender, System.EventArgs e)
        {
            SetCheckedListBoxControlIndex(chkListBoxFields, true);
        }
        private void btnMoveDown_Click(object sender, System.EventArgs e)
        {
            SetCheckedListBoxControlIndex(chkListBoxFields, false);
        }

        /// <summary>绑定待提交数据</summary>
        private void BindReport()
        {
            // With no template given, a new one starts with an empty field list, so every checked
            // field below becomes a new ReportField.
            if (report == null)
            {
                report = new TableReport()
                {
                    reportFieldList = new List<ReportField>(),
                };
            }

            // Dates are saved even when the date option is not Custom. The controls are only
            // disabled in that case.
            report.DateFrom = this.dateFrom.DateTime;
            report.DateTo = this.dateTo.DateTime;
            // The date option and report type are read back as ints from the selected ComboxItem
            // and cast to their enums.
            report.DType = (DateType)(this.cmbDateType.SelectedItem as ComboxItem).Value;
            report.reportName = this.txtTemplateName.Text;
            report.reportType = (ReportDataSource)(this.cmbReportName.SelectedItem as ComboxItem).Value;
            // Heights are stored as int, converted from the decimal value held by NumericUpDown.
            report.ColHeaderHeight = (int)numColHeaderHeight.Value;
            report.RowHeight = (int)numRowHeight.Value;
            System.Drawing.Printing.PaperKind paperKind = System.Drawing.Printing.PaperKind.A4;
            // The item text is the enum name, so TryParse turns it back into a PaperKind. When
            // nothing is selected, the string is A4's number, which parses back to A4.
            System.Enum.TryParse(this.cmbPaperKind.SelectedItem != null ? this.cmbPaperKind.SelectedItem.ToString() : ((int)paperKind).ToString(), out paperKind);
            report.paperKind = paperKind;

            // Copy the saved fields before clearing, so existing ReportField objects can be reused
            // for fields that stay checked. Unchecked fields are dropped from the list and are not
            // saved as unchecked.
            var savedFields = report.reportFieldList.ToListExt();
            report.reportFieldList.Clear();

            // Checked values come back in list order. This is why the loop index i can serve as
            // the Sort value, and why the move controls decide the saved column order.
            var selList = chkListBoxFields.Items.GetCheckedValues();
            if (selList != null)
            {
                for (int i = 0; i < selList.Count; i++)
                {
                    if (selList[i] is CheckItem checkItem)
                    {
                        var ca = checkItem.Value as CustomAttribute;
                        // Matched by FieldKey, so a field that stays checked keeps the same
                        // ReportField instance across saves.
                        var savedField = savedFields.Find(p => p.fieldKey == ca.FieldKey);
                        if (savedField != null)
                        {
                            //显示选中的列
                            savedField.Checked = true;
                            // Sort is the position among checked fields only. For example, checked
                            // items at list rows 0, 2 and 5 get Sort 0, 1 and 2.
                            savedField.Sort = i;
                            // Each field points back to its owning report, whether reused or new.
                            savedField.report = report;
                            report.reportFieldList.Add(savedField);
                        }
                        else
                        {
                            // A field checked for the first time gets a new entry with the same
                            // values as a reused one.
                            report.reportFieldList.Add(new ReportField()
                            {
                                Checked = true,
                                fieldKey = ca.FieldKey,
                                report = report,
                                Sort = i,
                            });
                        }
                    }
                }
            }
        }
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Writes the controls into report before closing, so Report holds the edited template
            // once ShowDialog returns OK.
            BindReport();
            // Setting DialogResult closes the modal dialog and returns this value from ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without calling BindReport, so neither report nor the caller's object is
            // changed.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Standard disposal: the components container is disposed before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Its event hookups for Load, the two SelectedValueChanged handlers and
        /// the Click handlers tie the methods above together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifyReport));
            this.pan_right = new System.Windows.Forms.Panel();
            this.cmbTextSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labTextSize = new DevExpress.XtraEditors.LabelControl();
            this.labTextFont = new DevExpress.XtraEditors.LabelControl();
            this.cmbTextFont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labColHeaderHeight = new DevExpress.XtraEditors.LabelControl();
            this.labRowHeight = new DevExpress.XtraEditors.LabelControl();
            this.numRowHeight = new System.Windows.Forms.NumericUpDown();
            this.numColHeaderHeight = new System.Windows.Forms.NumericUpDown();
            this.cmbPaperKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labPaper = new DevExpress.XtraEditors.LabelControl();
            this.labCDateType = new DevExpress.XtraEditors.LabelControl();
            this.cmbDateType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labTo = new System.Windows.Forms.Label();
            this.dateTo = new DevExpress.XtraEditors.DateEdit();
            this.dateFrom = new DevExpress.XtraEditors.DateEdit();
            this.labFrom = new System.Windows.Forms.Label();
            this.grpControlFields = new DevExpress.XtraEditors.GroupControl();
            this.chkListBoxFields = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.txtTemplateName = new DevExpress.XtraEditors.TextEdit();
            this.cmbReportName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomReportName = new DevExpress.XtraEditors.LabelControl();
            this.labCReportName = new DevExpress.XtraEditors.LabelControl();
            this.btnMoveDown = new DevExpress.XtraEditors.LabelControl();
            this.btnMoveUp = new DevExpress.XtraEditors.LabelControl();
            this.pan_rightTop = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.pan_right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTextSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTextFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColHeaderHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaperKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpControlFields)).BeginInit();
            this.grpControlFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkListBoxFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemplateName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReportName.Properties)).BeginInit();
            this.pan_rightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pan_right
            // 
            this.pan_right.Controls.Add(this.cmbTextSize);
            this.pan_right.Controls.Add(this.labTextSize);
            this.pan_right.Controls.Add(this.labTextFont);
            this.pan_right.Controls.Add(this.cmbTextFont);
            this.pan_right.Controls.Add(this.labColHeaderHeight);
            this.pan_right.Controls.Add(this.labRowHeight);
            this.pan_right.Controls.Add(this.numRowHeight);
            this.pan_right.Controls.Add(this.numColHeaderHeight);
            this.pan_right.Controls.Add(this.cmbPaperKind);
            this.pan_right.Controls.Add(this.labPaper);
            this.pan_right.Controls.Add(this.labCDateType);
            this.pan_right.Controls.Add(this.cmbDateType);
            this.pan_right.Controls.Add(this.labTo);
            this.pan_right.Controls.Add(this.dateTo);
            this.pan_right.Controls.Add(this.dateFrom);
            this.pan_right.Controls.Add(this.labFrom);
            this.pan_right.Controls.Add(this.grpControlFields);
            this.pan_right.Controls.Add(this.txtTemplateName);
            this.pan_right.Controls.Add(this.cmbReportName);
            this.pan_right.Controls.Add(this.lblCustomReportName);
            this.pan_right.Controls.Add(this.labCReportName);
            this.pan_right.Controls.Add(this.btnMoveDown);
            this.pan_right.Controls.Add(this.btnMoveUp);
            this.pan_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_right.Location = new System.Drawing.Point(3, 72);
            this.pan_right.Name = "pan_right";
            this.pan_right.Size = new System.Drawing.Size(706, 368);
            this.pan_right.TabIndex = 17;
            // 
            // cmbTextSize
            // 
            this.cmbTextSize.EditValue = "";
            this.cmbTextSize.EnterMoveNextControl = true;
            this.cmbTextSize.Location = new System.Drawing.Point(530, 308);
            this.cmbTextSize.Name = "cmbTextSize";
            this.cmbTextSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTextSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbTextSize.Size = new System.Drawing.Size(158, 20);
            this.cmbTextSize.TabIndex = 49;
            this.cmbTextSize.Visible = false;
            // 
            // labTextSize
            // 
            this.labTextSize.Location = new System.Drawing.Point(530, 291);
            this.labTextSize.Name = "labTextSize";
            this.labTextSize.Size = new System.Drawing.Size(51, 14);
            this.labTextSize.TabIndex = 48;
            this.labTextSize.Text = "Text Size";
            this.labTextSize.Visible = false;
            // 
            // labTextFont
            // 
            this.labTextFont.Location = new System.Drawing.Point(530, 233);
            this.labTextFont.Name = "labTextFont";
            this.labTextFont.Size = new System.Drawing.Size(55, 14);
            this.labTextFont.TabIndex = 47;
            this.labTextFont.Text = "Text Font";
            this.labTextFont.Visible = false;
            // 
            // cmbTextFont
            // 
            this.cmbTextFont.EditValue = "";
            this.cmbTextFont.EnterMoveNextControl = true;
            this.cmbTextFont.Location = new System.Drawing.Point(530, 253);
            this.cmbTextFont.Name = "cmbTextFont";
            this.cmbTextFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTextFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbTextFont.Size = new System.Drawing.Size(158, 20);
            this.cmbTextFont.TabIndex = 46;
            this.cmbTextFont.Visible = false;
            // 
            // labColHeaderHeight
            // 
            this.labColHeaderHeight.Location = new System.Drawing.Point(530, 124);
            this.labColHeaderHeight.Name = "labColHeaderHeight";
            this.labColHeaderHeight.Size = new System.Drawing.Size(123, 14);
            this.labColHeaderHeight.TabIndex = 45;
            this.labColHeaderHeight.Text = "Column Header Height";
            // 
            // labRowHeight
            // 
            this.labRowHeight.Location = new System.Drawing.Point(530, 181);
            this.labRowHeight.Name = "labRowHeight";
            this.labRowHeight.Size = new System.Drawing.Size(64, 14);
            this.labRowHeight.TabIndex = 44;
            this.labRowHeight.Text = "Row Height";
            // 
            // numRowHeight
            // 
            this.numRowHeight.Location = new System.Drawing.Point(530, 202);
            this.numRowHeight.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numRowHeight.Name = "numRowHeight";
            this.numRowHeight.Size = new System.Drawing.Size(158, 22);
            this.numRowHeight.TabIndex = 43;
            this.numRowHeight.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // numColHeaderHeight
            // 
            this.numColHeaderHeight.Location = new System.Drawing.Point(530, 145);
            this.numColHeaderHeight.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numColHeaderHeight.Name = "numColHeaderHeight";
            this.numColHeaderHeight.Size = new System.Drawing.Size(158, 22);
            this.numColHeaderHeight.TabIndex = 42;
            this.numColHeaderHeight.Value = new decimal(new int[] {
            34,
            0,
            0,
            0});
            // 
            // cmbPaperKind
            // 
            this.cmbPaperKind.EditValue = "";
            this.cmbPaperKind.EnterMoveNextControl = true;
            this.cmbPaperKind.Location = new System.Drawing.Point(530, 86);
            this.cmbPaperKind.Name = "cmbPaperKind";
            this.cmbPaperKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPaperKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbPaperKind.Size = new System.Drawing.Size(158, 20);
            this.cmbPaperKind.TabIndex = 41;
            // 
            // labPaper
            // 
            this.labPaper.Location = new System.Drawing.Point(530, 61);
            this.labPaper.Name = "labPaper";
            this.labPaper.Size = new System.Drawing.Size(58, 14);
            this.labPaper.TabIndex = 40;
            this.labPaper.Text = "Paper Kind";
            // 
            // labCDateType
            // 
            this.labCDateType.Location = new System.Drawing.Point(347, 181);
            this.labCDateType.Name = "labCDateType";
            this.labCDateType.Size = new System.Drawing.Size(58, 14);
            this.labCDateType.TabIndex = 39;
            this.labCDateType.Text = "Date Type";
            // 
            // cmbDateType
            // 
            this.cmbDateType.EditValue = "";
            this.cmbDateType.EnterMoveNextControl = true;
            this.cmbDateType.Location = new System.Drawing.Point(347, 201);
            this.cmbDateType.Name = "cmbDateType";
            this.cmbDateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDateType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbDateType.Size = new System.Drawing.Size(158, 20);
            this.cmbDateType.TabIndex = 38;
            this.cmbDateType.SelectedValueChanged += new System.EventHandler(this.cmbDateFormat_SelectedValueChanged);
            // 
            // labTo
            // 
            this.labTo.AutoSize = true;
            this.labTo.Location = new System.Drawing.Point(344, 291);
            this.labTo.Name = "labTo";
            this.labTo.Size = new System.Drawing.Size(22, 14);
            this.labTo.TabIndex = 37;
            this.labTo.Text = "To";
            this.labTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTo
            // 
            this.dateTo.EditValue = null;
            this.dateTo.Location = new System.Drawing.Point(347, 308);
            this.dateTo.Name = "dateTo";
            this.dateTo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.dateTo.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dateTo.Properties.Appearance.Options.UseBackColor = true;
            this.dateTo.Properties.Appearance.Options.UseBorderColor = true;
            this.dateTo.Properties.AutoHeight = false;
            this.dateTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTo.Size = new System.Drawing.Size(158, 20);
            this.dateTo.TabIndex = 36;
            // 
            // dateFrom
            // 
            this.dateFrom.EditValue = null;
            this.dateFrom.Location = new System.Drawing.Point(347, 253);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Properties.AllowFocused = false;
            this.dateFrom.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.dateFrom.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dateFrom.Properties.Appearance.Options.UseBackColor = true;
            this.dateFrom.Properties.Appearance.Options.UseBorderColor = true;
            this.dateFrom.Properties.AutoHeight = false;
            this.dateFrom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFrom.Size = new System.Drawing.Size(158, 20);
            this.dateFrom.TabIndex = 35;
            // 
            // labFrom
            // 
            this.labFrom.AutoSize = true;
            this.labFrom.Location = new System.Drawing.Point(344, 236);
            this.labFrom.Name = "labFrom";
            this.labFrom.Size = new System.Drawing.Size(34, 14);
            this.labFrom.TabIndex = 34;
            this.labFrom.Text = "From";
            this.labFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpControlFields
            // 
            this.grpControlFields.Controls.Add(this.chkListBoxFields);
            this.grpControlFields.Location = new System.Drawing.Point(15, 40);
            this.grpControlFields.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpControlFields.LookAndFeel.UseWindowsXPTheme = true;
            this.grpControlFields.Name = "grpControlFields";
            this.grpControlFields.Size = new System.Drawing.Size(315, 308);
            this.grpControlFields.TabIndex = 33;
            this.grpControlFields.Text = "Fields";
            // 
            // chkListBoxFields
            // 
            this.chkListBoxFields.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkListBoxFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkListBoxFields.Location = new System.Drawing.Point(4, 20);
            this.chkListBoxFields.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.chkListBoxFields.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkListBoxFields.Name = "chkListBoxFields";
            this.chkListBoxFields.Size = new System.Drawing.Size(307, 283);
            this.chkListBoxFields.TabIndex = 0;
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Location = new System.Drawing.Point(347, 144);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(158, 20);
            this.txtTemplateName.TabIndex = 32;
            // 
            // cmbReportName
            // 
            this.cmbReportName.EditValue = "";
            this.cmbReportName.EnterMoveNextControl = true;
            this.cmbReportName.Location = new System.Drawing.Point(347, 86);
            this.cmbReportName.Name = "cmbReportName";
            this.cmbReportName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbReportName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbReportName.Size = new System.Drawing.Size(158, 20);
            this.cmbReportName.TabIndex = 30;
            this.cmbReportName.SelectedValueChanged += new System.EventHandler(this.cmbReportName_SelectedValueChanged);
            // 
            // lblCustomReportName
            // 
            this.lblCustomReportName.Location = new System.Drawing.Point(347, 124);
            this.lblCustomReportName.Name = "lblCustomReportName";
            this.lblCustomReportName.Size = new System.Drawing.Size(132, 14);
            this.lblCustomReportName.TabIndex = 28;
            this.lblCustomReportName.Text = "Custom Template Name";
            // 
            // labCReportName
            // 
            this.labCReportName.Location = new System.Drawing.Point(347, 60);
            this.labCReportName.Name = "labCReportName";
            this.labCReportName.Size = new System.Drawing.Size(69, 14);
            this.labCReportName.TabIndex = 28;
            this.labCReportName.Text = "Report Type";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Appearance.HoverImage")));
            this.btnMoveDown.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Appearance.Image")));
            this.btnMoveDown.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMoveDown.Location = new System.Drawing.Point(63, 6);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(28, 28);
            this.btnMoveDown.TabIndex = 27;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Appearance.HoverImage")));
            this.btnMoveUp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Appearance.Image")));
            this.btnMoveUp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnMoveUp.Location = new System.Drawing.Point(15, 6);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(28, 28);
            this.btnMoveUp.TabIndex = 26;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // pan_rightTop
            // 
            this.pan_rightTop.Controls.Add(this.btnCancel);
            this.pan_rightTop.Controls.Add(this.btnSave);
            this.pan_rightTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_rightTop.Location = new System.Drawing.Point(3, 33);
            this.pan_rightTop.Name = "pan_rightTop";
            this.pan_rightTop.Size = new System.Drawing.Size(706, 39);
            this.pan_rightTop.TabIndex = 16;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(613, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(196)))), ((int)(((byte)(203)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(532, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FrmModifyReport
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(712, 443);
            this.Controls.Add(this.pan_right);
            this.Controls.Add(this.pan_rightTop);
            this.Name = "FrmModifyReport";
            this.Load += new System.EventHandler(this.FrmModifyReport_Load);
            this.Controls.SetChildIndex(this.pan_rightTop, 0);
            this.Controls.SetChildIndex(this.pan_right, 0);
            this.pan_right.ResumeLayout(false);
            this.pan_right.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTextSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTextFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColHeaderHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaperKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpControlFields)).EndInit();
            this.grpControlFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkListBoxFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemplateName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReportName.Properties)).EndInit();
            this.pan_rightTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
