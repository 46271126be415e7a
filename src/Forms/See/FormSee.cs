/*
 * Shows visit records in a grid filtered by a date menu. LoadTv fills the tree with four items
 * whose Tag holds an SQL condition on Seedate. Choosing an item copies its Tag into the static
 * SeeService.condition, and the query button passes that condition to GetSeeExploreList and binds
 * the result to dgvSee. On load the menu is built, the condition is cleared and the full list is
 * shown.
 */
using System;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Notice;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Table;
using ZZControls;
using ZCommons.QCommon.Print;
using GPZ.TService.AppCode.Rule;
using BaseWinFrom;
using ZCommons.QCommon;
using Com.TELMEBEX.AppCode.SeeCustomer;

namespace Com.TELMEBEX.Forms.See
{
    public partial class FormSee : BaseForm
    {
        #region 方法

        protected override void Dispose(bool disposing)
        {
        
            base.Dispose(disposing);
        }

        /// <summary>
        /// 2009-09-04 新 初始化Treeview
        /// </summary>
        private void LoadTv()
        {
            tv.Nodes.Clear();
            // each item of the menu names the visits it shows by their date
            tv.Nodes.Add("全部回访").Tag = "";
            tv.Nodes.Add("今日回访").Tag = "date(Seedate) = curdate()";
            // yearweek with mode 1 counts weeks from Monday, so 本周回访 covers Monday to Sunday of
            // the current week.
            tv.Nodes.Add("本周回访").Tag = "yearweek(Seedate, 1) = yearweek(curdate(), 1)";
            // Comparing year and month together as %Y%m keeps the same month of other years out.
            tv.Nodes.Add("本月回访").Tag = "date_format(Seedate, '%Y%m') = date_format(curdate(), '%Y%m')";
        }

        private readonly SeeService seeService = new SeeService();

        
        #endregion 方法

        #region 构造函数
        public FormSee()
        {       
            InitializeComponent();
            
        }
        #endregion 构造函数

        #region 事件定义
          
        private void BtnQueryClick(object sender, EventArgs e)
        {            
            // Reads the static condition, so whatever item was chosen last, or the value set on
            // load, applies.
            dgvSee.DataSource = seeService.GetSeeExploreList(SeeService.condition);
        }

        /// <summary>
        /// 2009-09-09 菜单选择
        /// </summary>
        private void TvSelectChange(object sender, EventArgs e)
        {
            if (tv.SelectedNode != null)
            {
                ChoiceItem(tv.SelectedNode.Text);
            }
        }

        /// <summary>
        /// 选择菜单项
        /// </summary>
        /// <param name="vlabel"></param>
        private void ChoiceItem(string vlabel) 
        {         
            foreach (System.Windows.Forms.TreeNode node in tv.Nodes)
            {
                // Items are matched by their text: if two items shared a text the last one would
                // win, and an unknown text leaves the condition unchanged.
                if (node.Text == vlabel) SeeService.condition = (string)node.Tag;
            }
            BtnQueryClick(this, EventArgs.Empty);
        } 

        private void FormSeeLoad(object sender, EventArgs e)
        {
            LoadTv();
            // Cleared so that a condition left in the shared static by an earlier use does not
            // carry into the first query.
            SeeService.condition = "";
            BtnQueryClick(sender, e);
        }

        #endregion 事件定义 
    }
}
