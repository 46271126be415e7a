namespace Com.TELMEBEX.Forms.Params
{
    using BaseWinFrom;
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
        }

        /// <summary>
        /// Handlers are attached here once per instance, so nothing should subscribe them again.
        /// </summary>
        public FormGroup()
        {
            base.Load +=new EventHandler(FormGroupLoad);
            base.FormClosed +=new FormClosedEventHandler(FormGroupFormClosed);
            this.btnSaveDepart.Click +=new EventHandler(BtnSaveDepartClick);
            this.btnPreNodeSel.Click +=new EventHandler(BtnPreNodeSelClick);
            this.btnDepartCancle.Click +=new EventHandler(BtnDepartCancleClick);
            this.tvgDepart.AfterSelect +=new TreeViewEventHandler(TvgDepartAfterSelect);
            this.tbKeyWord.KeyUp +=new KeyEventHandler(TbKeyWordKeyUp);
        }

        /// <summary>
        /// Clears the tree and rebuilds it. Each node keeps its DataRow in Tag and its DepartID as
        /// key, so Nodes.Find by ID locates it.
        /// </summary>
        private void buildtree(TreeView tvgDepart)
        {
            tvgDepart.Nodes.Clear();
            DataTable table = this.getParantDepart();
            // With a null or empty table the tree stays cleared and is not expanded.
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
                    // Called once per top-level row with that row's DepartID, after its node is
                    // already in the tree.
                    QueryBranchForTreeView(row["DepartID"].ToString());
                }
                // Expands only after all top-level rows are added, so every loaded level opens.
                tvgDepart.ExpandAll();
            }
        }

        private DataTable getParantDepart()
        {
            // Always null here, so buildtree leaves the tree empty.
            return null;
        }

        protected void FormGroupLoad(object sender, EventArgs e)
        {
        }

        protected void BtnSaveDepartClick(object sender, EventArgs e)
        {
        }

        private void BtnPreNodeSelClick(object sender, EventArgs e)
        {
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
        }

        private void TvgDepartAfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void ReloadTree(object sender, EventArgs e)
        {
        }

        private void TbKeyWordKeyUp(object sender, KeyEventArgs e)
        {
        }
    }
}
