/*
 * Lists the gift stock rows (t_stock rows with Isgift=1), newest first, and can show a message.
 * The opener sets cond and showMsg before the form is shown, because they are read only in the
 * Load handler. BindDetail fills the grid, SetRowNumber then hooks the row-number painting, and
 * ShowMessage pops the message over the filled grid.
 */
#region 引用命名空间

using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Com.TELMEBEX.DBUtility;

#endregion

namespace Com.TELMEBEX.Forms.MySpace
{
    /// <summary>
    /// 说明:赠品库存查询
    /// </summary>
    public partial class FormDetail : Form
    {
        #region 公开成员变量
        /// <summary>
        /// 查询条件
        /// </summary>
        public string cond;
        public string flag;
        public string showMsg;
        #endregion

        #region 成员变量
        private IContainer components = null;
        private DataGridView dgvDetail;
        #endregion

        #region 构造方法
        public FormDetail()
        {
            InitializeComponent();
            this.Load += FormDetailLoad;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FormDetailLoad(object sender, EventArgs e)
        {
            BindDetail();
            SetRowNumber();
            ShowMessage();
        }

        #endregion

        /// <summary>
        /// The gift stock movements (t_stock rows marked Isgift), narrowed by cond when it is given.
        /// </summary>
        private void BindDetail()
        {
            string sql = "select Productid as 编号, Productname as 赠品, sl as 数量, Memberid as 会员, Username as 业务员, Regdate as 日期, Remark as 备注 from t_stock where Isgift=1";
            if (!string.IsNullOrEmpty(cond))
            {
                // cond is wrapped in parentheses so an or inside it stays under Isgift=1: cond
                // "Memberid='M1' or Memberid='M2'" gives where Isgift=1 and (Memberid='M1' or
                // Memberid='M2').
                sql += " and (" + cond + ")";
            }
            // Tid breaks ties between rows of the same Regdate, so rows of one date keep a fixed
            // order.
            dgvDetail.DataSource = DbHelperMySQL.Query(sql + " order by Regdate desc, Tid desc").Tables[0];
        }

        /// <summary>
        /// Shows showMsg, when the opener gave one.
        /// </summary>
        private void ShowMessage()
        {
            if (!string.IsNullOrEmpty(showMsg))
            {
                MessageBox.Show(showMsg, this.Text);
            }
        }

        #region 表格自动行号

        private void SetRowNumber()
        {
            // The painter is hooked only once a data source is bound, which is why Load calls this
            // after BindDetail. The 100-pixel header leaves room for the number.
            if (null != dgvDetail && null != dgvDetail.DataSource)
            {
                dgvDetail.RowHeadersWidth = 100;
                dgvDetail.RowPostPaint += DgvNewRowPostPaint;
            }
        }

        protected void DgvNewRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Rectangle rt = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                dgvDetail.RowHeadersWidth, e.RowBounds.Height);
            Font font = new Font(this.Font.FontFamily, 10);
            // RowIndex counts from 0, so the first row shows 1; the number is centred in the
            // row-header strip.
            e.Graphics.DrawString((e.RowIndex + 1).ToString(),
                font,
                SystemBrushes.ControlText, rt, stringFormat);
            font.Dispose();
            stringFormat.Dispose();
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
