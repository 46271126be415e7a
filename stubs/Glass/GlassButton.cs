// Stand-in for Glass (outside control library): its button as a plain WinForms button.
using System.Windows.Forms;

namespace Glass
{
    public class GlassButton : Button
    {
    }
}
