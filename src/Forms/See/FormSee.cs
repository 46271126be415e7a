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

namespace Com.TELMEBEX.Forms.See
{
    /// <summary>
    /// Follow-up visit form, built around a tree-view menu, a query button and item selection.
    /// </summary>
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
      
        }

        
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
 
        }

        /// <summary>
        /// 2009-09-09 菜单选择
        /// </summary>
        private void TvSelectChange(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// 选择菜单项
        /// </summary>
        /// <param name="vlabel"></param>
        private void ChoiceItem(string vlabel) 
        {         
           
        } 

        /// <summary>
        /// Load runs once, after the constructor and before the form is first shown. Work that
        /// needs the created window belongs here, not in the constructor.
        /// </summary>
        private void FormSeeLoad(object sender, EventArgs e)
        {

        }

        #endregion 事件定义 
    }
}
