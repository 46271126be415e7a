/*
 * Edits print label templates held by LabelService. The list box shows the templates, the text box
 * shows the selected one's content, and the combo box shows the product tied to it. Every edit
 * acts on Current, the list's selected LabelEntity, and saves it at once through
 * labelService.Save, whether it is typing, choosing a product, or picking or clearing colours, so
 * there is no separate save step. Splitting and deleting change the set of templates and then call
 * Initialize, which rebinds the list and the products and shows the selected template. Colours are
 * stored as HTML colour strings, where an empty string means the system default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Table;
using GPZ.TService.AppCode.Rule;
using BaseWinFrom;
using ZCommons; 
using ZZControls;

using LABELTYPE = ZCommons.QCommon.Print.LABELTYPE;
using UserEntity = Com.TELMEBEX.AppCode.User.UserEntity;   
using LabelEntity = ZCommons.QCommon.Print.LabelEntity; 
using LabelService = ZCommons.QCommon.Print.LabelService; 
using LabelHelper = ZCommons.QCommon.Print.LabelHelper;
using ProductEntity = GPZ.AppCommons.QCommon.Print.ProductEntity; 
using FormArr = ZCommons.QCommon.FormArrange;

namespace Com.TELMEBEX.Forms.Params
{
    public partial class FormPrintTemplete : BaseForm
    {
        /// <summary>
        /// The source of every template the form shows, and the store for every change it makes.
        /// </summary>
        private LabelService labelService = new LabelService();
                
        protected override void Dispose(bool disposing)
        {        
            base.Dispose(disposing);
        }             

        /// <summary>
        /// Lists the templates and the products, and shows the first template.
        /// </summary>
        private void Initialize()
        {       
            this.lstLabel.DataSource = this.labelService.GetLabels();
            // DisplayMember and ValueMember are set before DataSource, so the combo binds with
            // these names at once.
            this.cmbProduct.DisplayMember = "productName";
            this.cmbProduct.ValueMember = "Productid";
            this.cmbProduct.DataSource = this.getProductList();
            // In the constructor, Initialize runs before the SelectedIndexChanged handler is
            // attached, so this call is what shows the first template.
            this.ShowSelectedLabel();
        }

        public FormPrintTemplete()
        {    
            this.InitializeComponent();
            this.Initialize();
            this.lstLabel.SelectedIndexChanged += delegate { this.ShowSelectedLabel(); };
            this.cmbProduct.SelectionChangeCommitted += delegate {
                // Only a choice made by the user saves: setting SelectedValue in code does not
                // raise SelectionChangeCommitted, so ShowSelectedLabel does not trigger a save.
                if (this.Current == null) return;
                this.Current.Productid = Convert.ToString(this.cmbProduct.SelectedValue);
                this.labelService.Save(this.Current);
            };
        }

        private LabelEntity Current
        {
            // null when nothing is selected or the selected item is not a LabelEntity; every
            // handler that changes a template checks for this first.
            get { return this.lstLabel.SelectedItem as LabelEntity; }
        }

        /// <summary>
        /// Splits the template at the caret: the text after it becomes a new template.
        /// </summary>
        private void BtnSplitClick(object sender, EventArgs e)
        {
            LabelEntity label = this.Current;
            if (label == null) return;
            // For example, with text "ABCDEF" and the caret at 2, this template keeps "AB" and a
            // new one gets "CDEF", named with "(2)" added and given the same type and product.
            int at = this.txtCont1.SelectionStart;
            LabelEntity rest = new LabelEntity { LabelType = label.LabelType, LabelName = label.LabelName + "(2)", Content = this.txtCont1.Text.Substring(at), Productid = label.Productid };
            label.Content = this.txtCont1.Text.Substring(0, at);
            // The original is saved before the new one, then Initialize reloads the list so the
            // new template appears in it.
            this.labelService.Save(label);
            this.labelService.Save(rest);
            this.Initialize();
        }

        /// <summary>
        /// Picks the text colour of the template.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // Nothing changes when no template is selected or the dialog is cancelled, and the
                // dialog is disposed either way.
                if (this.Current == null || dialog.ShowDialog() != DialogResult.OK) return;
                // ToHtml gives a colour name for known colours or a #rrggbb form otherwise, and
                // FromHtml in ShowColors reads either back.
                this.Current.Color1 = ColorTranslator.ToHtml(dialog.Color);
            }
            this.labelService.Save(this.Current);
            this.ShowColors();
        }

        private void btnColor_DoubleClick(object sender, EventArgs e)
        {
            if (this.Current == null) return;
            // A double click clears only the text colour, back to the default.
            this.Current.Color1 = "";
            this.labelService.Save(this.Current);
            this.ShowColors();
        }

        /// <summary>
        /// Picks the background colour of the template.
        /// </summary>
        private void BtnColor2Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                if (this.Current == null || dialog.ShowDialog() != DialogResult.OK) return;
                this.Current.Color2 = ColorTranslator.ToHtml(dialog.Color);
            }
            this.labelService.Save(this.Current);
            this.ShowColors();
        }

        /// <summary>
        /// Shows the template's colours on its text.
        /// </summary>
        private void ShowColors()
        {
            LabelEntity label = this.Current;
            // An empty string means no colour is set, so the system window-text and window colours
            // are used.
            this.txtCont1.ForeColor = label == null || label.Color1 == "" ? SystemColors.WindowText : ColorTranslator.FromHtml(label.Color1);
            this.txtCont1.BackColor = label == null || label.Color2 == "" ? SystemColors.Window : ColorTranslator.FromHtml(label.Color2);
        }

        /// <summary>
        /// Clears both colours at once; the clear-colour button calls it.
        /// </summary>
        private void ColorDel()
        {
            if (this.Current == null) return;
            this.Current.Color1 = "";
            this.Current.Color2 = "";
            this.labelService.Save(this.Current);
            this.ShowColors();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.Current == null) return;
            // Deletes by Tid, then reloads so the list no longer shows the template.
            this.labelService.Delete(this.Current.Tid);
            this.Initialize();
        }

        /// <summary>
        /// Shows the selected template: its text, colours and product.
        /// </summary>
        private void ShowSelectedLabel()
        {
            LabelEntity label = this.Current;
            this.txtCont1.Text = label == null ? "" : label.Content;
            // A null Productid leaves the combo on whatever product it showed before.
            if (label != null && label.Productid != null) this.cmbProduct.SelectedValue = label.Productid;
            this.ShowColors();
        }

        private List<ProductEntity> getProductList()
        {
            List<ProductEntity> list = new List<ProductEntity>();
            // Products in Productid order, each with the two properties the combo's DisplayMember
            // and ValueMember name.
            foreach (DataRow row in Com.TELMEBEX.DBUtility.DbHelperMySQL.Query("select Productid, productName from t_product order by Productid").Tables[0].Rows)
            {
                list.Add(new ProductEntity { Productid = row["Productid"].ToString(), productName = row["productName"].ToString() });
            }
            return list;
        }

        private void BtnColorDelClick(object sender, EventArgs e)
        {
            this.ColorDel();
        }

        private void TxtCont1KeyUp(object sender, KeyEventArgs e)
        {
            if (this.Current == null) return;
            // Saves on every key release, so each keystroke writes the template, even a key that
            // leaves the text unchanged.
            this.Current.Content = this.txtCont1.Text;
            this.labelService.Save(this.Current);
        }

    }
}
