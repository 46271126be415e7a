/*
 * Uploads a chosen picture as the head picture of the customer whose Seeid is held in the shared
 * CFService.cf_seeid, and shows that customer's stored picture. The constructor calls ShowHead,
 * which reads the Headpic field, has ImageService download the file and displays it from the local
 * photo folder. BtnSelectClick only previews a file and puts its path in txtPic. BtnOkClick then
 * uploads that path, writes the uploaded name into Headpic and calls ShowHead again, so the box
 * shows the stored copy.
 */
#region 引用命名空间

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Com.TELMEBEX.AppCode.CodeTable;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.FtpWeb;
using MySql.Data.MySqlClient;

#endregion

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 上传头像界面
    /// </summary> 
    public partial class FormPic : Form
    {
        #region 私有变量

        private IContainer components;
        private Button btnSelect;
        private Panel panelTop;
        private TextBox txtPic;
        private Label lblPic;
        private OpenFileDialog openFileDialog1;
        private Button btnOk;
        private Panel panelPic;
        private PictureBox pbHead;

        #endregion

        public FormPic()
        {
            InitializeComponent();
            ShowHead();
        }

        private readonly CFService cfService = new CFService();

        /// <summary>The image of the file, read so that the file stays free.</summary>
        private static Image LoadImage(string file)
        {
            // Image.FromStream needs its stream for as long as the image lives, so the
            // MemoryStream is left open. Reading the bytes first means the file on disk is not
            // held locked the way Image.FromFile would hold it, so it can be replaced or deleted
            // while shown.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
        }

        /// <summary>
        /// 上传: stores the chosen image as the head picture of the current customer.
        /// </summary>
        protected void BtnOkClick(object sender, EventArgs e)
        {
            string seeid = CFService.cf_seeid;
            if (string.IsNullOrEmpty(seeid))
            {
                MessageBox.Show("没有选择客户", "提示");
                return;
            }
            // The || stops at a missing file, so Upload runs only for an existing path. A missing
            // file and a failed upload both end with the same prompt, and nothing is written.
            if (!File.Exists(txtPic.Text.Trim()) || !new ImageService().Upload(txtPic.Text.Trim(), seeid))
            {
                MessageBox.Show("请选择头像图片", "提示");
                return;
            }
            // The stored name is read from ImageService.curr_imageName right after the upload.
            // Both the name and the seeid are escaped before being quoted into the update's set
            // and where parts.
            cfService.UpdateCF("Headpic = '" + MySqlHelper.EscapeString(ImageService.curr_imageName) + "'", "Seeid = '" + MySqlHelper.EscapeString(seeid) + "'");
            ShowHead();
        }

        #region 窗体控件事件实现

        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected void BtnSelectClick(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtPic.Text = openFileDialog1.FileName;
                pbHead.Image = LoadImage(txtPic.Text);
            }
        }

        #endregion

        #region 父界面访问

        /// <summary>
        /// 查看客户头像
        /// </summary>
        private void ShowHead()
        {
            string seeid = CFService.cf_seeid;
            if (string.IsNullOrEmpty(seeid))
            {
                return;
            }
            string name = cfService.GetCustField("Headpic", "Seeid = '" + MySqlHelper.EscapeString(seeid) + "'");
            if (name != "" && new ImageService().DownLoad(seeid, name))
            {
                // For seeid S1 and stored name a.jpg, the image is read from
                // ScanPhotoPath\S1\a.jpg once DownLoad reports success. An empty name or a failed
                // download leaves the current picture as it is.
                pbHead.Image = LoadImage(Path.Combine(Path.Combine(SysDir.ScanPhotoPath, seeid), name));
            }
        }
        #endregion

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPicFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPicKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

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
