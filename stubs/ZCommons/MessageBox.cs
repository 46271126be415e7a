// Stand-in for ZCommons.MessageBox (outside common library): the program's message box.
namespace ZCommons
{
    public class MessageBox
    {
        public void ShowErroMessage(string text)
        {
            System.Windows.Forms.MessageBox.Show(text, "提示");
        }
    }
}
