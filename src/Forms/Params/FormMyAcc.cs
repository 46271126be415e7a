using BaseWinFrom;
using BaseWinFrom.ControlBaseModel;
using GPZ.TService.AppCode.Rule;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Multil;
using GPZ.AppCommons.QCommon.Table;
using GPZ.AppCommons.QCommon.Log;
using GPZ.AppCommons.QCommon.Act;
using GPZ.TService.Wf.Form.Set;
using GPZ.TService.Wf.Form.Qry;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Message;
using GPZ.TService.Wf.Form.Param;
using GPZ.AppCommons.QCommon.Runtime ;
using System;  
using System.Xml.Serialization; 
using System.Windows.Forms;
 

namespace Com.TELMEBEX.Forms.Params
{
    /// <summary>
    /// Account form for the signed-in user. It covers the rights view, profile submit, password
    /// change, cancel and reset.
    /// </summary>
    public class FormMyAcc : BaseForm
    {
        public FormMyAcc()
        {         
            
        }

        /// <summary>
        /// These handlers are protected, so a derived form can call or rewire them. The private
        /// handlers further down can only be reached from this class.
        /// </summary>
        protected void BtnMyRightClick(object sender, EventArgs e)
        {

        }

        private void Initialize()
        {
             
        }

        protected void BtnSubmitUserClick(object sender, EventArgs e)
        {
            
        }

        protected void BtnModiPassClick(object sender, EventArgs e)
        {
        
        } 

        private void BtnCancelClick(object sender, EventArgs e)
        {

        }

        private void BtnResetClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyUp runs after the key is released, so the password box already holds the new
        /// character.
        /// </summary>
        private void TxtPassKeyUp(object sender, KeyEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            
        }

        private void InitializeComponent()
        {

        }
    }  

     
}
