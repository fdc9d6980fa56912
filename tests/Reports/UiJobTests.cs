/*
 * Exercises the HR report module through its real WinForms controls. Each test opens the main
 * window's first module and reaches private controls by name. Designer, editor and message-box
 * dialogs are answered by queued Dialogs timer steps. The constructor opens a new database before
 * each test and fills it with the shared departments, employees and group. Dispose closes every
 * form and restores the working directory saved when the instance was created. Results are checked
 * both on screen and through the BLL classes that read the database back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.BLL.Report;
using BelviFen.BLL.System;
using BelviFen.DAL;
using BelviFen.Entities.HR;
using BelviFen.Entities.Report;
using BelviFen.Entities.Report.Dynamic;
using BelviFen.Global.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.UserDesigner;
using UI.Reports;
using Xunit;
using static Tests.ServiceHelper.Dialogs;
using static Tests.Reports.MainWindow;

namespace Tests.Reports
{
    /// <summary>
    /// The HR module's jobs, run through the program's main window on a fresh database with three
    /// employees (pins 10 Ann, 9 Bob, 11 Cy) in two departments and one saved group.
    /// </summary>
    [Collection("Database")]
    public class UiJobTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test restores the directory it
        /// started in.
        /// </summary>
        private readonly string cwd = Directory.GetCurrentDirectory();

        public UiJobTests()
        {
            // An English UI culture makes the labels and combo texts compared below come out in
            // English.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            OpenDatabase();
            SqliteHelper.ExecuteNonQuery("INSERT INTO department (dept_name, dept_parentid) VALUES ('Head Office', 0), ('Sales', 1)");
            byte[] photo;
            // A small blank PNG gives the first employee stored photo bytes, so the report can be
            // checked to turn them into an Image; the other two employees keep a null photo.
            using (Bitmap bmp = new Bitmap(20, 20))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                photo = ms.ToArray();
            }
            string sql = "INSERT INTO employee (emp_pin, emp_firstname, emp_lastname, emp_gender, emp_birthday, department_id, emp_photo) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)";
            // Pins are inserted out of order (10, 9, 11), so the report's pin order can be
            // checked. The employee ids follow insertion order: 1, 2, 3.
            SqliteHelper.Insert(sql, "10", "Ann", "Lee", 1, "1990-05-17", 1, photo);
            SqliteHelper.Insert(sql, "9", "Bob", "Stone", 0, "1985-11-02", 2, null);
            SqliteHelper.Insert(sql, "11", "Cy", "Park", 0, "1992-02-29", 2, null);
            // Employee lists are stored as ids each followed by a comma; this group holds only id
            // 2.
            SqliteHelper.Insert("INSERT INTO emp_group (group_name, employees) VALUES ('Old group', '2,')");
        }

        public void Dispose()
        {
            CloseForms();
            Directory.SetCurrentDirectory(cwd);
        }

        /// <summary>
        /// Calls a protected On… handler by reflection to simulate events that have no public
        /// trigger. The lookup uses the runtime type of e, so a KeyEventArgs finds
        /// OnKeyDown(KeyEventArgs).
        /// </summary>
        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// This step types the name into the first TextBox found on the designer form and presses
        /// the button captioned OK.
        /// </summary>
        private static Tuple<Func<Form, bool>, Action<Form>> Designer(string name)
        {
            return When<XRDesignForm>(f =>
            {
                Find<TextBox>(f, null).Text = name;
                Click(All(f).OfType<Button>().First(b => b.Text == "OK"));
            });
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so this step answers the next message
        /// box with the given result.
        /// </summary>
        private static Tuple<Func<Form, bool>, Action<Form>> Answer(DialogResult result)
        {
            return WhenMessageBox(f => f.DialogResult = result);
        }

        /// <summary>
        /// A card on the employee data source, using the fixed template file $rep_100_1 and no date
        /// type, for tests that need one saved card.
        /// </summary>
        private static CardEntity Card(string title)
        {
            return new CardEntity { Title = title, NormalImgFile = "$ReportPic1", ActiveImgFile = "$ReportPic1_b", DataSourceType = ReportDataSource.ReportEmp, DateFrom = DateTime.Today, DateTo = DateTime.Today, DType = DateType.None, FName = "$rep_100_1", TemplateMode = TemplateMode.Fixed };
        }

        [Fact]
        public void OpenHrModule_RightsEnableTheButtons_ListsTheSourceAndCards_FillsTheSpecialRow()
        {
            // The card is stored before the module opens, so the module must load it from the
            // database.
            new CardEntityBLL().CreateEntity(Card("Staff"));
            UCReportModuleBase m = OpenModule(0);
            string[] buttons = { "btnAddTemplate1", "btnDesignTemplate1", "btnDeleteTemplate1" };
            // All three template buttons are enabled for the starting login. The viewer below
            // holds only the View right and sees them disabled.
            Assert.All(buttons, b => Assert.True(Get<Control>(m, b).Enabled));
            Assert.Equal(new[] { "Employee Report" }, Get<ComboBox>(m, "comDBSource1").Items.Cast<ComboxItem>().Select(i => i.Description));
            Assert.Equal(new[] { "Staff" }, Get<UCReportCards>(m, "ucReportCards1").BindSource.Select(q => q.Title));
            // dtSpecialValues carries a single row of report header values: the company name plus
            // English label captions.
            DataRow special = Get<DataTable>(m, "dtSpecialValues").Rows.Cast<DataRow>().Single();
            Assert.Equal("My Company|Full Name|Department", special["CompanyName"] + "|" + special["LabEmpName"] + "|" + special["LabDeptName"]);

            int viewer = SqliteHelper.Insert("INSERT INTO users (user_name) VALUES ('viewer')");
            SqliteHelper.ExecuteNonQuery("INSERT INTO user_rights (user_id, menu, action) VALUES (@p0, 'REPORTEMP', 'View')", viewer);
            // The module is reopened after the login change so its buttons are set from the new
            // user's rights.
            LoginManagement.Login("viewer");
            m = OpenModule(0);
            Assert.All(buttons, b => Assert.False(Get<Control>(m, b).Enabled));
        }

        [Fact]
        public void FixedTemplates_AddDesignDeleteSaved_DesignAndResetEmbedded()
        {
            UCReportModuleBase m = OpenModule(0);
            GridView view = Get<GridView>(m, "dGVFixedTemplate1");
            // rows() reads the grid's data source, while saved() reads the database, so the two
            // lists can differ. The built-in Embedded template is always the first grid row.
            Func<IEnumerable<string>> rows = () => ((IEnumerable<BelviFen.Entities.Report.Fixed.RepTemplate>)Get<DevExpress.XtraGrid.GridControl>(m, "dGCFixedTemplates").DataSource).Select(t => t.Name + "/" + t.TemplateType);
            Func<IEnumerable<string>> saved = () => new RepTemplateBLL().GetEntities(ReportDataSource.ReportEmp).Select(t => t.Name);

            // Steps are queued before the click, because the click opens a modal dialog and
            // returns only after the steps have closed it.
            Drive(Designer("Phone list"), Answer(DialogResult.Yes));
            Click(Get<Control>(m, "btnAddTemplate1"));
            Assert.Equal(new[] { "Employee List/Embedded", "Phone list/Customized" }, rows());

            // Designing the saved row under a new name replaces the stored template rather than
            // adding a second one, and the name is written into the stored layout bytes.
            view.FocusedRowHandle = 1;
            Drive(Designer("Phone book"), Answer(DialogResult.Yes));
            Click(Get<Control>(m, "btnDesignTemplate1"));
            Assert.Equal(new[] { "Phone book" }, saved());
            Assert.Contains("DisplayName=\"Phone book\"", System.Text.Encoding.UTF8.GetString(new RepTemplateBLL().GetEntities(ReportDataSource.ReportEmp)[0].Template));

            // Designing the embedded row writes Templates\rep_100_1.xml relative to the working
            // directory and leaves the database list unchanged.
            view.FocusedRowHandle = 0;
            Drive(Designer("Staff Directory"), Answer(DialogResult.Yes));
            Click(Get<Control>(m, "btnDesignTemplate1"));
            Assert.Contains("DisplayName=\"Staff Directory\"", File.ReadAllText("Templates\\rep_100_1.xml"));
            Assert.Equal(new[] { "Phone book" }, saved());

            // Deleting the saved row after a Yes confirmation removes it from the database.
            view.FocusedRowHandle = 1;
            Drive(Answer(DialogResult.Yes));
            Click(Get<Control>(m, "btnDeleteTemplate1"));
            Assert.Empty(saved());

            // Deleting the embedded row needs a Yes and then an OK message. It removes the xml
            // file and leaves only the built-in row in the grid.
            view.FocusedRowHandle = 0;
            Drive(Answer(DialogResult.Yes), Answer(DialogResult.OK));
            Click(Get<Control>(m, "btnDeleteTemplate1"));
            Assert.False(File.Exists("Templates\\rep_100_1.xml"));
            Assert.Equal(new[] { "Employee List/Embedded" }, rows());
        }

        [Fact]
        public void QuickCards_AddEditRenameDesignRemove_KeptAcrossARestart()
        {
            UCReportModuleBase m = OpenModule(0);
            CardEntityBLL bll = new CardEntityBLL();
            // The card editor has two pages: the title is on the first, and btnNext1 moves to the
            // date settings, where the Custom date type and a start date are set before saving.
            Drive(When<FormEditCardEntity>(f =>
            {
                Find<TextBox>(f, "txtBTitle").Text = "Staff";
                Click(Find<Control>(f, "btnNext1"));
                ComboBoxEdit type = Find<ComboBoxEdit>(f, "cmbDateType");
                type.SelectedItem = type.Properties.Items.Cast<ComboxItem>().First(i => i.Value == (int)DateType.Custom);
                Find<DateEdit>(f, "dateFrom").DateTime = new DateTime(2026, 1, 1);
                Click(Find<Control>(f, "btnSave"));
            }));
            Click(Get<Control>(m, "btnAddQuickCard1"));
            CardEntity ce = bll.GetListBySourceType(100, 199).Single();
            // The saved card takes $ReportPic1_b as its normal image and gets the fixed template
            // name $rep_100_1.
            Assert.Equal("Staff|$ReportPic1_b|Custom|2026-01-01|$rep_100_1", string.Join("|", ce.Title, ce.NormalImgFile, ce.DType, ce.DateFrom.ToString("yyyy-MM-dd"), ce.FName));

            // An image set directly in the database must survive an edit through the form that
            // changes only the title.
            ce.NormalImgFile = "own.png";
            bll.UpdateEntity(ce);
            // Reopening the module rebuilds the card controls from the database, so the card picks
            // up the changed image.
            m = OpenModule(0);
            UCReportCard card = Cards(m).Single();
            Drive(When<FormEditCardEntity>(f => { Find<TextBox>(f, "txtBTitle").Text = "Staff 2"; Click(Find<Control>(f, "btnSave")); }));
            Click(Get<Control>(card, "btnPicLeftTop"));
            ce = bll.GetListBySourceType(100, 199).Single();
            Assert.Equal("Staff 2|own.png", ce.Title + "|" + ce.NormalImgFile);

            // Double-clicking the name label brings up an editable text box, and Enter stores the
            // new title straight to the database.
            Raise(Get<Control>(card, "lblReportName"), "OnDoubleClick", EventArgs.Empty);
            TextBox txt = Get<TextBox>(card, "txtReportName");
            txt.Text = "Roster";
            Raise(txt, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("Roster", bll.GetListBySourceType(100, 199).Single().Title);

            bool designed = false;
            // The designer step only records that the designer appeared and closes it without
            // saving.
            Drive(When<XRDesignForm>(f => { designed = true; f.Close(); }));
            Click(Get<Control>(card, "btnPicLeftTopEx"));
            Assert.True(designed);

            // A newly opened module still lists the renamed card, which shows the rename was
            // stored.
            Assert.Equal(new[] { "Roster" }, Get<UCReportCards>(OpenModule(0), "ucReportCards1").BindSource.Select(q => q.Title));
            // The card control from the earlier module instance is used for the removal;
            // afterwards both the database and a newly opened module are empty.
            Click(Get<Control>(card, "btnPicRightTop"));
            Assert.Empty(bll.GetListBySourceType(100, 199));
            Assert.Empty(Get<UCReportCards>(OpenModule(0), "ucReportCards1").BindSource);
        }

        [Fact]
        public void SelectEmployees_AllCustomAndGroups_AddRenameDeleteAGroupThenChooseIt()
        {
            UCReportModuleBase m = OpenModule(0);
            // The module holds exactly one UCReportFilter1, found by walking all nested controls.
            UCReportFilter1 filter = All(m).OfType<UCReportFilter1>().Single();
            ComboBoxEdit combo = Get<ComboBoxEdit>(filter, "cmbEmployeeGroup");
            // The group combo starts with All and Custom, followed by each saved group by name.
            Assert.Equal(new[] { "All", "Custom", "Old group" }, combo.Properties.Items.Cast<ComboxItem>().Select(i => i.Description));
            Get<DateEdit>(filter, "dtReportDateTo").DateTime = new DateTime(2026, 11, 5, 8, 0, 0);
            // With All chosen, the filter returns every employee id, and the end time is widened
            // to the last second of its day: 08:00 becomes 23:59:59.
            BaseFilterClass all = filter.GetFilter();
            Assert.Equal(new[] { 1, 2, 3 }, all.SelectedEmpIds.OrderBy(i => i));
            Assert.Equal(new DateTime(2026, 11, 5, 23, 59, 59), all.DateTo);

            Drive(When<FormEmployeeSelecter>(f =>
            {
                TreeView tree = All(f.treelistModel1).OfType<TreeView>().Single();
                // UnCheckAll and CheckAll act on every employee node, so CheckedEmps goes from
                // empty to all three.
                f.treelistModel1.UnCheckAll();
                Assert.Empty(f.treelistModel1.CheckedEmps);
                f.treelistModel1.CheckAll();
                Assert.Equal(3, f.treelistModel1.CheckedEmps.Count);
                f.treelistModel1.UnCheckAll();
                // Employee nodes are captioned with the pin followed by the full name; checking
                // one node gives a custom selection of id 1.
                tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "10 Ann Lee").Checked = true;
                Click(Find<Control>(f, "btnConfirm"));
            }));
            Click(Get<Control>(filter, "btnSelectEmps"));
            // Confirming a hand-picked set switches the combo to Custom.
            Assert.Equal("Custom", ((ComboxItem)combo.SelectedItem).Description);
            Assert.Equal(new[] { 1 }, filter.GetFilter().SelectedEmpIds);

            Drive(When<FormEmployeeSelecter>(f =>
            {
                // btnConventModel switches the selector to group editing. A group is added, saved,
                // renamed and saved again; then the old group in row 0 is deleted after a Yes, and
                // a later step confirms the selector.
                Click(Find<Control>(f, "btnConventModel"));
                Click(Find<Control>(f, "barbtnAdd"));
                Find<TextEdit>(f, "txtGroupName").Text = "Sales team";
                // Checking the Sales department checks Bob and Cy.
                All(f.treelistModel1).OfType<TreeView>().Single().Nodes[0].Nodes[0].Checked = true;
                Click(Find<Control>(f, "barbtnSave"));
                Find<TextEdit>(f, "txtGroupName").Text = "Sales crew";
                // Saving under a new name renames the same group rather than creating a second
                // one, as the single group checked below shows.
                Click(Find<Control>(f, "barbtnSave"));
                GridView groups = Get<GridView>(f, "gridView1");
                groups.FocusedRowHandle = 0;
                groups.SelectRow(0);
                Click(Find<Control>(f, "barbtnDelete"));
            }), Answer(DialogResult.Yes), When<FormEmployeeSelecter>(f => Click(Find<Control>(f, "btnConfirm"))));
            Click(Get<Control>(filter, "btnSelectEmps"));
            // Only the renamed group remains, holding ids 3 then 2, each followed by a comma.
            Assert.Equal(new[] { "Sales crew:3,2," }, new GroupBLL().GetAllGroup().Select(g => g.group_name + ":" + g.employees));
            Assert.Equal(new[] { "All", "Custom", "Sales crew" }, combo.Properties.Items.Cast<ComboxItem>().Select(i => i.Description));

            // Choosing the saved group yields its ids in stored order, not sorted, together with
            // the matching pins.
            combo.SelectedItem = combo.Properties.Items[2];
            BaseFilterClass group = filter.GetFilter();
            Assert.Equal(new[] { 3, 2 }, group.SelectedEmpIds);
            Assert.Equal(new[] { "11", "9" }, group.SelectedEmps.Select(e => e.emp_pin));
        }

        [Fact]
        public void ViewEmployeeReportFromACard_ShowsTheChosenEmployeesSortedByPin()
        {
            // The date format is a global setting, so it is changed for this test and put back in
            // finally.
            string format = GlobaVaribles.DateFormatStr;
            GlobaVaribles.DateFormatStr = "dd.MM.yyyy";
            try
            {
                new CardEntityBLL().CreateEntity(Card("Staff"));
                // Rows are ordered by pin as a number: 9 comes before 10 and 11, which a text sort
                // would not give. Gender 1 shows as Female and 0 as Male, and birthdays use the
                // configured dd.MM.yyyy format.
                DataTable dt = View(Cards(OpenModule(0)).Single());
                Assert.Equal(new[] { "9 Bob Stone Male 02.11.1985", "10 Ann Lee Female 17.05.1990", "11 Cy Park Male 29.02.1992" },
                    dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["emp_pin"], r["emp_Name"], r["emp_gender"], r["emp_birthday"])));
                // Row 1 is pin 10, the only employee with photo bytes, which become an Image; the
                // other rows hold DBNull.
                Assert.IsAssignableFrom<Image>(dt.Rows[1]["emp_photo"]);
                Assert.Equal(DBNull.Value, dt.Rows[0]["emp_photo"]);
            }
            finally
            {
                GlobaVaribles.DateFormatStr = format;
            }
        }

        [Fact]
        public void Texts_ScreensShowEnglish_PreviewTextsComeFromTheResxBesideTheProgram()
        {
            UCReportModuleBase m = OpenModule(0);
            UCReportFilter1 filter = All(m).OfType<UCReportFilter1>().Single();
            // Both the module's and the filter's texts follow the en-US UI culture set in the
            // constructor.
            Assert.Equal("Data Source|Select Employees|From|To|All", string.Join("|", Get<Label>(m, "labDataSourceFixed").Text, filter.Button1Text, filter.Label1Text, filter.Label2Text, Get<ComboBoxEdit>(filter, "cmbEmployeeGroup").Text));
            // The DevExpress preview localizer also starts in English.
            Assert.Equal("Report Preview", DevExpress.Utils.Localization.XtraLocalizer<PreviewStringId>.Active.GetLocalizedString(PreviewStringId.PreviewForm_Caption));

            // Writing a de-DE resx with one entry into the Resources folder beside the program is
            // enough for SetLocalizer to change the preview caption.
            string resx = Path.Combine(Application.StartupPath, "Resources", "ReportResource_de-DE.resx");
            using (System.Resources.ResXResourceWriter w = new System.Resources.ResXResourceWriter(resx))
                w.AddResource("PreviewForm_Caption", "Seitenansicht");
            try
            {
                UI.Reports.Languages.LocalizerManagement.SetLocalizer("de-DE");
                Assert.Equal("Seitenansicht", DevExpress.Utils.Localization.XtraLocalizer<PreviewStringId>.Active.GetLocalizedString(PreviewStringId.PreviewForm_Caption));
            }
            finally
            {
                // The resx is deleted and English restored, so later tests see the default texts.
                File.Delete(resx);
                UI.Reports.Languages.LocalizerManagement.SetLocalizer("en-US");
            }
        }
    }
}
