/*
 * Shows the system parameters of t_sysparam as a two-level tree: groups at the top, with "name =
 * value" leaves below. InitBuildTreeview creates the tree in code after InitializeComponent, so
 * BuildTree can only run once the constructor has finished. The load handler, the keyword box and
 * the two toggle switches each rebuild the whole tree from the database. BtnPreNodeSelClick moves
 * the selection up one level.
 */
namespace Com.TELMEBEX.Forms.Params
{
    using BaseWinFrom;
    using Com.TELMEBEX.DBUtility;
    using MySql.Data.MySqlClient;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class FormBase : BaseForm
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private TreeView tvBase;

        /// <summary>
        /// The base data tree: parameter groups with their parameters below.
        /// </summary>
        private void InitBuildTreeview()
        {
            this.tvBase = new TreeView();
            this.tvBase.Name = "tvBase";
            this.tvBase.Location = new System.Drawing.Point(12, 64);
            this.tvBase.Size = new System.Drawing.Size(456, 244);
            this.tvBase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.tvBase);
        }

        public FormBase()
        {
            this.InitializeComponent();
            this.InitBuildTreeview();
            this.tsbSetTui.Checked = false;
            this.tsbSetlingShou.Checked = false;
            this.btnPreNodeSel.Click +=new EventHandler(BtnPreNodeSelClick);
            this.tbKeyWord.KeyUp +=new KeyEventHandler(TbKeyWordKeyUp);
        }

        private void FormBaseLoad(object sender, EventArgs e)
        {
            this.BuildTree();
        }

        /// <summary>
        /// Parameters whose group or name holds the keyword; a checked switch keeps only the groups
        /// of returns (退) or retail (零售).
        /// </summary>
        private void BuildTree()
        {
            string sql = "select PARAMGROUP, PARAMNAME, PARAMVALUE from t_sysparam where (PARAMGROUP like @key or PARAMNAME like @key)";
            if (this.tsbSetTui.Checked || this.tsbSetlingShou.Checked)
            {
                // With both switches on, the condition reads (group like '%退%' or group like
                // '%零售%'). With only one on, the other side becomes the literal 0, which is false
                // in MySQL, so only the chosen group pattern matches.
                sql += " and (" + (this.tsbSetTui.Checked ? "PARAMGROUP like '%退%'" : "0") + " or " + (this.tsbSetlingShou.Checked ? "PARAMGROUP like '%零售%'" : "0") + ")";
            }
            // The keyword goes in as a parameter wrapped in %, so an empty box matches every row.
            // Ordering by PARAMGROUP keeps each group's rows next to each other.
            DataTable table = DbHelperMySQL.Query(sql + " order by PARAMGROUP, TID", new MySqlParameter("@key", "%" + this.tbKeyWord.Text.Trim() + "%")).Tables[0];
            this.tvBase.Nodes.Clear();
            foreach (DataRow row in table.Rows)
            {
                string group = row["PARAMGROUP"].ToString();
                // Nodes[group] looks a node up by its key. The first row of a group creates the
                // group node, and later rows of that group reuse it.
                TreeNode groupNode = this.tvBase.Nodes[group] ?? this.tvBase.Nodes.Add(group, group);
                groupNode.Nodes.Add(row["PARAMNAME"].ToString(), row["PARAMNAME"] + " = " + row["PARAMVALUE"]);
            }
            this.tvBase.ExpandAll();
        }

        /// <summary>
        /// Selects the parent of the selected node.
        /// </summary>
        private void BtnPreNodeSelClick(object sender, EventArgs e)
        {
            if (this.tvBase.SelectedNode != null && this.tvBase.SelectedNode.Parent != null)
            {
                this.tvBase.SelectedNode = this.tvBase.SelectedNode.Parent;
            }
        }

        private void ToolStripButtonClick(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            // The handler flips the check state itself, then rebuilds so the filter follows the
            // new state.
            button.Checked = !button.Checked;
            this.BuildTree();
        }

        private void TbKeyWordKeyUp(object sender, KeyEventArgs e)
        {
            this.BuildTree();
        }
    }
}
