/*
 * Manages the users and the current role's module rights. The left grid is bound to
 * UserManageService's user table. Rows added with Insert or edited in place are saved according to
 * their DataRowState, and two button columns reset a password or remove a user. The right tree
 * shows either the platform modules the role holds (buildMyTree) or, after the radio button, those
 * it does not hold (buildMyNotTree). alkWithFormTree lists every node in the tree, and the module
 * save writes one right per node from its tick.
 */
namespace Com.TELMEBEX.Forms.Params
{
    using Authorizate;
    using BaseWinFrom;
    using Com.TELMEBEX.AppCode.Common;
    using Com.TELMEBEX.AppCode.SysParam;
    using Com.TELMEBEX.AppCode.User;
    using GPZ.TService.AppCode.Data;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormUser : BaseForm
    {
        /// <summary>
        /// A flat list of every node addBranchForTree added, nested or not. The select-all box and
        /// the module save walk this list rather than the tree.
        /// </summary>
        private ArrayList alkWithFormTree=new ArrayList();
        private DataManager dataManager = new DataManager();
        private UserManageService userService = new UserManageService();
        private System.Windows.Forms.DataGridView dgvUser;
        private CSharpWin.ButtonEx btnSaveUser;
        private CSharpWin.ButtonEx btnUserCancle;
        private System.Windows.Forms.CheckBox chkBoxModuleSelect;
        private System.Windows.Forms.RadioButton rdBoxSelectSelect;
        private System.Windows.Forms.TreeView myModuleTree;
        private CSharpWin.ButtonEx btnSaveMynotModule;
        private CSharpWin.ButtonEx btnCanclMynotModule;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvUser = new System.Windows.Forms.DataGridView();
            this.btnSaveUser = new CSharpWin.ButtonEx();
            this.btnUserCancle = new CSharpWin.ButtonEx();
            this.chkBoxModuleSelect = new System.Windows.Forms.CheckBox();
            this.rdBoxSelectSelect = new System.Windows.Forms.RadioButton();
            this.myModuleTree = new System.Windows.Forms.TreeView();
            this.btnSaveMynotModule = new CSharpWin.ButtonEx();
            this.btnCanclMynotModule = new CSharpWin.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).BeginInit();
            this.SuspendLayout();
            this.dgvUser.Location = new System.Drawing.Point(12, 12);
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.Size = new System.Drawing.Size(380, 460);
            this.btnSaveUser.Location = new System.Drawing.Point(236, 484);
            this.btnSaveUser.Name = "btnSaveUser";
            this.btnSaveUser.Size = new System.Drawing.Size(75, 23);
            this.btnSaveUser.Text = "保存";
            this.btnUserCancle.Location = new System.Drawing.Point(317, 484);
            this.btnUserCancle.Name = "btnUserCancle";
            this.btnUserCancle.Size = new System.Drawing.Size(75, 23);
            this.btnUserCancle.Text = "取消";
            this.chkBoxModuleSelect.Location = new System.Drawing.Point(404, 12);
            this.chkBoxModuleSelect.Name = "chkBoxModuleSelect";
            this.chkBoxModuleSelect.Size = new System.Drawing.Size(110, 20);
            this.chkBoxModuleSelect.Text = "全选";
            this.rdBoxSelectSelect.Location = new System.Drawing.Point(520, 12);
            this.rdBoxSelectSelect.Name = "rdBoxSelectSelect";
            this.rdBoxSelectSelect.Size = new System.Drawing.Size(110, 20);
            this.rdBoxSelectSelect.Text = "选择";
            this.myModuleTree.Location = new System.Drawing.Point(404, 40);
            this.myModuleTree.Name = "myModuleTree";
            this.myModuleTree.Size = new System.Drawing.Size(377, 432);
            this.btnSaveMynotModule.Location = new System.Drawing.Point(625, 484);
            this.btnSaveMynotModule.Name = "btnSaveMynotModule";
            this.btnSaveMynotModule.Size = new System.Drawing.Size(75, 23);
            this.btnSaveMynotModule.Text = "保存";
            this.btnCanclMynotModule.Location = new System.Drawing.Point(706, 484);
            this.btnCanclMynotModule.Name = "btnCanclMynotModule";
            this.btnCanclMynotModule.Size = new System.Drawing.Size(75, 23);
            this.btnCanclMynotModule.Text = "取消";
            this.ClientSize = new System.Drawing.Size(793, 531);
            this.Controls.Add(this.dgvUser);
            this.Controls.Add(this.btnSaveUser);
            this.Controls.Add(this.btnUserCancle);
            this.Controls.Add(this.chkBoxModuleSelect);
            this.Controls.Add(this.rdBoxSelectSelect);
            this.Controls.Add(this.myModuleTree);
            this.Controls.Add(this.btnSaveMynotModule);
            this.Controls.Add(this.btnCanclMynotModule);
            this.Name = "FormUser";
            this.Text = "外壳--已授权功能";
            this.Opacity = 1.0;
            this.MinimumSize = new System.Drawing.Size(809, 570);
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
            this.btnSaveMynotModule.Click +=BtnSaveMynotModuleClick;
            this.btnCanclMynotModule.Click +=BtnUserCancleClick;
            this.myModuleTree.AfterSelect +=MyModuleTreeAfterSelect;
            this.chkBoxModuleSelect.Click +=ChkBoxModuleSelectClick;
            this.rdBoxSelectSelect.Click +=RdBoxSelectSelectClick;
            ((System.ComponentModel.ISupportInitialize)(this.dgvUser)).EndInit();
            this.ResumeLayout(false);
        }

        public FormUser()
        {
            this.InitializeComponent();
        }

        private void FormUserLoad(object sender, EventArgs e)
        {
            this.InitDtgUserData();
            this.buildMyTree();
        }

        /// <summary>
        /// Fills the users grid; its two button columns reset the password and remove the user.
        /// </summary>
        private void InitDtgUserData()
        {
            // Unbinding and clearing first removes the two button columns, which are added again
            // below, so each reload has exactly one of each.
            this.dgvUser.DataSource = null;
            this.dgvUser.Columns.Clear();
            this.dgvUser.DataSource = this.userService.SearchUserManage("");
            this.dgvUser.Columns["Tid"].ReadOnly = true;
            // New users come from the Insert key (FormUserKeyUp): Mono's grid fails on the new row of a bound table.
            this.dgvUser.AllowUserToAddRows = false;
            // UseColumnTextForButtonValue shows Text on every row's button.
            // DgvUserCellContentClick tells the two apart by column Name.
            this.dgvUser.Columns.Add(new DataGridViewButtonColumn { Name = "ResetPass", Text = "重置密码", UseColumnTextForButtonValue = true });
            this.dgvUser.Columns.Add(new DataGridViewButtonColumn { Name = "Remove", Text = "删除", UseColumnTextForButtonValue = true });
        }

        protected void BtnUserCancleClick(object sender, EventArgs e)
        {
            this.Cancel();
        }

        /// <summary>
        /// Adds the module of the row (ModuleID, ModuleParentID, ModuleName) under its parent's node, or at
        /// the top when the parent is not in the tree.
        /// </summary>
        private void addBranchForTree(DataRow row)
        {
            TreeNode node = new TreeNode(row["ModuleName"].ToString());
            node.Name = row["ModuleID"].ToString();
            node.Tag = row;
            // The parent is found by node Name (its ModuleID) anywhere in the tree, so a parent
            // must be added before its child. Both queries sort by ModuleID, so a child whose
            // parent has a larger id ends up as a top node.
            TreeNode[] parents = this.myModuleTree.Nodes.Find(row["ModuleParentID"].ToString(), true);
            if (parents.Length > 0)
                parents[0].Nodes.Add(node);
            else
                this.myModuleTree.Nodes.Add(node);
            this.alkWithFormTree.Add(node);
        }

        /// <summary>
        /// Builds the tree of the current platform's modules the current role may not operate, unticked.
        /// </summary>
        private void buildMyNotTree()
        {
            this.myModuleTree.CheckBoxes = true;
            this.myModuleTree.Nodes.Clear();
            this.alkWithFormTree.Clear();
            // Single quotes are doubled before the values are written into the SQL text.
            string role = ("" + SysVisitorInfo.Role).Replace("'", "''");
            string platId = ("" + Common.NewPlatId).Replace("'", "''");
            // Selects the platform's modules that have no row for this role with RoleOperatorFlag
            // 1. A row with flag 0 still counts as not granted.
            DataTable tableInfo = this.dataManager.QuerySql(string.Concat(new object[] { "select b.ModuleID, b.ModuleParentID, b.ModuleName from JW_SysModuleType b where b.ModuleFromPlat='", platId, "' and not exists (select 1 from JW_RoleButtonList a where a.MoudleId=b.ModuleID and a.RoleId='", role, "' and a.RoleOperatorFlag=1) order by b.ModuleID" }));
            foreach (DataRow row in tableInfo.Rows)
            {
                this.addBranchForTree(row);
            }
            this.myModuleTree.ExpandAll();
        }

        /// <summary>
        /// "user" needs a user row to save, "module" a module in the tree; otherwise it says so.
        /// </summary>
        private bool CheckSaveControl(string saveIcon)
        {
            // The "user" check counts grid rows. The "module" check counts nodes in
            // alkWithFormTree.
            bool ok = saveIcon == "user" ? this.dgvUser.Rows.Count > 0 : this.alkWithFormTree.Count > 0;
            if (!ok)
            {
                MessageBox.Show(saveIcon == "user" ? "没有可保存的用户!" : "没有可保存的模块!");
            }
            return ok;
        }

        private void buildMyTree()
        {
            this.myModuleTree.CheckBoxes = true;
            this.myModuleTree.Nodes.Clear();
            string role = ("" + SysVisitorInfo.Role).Replace("'", "''");
            string platId = ("" + Common.NewPlatId).Replace("'", "''");
            DataTable tableInfo = this.dataManager.QuerySql(string.Concat(new object[] { "  select  a.ModuleID , b.ModuleParentID,B.ModuleName,a.RoleOperatorFlag  from JW_RoleButtonList  a inner join JW_SysModuleType B  ON a.MoudleId=b.ModuleId  where  a.RoleId='", role, "' and b.ModuleFromPlat='", platId, "' and a.RoleOperatorFlag=1   order by b.ModuleID" }));
            this.alkWithFormTree.Clear();
            if (tableInfo != null)
            {
                foreach (DataRow row in tableInfo.Rows)
                {
                    // row[0] is ModuleID. A module already in the tree is skipped, so a module
                    // listed twice for the role is added only once.
                    if (this.myModuleTree.Nodes.Find(row[0].ToString(), true).Length <= 0)
                    {
                        this.addBranchForTree(row);
                    }
                }
            }
            if (this.myModuleTree.Nodes.Count > 0)
            {
                this.myModuleTree.SelectedNode = this.myModuleTree.TopNode;
            }
            // Every granted module starts ticked. Unticking one and saving writes it back with
            // flag 0.
            foreach (TreeNode node in this.alkWithFormTree)
            {
                node.Checked = true;
            }
            this.myModuleTree.ExpandAll();
        }

        /// <summary>
        /// Ticks or unticks every module of the tree.
        /// </summary>
        private void ChkBoxModuleSelectClick(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.alkWithFormTree)
            {
                // The list is flat, so the tick reaches nested nodes as well.
                node.Checked = this.chkBoxModuleSelect.Checked;
            }
        }

        private void MyModuleTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Text = "外壳--已授权功能 " + e.Node.Text;
        }

        /// <summary>
        /// Shows the modules not yet granted, to tick and save.
        /// </summary>
        private void RdBoxSelectSelectClick(object sender, EventArgs e)
        {
            this.buildMyNotTree();
        }

        /// <summary>
        /// Saves the tick of every module of the tree as the current role's right, then shows the
        /// granted modules again.
        /// </summary>
        private void BtnSaveMynotModuleClick(object sender, EventArgs e)
        {
            if (!this.CheckSaveControl("module")) return;
            RightService rightService = new RightService();
            foreach (TreeNode node in this.alkWithFormTree)
            {
                // One AddUserRight call per node, ticked or not, so unticked modules are written
                // with flag 0.
                rightService.AddUserRight(new RightEntity { RoleId = SysVisitorInfo.Role, ModuleId = node.Name, RoleOperatorFlag = node.Checked ? 1 : 0 });
            }
            // Returns to the granted view, rebuilt from the rights just written.
            this.rdBoxSelectSelect.Checked = false;
            this.buildMyTree();
        }

        /// <summary>
        /// Saves the users of the grid: rows with a Tid are updated, new rows added.
        /// </summary>
        protected void BtnSaveUserClick(object sender, EventArgs e)
        {
            if (!this.CheckSaveControl("user")) return;
            // Both calls commit the pending cell and row edits, so the value being typed is in the
            // DataTable before its RowState is read.
            this.dgvUser.EndEdit();
            this.BindingContext[this.dgvUser.DataSource].EndCurrentEdit();
            foreach (DataRow row in ((DataTable)this.dgvUser.DataSource).Rows)
            {
                // Only added or modified rows are written. Rows left with a blank UserName are
                // skipped and disappear when the grid reloads below.
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;
                if (row["UserName"].ToString().Trim() == "") continue;
                UserEntity user = new UserEntity {
                    Tid = row["Tid"].ToString(), UserName = row["UserName"].ToString(), Nick = row["Nick"].ToString(),
                    Email = row["Email"].ToString(), Job = row["Job"].ToString(), UserGroup = row["UserGroup"].ToString(),
                    UserRole = row["UserRole"].ToString(), UserRoleText = row["UserRoleText"].ToString(),
                    UserRoleValue = row["UserRoleValue"].ToString(), Memberid = row["Memberid"].ToString(), Days = row["Days"].ToString() };
                // Added rows are inserted. Modified rows are updated by their Tid.
                if (row.RowState == DataRowState.Added)
                    this.userService.SaveUserManage(user);
                else
                    this.userService.UpdateUserManage(user);
            }
            // The reload resets every row state, so saving again writes nothing until rows change.
            this.InitDtgUserData();
            MessageBox.Show("保存成功!");
        }

        /// <summary>
        /// The button columns: reset the row's password, or remove the user.
        /// </summary>
        protected void DgvUserCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= this.dgvUser.Rows.Count) return;
            string column = this.dgvUser.Columns[e.ColumnIndex].Name;
            string tid = Convert.ToString(this.dgvUser.Rows[e.RowIndex].Cells["Tid"].Value);
            // A row that has not been saved yet has no Tid, so its buttons do nothing.
            if (tid == "") return;
            // A failed reset shows no message.
            if (column == "ResetPass" && this.userService.ResetUserPass(tid))
            {
                MessageBox.Show("密码已重置!");
            }
            else if (column == "Remove" && MessageBox.Show("确定删除该用户?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.userService.RemoveUser(tid);
                this.InitDtgUserData();
            }
        }

        protected void DgvUserRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            WinControl.SetDataGridViewPostPaint(this.dgvUser, e);
        }

        private void FormUserFormClosed(object sender, FormClosedEventArgs e)
        {
            this.alkWithFormTree.Clear();
        }

        /// <summary>
        /// Esc closes the form, F5 reloads the users and the tree, Insert adds a row for a new user.
        /// </summary>
        private void FormUserKeyUp(object sender, KeyEventArgs e)
        {
            // Adds an empty row to the bound table and puts the cursor on its UserName cell.
            // BtnSaveUserClick later writes it as a new user.
            if (e.KeyCode == Keys.Insert)
            {
                ((DataTable)this.dgvUser.DataSource).Rows.Add();
                // AllowUserToAddRows is off, so the last grid row is the one just added.
                this.dgvUser.CurrentCell = this.dgvUser.Rows[this.dgvUser.Rows.Count - 1].Cells["UserName"];
            }
            if (e.KeyCode == Keys.Escape) this.Cancel();
            // Reruns the load: the grid is rebuilt from the database and the tree returns to the
            // granted modules, which drops unsaved edits.
            if (e.KeyCode == Keys.F5) this.FormUserLoad(sender, e);
        }
    }
}
