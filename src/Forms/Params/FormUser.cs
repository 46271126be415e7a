namespace Com.TELMEBEX.Forms.Params
{
    using Authorizate;
    using BaseWinFrom;
    using GPZ.TService.AppCode.Data;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormUser : BaseForm
    {
        /// <summary>
        /// Emptied at the start of every buildMyTree call, so it only holds entries from the latest
        /// build.
        /// </summary>
        private ArrayList alkWithFormTree=new ArrayList();
        private DataManager dataManager = new DataManager();

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called once from the constructor, so each handler below is attached exactly once per
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "外壳--已授权功能";
            this.Opacity = 1.0;
            this.MinimumSize = new System.Drawing.Size(0x329, 570);
            this.KeyPreview = true;
            this.Load +=FormUserLoad;
            this.FormClosed +=FormUserFormClosed;
            this.KeyUp +=FormUserKeyUp;
            this.btnSaveUser.Locus = true;
            this.btnSaveUser.Click +=BtnSaveUserClick;
            this.btnUserCancle.Locus = true;
            this.btnUserCancle.Click +=BtnUserCancleClick;
            this.dgvUser.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvUser.CellContentClick +=DgvUserCellContentClick;
            this.dgvUser.RowPostPaint +=DgvUserRowPostPaint;
            this.btnSaveMynotModule.Locus = true;
            this.btnCanclMynotModule.Locus = true;
            this.myModuleTree.AfterSelect +=MyModuleTreeAfterSelect;
            this.chkBoxModuleSelect.Click +=ChkBoxModuleSelectClick;
            this.rdBoxSelectSelect.Click +=RdBoxSelectSelectClick;
        }

        public FormUser()
        {
            this.InitializeComponent();
        }

        private void FormUserLoad(object sender, EventArgs e)
        {
        }

        private void InitDtgUserData()
        {
        }

        protected void BtnUserCancleClick(object sender, EventArgs e)
        {
            this.Cancel();
        }

        private void buildMyNotTree()
        {
        }

        /// <summary>
        /// Always returns true, so no caller is ever stopped by this check.
        /// </summary>
        private bool CheckSaveControl(string saveIcon)
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the tree from modules the current role may operate (RoleOperatorFlag=1) on the
        /// current platform.
        /// </summary>
        private void buildMyTree()
        {
            this.myModuleTree.CheckBoxes = true;
            this.myModuleTree.Nodes.Clear();
            // Concatenating with an empty string lets Replace run on a null. Doubling quotes keeps
            // each value inside its SQL literal.
            string role = ("" + SysVisitorInfo.Role).Replace("'", "''");
            string platId = ("" + Common.NewPlatId).Replace("'", "''");
            DataTable tableInfo = this.dataManager.QuerySql(string.Concat(new object[] { "  select  a.ModuleID , b.ModuleParentID,B.ModuleName,a.RoleOperatorFlag  from JW_RoleButtonList  a inner join JW_SysModuleType B  ON a.MoudleId=b.ModuleId  where  a.RoleId='", role, "' and b.ModuleFromPlat='", platId, "' and a.RoleOperatorFlag=1   order by b.ModuleID" }));
            this.alkWithFormTree.Clear();
            // A null result leaves the tree empty.
            if (tableInfo != null)
            {
                foreach (DataRow row in tableInfo.Rows)
                {
                    // Find with true searches every level by node key. A row is skipped when its
                    // ModuleID is already a key, so repeated IDs give one node.
                    if (this.myModuleTree.Nodes.Find(row[0].ToString(), true).Length <= 0)
                    {
                        this.addBranchForTree(row);
                    }
                }
            }
            // TopNode of an empty tree is null, so only select when nodes exist.
            if (this.myModuleTree.Nodes.Count > 0)
            {
                this.myModuleTree.SelectedNode = this.myModuleTree.TopNode;
            }
            this.myModuleTree.ExpandAll();
        }

        private void ChkBoxModuleSelectClick(object sender, EventArgs e)
        {
        }

        private void MyModuleTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void RdBoxSelectSelectClick(object sender, EventArgs e)
        {
        }

        protected void BtnSaveUserClick(object sender, EventArgs e)
        {
        }

        protected void DgvUserCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        protected void DgvUserRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        private void FormUserFormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void FormUserKeyUp(object sender, KeyEventArgs e)
        {
        }
    }
}
