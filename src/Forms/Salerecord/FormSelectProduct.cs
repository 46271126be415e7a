/*
 * Lets the user pick a product from a grid and keeps its name. On load the grid is filled from
 * SalerecordService().GetProductList(), its columns are hidden or sized by name, and each column
 * is set to programmatic sort. Rows are numbered in their headers on every repaint through
 * WinControl. WindowStatus.FormSelectProductStatus reads "OK" from load until the form closes,
 * when it is cleared. A double-click on a data row stores that row's productName in
 * selected_productName and closes the form, so the field holds the choice once the form has
 * closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Salerecord;
namespace Com.TELMEBEX.Forms.Salerecord
{
    public class FormSelectProduct : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.DataGridView dgvSelectProduct;
        /// <summary>
        /// Empty until a data row is double-clicked; it then holds that row's productName value.
        /// </summary>
        public string selected_productName = "";

        /// <summary>
        /// Clean Resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvSelectProduct = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectProduct)).BeginInit();
            this.SuspendLayout();
            this.dgvSelectProduct.AllowUserToAddRows = false;
            this.dgvSelectProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelectProduct.Name = "dgvSelectProduct";
            this.dgvSelectProduct.ReadOnly = true;
            this.dgvSelectProduct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ClientSize = new System.Drawing.Size(320, 225);
            this.Controls.Add(this.dgvSelectProduct);
            this.Text = "选择产品";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectProduct)).EndInit();
            this.ResumeLayout(false);
        }

        public FormSelectProduct()
        {
            this.WindowState = FormWindowState.Maximized;
            
            
            InitializeComponent();
            // With TopLevel false the form is not its own window and has to be added to a parent
            // control to be shown.
            this.TopLevel = false;
            this.KeyPreview = true;

            this.Load += this.FormSelectProductLoad;
            this.FormClosed += this.FormSelectProductFormClosed;
            this.dgvSelectProduct.CellDoubleClick += this.DgvSelectProductCellDoubleClick;
            this.dgvSelectProduct.RowPostPaint += this.DgvSelectProductRowPostPaint;
        }
        protected void FormSelectProductLoad(object sender, EventArgs e)
        {
            dgvSelectProduct.DataSource = new SalerecordService().GetProductList();
            SetColumnLayout();
            // Runs after SetColumnLayout, on the columns generated from the bound list.
            WinControl.SetDataGridViewColumnSortMode(dgvSelectProduct);
            WindowStatus.FormSelectProductStatus = "OK";
        }

        /// <summary>
        /// Columns are matched by name against the bound data; any other names keep their generated
        /// width and visibility.
        /// </summary>
        private void SetColumnLayout()
        {
            foreach (DataGridViewColumn dataGridViewColumn in dgvSelectProduct.Columns)
            {
                switch (dataGridViewColumn.Name)
                {
                    // The identifier and bar code columns stay in the data but are hidden.
                    case "productID":
                        dataGridViewColumn.Width = dataGridViewColumn.MinimumWidth;
                        dataGridViewColumn.Visible = false;
                        break;
                    case "productBarCode":
                        dataGridViewColumn.Width = dataGridViewColumn.MinimumWidth;
                        dataGridViewColumn.Visible = false;
                        break;
                    case "productName":
                        dataGridViewColumn.Width = 205;
                        dataGridViewColumn.Visible = true;
                        break;
                    case "productCode":
                        dataGridViewColumn.Width = 105;
                        dataGridViewColumn.Visible = true;
                        // The code column gets what is left after 355 px for the other columns and
                        // a 10 px margin, at least its minimum width. Example: a 480 px grid gives
                        // 480 - 10 - 355 = 115.
                        dataGridViewColumn.Width = Math.Max(dataGridViewColumn.MinimumWidth, dgvSelectProduct.Size.Width - 10 - 355);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// WinControl writes 1-based row numbers into the row headers, setting only the ones that
        /// changed.
        /// </summary>
        protected void DgvSelectProductRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            WinControl.SetDataGridViewPostPaint(dgvSelectProduct, e);
        }
        protected void DgvSelectProductCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header row, so double-clicks there are ignored.
            if (e.RowIndex >= 0)
            {
                selected_productName = dgvSelectProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                this.Close();
            }
        }
        protected void FormSelectProductFormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the status on close undoes the "OK" set during load.
            WindowStatus.FormSelectProductStatus = "";
        }
    }
}
