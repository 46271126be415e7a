// Stand-in for CSharpWin (outside control library): its button and tab control as plain WinForms controls.
using System.Windows.Forms;

namespace CSharpWin
{
    public class ButtonEx : Button
    {
        public bool Locus { get; set; }
    }

    public class TabControlEx : TabControl
    {
    }
}
