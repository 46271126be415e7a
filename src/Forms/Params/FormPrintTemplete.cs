using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Multil;
using GPZ.AppCommons.QCommon.Table;
using GPZ.AppCommons.QCommon.Log;
using GPZ.TService.AppCode.Rule;
using BaseWinFrom;
using Com.TELMEBEX.Forms.Msg;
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
    /// <summary>
    /// Form for editing print label templates. LabelEntity, LabelService and LabelHelper are
    /// aliased to ZCommons.QCommon.Print, but ProductEntity comes from
    /// GPZ.AppCommons.QCommon.Print. Editing one alias moves only that type to the other library.
    /// </summary>
    public class FormPrintTemplete : BaseForm
    {
                
        protected override void Dispose(bool disposing)
        {        
             
        }             

        private void Initialize()
        {       
            
        }

        public FormPrintTemplete()
        {    
            
        }

        private void BtnSplitClick(object sender, EventArgs e)
        {
                    
           
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// If this control raises both events, Click comes before DoubleClick, so a double-click
        /// runs btnColor_Click first.
        /// </summary>
        private void btnColor_DoubleClick(object sender, EventArgs e)
        {
           
        }

        private void BtnColor2Click(object sender, EventArgs e)
        {
           
        }

        private void DisplayAdd()
        {
        
        }

        private void ColorDel()
        {
        
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
           
        }

        private void Start1()
        {
             
          
        }

        /// <summary>
        /// The list holds the GPZ ProductEntity named by the alias above, not a ZCommons type.
        /// </summary>
        private List<ProductEntity> getProductList()
        {
            
            return null;
        }

        private void BtnColorDelClick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// KeyUp fires after the key is released, so the text box already holds the typed character
        /// when this runs.
        /// </summary>
        private void TxtCont1KeyUp(object sender, KeyEventArgs e)
        {
          
        }

    }
}
