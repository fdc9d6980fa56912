/*
 * Builds a tree of the departments, optionally with their employees, from the department and
 * employee business layers. It keeps the check boxes consistent: checking a node checks its whole
 * subtree, and each ancestor is checked just when all its children are. The checking flag is
 * shared state that the bulk setters and the AfterCheck handler raise while they set Checked
 * themselves, so their own changes don't re-enter the cascade. AllNodes gives the depth-first,
 * top-down list of nodes that the setters, the checked-employee query and the search all walk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;

namespace BelviFen.ZKControl
{
    /// <summary>
    /// The department tree with the employees under their departments, optionally with check
    /// boxes (checking a department checks its employees) and a search box that selects the first
    /// node holding the typed text.
    /// </summary>
    public class TreeListModule : UserControl
    {
        private TextBox txtSearch = new TextBox();
        private TreeView tree = new TreeView();
        private bool showSearchBox;
        /// <summary>
        /// True while code here sets Checked itself; every assignment fires AfterCheck again, and
        /// the handler returns at once while this is set.
        /// </summary>
        private bool checking;

        public TreeListModule()
        {
            txtSearch.Dock = DockStyle.Top;
            txtSearch.Visible = false;
            txtSearch.TextChanged += txtSearch_TextChanged;
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.AfterCheck += tree_AfterCheck;
            this.Controls.Add(tree);
            // Added after the tree so that, by docking order, the search box takes the top edge
            // and the tree fills the rest.
            this.Controls.Add(txtSearch);
        }

        public bool ShowSearchBox
        {
            get { return showSearchBox; }
            set { showSearchBox = txtSearch.Visible = value; }
        }

        public bool ShowCheckBoxes
        {
            get { return tree.CheckBoxes; }
            set { tree.CheckBoxes = value; }
        }

        /// <summary>
        /// Builds the tree from the stored departments and, with showEmployees, their employees;
        /// employees without a department sit at the top level. The last argument is not used here.
        /// </summary>
        public void generateTreeList(bool showEmployees, bool expandAll, object tag)
        {
            tree.Nodes.Clear();
            List<Department> depts = new DepartmentBLL().GetAllDepartment();
            // Every department node is made before any is linked, so a parent listed after its
            // child is still found.
            Dictionary<int, TreeNode> deptNodes = depts.ToDictionary(d => d.id, d => new TreeNode(d.dept_name) { Tag = d });
            foreach (Department d in depts)
            {
                TreeNode parent;
                // A department naming itself or an unknown id as parent becomes a root, which
                // keeps self-references out of the tree.
                if (d.dept_parentid != d.id && deptNodes.TryGetValue(d.dept_parentid, out parent))
                    parent.Nodes.Add(deptNodes[d.id]);
                else
                    tree.Nodes.Add(deptNodes[d.id]);
            }
            if (showEmployees)
            {
                foreach (Employee emp in new EmployeeBLL().GetEmployeeForTree(""))
                {
                    TreeNode node = new TreeNode(string.Format("{0} {1}", emp.emp_pin, emp.emp_Name)) { Tag = emp };
                    TreeNode parent;
                    if (emp.department != null && deptNodes.TryGetValue(emp.department.id, out parent))
                        parent.Nodes.Add(node);
                    else
                        tree.Nodes.Add(node);
                }
            }
            if (expandAll)
                tree.ExpandAll();
        }

        public void CheckAll()
        {
            SetChecked(n => true);
        }

        public void UnCheckAll()
        {
            SetChecked(n => false);
        }

        /// <summary>
        /// Checks exactly the employees of the list (matched by id) and the departments whose
        /// employees are all checked.
        /// </summary>
        public void SetCheckedEmployees(List<Employee> emps)
        {
            // A null list counts as empty, so every employee ends up unchecked.
            HashSet<int> ids = new HashSet<int>((emps ?? new List<Employee>()).Select(e => e.id));
            SetChecked(n => n.Tag is Employee && ids.Contains(((Employee)n.Tag).id));
            checking = true;
            // AllNodes lists parents before children, so reversing it settles each sub-department
            // before the department above it.
            foreach (TreeNode node in Enumerable.Reverse(AllNodes()).Where(n => n.Nodes.Count > 0))
                node.Checked = node.Nodes.Cast<TreeNode>().All(c => c.Checked);
            checking = false;
        }

        public IList<Employee> CheckedEmps
        {
            // Checked department nodes are left out; the list follows tree order.
            get { return AllNodes().Where(n => n.Checked && n.Tag is Employee).Select(n => (Employee)n.Tag).ToList(); }
        }

        private void SetChecked(Func<TreeNode, bool> value)
        {
            checking = true;
            foreach (TreeNode node in AllNodes())
                node.Checked = value(node);
            checking = false;
        }

        private List<TreeNode> AllNodes()
        {
            List<TreeNode> ret = new List<TreeNode>();
            // Roots are pushed in reverse so the first root pops first, giving a pre-order walk in
            // display order.
            Stack<TreeNode> stack = new Stack<TreeNode>(tree.Nodes.Cast<TreeNode>().Reverse());
            while (stack.Count > 0)
            {
                TreeNode node = stack.Pop();
                ret.Add(node);
                foreach (TreeNode child in node.Nodes.Cast<TreeNode>().Reverse())
                    stack.Push(child);
            }
            return ret;
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (checking)
                return;
            checking = true;
            // Only descendants are pushed; e.Node already holds its new state.
            Stack<TreeNode> stack = new Stack<TreeNode>(e.Node.Nodes.Cast<TreeNode>());
            while (stack.Count > 0)
            {
                TreeNode node = stack.Pop();
                node.Checked = e.Node.Checked;
                foreach (TreeNode child in node.Nodes)
                    stack.Push(child);
            }
            // Unchecking one employee clears every ancestor; checking the last unchecked child
            // checks its parent, and so on upward.
            for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
                parent.Checked = parent.Nodes.Cast<TreeNode>().All(c => c.Checked);
            checking = false;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            string text = txtSearch.Text.Trim();
            // Blank text leaves the selection as it is; otherwise the first node in depth-first
            // order whose text contains the typed text, ignoring case, is selected.
            TreeNode found = text.Length == 0 ? null : AllNodes().FirstOrDefault(n => n.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            if (found != null)
            {
                tree.SelectedNode = found;
                found.EnsureVisible();
            }
        }
    }
}
