/*
 * Edits the department tree stored in t_depart. Top departments have ParentID 0, and each node's
 * Name holds its DepartID, which is how children find their parent node and how a new department
 * is found by id. buildtree clears the tree and adds each top department. QueryBranchForTreeView
 * and AddBranchForTreeView then call each other, one query per department, to add every level
 * below. The text box is both the name of a department to add and a search box.
 */
namespace Com.TELMEBEX.Forms.Params
{
    using BaseWinFrom;
    using Com.TELMEBEX.DBUtility;
    using MySql.Data.MySqlClient;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class FormGroup : BaseForm
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitBuildTreeview()
        {
            this.buildtree(this.tvgDepart);
        }

        public FormGroup()
        {
            this.InitializeComponent();
            base.Load +=new EventHandler(FormGroupLoad);
            base.FormClosed +=new FormClosedEventHandler(FormGroupFormClosed);
            this.btnSaveDepart.Click +=new EventHandler(BtnSaveDepartClick);
            this.btnPreNodeSel.Click +=new EventHandler(BtnPreNodeSelClick);
            this.btnDepartCancle.Click +=new EventHandler(BtnDepartCancleClick);
            this.tvgDepart.AfterSelect +=new TreeViewEventHandler(TvgDepartAfterSelect);
            this.tbKeyWord.KeyUp +=new KeyEventHandler(TbKeyWordKeyUp);
        }

        private void buildtree(TreeView tvgDepart)
        {
            tvgDepart.Nodes.Clear();
            DataTable table = this.getParantDepart();
            if ((table != null) && (table.Rows.Count > 0))
            {
                foreach (DataRow row in table.Rows)
                {
                    TreeNode node = new TreeNode {
                        Tag = row,
                        Text = row["DepartName"].ToString(),
                        Name = row["DepartID"].ToString()
                    };
                    tvgDepart.Nodes.Add(node);
                    // The node must already be in the tree before its branch loads, because
                    // AddBranchForTreeView finds the parent by Name.
                    QueryBranchForTreeView(row["DepartID"].ToString());
                }
                tvgDepart.ExpandAll();
            }
        }

        /// <summary>
        /// The top-level departments (ParentID 0).
        /// </summary>
        private DataTable getParantDepart()
        {
            return DbHelperMySQL.Query("select DepartID, DepartName, ParentID from t_depart where ParentID=0 order by DepartID").Tables[0];
        }

        /// <summary>
        /// Loads the departments below departId into the tree, and theirs in turn.
        /// </summary>
        private void QueryBranchForTreeView(string departId)
        {
            DataTable table = DbHelperMySQL.Query("select DepartID, DepartName, ParentID from t_depart where ParentID=@id order by DepartID",
                new MySqlParameter("@id", departId)).Tables[0];
            this.AddBranchForTreeView(table, departId);
        }

        protected void FormGroupLoad(object sender, EventArgs e)
        {
            this.InitBuildTreeview();
        }

        /// <summary>
        /// Adds the department named in the text box below the selected one (at the top when none
        /// is selected) and reloads the tree.
        /// </summary>
        protected void BtnSaveDepartClick(object sender, EventArgs e)
        {
            string name = this.tbKeyWord.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入部门名称!");
                return;
            }
            // The new department goes under the selected node's DepartID. With nothing selected it
            // becomes a top department with ParentID 0.
            string parentId = this.tvgDepart.SelectedNode == null ? "0" : this.tvgDepart.SelectedNode.Name;
            DbHelperMySQL.ExecuteSql("insert into t_depart (DepartName, ParentID) values (@name, @parent)",
                new MySqlParameter("@name", name), new MySqlParameter("@parent", parentId));
            this.ReloadTree(sender, e);
            // After the full rebuild, the node whose Name equals the largest DepartID is selected,
            // which is taken to be the row just inserted.
            TreeNode[] added = this.tvgDepart.Nodes.Find(DbHelperMySQL.GetValue("select max(DepartID) from t_depart"), true);
            if (added.Length > 0) this.tvgDepart.SelectedNode = added[0];
        }

        /// <summary>
        /// Selects the parent of the selected department.
        /// </summary>
        private void BtnPreNodeSelClick(object sender, EventArgs e)
        {
            if (this.tvgDepart.SelectedNode != null && this.tvgDepart.SelectedNode.Parent != null)
            {
                this.tvgDepart.SelectedNode = this.tvgDepart.SelectedNode.Parent;
            }
        }

        private void FormGroupFormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void BtnDepartCancleClick(object sender, EventArgs e)
        {
            this.Cancel();
        }

        private void AddBranchForTreeView(DataTable table, string parentId)
        {
            TreeNode[] parents = this.tvgDepart.Nodes.Find(parentId, true);
            // If the parent is not in the tree, its children are left out.
            if (parents.Length == 0) return;
            foreach (DataRow row in table.Rows)
            {
                parents[0].Nodes.Add(new TreeNode { Tag = row, Text = row["DepartName"].ToString(), Name = row["DepartID"].ToString() });
                // The recursion goes depth first: a department's whole branch loads before its
                // next sibling.
                this.QueryBranchForTreeView(row["DepartID"].ToString());
            }
        }

        private void TvgDepartAfterSelect(object sender, TreeViewEventArgs e)
        {
            // FullPath joins the node names from the top down with the tree's path separator.
            this.Text = "部门: " + e.Node.FullPath;
        }

        private void ReloadTree(object sender, EventArgs e)
        {
            this.buildtree(this.tvgDepart);
        }

        /// <summary>
        /// F5 reloads the tree; any other key selects the first department whose name holds the text.
        /// </summary>
        private void TbKeyWordKeyUp(object sender, KeyEventArgs e)
        {
            // F5 reloads the tree. Any other key released, even one that changes no text, runs the
            // search again.
            if (e.KeyCode == Keys.F5)
            {
                this.ReloadTree(sender, e);
                return;
            }
            TreeNode found = this.FindNode(this.tvgDepart.Nodes, this.tbKeyWord.Text.Trim());
            if (found != null) this.tvgDepart.SelectedNode = found;
        }

        private TreeNode FindNode(TreeNodeCollection nodes, string keyWord)
        {
            // An empty keyword selects nothing, rather than matching the first node.
            if (keyWord == "") return null;
            foreach (TreeNode node in nodes)
            {
                // Searches in pre-order: a node is tested before its children, so the first match
                // in display order is returned.
                if (node.Text.Contains(keyWord)) return node;
                TreeNode found = this.FindNode(node.Nodes, keyWord);
                if (found != null) return found;
            }
            return null;
        }
    }
}
