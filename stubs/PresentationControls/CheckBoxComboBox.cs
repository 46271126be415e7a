// Stand-in for PresentationControls (outside control library): a combo box whose items are ticked.
using System.Windows.Forms;

namespace PresentationControls
{
    public class CheckBoxComboBox : ComboBox
    {
        public int EditorWidth { get; set; }
    }
}
