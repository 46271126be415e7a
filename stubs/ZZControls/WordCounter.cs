// Stand-in for ZZControls (outside control library): a label that shows a word count.
using System.Windows.Forms;

namespace ZZControls
{
    public class WordCounter : Label
    {
        public float WordSize { get; set; }
    }
}
