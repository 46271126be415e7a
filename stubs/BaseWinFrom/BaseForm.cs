// Stand-in for BaseWinFrom (outside form library): the base form of the program's dialogs.
using System.Windows.Forms;

namespace BaseWinFrom
{
    public class BaseForm : Form
    {
        /// <summary>Closes the form, answering Cancel.</summary>
        public void Cancel()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
